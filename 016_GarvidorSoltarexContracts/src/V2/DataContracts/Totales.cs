/*
 * Carries ten optional string amounts, serialized in the sequence fixed by their Order values 0 to
 * 9. The class only stores what it is given and computes no member from another. Whether
 * TotalSinIVA, MontoIVA and GranTotal agree depends on whoever fills them in. An element missing
 * from incoming data deserializes to null.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    [DataContract(Name = "Totales", Namespace = "http://services.example/2010/09")]
    public class Totales
    {
        private string totalMO;

        /// <summary>
        /// Changing an Order value moves this element within the serialized sequence, which changes
        /// the message shape other endpoints read.
        /// </summary>
        [DataMember(IsRequired = false, Name = "TotalMO", Order = 0)]
        public string TotalMO
        {
            get { return totalMO; }
            set { totalMO = value; }
        }

        private string totalPintura;

        [DataMember(IsRequired = false, Name = "TotalPintura", Order = 1)]
        public string TotalPintura
        {
            get { return totalPintura; }
            set { totalPintura = value; }
        }

        private string totalMontoPintura;

        [DataMember(IsRequired = false, Name = "TotalMontoPintura", Order = 2)]
        public string TotalMontoPintura
        {
            get { return totalMontoPintura; }
            set { totalMontoPintura = value; }
        }

        private string totalPinturaSinManoObra;

        [DataMember(IsRequired = false, Name = "TotalPinturaSinManoObra", Order = 3)]
        public string TotalPinturaSinManoObra
        {
            get { return totalPinturaSinManoObra; }
            set { totalPinturaSinManoObra = value; }
        }

        private string totalRefacciones;

        [DataMember(IsRequired = false, Name = "TotalRefacciones", Order = 4)]
        public string TotalRefacciones
        {
            get { return totalRefacciones; }
            set { totalRefacciones = value; }
        }

        private string totalTrabajosAuxiliares;

        [DataMember(IsRequired = false, Name = "TotalTrabajosAuxiliares", Order = 5)]
        public string TotalTrabajosAuxiliares
        {
            get { return totalTrabajosAuxiliares; }
            set { totalTrabajosAuxiliares = value; }
        }

        private string totalDescuentos;

        [DataMember(IsRequired = false, Name = "TotalDescuentos", Order = 6)]
        public string TotalDescuentos
        {
            get { return totalDescuentos; }
            set { totalDescuentos = value; }
        }

        private string totalSinIVA;

        /// <summary>
        /// The amount is held as text, not as a number, so its formatting, including the decimal
        /// separator, is whatever the producer wrote, and callers must parse it themselves.
        /// </summary>
        [DataMember(IsRequired = false, Name = "TotalSinIVA", Order = 7)]
        public string TotalSinIVA
        {
            get { return totalSinIVA; }
            set { totalSinIVA = value; }
        }

        private string montoIVA;

        [DataMember(IsRequired = false, Name = "MontoIVA", Order = 8)]
        public string MontoIVA
        {
            get { return montoIVA; }
            set { montoIVA = value; }
        }

        private string granTotal;

        /// <summary>
        /// Nothing here derives this value from the preceding totals, and a null value only means
        /// the element was absent.
        /// </summary>
        [DataMember(IsRequired = false, Name = "GranTotal", Order = 9)]
        public string GranTotal
        {
            get { return granTotal; }
            set { granTotal = value; }
        }


    }
}
