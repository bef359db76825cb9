/*
 * Adds a ConcreteStrength FLOAT column to the Backfill table.
 */
namespace TORDERIO.Database
{
    public static class SqlStatements_9_10
    {
        public const string ALTER_Concrete_ADD_ConcreteStrength = "ALTER TABLE Backfill ADD ConcreteStrength FLOAT";

    }
}
