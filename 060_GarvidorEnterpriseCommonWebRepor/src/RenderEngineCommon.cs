using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Common.ReportClass.AssessmentService;
using Garvidor.Enterprise.Common.WebReports.Models;
using Garvidor.Enterprise.Common.WebReports.Utils;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Common.WebReports
{
    /// <summary>
    /// The server calls the rendering engines share: the session's time offset, the additional-parts
    /// comparison, the document (de)serialisation, a calculation that is not saved, and the images.
    /// </summary>
    public class RenderEngineCommon
    {
        private readonly Guid sessionId;

        public RenderEngineCommon(Guid sessionId)
        {
            this.sessionId = sessionId;
        }

        /// <summary>The hours to add to the server's times (GENERALCONFIGURATIONS 'TML').</summary>
        public static double GetDateTimeOffset(Guid sessionId)
        {
            return new AssessmentService(sessionId).getDateTimeOffset();
        }

        /// <summary>The additional-parts comparison of the case's last two authorised versions; null when there are not two.</summary>
        public ReportWrapper GetReportAdditionalInfo(Guid snapshotId)
        {
            byte[] data;
            int numVersions;
            ReturnClass result = new AssessmentService(sessionId).GetReportAdditionalInfo(sessionId, snapshotId, out data, out numVersions);
            if (result.Result != ReturnCode.Success)
                return null;
            return new ReportWrapper { Data = data, NumVersions = numVersions };
        }

        public byte[] SerialiseAndCompressDocument(EntityDocument document)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                new XmlPersistence(stream).Save(document, XmlPersistenceOptions.OmitDefaultValues);
                stream.Seek(0, SeekOrigin.Begin);
                using (StreamReader reader = new StreamReader(stream))
                    return (byte[])Compression.SerialiseAndCompressObject(reader.ReadToEnd());
            }
        }

        public EntityDocument UncompressAndDeserialiseDocument(Type docType, byte[] compressedData)
        {
            string xml = (string)Compression.UncompressAndDeserialise(compressedData);
            using (MemoryStream stream = new MemoryStream())
            using (StreamWriter writer = new StreamWriter(stream))
            {
                writer.Write(xml);
                writer.Flush();
                stream.Seek(0, SeekOrigin.Begin);
                EntityDocument document = (EntityDocument)Activator.CreateInstance(docType);
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                document.Load(new XmlPersistence(stream), stream);
                return document;
            }
        }

        /// <summary>
        /// Calculates the assessment the model carries (JSON of its compressed bytes) with the server's
        /// calculation service, without saving it, and puts the calculated assessment back in the model.
        /// </summary>
        public ZendarexGraphicsModel CalculateAssessmentWithOutSave(ZendarexGraphicsModel model)
        {
            byte[] bytes = Newtonsoft.Json.JsonConvert.DeserializeObject<byte[]>(model.AssessmentBytes);
            AssessmentDocument document = (AssessmentDocument)UncompressAndDeserialiseDocument(typeof(AssessmentDocument), bytes);
            Guid snapshotId = string.IsNullOrEmpty(model.SnapshotId) ? Guid.Empty : new Guid(model.SnapshotId);
            CalculationResult result = new ServerCalculationService().CalculateAssessment(sessionId, snapshotId, document, null);
            model.Success = result.CalculationReturn == CalculationReturn.OK;
            model.ReturnMessage = result.CalculationReturn.ToString();
            if (model.Success)
                model.AssessmentBytes = Newtonsoft.Json.JsonConvert.SerializeObject(SerialiseAndCompressDocument(document));
            return model;
        }

        /// <summary>Loads the assessment's stored images (with their content) when the document holds none; true when it added any.</summary>
        public bool EnsureImagesLoaded(ClientReportsData reportData)
        {
            Assessment assessment = reportData.Assessment == null ? null : reportData.Assessment.Root as Assessment;
            if (assessment == null || assessment.ZendarexImageHeader.Count > 0)
                return false;
            using (AEPersistence persistence = new AEPersistence(sessionId))
            {
                EntityList images = persistence.Search("ZendarexImageHeader.ASSESSMENT_FK = :OBID", null, typeof(ZendarexImageHeader),
                    new string[] { "ZendarexImageContent" }, new string[] { "OBID" }, new object[] { assessment.OBID });
                foreach (ZendarexImageHeader image in images)
                    assessment.ZendarexImageHeader.Add(image);
                return images.Count > 0;
            }
        }

        /// <summary>
        /// The suppliers of the assessment's CalmeZa parts, each a table of the rows its work provider's supplier
        /// header defines; empty when no part comes from CalmeZa.
        /// </summary>
        public string GeCalmeZaSection(Assessment assessment)
        {
            List<PartSupplier> suppliers = new List<PartSupplier>();
            if (assessment.DamageEstimate.Calculation.Count > 0)
                foreach (Part part in assessment.DamageEstimate.Calculation[0].Part)
                {
                    ValidPart validPart = part as ValidPart;
                    if (validPart != null && !validPart.IsNull.IsCalmeZa && validPart.IsCalmeZa && validPart.PartSupplier != null
                        && !suppliers.Exists(s => s.OBID == validPart.PartSupplier.OBID))
                        suppliers.Add(validPart.PartSupplier);
                }
            if (suppliers.Count == 0 || assessment.WorkProvider == null)
                return string.Empty;

            jobHeadersFooterManager manager = new jobHeadersFooterManager();
            List<WorkProviderHeader> headers;
            List<WorkProviderFooter> footers;
            List<SupplierHeader> supplierHeaders;
            List<PartSupplier_Info> suppliersInfo;
            if (!manager.GetWorkProviderRowDefinitions(sessionId, assessment.WorkProvider.OBID, out headers, out footers, out supplierHeaders, "Generic").IsOk
                || !manager.GetPartSupplierInfoForCalmeZa(sessionId, suppliers, out suppliersInfo).IsOk)
                return string.Empty;

            StringBuilder html = new StringBuilder();
            string style;
            foreach (PartSupplier_Info supplierInfo in suppliersInfo)
                html.Append("<table width=\"100%\">").Append(new DynamicHeaders().CreateHeaderSupplier(supplierHeaders, supplierInfo, out style)).Append("</table>");
            return html.ToString();
        }
    }
}
