/*
 * Parses a four-byte payload into one 32-bit start address. The constructor accepts only a
 * non-null array of exactly 4 bytes; otherwise the record stays unavailable, RecordLength is 0,
 * Data is null and StartLinearAddress is 0.
 */
using System;

namespace Utilities.IO
{
    class StartLinearAddressRecord : Record
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tData"></param>
        public StartLinearAddressRecord(byte[] tData)
        {
            if (null == tData)
            {
                return;
            }
            if (4 != tData.Length)
            {
                return;
            }

            // The original array, not the reversed copy, is what Data later returns, so it keeps
            // the byte order it had in the record.
            m_Data = tData;

            // The four bytes are copied in reverse order before BitConverter reads them, so on a
            // little-endian host the payload is read most significant byte first: {0x00, 0x01,
            // 0x80, 0x00} gives 0x00018000.
            try
            {
                byte[] data = new byte[4];
                data[0] = tData[3];
                data[1] = tData[2];
                data[2] = tData[1];
                data[3] = tData[0];
                m_StartLinearAddress = BitConverter.ToUInt32(data, 0);
            }
            catch (Exception e)
            {
                e.ToString();
                return;
            }


            m_bAvailable = true;
        }

        #region Public Members

        public override int RecordLength
        {
            get
            {
                if (false == m_bAvailable)
                {
                    return 0;
                }

                return 4;
            }
        }

        public override Type RecordType
        {
            get
            {
                return Type.START_LINEAR_ADDRESS_RECORD;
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

        public uint StartLinearAddress
        {
            get
            {
                if (false == m_bAvailable)
                {
                    return 0;
                }

                return m_StartLinearAddress;
            }
        }

        #endregion

        #region Protected Members

        private uint m_StartLinearAddress = 0;

        private byte[] m_Data = null;

        #endregion
    }
}
