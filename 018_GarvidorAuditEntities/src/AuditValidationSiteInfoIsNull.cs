/*
 * Reports whether each site-validation attribute is unset, by looking up its key in the base
 * attribute table and testing its Value for null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[Serializable()]
	public class AuditValidationSiteInfoIsNull : IsNullHelper
	{
		public AuditValidationSiteInfoIsNull(AttributeHashtable attributes):base(attributes)
		{
		}
		
		#region public bool

		public bool ActiveCount
		{ 
			get{
				return base.m_Attributes[@"ActiveCount"].Value == null; 
				}
		}
		public bool LastReceivedDateTime
		{ 
			get{
				return base.m_Attributes[@"LastReceivedDateTime"].Value == null; 
				}
		}
		public bool LastReceivedScheme
		{ 
			get{
				return base.m_Attributes[@"LastReceivedScheme"].Value == null; 
				}
		}
		/// <summary>
		/// True means no Enabled value is stored. A stored false is a value, so it reads as false
		/// here.
		/// </summary>
		public bool Enabled
		{ 
			get{
				return base.m_Attributes[@"Enabled"].Value == null; 
				}
		}
		public bool SampleFrequency
		{ 
			get{
				return base.m_Attributes[@"SampleFrequency"].Value == null; 
				}
		}
		#endregion
	}
}
