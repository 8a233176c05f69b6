/*
 * Holds the payload bytes and 16-bit load offset of one data record, and reports them through the
 * shared Record members. The constructor stores nothing and leaves the record unavailable when the
 * payload is null or longer than 255 bytes; RecordLength, LoadOffset and Data then return 0 or
 * null.
 */
using System;
namespace Utilities.IO
{
    class DataRecord : Record
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tLoadOffset"></param>
        /// <param name="tData"></param>
        public DataRecord(UInt16 tLoadOffset, byte[] tData)
        {
            if (null == tData)
            {
                return;
            }
            // A payload length must fit in one byte, so 255 is the largest accepted; a 256-byte
            // array is rejected.
            if (tData.Length > 255)
            {
                return;
            }

            // The array is kept by reference, not copied, so later changes by the caller show
            // through Data.
            m_Data = tData;
            m_LoadOffset = tLoadOffset;

            m_bAvailable = true;
        }

        #region Public Members

        public override int RecordLength
        {
            get
            {
                if (null == m_Data)
                {
                    return 0;
                }
                return m_Data.Length;
            }
        }

        /// <summary>
        /// Return zero if not available.
        /// </summary>
        public override UInt16 LoadOffset
        {
            get
            {
                if (false == m_bAvailable)
                {
                    return 0;
                }
                return m_LoadOffset;
            }
        }

        public override Type RecordType
        {
            get
            {
                return Type.DATA_RECORD;
            }
        }

        public override byte[] Data
        {
            get
            {
                if (false == m_bAvailable)
                {
                    return null;
                }
                return m_Data;
            }
        }

        #endregion

        #region Protected Members

        private byte[] m_Data = null;

        private UInt16 m_LoadOffset = 0;

        #endregion
    }
}
