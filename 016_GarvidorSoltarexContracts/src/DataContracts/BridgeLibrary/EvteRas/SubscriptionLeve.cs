/*
 * Configures one subscription level under a report type Guid: its connection string, schema, Excel
 * template bytes, anchor and title cells, email template name, zip flag and output type.
 */
using System;

namespace Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary.EvteRas
{
    public class SubscriptionLeve : EntityModel
    {
        public Guid ReportType { get; set; }

        public string ConnectionString { get; set; }

        public string Anchorcell { get; set; }

        public string Description { get; set; }

        public string EmailTemplateName { get; set; }

        public byte[] ExcelTemplante { get; set; }

        public string Name { get; set; }

        public string TitleCell { get; set; }

        public string Schema { get; set; }

        public bool ZipMailAttachment { get; set; }

        /// <summary>
        /// A bare int with no enum here, so an unset value reads as 0.
        /// </summary>
        public int OutPutType { get; set; }

    }
}
