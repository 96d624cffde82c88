namespace Garvidor.Enterprise.Entities
{
    using Garvidor.Common.BaseContracts.Interfaces;
    using Garvidor.Common.BaseEntities;
    using System;

    [System.Serializable()]
    public class PartiesDataObject
    {
        private System.Guid m_OBID = System.Guid.Empty;
        private string m_AddressLine1;
        private string m_AddressLine2;
        private string m_AddressLine3;
        private string m_AddressLine4;
        private string m_AddressLine5;
        private int m_Age;
        private string m_ClaimantOccRelationship;
        private string m_DamageDetails;
        private string m_InjuryDetails;
        private Currency m_LiabilityEstDamage;
        private Currency m_LiabilityEstInjuryDeath;
        private string m_OccupantName;


        private PartyEnum m_PartyFlag;
        private string m_PhoneNumber;
        private string m_Postcode;


        private PropertyTypeEnum m_PropertyType;
        private int m_Sequence;
        private string m_Sex;


        // .ctor copy from entity
        public PartiesDataObject(Parties copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if ( !copyFrom.IsNull.AddressLine1 ) m_AddressLine1 = copyFrom.AddressLine1;
            if ( !copyFrom.IsNull.AddressLine2 ) m_AddressLine2 = copyFrom.AddressLine2;
            if ( !copyFrom.IsNull.AddressLine3 ) m_AddressLine3 = copyFrom.AddressLine3;
            if ( !copyFrom.IsNull.AddressLine4 ) m_AddressLine4 = copyFrom.AddressLine4;
            if ( !copyFrom.IsNull.AddressLine5 ) m_AddressLine5 = copyFrom.AddressLine5;
            if ( !copyFrom.IsNull.Age ) m_Age = copyFrom.Age;
            if ( !copyFrom.IsNull.ClaimantOccRelationship ) m_ClaimantOccRelationship = copyFrom.ClaimantOccRelationship;
            if ( !copyFrom.IsNull.DamageDetails ) m_DamageDetails = copyFrom.DamageDetails;
            if ( !copyFrom.IsNull.InjuryDetails ) m_InjuryDetails = copyFrom.InjuryDetails;
            if ( !copyFrom.IsNull.LiabilityEstDamage ) m_LiabilityEstDamage = copyFrom.LiabilityEstDamage;
            if ( !copyFrom.IsNull.LiabilityEstInjuryDeath ) m_LiabilityEstInjuryDeath = copyFrom.LiabilityEstInjuryDeath;
            if ( !copyFrom.IsNull.OccupantName ) m_OccupantName = copyFrom.OccupantName;

            if ( !copyFrom.IsNull.PartyFlag ) m_PartyFlag = copyFrom.PartyFlag;
            if ( !copyFrom.IsNull.PhoneNumber ) m_PhoneNumber = copyFrom.PhoneNumber;
            if ( !copyFrom.IsNull.Postcode ) m_Postcode = copyFrom.Postcode;

            if ( !copyFrom.IsNull.PropertyType ) m_PropertyType = copyFrom.PropertyType;
            if ( !copyFrom.IsNull.Sequence ) m_Sequence = copyFrom.Sequence;
            if ( !copyFrom.IsNull.Sex ) m_Sex = copyFrom.Sex;
        }
    
        public PartiesDataObject() {}

        public void CopyBack( Parties copyTo )
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.AddressLine1 = m_AddressLine1;
            copyTo.AddressLine2 = m_AddressLine2;
            copyTo.AddressLine3 = m_AddressLine3;
            copyTo.AddressLine4 = m_AddressLine4;
            copyTo.AddressLine5 = m_AddressLine5;
            copyTo.Age = m_Age;
            copyTo.ClaimantOccRelationship = m_ClaimantOccRelationship;
            copyTo.DamageDetails = m_DamageDetails;
            copyTo.InjuryDetails = m_InjuryDetails;
            copyTo.LiabilityEstDamage = m_LiabilityEstDamage;
            copyTo.LiabilityEstInjuryDeath = m_LiabilityEstInjuryDeath;
            copyTo.OccupantName = m_OccupantName;

            copyTo.PartyFlag = m_PartyFlag;
            copyTo.PhoneNumber = m_PhoneNumber;
            copyTo.Postcode = m_Postcode;

            copyTo.PropertyType = m_PropertyType;
            copyTo.Sequence = m_Sequence;
            copyTo.Sex = m_Sex;
        }

        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }

        public string AddressLine1
        {
            get { return m_AddressLine1; }
            set { m_AddressLine1 = value; }
        }

        public string AddressLine2
        {
            get { return m_AddressLine2; }
            set { m_AddressLine2 = value; }
        }

        public string AddressLine3
        {
            get { return m_AddressLine3; }
            set { m_AddressLine3 = value; }
        }

        public string AddressLine4
        {
            get { return m_AddressLine4; }
            set { m_AddressLine4 = value; }
        }

        public string AddressLine5
        {
            get { return m_AddressLine5; }
            set { m_AddressLine5 = value; }
        }

        public int Age
        {
            get { return m_Age; }
            set { m_Age = value; }
        }

        public string ClaimantOccRelationship
        {
            get { return m_ClaimantOccRelationship; }
            set { m_ClaimantOccRelationship = value; }
        }

        public string DamageDetails
        {
            get { return m_DamageDetails; }
            set { m_DamageDetails = value; }
        }

        public string InjuryDetails
        {
            get { return m_InjuryDetails; }
            set { m_InjuryDetails = value; }
        }

        public Currency LiabilityEstDamage
        {
            get { return m_LiabilityEstDamage; }
            set { m_LiabilityEstDamage = value; }
        }

        public Currency LiabilityEstInjuryDeath
        {
            get { return m_LiabilityEstInjuryDeath; }
            set { m_LiabilityEstInjuryDeath = value; }
        }

        public string OccupantName
        {
            get { return m_OccupantName; }
            set { m_OccupantName = value; }
        }

        public PartyEnum PartyFlag
        {
            get { return m_PartyFlag; }
            set { m_PartyFlag = value; }
        }

        public string PhoneNumber
        {
            get { return m_PhoneNumber; }
            set { m_PhoneNumber = value; }
        }

        public string Postcode
        {
            get { return m_Postcode; }
            set { m_Postcode = value; }
        }

        public PropertyTypeEnum PropertyType
        {
            get { return m_PropertyType; }
            set { m_PropertyType = value; }
        }

        public int Sequence
        {
            get { return m_Sequence; }
            set { m_Sequence = value; }
        }

        public string Sex
        {
            get { return m_Sex; }
            set { m_Sex = value; }
        }

    }
}
