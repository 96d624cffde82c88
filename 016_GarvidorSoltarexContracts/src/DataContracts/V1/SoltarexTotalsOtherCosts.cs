namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    #region Using

    using System.Runtime.Serialization;

    #endregion

    #region DataContract Definition

    /// <summary>
    /// Valuation Other costs
    /// </summary>
    [DataContract(Name = "SoltarexTotalsOtherCosts", Namespace = "http://services.example/soltarexMS/services/2010/09")]
    public class SoltarexTotalsOtherCosts
    {
        /// <summary>
        /// underbody treatment UT 
        /// </summary>
        private string underBodyTreatmentUt;

        /// <summary>
        /// Amount of the underbody treatment 
        /// </summary>
        private string underBodyTreatmentAmount;

        /// <summary>
        /// Fixed amount of the underbody treatment
        /// </summary>
        private string underBodyTreatmentFixedAmount;

        /// <summary>
        /// Total amount of the underbody treatment
        /// </summary>
        private string underBodyTreatmentTotalAmount;

        /// <summary>
        /// anticorrosion treatment UT for anticorrosion 
        /// </summary>
        private string antiCorrosionTreatmentUT;

        /// <summary>
        /// Amount of the anticorrosion treatment 
        /// </summary>
        private string antiCorrosionTreatmentAmount;

        /// <summary>
        /// Fixed amount of the anticorrosion treatment 
        /// </summary>
        private string antiCorrosionTreatmentFixedAmount;


        /// <summary>
        /// Total amount of the anticorrosion treatment 
        /// </summary>
        private string antiCorrosionTreatmentTotalAmount;

        /// <summary>
        /// Amount of the franchise 
        /// </summary>
        private string franchiseAmount;

        /// <summary>
        /// User material parts price
        /// </summary>
        private string userSpareParts;

        /// <summary>
        /// Increase of the parts prices 
        /// </summary>
        private string partsIncrement;

        /// <summary>
        /// Total amount of the other materials in import/export mode 
        /// </summary>
        private string otherMaterial;

        /// <summary>
        /// Additional labor amount in import/export mode 
        /// </summary>
        private string labourAdditionalAmount;

        /// <summary>
        /// underbody treatment UT 
        /// </summary>
        [DataMember(Name = "UnderBodyTreatmentUt", Order = 0, IsRequired = false)]
        public string UnderBodyTreatmentUt
        {
            get { return underBodyTreatmentUt; }
            set { underBodyTreatmentUt = value; }
        }
        /// <summary>
        /// Amount of the underbody treatment 
        /// </summary>
        [DataMember(Name = "UnderBodyTreatmentAmount", Order = 1, IsRequired = false)]
        public string UnderBodyTreatmentAmount
        {
            get { return underBodyTreatmentAmount; }
            set { underBodyTreatmentAmount = value; }
        }
        /// <summary>
        /// Fixed amount of the underbody treatment
        /// </summary>
        [DataMember(Name = "UnderBodyTreatmentFixedAmount", Order = 2, IsRequired = false)]
        public string UnderBodyTreatmentFixedAmount
        {
            get { return underBodyTreatmentFixedAmount; }
            set { underBodyTreatmentFixedAmount = value; }
        }

        /// <summary>
        /// Total amount of the underbody treatment
        /// </summary>
        [DataMember(Name = "UnderBodyTreatmentTotalAmount", Order = 3, IsRequired = false)]
        public string UnderBodyTreatmentTotalAmount
        {
            get { return underBodyTreatmentTotalAmount; }
            set { underBodyTreatmentTotalAmount = value; }
        }
        /// <summary>
        /// anticorrosion treatment UT for anticorrosion 
        /// </summary>
        [DataMember(Name = "AntiCorrosionTreatmentUT", Order = 4, IsRequired = false)]
        public string AntiCorrosionTreatmentUT
        {
            get { return antiCorrosionTreatmentUT; }
            set { antiCorrosionTreatmentUT = value; }
        }
        /// <summary>
        /// Amount of the anticorrosion treatment 
        /// </summary>
        [DataMember(Name = "AntiCorrosionTreatmentAmount", Order = 5, IsRequired = false)]
        public string AntiCorrosionTreatmentAmount
        {
            get { return antiCorrosionTreatmentAmount; }
            set { antiCorrosionTreatmentAmount = value; }
        }

        /// <summary>
        /// Fixed amount of the anticorrosion treatment 
        /// </summary>
        [DataMember(Name = "AntiCorrosionTreatmentFixedAmount", Order = 6, IsRequired = false)]
        public string AntiCorrosionTreatmentFixedAmount
        {
            get { return antiCorrosionTreatmentFixedAmount; }
            set { antiCorrosionTreatmentFixedAmount = value; }
        }

        /// <summary>
        /// Total amount of the anticorrosion treatment 
        /// </summary>
        [DataMember(Name = "AntiCorrosionTreatmentTotalAmount", Order = 7, IsRequired = false)]
        public string AntiCorrosionTreatmentTotalAmount
        {
            get { return antiCorrosionTreatmentTotalAmount; }
            set { antiCorrosionTreatmentTotalAmount = value; }
        }
        /// <summary>
        /// Amount of the franchise 
        /// </summary>
        [DataMember(Name = "FranchiseAmount", Order = 8, IsRequired = false)]
        public string FranchiseAmount
        {
            get { return franchiseAmount; }
            set { franchiseAmount = value; }
        }
        /// <summary>
        /// User material parts price
        /// </summary>
        [DataMember(Name = "UserSpareParts", Order = 9, IsRequired = false)]
        public string UserSpareParts
        {
            get { return userSpareParts; }
            set { userSpareParts = value; }
        }
        /// <summary>
        /// Increase of the parts prices 
        /// </summary>
        [DataMember(Name = "PartsIncrement", Order = 10, IsRequired = false)]
        public string PartsIncrement
        {
            get { return partsIncrement; }
            set { partsIncrement = value; }
        }
        /// <summary>
        /// Total amount of the other materials in import/export mode 
        /// </summary>
        [DataMember(Name = "OtherMaterial", Order = 11, IsRequired = false)]
        public string OtherMaterial
        {
            get { return otherMaterial; }
            set { otherMaterial = value; }
        }
        /// <summary>
        /// Additional labor amount in import/export mode 
        /// </summary>
        [DataMember(Name = "LabourAdditionalAmount", Order = 12, IsRequired = false)]
        public string LabourAdditionalAmount
        {
            get { return labourAdditionalAmount; }
            set { labourAdditionalAmount = value; }
        }

    }

    #endregion
}
