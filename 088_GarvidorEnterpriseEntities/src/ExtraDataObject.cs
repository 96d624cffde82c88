/*
 * Carries an Extra entity's labour text, Currency amount, amount indicator, description text,
 * guide number, reference sequence, repair-method enum and Guid key in a serializable object. The
 * constructor copies the key and then each member whose IsNull flag is false. Members flagged null
 * keep their .NET defaults: null for strings, 0 for the two ints, and the zero value of
 * RepairMethodEnum. CopyBack writes all members back unconditionally, with the key going to
 * copyTo.OID.OBID, so those defaults reach the target entity.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class ExtraDataObject
    {
        private string m_LabourText;
        private Currency m_Amount;
        private string m_AmountIndicator;
        private string m_DescriptionText;
        private int m_GuideNumber;
        private int m_ReferenceSequence;
        private RepairMethodEnum m_RepairMethod;
        public Guid OBID
        {
            get { return m_OBID;}
            set { m_OBID = value;}
        }
        
        private Guid m_OBID = Guid.Empty;
        
        /// <summary>
        /// Passing null throws NullReferenceException as soon as copyFrom.OBID is read.
        /// </summary>
        public ExtraDataObject(Extra copyFrom)
        {
            this.m_OBID = copyFrom.OBID;            if (!copyFrom.IsNull.LabourText)
            this.m_LabourText = copyFrom.LabourText;
            this.m_OBID = copyFrom.OBID;            if (!copyFrom.IsNull.Amount)
            this.m_Amount = copyFrom.Amount;
            if (!copyFrom.IsNull.AmountIndicator)
            this.m_AmountIndicator = copyFrom.AmountIndicator;
            if (!copyFrom.IsNull.DescriptionText)
            this.m_DescriptionText = copyFrom.DescriptionText;
            // A null GuideNumber leaves 0, which cannot be told apart from a real 0 once the
            // object is built.
            if (!copyFrom.IsNull.GuideNumber)
            this.m_GuideNumber = copyFrom.GuideNumber;
            // ReferenceSequence follows the same rule: a null on the entity becomes 0 here.
            if (!copyFrom.IsNull.ReferenceSequence)
            this.m_ReferenceSequence = copyFrom.ReferenceSequence;
            // A null RepairMethod leaves the enum's zero value, which CopyBack then assigns to the
            // target.
            if (!copyFrom.IsNull.RepairMethod)
            this.m_RepairMethod = copyFrom.RepairMethod;
        }
        public ExtraDataObject()
        {
        }
        
        /// <summary>
        /// After construction from an entity with, say, GuideNumber null, this writes GuideNumber =
        /// 0 back to copyTo.
        /// </summary>
        public void CopyBack(Extra copyTo)
        {
            copyTo.OID.OBID = this.m_OBID;            copyTo.LabourText = this.m_LabourText;
            copyTo.OID.OBID = this.m_OBID;            copyTo.Amount = this.m_Amount;
            copyTo.AmountIndicator = this.m_AmountIndicator;
            copyTo.DescriptionText = this.m_DescriptionText;
            copyTo.GuideNumber = this.m_GuideNumber;
            copyTo.ReferenceSequence = this.m_ReferenceSequence;
            copyTo.RepairMethod = this.m_RepairMethod;
        }
        
        public string LabourText
        {
            get 
            {
                return m_LabourText;
            }
            set 
            {
                m_LabourText = value;
            }
        }
        
        /// <summary>
        /// Stores and returns the Currency value exactly as assigned; no rounding or conversion
        /// takes place here.
        /// </summary>
        public Currency Amount
        {
            get 
            {
                return m_Amount;
            }
            set 
            {
                m_Amount = value;
            }
        }
        
        public string AmountIndicator
        {
            get 
            {
                return m_AmountIndicator;
            }
            set 
            {
                m_AmountIndicator = value;
            }
        }
        
        public string DescriptionText
        {
            get 
            {
                return m_DescriptionText;
            }
            set 
            {
                m_DescriptionText = value;
            }
        }
        
        public int GuideNumber
        {
            get 
            {
                return m_GuideNumber;
            }
            set 
            {
                m_GuideNumber = value;
            }
        }
        
        public int ReferenceSequence
        {
            get 
            {
                return m_ReferenceSequence;
            }
            set 
            {
                m_ReferenceSequence = value;
            }
        }
        
        public RepairMethodEnum RepairMethod
        {
            get 
            {
                return m_RepairMethod;
            }
            set 
            {
                m_RepairMethod = value;
            }
        }
    }
}
