/*
 * Carries a reduced assessment header for the cost guide: the WAN, the valuation number and the
 * three totals contracts, serialized at orders 0 to 4. Its member names match those in
 * SoltarexCaseDetails, but the root contract name differs, so a message produced for one type will
 * not be read as the other.
 */
using System.Runtime.Serialization;
using Garvidor.Soltarex.Contracts.DataContracts;

namespace Garvidor.Soltarex.Contracts.DataContracts
{   
    /// <summary>
    /// Encabezado de la valuación de Guia de Costos
    /// </summary>
    [DataContract(Namespace = "http://vendor.example/soltarexMS/services/2010/09", Name = "SoltarexCaseDetailsGC")]
    public class SoltarexCaseDetailsGC
    {
        #region Attributes

        /// <summary>
        /// Obtiene o establece el WAN
        /// </summary>
        private string wan;

        /// <summary>
        /// Obtiene o establece el número de ordenes de la PI
        /// </summary>
        private string valuationNumber;

        /// <summary>
        /// Obtiene o establece los totales de la PI
        /// </summary>
        private SoltarexTotals soltarexTotals;

        /// <summary>
        /// Obtiene o establece los totales de otros costos de la PI
        /// </summary>
        private SoltarexTotalsOtherCosts soltarexTotalsOtherCosts;

        /// <summary>
        /// Obtiene o establece los totales de la pintura de la PI
        /// </summary>
        private SoltarexTotalsPaint soltarexTotalsPaint;
        #endregion

        #region Properties

        /// <summary>
        /// Every member is optional and the totals are reference types, so a message carrying only
        /// WAN and ValuationNumber leaves all three totals null.
        /// </summary>
        [DataMember(Name = "WAN", IsRequired = false, Order = 0)]
        public string WAN
        {
            get { return wan; }
            set { wan = value; }
        }

        [DataMember(Name = "ValuationNumber", IsRequired = false, Order = 1)]
        public string ValuationNumber
        {
            get { return valuationNumber; }
            set { valuationNumber = value; }
        }

        /// <summary>
        /// The totals objects are held by reference. Assigning one from an SoltarexCaseDetails
        /// instance shares that same object rather than copying it, so a later change through
        /// either holder shows in both.
        /// </summary>
        [DataMember(Name = "SoltarexTotals", IsRequired = false, Order = 2)]
        public SoltarexTotals SoltarexTotals
        {
            get { return soltarexTotals; }
            set { soltarexTotals = value; }
        }

        [DataMember(Name = "SoltarexTotalsOtherCosts", IsRequired = false, Order = 3)]
        public SoltarexTotalsOtherCosts SoltarexTotalsOtherCosts
        {
            get { return soltarexTotalsOtherCosts; }
            set { soltarexTotalsOtherCosts = value; }
        }

        [DataMember(Name = "SoltarexTotalsPaint", IsRequired = false, Order = 4)]
        public SoltarexTotalsPaint SoltarexTotalsPaint
        {
            get { return soltarexTotalsPaint; }
            set { soltarexTotalsPaint = value; }
        }
        #endregion
    }
}
