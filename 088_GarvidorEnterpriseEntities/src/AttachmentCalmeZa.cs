/*
 * A plain serializable holder of attachment values, built only from auto-properties, with no
 * validation or persistence attributes.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
    [Serializable()]
    public class AttachmentCalmeZa
    {
        /// <summary>
        /// The explicit empty constructor leaves every property at its type default.
        /// </summary>
        public AttachmentCalmeZa(){}

        public int CalmeZaStatus { get; set; }

        public DateTime CreationDate { get; set; }

        public String Data { get; set; }

        public String LoginName { get; set; }

        public System.Guid OBID { get; set; }

        public String OriginalFileName { get; set; }

        public System.Guid PartSupplierObid { get; set; }

        public String Wan { get; set; }

        public Boolean IsNew { get; set; }

        public System.Guid CurrentUser { get; set; }

        public string CalmeZaId { get; set; }

        public string Notes { get; set; }
    }
}
