/*
 * Reports whether the AssessmentNumber, Data, EntryDate, EntryType and Originator entries of the
 * wrapped attribute table have a null Value. Every read looks the entry up again.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	[Serializable]
	public class HubBypassGIsNull : IsNullHelper
	{
		public HubBypassGIsNull(AttributeHashtable attributes) : base(attributes)
		{}

		public bool AssessmentNumber 
		{
			get{return this.m_Attributes["AssessmentNumber"].Value == null;}
		}

		/// <summary>
		/// True only for a null Value; it does not inspect or measure what Data holds.
		/// </summary>
		public bool Data 
		{
			get{return this.m_Attributes["Data"].Value == null;}
		}

		public bool EntryDate 
		{
			get{return this.m_Attributes["EntryDate"].Value == null;}
		}

		public bool EntryType 
		{
			get{return this.m_Attributes["EntryType"].Value == null;}
		}

		public bool Originator 
		{
			get{return this.m_Attributes["Originator"].Value == null;}
		}
	}
}
