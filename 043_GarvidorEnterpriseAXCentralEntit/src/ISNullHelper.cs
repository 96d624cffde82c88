/*
 * Provides the null-check companions for the entities. Each class takes an entity's attribute
 * table and exposes one bool per attribute, true exactly when that attribute's Value is null.
 * Entities create their helper in the constructor after registering attributes and return it
 * through their IsNull property. These helpers are the way to test a Guid, DateTime, int or bool
 * attribute before reading it, because those entity getters unbox and throw on null. All derive
 * from IsNullHelper, which only stores the table.
 */
using System;
using System.ComponentModel;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.AXCentral.Entities;

namespace Garvidor.Enterprise.AXCentral.Entities
{
    /// <summary>
    /// Marked Serializable because each serializable entity keeps its helper in a field, and .NET
    /// binary serialization fails on a field whose type is not marked serializable.
    /// </summary>
    [System.Serializable]
    public class CentralQueueIsNull : IsNullHelper
    {
      public CentralQueueIsNull(AttributeHashtable attributes) : base(attributes) {}
       public bool Assessment_FK 
        {
            // A true result means the stored Value is null. Each key string must match the one the
            // entity registers.
            get{ return m_Attributes["Assessment_FK"].Value == null; }
        }
       public bool CreatedDate 
        {
            // Spelled CreatedDate, unlike CreateDate in the log helpers and CreationDate in
            // MED_DistributionIsNull, so each helper must use its own entity's key.
            get{ return m_Attributes["CreatedDate"].Value == null; }
        }
       public bool Processed 
        {
            get{ return m_Attributes["Processed"].Value == null; }
        }
       public bool User_FK 
        {
            get{ return m_Attributes["User_FK"].Value == null; }
        }
      }
}

namespace Garvidor.Enterprise.AXCentral.Entities
{

    [System.Serializable]
    public class DistributionRuleIsNull : IsNullHelper
    {
      public DistributionRuleIsNull(AttributeHashtable attributes) : base(attributes) {}
       public bool Active 
        {
            get{ return m_Attributes["Active"].Value == null; }
        }
       public bool AeeRuleGroup_FK 
        {
            get{ return m_Attributes["AeeRuleGroup_FK"].Value == null; }
        }
       public bool CreatedDate 
        {
            get{ return m_Attributes["CreatedDate"].Value == null; }
        }
       /// <summary>
       /// The key is LastUpdated here but LastUpdate in the MED helpers, and the spelling must
       /// match the entity whose table is passed in.
       /// </summary>
       public bool LastUpdated 
        {
            get{ return m_Attributes["LastUpdated"].Value == null; }
        }
       public bool Mediator_FK 
        {
            get{ return m_Attributes["Mediator_FK"].Value == null; }
        }
       public bool Sequence 
        {
            get{ return m_Attributes["Sequence"].Value == null; }
        }
       public bool StartDate 
        {
            get{ return m_Attributes["StartDate"].Value == null; }
        }
       public bool User_FK 
        {
            get{ return m_Attributes["User_FK"].Value == null; }
        }
      }
}

namespace Garvidor.Enterprise.AXCentral.Entities
{

    [System.Serializable]
    public class DistRuleParamIsNull : IsNullHelper
    {
      public DistRuleParamIsNull(AttributeHashtable attributes) : base(attributes) {}
       public bool ExpressionParameter 
        {
            get{ return m_Attributes["ExpressionParameter"].Value == null; }
        }
      }
}

namespace Garvidor.Enterprise.AXCentral.Entities
{

    [System.Serializable]
    public class DistRuleTypeIsNull : IsNullHelper
    {
      public DistRuleTypeIsNull(AttributeHashtable attributes) : base(attributes) {}
       public bool Code 
        {
            // For string attributes this differs from the getter: a non-string value reads as null
            // through the as cast but makes this check false.
            get{ return m_Attributes["Code"].Value == null; }
        }
       public bool Description 
        {
            get{ return m_Attributes["Description"].Value == null; }
        }
      }
}

namespace Garvidor.Enterprise.AXCentral.Entities
{

    [System.Serializable]
    public class DistRuleTypeGrpIsNull : IsNullHelper
    {
      /// <summary>
      /// Has no checks, matching DistRuleTypeGrp, which registers no attributes.
      /// </summary>
      public DistRuleTypeGrpIsNull(AttributeHashtable attributes) : base(attributes) {}
      }
}

namespace Garvidor.Enterprise.AXCentral.Entities
{

    [System.Serializable]
    public class MED_DistributionIsNull : IsNullHelper
    {
      public MED_DistributionIsNull(AttributeHashtable attributes) : base(attributes) {}
       public bool Assessment_FK 
        {
            // Once MED_Distribution.Assessment_FK is set to a Guid, this returns false and the
            // entity getter unboxes it. While the Value is null, this returns true and the getter
            // would throw.
            get{ return m_Attributes["Assessment_FK"].Value == null; }
        }
       public bool CreationDate 
        {
            get{ return m_Attributes["CreationDate"].Value == null; }
        }
       public bool LastUpdate 
        {
            get{ return m_Attributes["LastUpdate"].Value == null; }
        }
       public bool Mediator_FK 
        {
            get{ return m_Attributes["Mediator_FK"].Value == null; }
        }
       public bool User_FK 
        {
            get{ return m_Attributes["User_FK"].Value == null; }
        }
      }
}

namespace Garvidor.Enterprise.AXCentral.Entities
{

    [System.Serializable]
    public class MED_PartsIsNull : IsNullHelper
    {
      public MED_PartsIsNull(AttributeHashtable attributes) : base(attributes) {}
       public bool IdStatus 
        {
            // Test this before reading MED_Parts.IdStatus, whose int cast throws on null.
            get{ return m_Attributes["IdStatus"].Value == null; }
        }
       public bool InpartGuideNumber 
        {
            get{ return m_Attributes["InpartGuideNumber"].Value == null; }
        }
       public bool LastUpdate 
        {
            get{ return m_Attributes["LastUpdate"].Value == null; }
        }
       public bool WAN 
        {
            get{ return m_Attributes["WAN"].Value == null; }
        }
      }
}

namespace Garvidor.Enterprise.AXCentral.Entities
{

    [System.Serializable]
    public class ServiceIsNull : IsNullHelper
    {
      public ServiceIsNull(AttributeHashtable attributes) : base(attributes) {}
       public bool Description 
        {
            get{ return m_Attributes["Description"].Value == null; }
        }
       public bool Signature 
        {
            get{ return m_Attributes["Signature"].Value == null; }
        }
      }
}

namespace Garvidor.Enterprise.AXCentral.Entities
{

    [System.Serializable]
    public class ServiceLgItFilIsNull : IsNullHelper
    {
      public ServiceLgItFilIsNull(AttributeHashtable attributes) : base(attributes) {}
       public bool CreateDate 
        {
            get{ return m_Attributes["CreateDate"].Value == null; }
        }
       public bool FileContent 
        {
            // True only for a null byte array; an empty array is not null, so it reads false.
            get{ return m_Attributes["FileContent"].Value == null; }
        }
      }
}

namespace Garvidor.Enterprise.AXCentral.Entities
{

    [System.Serializable]
    public class ServiceLogIsNull : IsNullHelper
    {
      public ServiceLogIsNull(AttributeHashtable attributes) : base(attributes) {}
       public bool CreateDate 
        {
            get{ return m_Attributes["CreateDate"].Value == null; }
        }
       public bool IP 
        {
            get{ return m_Attributes["IP"].Value == null; }
        }
       public bool Port 
        {
            get{ return m_Attributes["Port"].Value == null; }
        }
       public bool SessionID 
        {
            // Covers a Guid attribute, so it guards the unboxing in ServiceLog.SessionID.
            get{ return m_Attributes["SessionID"].Value == null; }
        }
       public bool User_FK 
        {
            get{ return m_Attributes["User_FK"].Value == null; }
        }
       public bool UserAgent 
        {
            get{ return m_Attributes["UserAgent"].Value == null; }
        }
      }
}

namespace Garvidor.Enterprise.AXCentral.Entities
{

    [System.Serializable]
    public class ServiceLogItemIsNull : IsNullHelper
    {
      public ServiceLogItemIsNull(AttributeHashtable attributes) : base(attributes) {}
       public bool CreateDate 
        {
            get{ return m_Attributes["CreateDate"].Value == null; }
        }
       public bool General 
        {
            // For the bool General, a null Value is distinct from false, and the entity getter
            // throws on null instead of returning false.
            get{ return m_Attributes["General"].Value == null; }
        }
       public bool Message 
        {
            get{ return m_Attributes["Message"].Value == null; }
        }
       public bool Parameter 
        {
            get{ return m_Attributes["Parameter"].Value == null; }
        }
      }
}

namespace Garvidor.Enterprise.AXCentral.Entities
{

    [System.Serializable]
    public class ServiceLogParIsNull : IsNullHelper
    {
      public ServiceLogParIsNull(AttributeHashtable attributes) : base(attributes) {}
       public bool Assessment_FK 
        {
            // Guards ServiceLogPar.Assessment_FK, whose Guid getter unboxes.
            get{ return m_Attributes["Assessment_FK"].Value == null; }
        }
       public bool AssessmentNumber 
        {
            get{ return m_Attributes["AssessmentNumber"].Value == null; }
        }
       public bool ClaimNumber 
        {
            get{ return m_Attributes["ClaimNumber"].Value == null; }
        }
       public bool WAN 
        {
            get{ return m_Attributes["WAN"].Value == null; }
        }
      }
}

namespace Garvidor.Enterprise.AXCentral.Entities
{

    [System.Serializable]
    public class ServiceLogStatusIsNull : IsNullHelper
    {
      public ServiceLogStatusIsNull(AttributeHashtable attributes) : base(attributes) {}
       public bool Description 
        {
            get{ return m_Attributes["Description"].Value == null; }
        }
       public bool Id 
        {
            // The key here is Id, versus ID in ServiceTypeIsNull, and the indexer is given the
            // string exactly as written.
            get{ return m_Attributes["Id"].Value == null; }
        }
      }
}

namespace Garvidor.Enterprise.AXCentral.Entities
{

    [System.Serializable]
    public class ServiceTypeIsNull : IsNullHelper
    {
      public ServiceTypeIsNull(AttributeHashtable attributes) : base(attributes) {}
       public bool Description 
        {
            get{ return m_Attributes["Description"].Value == null; }
        }
       public bool ID 
        {
            get{ return m_Attributes["ID"].Value == null; }
        }
      }
}

namespace Garvidor.Enterprise.AXCentral.Entities
{

    /// <summary>
    /// Base for every helper above. Derived classes pass the table through the constructor and read
    /// it via m_Attributes.
    /// </summary>
    [System.Serializable]
    public abstract class IsNullHelper
      {
      /// <summary>
      /// Protected so derived helpers can index it directly. It holds whatever table the
      /// constructor received.
      /// </summary>
      protected AttributeHashtable m_Attributes;

      public IsNullHelper(AttributeHashtable attributes)
      {
            // The argument is stored as given, with no null check, and every check property
            // indexes it later.
            m_Attributes = attributes;                       
      }

       }
}
