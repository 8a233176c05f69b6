/*
 * Exercises each Intel HEX record subtype by building it from payload bytes and checking the type
 * code, payload length, stored data and any address derived from it. Address bytes are read
 * big-endian, so the first byte is the most significant. The last test covers null or wrongly
 * sized payloads, which should leave a record unavailable.
 */
using Xunit;

namespace Utilities.IO.Tests
{
    public class RecordTests
    {
        [Fact]
        public void DataRecordKeepsLoadOffsetAndBytes()
        {
            byte[] payload = { 0x02, 0x33, 0x7A };
            Record record = new DataRecord(0x0100, payload);

            // Type code 0 is DATA_RECORD in Record.Type.
            Assert.Equal(0, (int)record.RecordType);
            // The load offset is kept apart from the payload; the base class returns zero for
            // every other record type.
            Assert.Equal((ushort)0x0100, record.LoadOffset);
            Assert.Equal(3, record.RecordLength);
            Assert.Equal(payload, record.Data);
        }

        [Fact]
        public void EndOfFileRecordHasNoPayload()
        {
            Record record = new EndOfFileRecord();

            Assert.Equal(1, (int)record.RecordType);
            Assert.Equal(0, record.RecordLength);
            Assert.Empty(record.Data);
        }

        [Fact]
        public void ExtendSegmentAddressIsValueTimesSixteen()
        {
            ExtendSegmentAddressRecord record = new ExtendSegmentAddressRecord(new byte[] { 0x12, 0x34 });

            Assert.Equal(2, (int)record.RecordType);
            Assert.Equal(2, record.RecordLength);
            // 0x1234 shifted left by four bits gives 0x12340, a paragraph address.
            Assert.Equal(0x12340u, record.ExtendSegmentBaseAddress);
        }

        [Fact]
        public void StartSegmentAddressIsCsTimesSixteenPlusIp()
        {
            StartSegmentAddressRecord record = new StartSegmentAddressRecord(new byte[] { 0x12, 0x34, 0x56, 0x78 });

            Assert.Equal(3, (int)record.RecordType);
            Assert.Equal((ushort)0x1234, record.CS);
            Assert.Equal((ushort)0x5678, record.IP);
            // CS 0x1234 times 16 is 0x12340, plus IP 0x5678 gives 0x179B8.
            Assert.Equal(0x179B8u, record.StartSegmentAddress);
        }

        [Fact]
        public void ExtendLinearAddressIsUpperSixteenBits()
        {
            ExtendLinearAddressRecord record = new ExtendLinearAddressRecord(new byte[] { 0x12, 0x34 });

            Assert.Equal(4, (int)record.RecordType);
            // 0x1234 becomes the top half of a 32-bit address: 0x1234 << 16 = 0x12340000.
            Assert.Equal(0x12340000u, record.UpperLinearBaseAddress);
        }

        [Fact]
        public void StartLinearAddressIsThirtyTwoBits()
        {
            StartLinearAddressRecord record = new StartLinearAddressRecord(new byte[] { 0x12, 0x34, 0x56, 0x78 });

            Assert.Equal(5, (int)record.RecordType);
            Assert.Equal(4, record.RecordLength);
            Assert.Equal(0x12345678u, record.StartLinearAddress);
        }

        [Fact]
        public void NullOrWrongSizedPayloadLeavesRecordUnavailable()
        {
            // Accepted sizes are up to 255 bytes for data, 2 for the extend records and 4 for the
            // start records; each entry here falls outside its range.
            Record[] rejected =
            {
                new DataRecord(0x0100, null),
                new DataRecord(0x0100, new byte[256]),
                new ExtendSegmentAddressRecord(null),
                new ExtendSegmentAddressRecord(new byte[3]),
                new ExtendLinearAddressRecord(new byte[1]),
                new StartSegmentAddressRecord(new byte[2]),
                new StartLinearAddressRecord(null),
                new StartLinearAddressRecord(new byte[5]),
            };
            foreach (Record record in rejected)
            {
                Assert.Equal(0, record.RecordLength);
                // Even a rejected DataRecord given 0x0100 should report offset zero.
                Assert.Equal((ushort)0, record.LoadOffset);
                Assert.Null(record.Data);
            }

            // Derived addresses and the CS and IP parts fall back to zero when the payload is
            // rejected.
            Assert.Equal(0u, new ExtendSegmentAddressRecord(new byte[3]).ExtendSegmentBaseAddress);
            Assert.Equal(0u, new ExtendLinearAddressRecord(null).UpperLinearBaseAddress);
            StartSegmentAddressRecord startSegment = new StartSegmentAddressRecord(new byte[5]);
            Assert.Equal(0u, startSegment.StartSegmentAddress);
            Assert.Equal((ushort)0, startSegment.CS);
            Assert.Equal((ushort)0, startSegment.IP);
            Assert.Equal(0u, new StartLinearAddressRecord(new byte[3]).StartLinearAddress);
            // 255 bytes is the largest data payload still accepted.
            Assert.Equal(255, new DataRecord(0, new byte[255]).RecordLength);
        }
    }
}
