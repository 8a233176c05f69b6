/*
 * Parses a two-byte payload into a 16-bit segment value and exposes it as a base address by
 * multiplying it by 16. Payloads that are null or not exactly 2 bytes leave the record
 * unavailable, and RecordLength, Data and ExtendSegmentBaseAddress then return 0 or null.
 */
using System;

namespace Utilities.IO
{
    class ExtendSegmentAddressRecord : Record
    {
        #region Public Methods and Constructors

        public ExtendSegmentAddressRecord(byte[] tData)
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

            // Swapping the two bytes makes BitConverter read them as big-endian on a little-endian
            // host, so {0xAB, 0xCD} gives 0xABCD.
            try
            {
                byte[] data = new byte[2];
                data[0] = tData[1];
                data[1] = tData[0];
                m_ExtendSegmentUpperBaseAddress = BitConverter.ToUInt16(data, 0);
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
                return Type.EXTEND_SEGMENT_ADDRESS_RECORD;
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

        public uint ExtendSegmentBaseAddress
        {
            get
            {
                if (false == m_bAvailable)
                {
                    return 0;
                }
                // Shifting left by 4 multiplies by 16, so 0x1234 gives 0x12340; the largest
                // result, 0xFFFF0, still fits in 20 bits.
                return (((uint)m_ExtendSegmentUpperBaseAddress) << 4);
            }
        }

        #endregion

        #region Protected Members

        private UInt16 m_ExtendSegmentUpperBaseAddress = 0;

        private byte[] m_Data = null;

        #endregion
    }
}
