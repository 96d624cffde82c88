/*
 * Groups the discounts for an assessment's items (additional, spare parts, sheet-metal labour,
 * paint materials, total paint, paint labour and assignment) as seven optional strings serialized
 * at orders 0 to 6. The values travel as text: this class neither parses them as numbers nor
 * applies them to any total, so their format is whatever the sender chose. An omitted element
 * leaves its property null rather than zero.
 */
using System.Runtime.Serialization;
namespace Garvidor.Soltarex.Contracts.DataContracts
{
    /// <summary>
    /// Descuentos aplicados a los conceptos de la PI
    /// </summary>
    [DataContract(Namespace = "http://vendor.example/soltarexMS/services/2010/09", Name = "SoltarexDiscounts")]
    public class SoltarexDiscounts
    {
        #region Attributes

        /// <summary>
        /// Obtiene o establece el descuento
        /// </summary>
        private string additionalDiscount;
        
        /// <summary>
        /// Obtiene o establece el descuento de precio de refacciones
        /// </summary>
        private string sparePartsDiscount;

        /// <summary>
        /// Obtiene o establece el descuento de mano de obra de hojalateria
        /// </summary>
        private string sheetMetalLabourdsc;

        /// <summary>
        /// Obtiene o establece el descuento de materiales de pintura
        /// </summary>
        private string paintMaterialsdsc;

        /// <summary>
        /// Obtiene o establece el descuento de pintura total
        /// </summary>
        private string totalPaintdsc;

        /// <summary>
        /// Obtiene o establece el descuento de mano de obra de pintura
        /// </summary>
        private string paintLabourdsc;

        /// <summary>
        /// Obtiene o establece el descuento de asignacion
        /// </summary>
        private string directAssigndsc;

        #endregion

        #region Properties

        [DataMember(Name = "AdditionalDiscount", IsRequired = false, Order = 0)]
        public string AdditionalDiscount
        {
            get { return additionalDiscount; }
            set { additionalDiscount = value; }
        }

        /// <summary>
        /// The element names sparePartsDiscount and sheetMetalLabourdsc start in lower case, while
        /// their property names do not. XML names are case-sensitive, so peers must send exactly
        /// these spellings, or the values read as null.
        /// </summary>
        [DataMember(Name = "sparePartsDiscount", IsRequired = false, Order = 1)]
        public string SparePartsDiscount
        {
            get { return sparePartsDiscount; }
            set { sparePartsDiscount = value; }
        }

        [DataMember(Name = "sheetMetalLabourdsc", IsRequired = false, Order = 2)]
        public string SheetMetalLabourdsc
        {
            get { return sheetMetalLabourdsc; }
            set { sheetMetalLabourdsc = value; }
        }

        /// <summary>
        /// From order 3 on, the element names again start in upper case and match their property
        /// names.
        /// </summary>
        [DataMember(Name = "PaintMaterialsdsc", IsRequired = false, Order = 3)]
        public string PaintMaterialsdsc
        {
            get { return paintMaterialsdsc; }
            set { paintMaterialsdsc = value; }
        }

        [DataMember(Name = "TotalPaintdsc", IsRequired = false, Order = 4)]
        public string TotalPaintdsc
        {
            get { return totalPaintdsc; }
            set { totalPaintdsc = value; }
        }

        [DataMember(Name = "PaintLabourdsc", IsRequired = false, Order = 5)]
        public string PaintLabourdsc
        {
            get { return paintLabourdsc; }
            set { paintLabourdsc = value; }
        }

        /// <summary>
        /// DirectAssigndsc is the last element. A new discount added with a higher Order goes after
        /// it without shifting the existing positions.
        /// </summary>
        [DataMember(Name = "DirectAssigndsc", IsRequired = false, Order = 6)]
        public string DirectAssigndsc
        {
            get { return directAssigndsc; }
            set { directAssigndsc = value; }
        }

        #endregion
    }
}
