/*
 * Marks the end of the record stream; it carries no payload, so its length is 0 and Data is a
 * fresh empty array rather than null.
 */
using System;


namespace Utilities.IO
{
    class EndOfFileRecord : Record
    {
        #region Public Members

        public override int RecordLength
        {
            get
            {
                return 0;
            }
        }

        public override Type RecordType
        {
            get
            {
                return Type.END_OF_FILE_RECORD;
            }
        }

        public override byte[] Data
        {
            get
            {
                return new byte[0];
            }
        }


        #endregion
    }
}
