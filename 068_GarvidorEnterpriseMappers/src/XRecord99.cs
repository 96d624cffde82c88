/*
 * Represents a record that holds nothing but its two-character ID. Load reads it,
 * GetStringFromData writes it back at the same width, and MapDoc, when the mapper is reading,
 * pairs it with the literal "99".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Garvidor.Enterprise.Mappers
{
    class XRecord99 : XRecordBase
    {
        public XRecordString recID;
        private int[] LengthLookup =
		{
			2
		};

        public XRecord99()
        {
            recID = new XRecordString();
        }


        public override void Load(string X99Record)
        {
            GetFromString(X99Record);
        }

        private void GetFromString(string XRecord)
        {
            try
            {
                recID = XRecordString.ReadString(ref XRecord, LengthLookup[0]);
            }
            catch (Exception ex)
            {
                // Parse failures are rethrown as XRecordMapperException carrying the type name,
                // with the original exception inside.
                throw new XRecordMapperException("Mapping " + GetType().Name, ex);
            }
        }

        public override void MapDoc(XRecordMapper Mapper)
        {
            try
            {
                if (Mapper.IsReading)
                {
                    // No document attribute is touched; the ID is the only value this record
                    // handles.
                    DDX(recID, "99");
                }
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping Document in XRec_99.cs", ex);
            }
        }

        public override string GetStringFromData()
        {
            var sb = new StringBuilder();

            try
            {
                sb.Append(AsString(recID, LengthLookup[0]));
            }
            catch (Exception ex)
            {
                // The writing path uses its own "Exception mapping " prefix, so its failures read
                // differently from parse failures.
                throw new XRecordMapperException("Exception mapping " + GetType().Name, ex);
            }
            return sb.ToString();
        }

        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
