/*
 * Carries extra repair cost items as thirteen optional text members, in Order 0 to 12 under the
 * soltarexMS namespace. Each is a plain property over a private field, with no parsing or
 * arithmetic. Underbody and anti-corrosion treatment share the same four-member shape, and five
 * standalone amounts follow them.
 */
using System.Runtime.Serialization;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
	[DataContract (Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09",Name="SoltarexTotalsOtherCosts")]
	public class SoltarexTotalsOtherCosts
	{
		/// <summary>
		/// Backing fields are not serialized directly; an element missing from a message leaves its
		/// field null.
		/// </summary>
		private string underBodyTreatmentUt;
		private string underBodyTreatmentAmount;
		private string underBodyTreatmentFixedAmount;
		private string underBodyTreatmentTotalAmount;
		private string antiCorrosionTreatmentUT;
		private string antiCorrosionTreatmentAmount;
		private string antiCorrosionTreatmentFixedAmount;
		private string antiCorrosionTreatmentTotalAmount;
		private string franchiseAmount;
		private string userSpareParts;
		private string partsIncrement;
		private string otherMaterial;
		private string labourAdditionalAmount;

		
		/// <summary>
		/// Wire names match property names exactly, including casing, so this member is
		/// UnderBodyTreatmentUt while its anti-corrosion counterpart at Order 4 is
		/// AntiCorrosionTreatmentUT; clients must match each spelling.
		/// </summary>
		[DataMember (Name="UnderBodyTreatmentUt", IsRequired = false, Order = 0)]
		public string UnderBodyTreatmentUt { 
			get { return  this.underBodyTreatmentUt; }
			set { this.underBodyTreatmentUt = value; }
		}
		
		[DataMember (Name="UnderBodyTreatmentAmount", IsRequired = false, Order = 1)]
		public string UnderBodyTreatmentAmount { 
			get { return  this.underBodyTreatmentAmount; }
			set { this.underBodyTreatmentAmount = value; }
		}
		
		[DataMember (Name="UnderBodyTreatmentFixedAmount", IsRequired = false, Order = 2)]
		public string UnderBodyTreatmentFixedAmount { 
			get { return  this.underBodyTreatmentFixedAmount; }
			set { this.underBodyTreatmentFixedAmount = value; }
		}
		
		/// <summary>
		/// The total arrives as its own value; nothing here derives it from the Ut, Amount and
		/// FixedAmount members, so the four can disagree.
		/// </summary>
		[DataMember (Name="UnderBodyTreatmentTotalAmount", IsRequired = false, Order = 3)]
		public string UnderBodyTreatmentTotalAmount { 
			get { return  this.underBodyTreatmentTotalAmount; }
			set { this.underBodyTreatmentTotalAmount = value; }
		}
		
		[DataMember (Name="AntiCorrosionTreatmentUT", IsRequired = false, Order = 4)]
		public string AntiCorrosionTreatmentUT { 
			get { return  this.antiCorrosionTreatmentUT; }
			set { this.antiCorrosionTreatmentUT = value; }
		}
		
		[DataMember (Name="AntiCorrosionTreatmentAmount", IsRequired = false, Order = 5)]
		public string AntiCorrosionTreatmentAmount { 
			get { return  this.antiCorrosionTreatmentAmount; }
			set { this.antiCorrosionTreatmentAmount = value; }
		}
		
		[DataMember (Name="AntiCorrosionTreatmentFixedAmount", IsRequired = false, Order = 6)]
		public string AntiCorrosionTreatmentFixedAmount { 
			get { return  this.antiCorrosionTreatmentFixedAmount; }
			set { this.antiCorrosionTreatmentFixedAmount = value; }
		}
		
		/// <summary>
		/// Like the underbody total, this is stored as sent and never recomputed.
		/// </summary>
		[DataMember (Name="AntiCorrosionTreatmentTotalAmount", IsRequired = false, Order = 7)]
		public string AntiCorrosionTreatmentTotalAmount { 
			get { return  this.antiCorrosionTreatmentTotalAmount; }
			set { this.antiCorrosionTreatmentTotalAmount = value; }
		}
		
		/// <summary>
		/// FranchiseAmount, UserSpareParts, PartsIncrement, OtherMaterial and
		/// LabourAdditionalAmount stand alone, with no link to the treatment groups or to
		/// SoltarexTotals.
		/// </summary>
		[DataMember (Name="FranchiseAmount", IsRequired = false, Order = 8)]
		public string FranchiseAmount { 
			get { return  this.franchiseAmount; }
			set { this.franchiseAmount = value; }
		}
		
		[DataMember (Name="UserSpareParts", IsRequired = false, Order = 9)]
		public string UserSpareParts { 
			get { return  this.userSpareParts; }
			set { this.userSpareParts = value; }
		}
		
		[DataMember (Name="PartsIncrement", IsRequired = false, Order = 10)]
		public string PartsIncrement { 
			get { return  this.partsIncrement; }
			set { this.partsIncrement = value; }
		}
		
		[DataMember (Name="OtherMaterial", IsRequired = false, Order = 11)]
		public string OtherMaterial { 
			get { return  this.otherMaterial; }
			set { this.otherMaterial = value; }
		}
		
		/// <summary>
		/// Last element at Order 12; new members need a higher Order so existing messages keep
		/// their sequence.
		/// </summary>
		[DataMember (Name="LabourAdditionalAmount", IsRequired = false, Order = 12)]
		public string LabourAdditionalAmount { 
			get { return  this.labourAdditionalAmount; }
			set { this.labourAdditionalAmount = value; }
		}
	}
}
