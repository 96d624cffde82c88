/*
 * Reports whether each validation-setting attribute holds no value. Every property looks up its
 * name in the base attribute table and compares the entry's Value with null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[Serializable()]
	public class AuditValidationConfigIsNull : IsNullHelper
	{
		public AuditValidationConfigIsNull(AttributeHashtable attributes):base(attributes)
		{
		}
		
		#region public bool

		public bool Enabled
		{ 
			get{
				return base.m_Attributes[@"Enabled"].Value == null; 
				}
		}
		public bool ValidationRecipient
		{ 
			get{
				return base.m_Attributes[@"ValidationRecipient"].Value == null; 
				}
		}
		public bool AllowAutoAuthorisation
		{ 
			get{
				return base.m_Attributes[@"AllowAutoAuthorisation"].Value == null; 
				}
		}
		public bool DefaultFrequency
		{ 
			get{
				return base.m_Attributes[@"DefaultFrequency"].Value == null; 
				}
		}
		public bool UseDefaultValue
		{ 
			get{
				return base.m_Attributes[@"UseDefaultValue"].Value == null; 
				}
		}
		public bool ValidationMode
		{ 
			get{
				return base.m_Attributes[@"ValidationMode"].Value == null; 
				}
		}
		/// <summary>
		/// The key here is "CopyMode", whereas AuditUploadedIsNull checks "ValidationCopyMode". The
		/// two classes therefore look up differently named attributes.
		/// </summary>
		public bool CopyMode
		{ 
			get{
				return base.m_Attributes[@"CopyMode"].Value == null; 
				}
		}
		public bool LastUpdated
		{ 
			get{
				return base.m_Attributes[@"LastUpdated"].Value == null; 
				}
		}
		public bool IncludeWarnings
		{ 
			get{
				return base.m_Attributes[@"IncludeWarnings"].Value == null; 
				}
		}
		#endregion
	}
}
