/*
 * Exception that carries an UpdateResult alongside the usual message and inner exception, so a
 * handler can read it.
 */
using System;

namespace TORDERIO.Database
{
    public class TORDERIODatabaseException : Exception
    {
        /// <summary>
        /// Set only in the constructor, so it stays fixed afterwards.
        /// </summary>
        public UpdateResult UpdateResult { get; private set; }

        /// <summary>
        /// Shorter overloads chain to the full constructor, passing null for omitted arguments.
        /// </summary>
        public TORDERIODatabaseException(UpdateResult updateResult) : this(updateResult, null, null) { }

        public TORDERIODatabaseException(UpdateResult updateResult, string message) : this(updateResult, message, null) { }

        public TORDERIODatabaseException(UpdateResult updateResult, string message, Exception innerException)
            : base(message, innerException)
        {
            UpdateResult = updateResult;
        }
    }
}
