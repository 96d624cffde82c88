/*
 * Reports whether the Frequency and Mask attributes are unset, by checking whether each one's
 * Value in the base attribute table is null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[Serializable()]
	public class AuditValidationFreqMaskIsNull : IsNullHelper
	{
		public AuditValidationFreqMaskIsNull(AttributeHashtable attributes):base(attributes)
		{
		}
		
		#region public bool

		public bool Frequency
		{ 
			get{
				return base.m_Attributes[@"Frequency"].Value == null; 
				}
		}
		public bool Mask
		{ 
			get{
				return base.m_Attributes[@"Mask"].Value == null; 
				}
		}
		#endregion
	}
}
