/*
 * Parses a four-byte payload into a 32-bit value whose high half is read as CS and low half as IP,
 * and combines them into a segmented start address. Null input or any length other than 4 leaves
 * the record unavailable, and the length, data and address getters then return 0 or null.
 * StartSegmentAddress relies on the CS and IP getters, so all three read the same stored value.
 */
using System;

namespace Utilities.IO
{
    class StartSegmentAddressRecord : Record
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tData"></param>
        public StartSegmentAddressRecord(byte[] tData)
        {
            if (null == tData)
            {
                return;
            }
            if (4 != tData.Length)
            {
                return;
            }

            m_Data = tData;

            // Reversing the bytes before BitConverter reads them keeps the payload in big-endian
            // order on a little-endian host, so {0x12, 0x34, 0x56, 0x78} becomes 0x12345678 with
            // the CS bytes first.
            try
            {
                byte[] data = new byte[4];
                data[0] = tData[3];
                data[1] = tData[2];
                data[2] = tData[1];
                data[3] = tData[0];
                m_StartSegmentAddress = BitConverter.ToUInt32(data, 0);
            }
            catch (Exception e)
            {
                e.ToString();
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
                return Type.START_SEGMENT_ADDRESS_RECORD;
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

        public uint StartSegmentAddress
        {
            get
            {
                if (false == m_bAvailable)
                {
                    return 0;
                }

                // CS times 16 plus IP, kept to 20 bits, so 0x12345678 yields 0x12340 + 0x5678 = 0x179B8.
                return ((((uint)CS) << 4) + IP) & (0xFFFFF);
            }
        }

        public UInt16 CS
        {
            get
            {
                if (false == m_bAvailable)
                {
                    return 0;
                }

                // High 16 bits of the combined value, so 0x12345678 gives 0x1234.
                return (UInt16)((m_StartSegmentAddress >> 16) & (0xFFFF));
            }
        }

        public UInt16 IP
        {
            get
            {
                if (false == m_bAvailable)
                {
                    return 0;
                }

                // Masking keeps only the low 16 bits, the part added unshifted in
                // StartSegmentAddress; 0xABCD0123 gives 0x0123.
                return (UInt16)((m_StartSegmentAddress) & (0xFFFF));
            }
        }

        #endregion

        #region Protected Members

        /// <summary>
        /// Holds CS in its upper half and IP in its lower half; the CS and IP getters split it back
        /// apart on each read.
        /// </summary>
        private uint m_StartSegmentAddress = 0;

        private byte[] m_Data = null;

        #endregion
    }
}
