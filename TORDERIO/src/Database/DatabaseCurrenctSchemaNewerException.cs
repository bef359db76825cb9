/*
 * Exception that reports UpdateResult.CurrentSchemaNewer with an expected and an actual version
 * number; the shorter constructors pass null for the missing message and inner exception and
 * forward to the full constructor, which sets both versions.
 */
namespace TORDERIO.Database
{
    public class DatabaseCurrenctSchemaNewerException : TORDERIODatabaseException
    {
        /// <summary>
        /// Private setters mean the two versions are fixed once construction finishes.
        /// </summary>
        public int ExpectedVersion { get; private set; }
        public int ActualVersion { get; private set; }

        public DatabaseCurrenctSchemaNewerException(int expectedVersion, int actualVersion) 
            : this(expectedVersion, actualVersion, null, null) { }

        public DatabaseCurrenctSchemaNewerException(int expectedVersion, int actualVersion, string message) 
            : this(expectedVersion, actualVersion, message, null) { }

        public DatabaseCurrenctSchemaNewerException(int expectedVersion, int actualVersion, string message, System.Exception innerException) 
            : base(UpdateResult.CurrentSchemaNewer, message, innerException)
        {
            this.ExpectedVersion = expectedVersion;
            this.ActualVersion = actualVersion;
        }
    }
}
