/*
 * Outcomes a database update can report; None is 0, the default value of an unset field.
 */
namespace TORDERIO.Database
{
    public enum UpdateResult
    {
        None,
        UpToDate,
        UpdateSuccessful,
        UpdateCanceled,
        UpdateFailed,
        NeverUpdate,
        CurrentSchemaNewer,

        UnknownException,

        FileNotFound,
        NoDatabaseSelected,

        DatabaseLocked,
        ProviderNotRegister
    }
}
