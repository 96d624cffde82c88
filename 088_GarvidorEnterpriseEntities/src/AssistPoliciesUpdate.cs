/*
 * Describes an uploaded file record: a company key and an updater id, a creation date, raw byte
 * content, a short type label and a Processed flag. Values live in Attributes under string keys
 * registered by the constructor, and each property reads or writes one entry. Unlike the fee
 * entities, its PersistenceInfo takes a third argument and it carries no Versioned attribute.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts.ObjectLayer;

namespace Garvidor.Enterprise.Entities {

	[Serializable]
	[PersistenceInfo("OBID", "ASIUPD", "ADMIN_NET")]
	public class AssistPoliciesUpdate : DocumentEntity {
		private AssistPoliciesUpdateIsNull m_IsNull;

		public static class Attribute {
			public const string Company_FK = "Company_FK";
			public const string CreatedDate = "CreatedDate";
			public const string FileContent = "FileContent";
			public const string FileType = "FileType";
			public const string Processed = "Processed";
			public const string UpdatedBy = "UpdatedBy";
		}

		public AssistPoliciesUpdateIsNull IsNull {
			get { return m_IsNull; }
		}

		/// <summary>
		/// FileType is the only entry given a size, 25; the two Guid entries, the date and the flag
		/// are unboxed by direct casts below, so they throw if read while holding null.
		/// </summary>
		private void InitialiseAttributes() { 
			AddAttributeInfo("Company_FK", 0, typeof(System.Guid));
			AddAttributeInfo("CreatedDate", 0, typeof(System.DateTime));
			AddAttributeInfo("FileContent", 0, typeof(System.Byte[]));
			AddAttributeInfo("FileType", 25, typeof(System.String));
			AddAttributeInfo("Processed", 0, typeof(System.Boolean));
			AddAttributeInfo("UpdatedBy", 0, typeof(System.Guid));
		}

		public AssistPoliciesUpdate() {
			InitialiseAttributes();
			m_IsNull = new AssistPoliciesUpdateIsNull(Attributes);
		}

		public System.Guid Company_FK { 
			get { return ((System.Guid)(Attributes["Company_FK"].Value)); }
			set { Attributes["Company_FK"].Value = value; }
		}

		public System.DateTime CreatedDate { 
			get { return ((System.DateTime)(Attributes["CreatedDate"].Value)); }
			set { Attributes["CreatedDate"].Value = value; }
		}

		public System.Byte[] FileContent { 
			// Byte arrays are read with 'as', so a missing value comes back as null rather than
			// throwing.
			get { return ((Attributes["FileContent"].Value) as System.Byte[]); }
			set { Attributes["FileContent"].Value = value; }
		}

		public string FileType { 
			get { return ((Attributes["FileType"].Value) as string); }
			set { Attributes["FileType"].Value = value; }
		}

		public bool Processed { 
			get { return ((bool)(Attributes["Processed"].Value)); }
			set { Attributes["Processed"].Value = value; }
		}

		public System.Guid UpdatedBy { 
			get { return ((System.Guid)(Attributes["UpdatedBy"].Value)); }
			set { Attributes["UpdatedBy"].Value = value; }
		}
	}
}
