/*
 * Holds paint cost amounts and work-unit figures as twelve double values. WCF's
 * DataContractSerializer writes and reads them through the public properties, in the DataMember
 * Order from 0 to 11. Each property only stores and returns its private field, so nothing here
 * computes, checks or rounds a value. Every member has IsRequired = false, so a message without
 * one of these elements still deserializes and leaves that amount at 0.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;

using System.Runtime.Serialization;
using Garvidor.Enterprise.Entities.Primitives;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    //Namespace paquete de serializadores
    [DataContract(Namespace = "http://garvidor.example/soltarexMS/services/2010/09", Name = "SoltarexTotalsPaint")]
    public class SoltarexTotalsPaint
    {

        #region Private properties

        /// <summary>
        /// The serializer builds the object without running a constructor and fills it through the
        /// setters, so a field whose element is absent keeps the double default of 0.
        /// </summary>
        private double fixedLabourPaintAmt;

        private double fixedPaintMaterialAmt;

        private double labourPaintAmt;

        private double matConstMetalAmt;

        private double matConstPlasticAmt;

        private double paintDiscountAmt;

        private double paintMaterialAmt;

        private double paintWU;

        private double preparePartsWU;

        private double totalLabourPaintAmt;

        /// <summary>
        /// The three Total fields are stored on their own and never derived from the other amounts:
        /// with LabourPaintAmt 100 and PaintMaterialAmt 50, TotalPaintAmt is still whatever the
        /// sender set, possibly 0.
        /// </summary>
        private double totalPaintAmt;

        private double totalPaintWU;

        #endregion Private properties

        #region Public properties

        [DataMember(Name = "FixedLabourPaintAmt", IsRequired = false, Order = 0)]
        public double FixedLabourPaintAmt
        {
            get { return fixedLabourPaintAmt; }
            set { fixedLabourPaintAmt = value; }
        }

        [DataMember(Name = "FixedPaintMaterialAmt", IsRequired = false, Order = 1)]
        public double FixedPaintMaterialAmt
        {
            get { return fixedPaintMaterialAmt; }
            set { fixedPaintMaterialAmt = value; }
        }

        [DataMember(Name = "LabourPaintAmt", IsRequired = false, Order = 2)]
        public double LabourPaintAmt
        {
            get { return labourPaintAmt; }
            set { labourPaintAmt = value; }
        }

        [DataMember(Name = "MatConstMetalAmt", IsRequired = false, Order = 3)]
        public double MatConstMetalAmt
        {
            get { return matConstMetalAmt; }
            set { matConstMetalAmt = value; }
        }

        [DataMember(Name = "MatConstPlasticAmt", IsRequired = false, Order = 4)]
        public double MatConstPlasticAmt
        {
            get { return matConstPlasticAmt; }
            set { matConstPlasticAmt = value; }
        }

        [DataMember(Name = "PaintDiscountAmt", IsRequired = false, Order = 5)]
        public double PaintDiscountAmt
        {
            get { return paintDiscountAmt; }
            set { paintDiscountAmt = value; }
        }

        [DataMember(Name = "PaintMaterialAmt", IsRequired = false, Order = 6)]
        public double PaintMaterialAmt
        {
            get { return paintMaterialAmt; }
            set { paintMaterialAmt = value; }
        }

        [DataMember(Name = "PaintWU", IsRequired = false, Order = 7)]
        public double PaintWU
        {
            get { return paintWU; }
            set { paintWU = value; }
        }

        [DataMember(Name = "PreparePartsWU", IsRequired = false, Order = 8)]
        public double PreparePartsWU
        {
            get { return preparePartsWU; }
            set { preparePartsWU = value; }
        }

        [DataMember(Name = "TotalLabourPaintAmt", IsRequired = false, Order = 9)]
        public double TotalLabourPaintAmt
        {
            get { return totalLabourPaintAmt; }
            set { totalLabourPaintAmt = value; }
        }

        [DataMember(Name = "TotalPaintAmt", IsRequired = false, Order = 10)]
        public double TotalPaintAmt
        {
            get { return totalPaintAmt; }
            set { totalPaintAmt = value; }
        }

        /// <summary>
        /// Order 11 is the last position: the serializer writes lower Order values first and sorts
        /// equal Order values by member name, so a member appended after TotalPaintWU needs an
        /// Order above 11.
        /// </summary>
        [DataMember(Name = "TotalPaintWU", IsRequired = false, Order = 11)]
        public double TotalPaintWU
        {
            get { return totalPaintWU; }
            set { totalPaintWU = value; }
        }

        #endregion Public properties

    }

}
