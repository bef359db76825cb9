/*
 * Gives database lock failures their own exception type, passing UpdateResult.None to the base
 * with an optional message and inner exception.
 */
using System;

namespace TORDERIO.Database
{
    public class DatabaseLockException : TORDERIODatabaseException
    {
        public DatabaseLockException() : base(UpdateResult.None){}
        public DatabaseLockException(string message) : base(UpdateResult.None, message) {}
        public DatabaseLockException(string message, Exception innerException) : base(UpdateResult.None, message, innerException) {}
    }
}
