using System;

namespace Utilities.IO
{
    /// <summary>
    /// Base of the Intel HEX records. Each record is built from its payload bytes and decodes them.
    /// </summary>
    abstract class Record
    {
        #region Public Members

        /// <summary>
        /// Record types, valued as in the Intel HEX record type field.
        /// </summary>
        public enum Type
        {
            DATA_RECORD = 0,
            END_OF_FILE_RECORD = 1,
            EXTEND_SEGMENT_ADDRESS_RECORD = 2,
            START_SEGMENT_ADDRESS_RECORD = 3,
            EXTEND_LINEAR_ADDRESS_RECORD = 4,
            START_LINEAR_ADDRESS_RECORD = 5
        }

        /// <summary>
        /// Number of payload bytes.
        /// </summary>
        public abstract int RecordLength
        {
            get;
        }

        /// <summary>
        /// Load offset; only a data record has one, so this is zero.
        /// </summary>
        public virtual UInt16 LoadOffset
        {
            get
            {
                return 0;
            }
        }

        public abstract Type RecordType
        {
            get;
        }

        public abstract byte[] Data
        {
            get;
        }

        #endregion

        #region Protected Members

        /// <summary>
        /// False until a constructor accepts its payload.
        /// </summary>
        protected bool m_bAvailable = false;

        #endregion
    }
}
