/*
 * Defines four persisted audit entities on the DocumentEntity store: a rule-set notification mask,
 * a membership record joining one master and one custom zone list, and the two zone list types.
 * Each constructor registers its attributes and then builds an IsNull helper from the Attributes
 * table. Typed properties read and write through the Attributes and Associated tables by the
 * constant names in the nested Attribute and Association classes, so a renamed constant must still
 * match its AddAttributeInfo call. The mask's ToString turns its bit flags into readable text.
 */
using System;
using System.Text;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using AttributeValue = Garvidor.Common.BaseEntities.EntityAttribute;
using AssociationValue = Garvidor.Common.BaseEntities.Association;
using Garvidor.Enterprise.Entities;

namespace Garvidor.AuditEntities
 {
	/// <summary>
	/// Holds two int bit masks for a rule set, one for repairers and one for work providers; in
	/// each, bits 1, 4, 16 and 64 pick the outcomes that trigger mails and bits 2, 8, 32 and 128
	/// the outcomes that trigger assessments.
	/// </summary>
	[Serializable]
	[AssociationAttribute("AuditRuleSet","AuditRuleSet",1,AggregationType.mcPart,true)]
	[PersistenceInfo("OBID","RSNMSK","DSL_AUDIT")]	
	public class RulesetNotificationMask: DocumentEntity		
	{
		private RulesetNotificationMaskIsNull m_IsNull;
		public RulesetNotificationMaskIsNull IsNull {get{return m_IsNull;}}
		
		private void InitialiseAttributes ()
		{	 
			AddAttributeInfo(Attribute.RepNotificationMask,0,typeof(int));
			AddAttributeInfo(Attribute.WpNotificationMask,0,typeof(int));
		}
		
		/// <summary>
		/// Attributes are registered first so that the Attributes table handed to the IsNull helper
		/// already holds both mask entries.
		/// </summary>
		public RulesetNotificationMask() 
		{	
			InitialiseAttributes();
			m_IsNull = new RulesetNotificationMaskIsNull(Attributes); 
		}
		public static class Association
		{
			public const string AuditRuleSet = "AuditRuleSet";
		}
			
		public static class Attribute
		{
			public const string RepNotificationMask = "RepNotificationMask";
			public const string WpNotificationMask = "WpNotificationMask";
		}
		 
		
		/// <summary>
		/// The getter unboxes the stored value to int, so it throws while the mask is unset; check
		/// IsNull.RepNotificationMask first, as ToString does.
		/// </summary>
		public int RepNotificationMask
		{
			get { return (int)((AttributeValue)Attributes[Attribute.RepNotificationMask]).Value; }
			set { ((AttributeValue)Attributes[Attribute.RepNotificationMask]).Value = value; }
		}	
		public int WpNotificationMask
		{
			get { return (int)((AttributeValue)Attributes[Attribute.WpNotificationMask]).Value; }
			set { ((AttributeValue)Attributes[Attribute.WpNotificationMask]).Value = value; }
		}
		
		
		
		/// <summary>
		/// Reads the single associated rule set; the setter replaces the association's contents
		/// with the given rule set rather than adding to them.
		/// </summary>
		public AuditRuleSet AuditRuleSet
		{
			get { return (AuditRuleSet)((AssociationValue)Associated[Association.AuditRuleSet]).AsObject; }
			set { ((AssociationValue)Associated[Association.AuditRuleSet]).AsList.Replace(value); }
		}
		
		

		/// <summary>
		/// Builds one sentence per party and kind from the masks, listing outcomes in the fixed
		/// order Authorised, Pass, Warnings, Failed. For example, a repairer mask of 7 (1+2+4) with
		/// no work-provider mask gives mails for Authorised, Pass and assessments for Authorised
		/// only.
		/// </summary>
		public override string ToString()
		{
			StringBuilder buffer = new StringBuilder();
			// An unset mask adds nothing, while a mask of 0 still adds both headings with empty
			// outcome lists; if both masks are unset the result is an empty string.
			if((!IsNull.RepNotificationMask))
			{
				StringBuilder strBuilder = new StringBuilder("Mails are being sent to Repairers for the following Audit outcomes: ");
				StringBuilder strBuilder1 = new StringBuilder(". Assessments are being sent to Repairers for the following Audit outcomes: " );					
				if((RepNotificationMask & (int)NotificationMaskEnum.SendAuthMail) != 0)
				{strBuilder.Append("Authorised");}
				if((RepNotificationMask & (int)NotificationMaskEnum.SendPassMail) != 0)
				{strBuilder.Append(", Pass");}
				if((RepNotificationMask & (int)NotificationMaskEnum.SendWarnMail) != 0)
				{strBuilder.Append(", Warnings");}
				if((RepNotificationMask & (int)NotificationMaskEnum.SendFailMail) != 0)
				{strBuilder.Append(", Failed"); }
				buffer.Append(strBuilder);
				
				if((RepNotificationMask & (int)NotificationMaskEnum.SendAuthAssessment) != 0)
				{strBuilder1.Append("Authorised");}
				if((RepNotificationMask & (int)NotificationMaskEnum.SendPassAssessment) != 0)
				{strBuilder1.Append(", Pass");}
				if((RepNotificationMask & (int)NotificationMaskEnum.SendWarnAssessment) != 0)
				{strBuilder1.Append(", Warnings");}
				if((RepNotificationMask & (int)NotificationMaskEnum.SendFailAssessment) != 0)
				{strBuilder1.Append(", Failed");}
				buffer.Append(strBuilder1);
			}
			// The work-provider headings begin with a period and space so they follow on from the
			// repairer text in the same buffer.
			if((!IsNull.WpNotificationMask))
			{
				StringBuilder strBuilder2 = new StringBuilder(". Mails are being sent to Work Providers for the following Audit outcomes: ");
				StringBuilder strBuilder3 = new StringBuilder(". Assessments are being sent to Work Providers for the following Audit outcomes: " );					
				if((WpNotificationMask & (int)NotificationMaskEnum.SendAuthMail) != 0)
				{strBuilder2.Append("Authorised");}
				if((WpNotificationMask & (int)NotificationMaskEnum.SendPassMail) != 0)
				{strBuilder2.Append(", Pass");}
				if((WpNotificationMask & (int)NotificationMaskEnum.SendWarnMail) != 0)
				{strBuilder2.Append(", Warnings");}
				if((WpNotificationMask & (int)NotificationMaskEnum.SendFailMail) != 0)
				{strBuilder2.Append(", Failed");}
				buffer.Append(strBuilder2);
				
				if((WpNotificationMask & (int)NotificationMaskEnum.SendAuthAssessment) != 0)
				{strBuilder3.Append("Authorised");}
				if((WpNotificationMask & (int)NotificationMaskEnum.SendPassAssessment) != 0)
				{strBuilder3.Append(", Pass");}
				if((WpNotificationMask & (int)NotificationMaskEnum.SendWarnAssessment) != 0)
				{strBuilder3.Append(", Warnings");}
				if((WpNotificationMask & (int)NotificationMaskEnum.SendFailAssessment) != 0)
				{strBuilder3.Append(", Failed");}
				buffer.Append(strBuilder3);
			}
			return buffer.Replace(": , ", ": ").ToString();
		}

	}
}

namespace Garvidor.AuditEntities
 {
	/// <summary>
	/// Links one master zone list to one custom zone list, both as owned parts; it has no
	/// attributes of its own, and the AuditZone99Group reference declared above has no typed
	/// property here.
	/// </summary>
	[Serializable]
	[AssociationAttribute("Zone99CustomList","Zone99CustomList",1,AggregationType.mcPart,true)]
	[AssociationAttribute("Zone99MasterList","Zone99MasterList",1,AggregationType.mcPart,true)]
	[AssociationAttribute("Z99GrpMembership","AuditZone99Group",1,AggregationType.mcReference,false)]
	[PersistenceInfo("OBID","Z99GMB","DSL_AUDIT")]	
	public class Z99GrpMembership: DocumentEntity		
	{
		private Z99GrpMembershipIsNull m_IsNull;
		public Z99GrpMembershipIsNull IsNull {get{return m_IsNull;}}
		
		private void InitialiseAttributes ()
		{	 
		}
		
		public Z99GrpMembership() 
		{	
			InitialiseAttributes();
			m_IsNull = new Z99GrpMembershipIsNull(Attributes); 
		}
		public static class Association
		{
			public const string Zone99MasterList = "Zone99MasterList";
			public const string Zone99CustomList = "Zone99CustomList";
		}
		 
		
		
		/// <summary>
		/// Returns the associated master list; the setter replaces the association's current entry.
		/// </summary>
		public Zone99MasterList Zone99MasterList
		{
			get { return (Zone99MasterList)((AssociationValue)Associated[Association.Zone99MasterList]).AsObject; }
			set { ((AssociationValue)Associated[Association.Zone99MasterList]).AsList.Replace(value); }
		}
		
		public Zone99CustomList Zone99CustomList
		{
			get { return (Zone99CustomList)((AssociationValue)Associated[Association.Zone99CustomList]).AsObject; }
			set { ((AssociationValue)Associated[Association.Zone99CustomList]).AsList.Replace(value); }
		}
		
		
	}
}

namespace Garvidor.AuditEntities
 {
	/// <summary>
	/// A named custom zone list tied to one AeeBusRole; it carries the same four attributes as
	/// Zone99MasterList, and the first attribute above declares its link back to Z99GrpMembership.
	/// </summary>
	[Serializable]
	[AssociationAttribute("Zone99CustomList","Z99GrpMembership",0,AggregationType.mcPart,false)]
	[AssociationAttribute("AeeBusRole", typeof(AeeBusRole),1,AggregationType.mcPart,true)]	
	[PersistenceInfo("OBID","Z99CLT","DSL_AUDIT")]	
	public class Zone99CustomList: DocumentEntity		
	{
		private Zone99CustomListIsNull m_IsNull;
		public Zone99CustomListIsNull IsNull {get{return m_IsNull;}}
		
		private void InitialiseAttributes ()
		{	 
			// The string attributes pass 128 and 64 as the second argument, while the enum
			// attributes pass 0 like the int masks.
			AddAttributeInfo(Attribute.Description,128,typeof(string));
			AddAttributeInfo(Attribute.Name,64,typeof(string));
			AddAttributeInfo(Attribute.RepairMethod,0,typeof(RepairMethodEnum));
			AddAttributeInfo(Attribute.LimitType,0,typeof(Zone99LimitTypeEnum));
		}
		
		public Zone99CustomList() 
		{	
			InitialiseAttributes();
			m_IsNull = new Zone99CustomListIsNull(Attributes); 
		}
		public static class Association
		{
			public const string AeeBusRole = "AeeBusRole";
		}
			
		public static class Attribute
		{
			public const string Description = "Description";
			public const string Name = "Name";
			public const string RepairMethod = "RepairMethod";
			public const string LimitType = "LimitType";
		}
		 
		
		public string Description
		{
			// The as-string read returns null when Description is unset, unlike the enum getters
			// below, which throw on an unset value.
			get { return this.Attributes[Attribute.Description].Value as string;}
			set { Attributes[Attribute.Description].Value = value; }
		}	
		public string Name
		{
			get { return this.Attributes[Attribute.Name].Value as string;}
			set { Attributes[Attribute.Name].Value = value; }
		}	
		public RepairMethodEnum RepairMethod
		{
			get { return (RepairMethodEnum)((AttributeValue)Attributes[Attribute.RepairMethod]).Value; }
			set { ((AttributeValue)Attributes[Attribute.RepairMethod]).Value = value; }
		}	
		public Zone99LimitTypeEnum LimitType
		{
			get { return (Zone99LimitTypeEnum)((AttributeValue)Attributes[Attribute.LimitType]).Value; }
			set { ((AttributeValue)Attributes[Attribute.LimitType]).Value = value; }
		}
		
		
		/// <summary>
		/// Reads the associated business role; the setter replaces whatever role was associated
		/// before.
		/// </summary>
		public AeeBusRole AeeBusRole
		{
			get { return (AeeBusRole)((AssociationValue)Associated[Association.AeeBusRole]).AsObject; }
			set { ((AssociationValue)Associated[Association.AeeBusRole]).AsList.Replace(value); }
		}
		
	}
}

namespace Garvidor.AuditEntities
 {
	/// <summary>
	/// Master form of the zone list with the same four attributes and getters as Zone99CustomList
	/// but no business-role link; the attribute above ties it back to Z99GrpMembership.
	/// </summary>
	[Serializable]
	[AssociationAttribute("Zone99MasterList","Z99GrpMembership",0,AggregationType.mcPart,false)]
	[PersistenceInfo("OBID","Z99MST","DSL_AUDIT")]	
	public class Zone99MasterList: DocumentEntity		
	{
		private Zone99MasterListIsNull m_IsNull;
		public Zone99MasterListIsNull IsNull {get{return m_IsNull;}}
		
		private void InitialiseAttributes ()
		{	 
			AddAttributeInfo(Attribute.Description,128,typeof(string));
			AddAttributeInfo(Attribute.Name,64,typeof(string));
			AddAttributeInfo(Attribute.RepairMethod,0,typeof(RepairMethodEnum));
			AddAttributeInfo(Attribute.LimitType,0,typeof(Zone99LimitTypeEnum));
		}
		
		public Zone99MasterList() 
		{	
			InitialiseAttributes();
			m_IsNull = new Zone99MasterListIsNull(Attributes); 
		}
		public static class Attribute
		{
			public const string Description = "Description";
			public const string Name = "Name";
			public const string RepairMethod = "RepairMethod";
			public const string LimitType = "LimitType";
		}
		 
		
		public string Description
		{
			get { return this.Attributes[Attribute.Description].Value as string;}
			set { Attributes[Attribute.Description].Value = value; }
		}	
		public string Name
		{
			get { return this.Attributes[Attribute.Name].Value as string;}
			set { Attributes[Attribute.Name].Value = value; }
		}	
		public RepairMethodEnum RepairMethod
		{
			get { return (RepairMethodEnum)((AttributeValue)Attributes[Attribute.RepairMethod]).Value; }
			set { ((AttributeValue)Attributes[Attribute.RepairMethod]).Value = value; }
		}	
		public Zone99LimitTypeEnum LimitType
		{
			get { return (Zone99LimitTypeEnum)((AttributeValue)Attributes[Attribute.LimitType]).Value; }
			set { ((AttributeValue)Attributes[Attribute.LimitType]).Value = value; }
		}
		
		
		
	}
}
