using System;
using craftsBase;
using craftsBase.Interfaces;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace calriDex
{
    #region *** Allgemein ***
    /// <summary>
    /// Allgemeine CRAFTS Exception.
    /// </summary>
    [Serializable]
    public class CraftsGeneralException : Exception
    {
        #region *** Konstruktoren ***
        /// <summary>
        /// Neu anlegen einer CRAFTS Exception.
        /// </summary>
        public CraftsGeneralException() : base()
        {
        }

        /// <summary>
        /// Neu anlegen einer CRAFTS Exception.
        /// </summary>
        public CraftsGeneralException(String message) : base(message)
        {
        }

        /// <summary>
        /// Neu anlegen einer CRAFTS Exception.
        /// </summary>
        public CraftsGeneralException(String message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Constructor für Serializable.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        protected CraftsGeneralException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        #endregion
    }

    /// <summary>
    /// Allgemeine DB Exception.
    /// </summary>
    [Serializable]
    public class CraftsDatabaseException : CraftsGeneralException
    {
        /// <summary>
        /// Neu anlegen einer CRAFTS DB Exception.
        /// </summary>
        public CraftsDatabaseException(String message, ISaErrorClass error) : base(AppendError(message, error))
        {
        }

        /// <summary>
        /// Builds the final message text before the base constructor runs, which is why it has to
        /// be static. The error must not be null: reading ErrorNumber on a null reference throws
        /// NullReferenceException, and that replaces the intended exception.
        /// </summary>
        private static String AppendError(String message, ISaErrorClass error)
        {
            // A zero ErrorNumber counts as "no number", and only the description is appended. Any
            // other number is zero-padded to six digits. For example, 42 gives "[DB-Exception
            // 000042: text]". Numbers longer than six digits are printed in full, and -42 prints
            // as "-000042". The bracketed part always starts on a new line after the caller's
            // message.
            if (error.ErrorNumber != 0)
                return message + "\r\n[DB-Exception " + error.ErrorNumber.ToString("000000") + ": " + error.Description + "]";
            else
                return message + "\r\n[DB-Exception: " + error.Description + "]";
        }
    }
    #endregion
}
