/*
 * Parses a two-byte payload into a 16-bit upper address and exposes it shifted into the top half
 * of a 32-bit linear address. The constructor rejects null or any length other than 2, leaving the
 * record unavailable so RecordLength, Data and UpperLinearBaseAddress return 0 or null.
 */
using System;


namespace Utilities.IO
{
    class ExtendLinearAddressRecord : Record
    {
        #region Public Methods and Constructors

        public ExtendLinearAddressRecord(byte[] tData)
        {
            if (null == tData)
            {
                return;
            }
            if (2 != tData.Length)
            {
                return;
            }
            m_Data = tData;

            // The bytes are swapped before BitConverter reads them so the payload is treated as
            // big-endian on a little-endian host: {0x12, 0x34} becomes 0x1234.
            try
            {
                byte[] data = new byte[2];
                data[0] = tData[1];
                data[1] = tData[0];
                m_UpperLinearBaseAddress = BitConverter.ToUInt16(data, 0);
            }
            catch (Exception e)
            {
                e.ToString();
                return;
            }

            m_bAvailable = true;
        }

        #endregion

        #region Public Members

        public override int RecordLength
        {
            get
            {
                if (false == m_bAvailable)
                {
                    return 0;
                }
                return 2;
            }
        }

        public override Type RecordType
        {
            get
            {
                return Type.EXTEND_LINEAR_ADDRESS_RECORD;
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

        public uint UpperLinearBaseAddress
        {
            get
            {
                if (false == m_bAvailable)
                {
                    return 0;
                }

                // Shifting by 16 places the value in the upper half, so 0x1234 gives 0x12340000.
                return (((uint)m_UpperLinearBaseAddress) << 16);
            }
        }

        #endregion

        #region Protected Members

        private UInt16 m_UpperLinearBaseAddress = 0;

        private byte[] m_Data = null;

        #endregion
    }
}
