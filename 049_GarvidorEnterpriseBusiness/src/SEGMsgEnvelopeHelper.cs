/*
 * Turns an assessment entity document into the XML message envelopes sent to the salvage partner.
 * The availability envelope comes from running the assessment's XML through the embedded XSLT,
 * which keeps only selected elements. The reservation envelope reuses that output and adds PartId
 * and Amount to reserved parts. Confirmation and cancellation envelopes are assembled as strings
 * around SEGSalvagePart.ToSEGXml, and cancellation produces one MsgData block per salvage
 * transaction id. Reservation and cancellation return an empty string when there is nothing to
 * send, and callers use that to skip the remote call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Business.ZendarexSalvage;

namespace Garvidor.Enterprise.Business
{
    public static class SEGMsgEnvelopeHelper
    {
        private const string m_XSLTransformName = "ZendarexSalvage";

        /// <summary>
        /// XSLT to transform an Assessment to an Availability SEG msg envelope
        /// </summary>
        private const string AVAILABILITY_XSL = "<?xml version=\"1.0\"?>\r\n" +
"<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\">\r\n" +
"  <xsl:output method=\"xml\" version=\"1.0\" encoding=\"UTF-8\" indent=\"yes\"/>\r\n" +
"  <xsl:template match=\"/\">\r\n" +
"    <xsl:apply-templates select=\"/Assessment\"/>\r\n" +
"  </xsl:template>\r\n" +
"  <xsl:template match=\"Assessment\">\r\n" +
"    <xsl:copy>\r\n" +
"      <xsl:copy-of select=\"AssessmentNumber\"/>\r\n" +
"      <xsl:copy-of select=\"CreatorSiteId\"/>\r\n" +
"      <xsl:copy-of select=\"Originator\"/>\r\n" +
"      <xsl:copy-of select=\"State\"/>\r\n" +
"      <xsl:copy-of select=\"CustomerNumber\"/>\r\n" +
"      <xsl:copy-of select=\"WorkstationVersion\"/>\r\n" +
"      <xsl:copy-of select=\"LastUpdatedBy\"/>\r\n" +
"      <xsl:apply-templates select=\"AssessmentTag\"/>\r\n" +
"      <xsl:apply-templates select=\"DamageEstimate\"/>\r\n" +
"      <xsl:apply-templates select=\"WorkProvider\"/>\r\n" +
"      <xsl:apply-templates select=\"Vehicle\"/>\r\n" +
"      <xsl:apply-templates select=\"Claim\"/>\r\n" +
"      <xsl:if test=\"POCList\">\r\n" +
"        <xsl:element name=\"POCList\">\r\n" +
"          <xsl:apply-templates select=\"POCList/POC\"/>\r\n" +
"        </xsl:element>\r\n" +
"      </xsl:if>\r\n" +
"    </xsl:copy>\r\n" +
"  </xsl:template>\r\n" +
"  <xsl:template match=\"AssessmentTag\">\r\n" +
"    <xsl:copy>\r\n" +
"      <xsl:copy-of select=\"AssessorUserName\"/>\r\n" +
"      <xsl:copy-of select=\"EstimatorUserName\"/>\r\n" +
"      <xsl:apply-templates select=\"AssessorUser\"/>\r\n" +
"      <xsl:apply-templates select=\"RepairerUser\"/>\r\n" +
"      <xsl:apply-templates select=\"InsurerSite\"/>\r\n" +
"      <xsl:apply-templates select=\"RepairerSite\"/>\r\n" +
"    </xsl:copy>\r\n" +
"  </xsl:template>\r\n" +
"  <xsl:template match=\"AssessorUser\">\r\n" +
"    <xsl:copy>\r\n" +
"      <xsl:copy-of select=\"Description\"/>\r\n" +
"      <xsl:copy-of select=\"Email\"/>\r\n" +
"      <xsl:copy-of select=\"FirstName\"/>\r\n" +
"      <xsl:copy-of select=\"LastName\"/>\r\n" +
"      <xsl:copy-of select=\"Login_Name\"/>\r\n" +
"    </xsl:copy>\r\n" +
"  </xsl:template>\r\n" +
"  <xsl:template match=\"RepairerUser\">\r\n" +
"    <xsl:copy>\r\n" +
"      <xsl:copy-of select=\"Description\"/>\r\n" +
"      <xsl:copy-of select=\"Email\"/>\r\n" +
"      <xsl:copy-of select=\"FirstName\"/>\r\n" +
"      <xsl:copy-of select=\"LastName\"/>\r\n" +
"      <xsl:copy-of select=\"Login_Name\"/>\r\n" +
"    </xsl:copy>\r\n" +
"  </xsl:template>\r\n" +
"  <xsl:template match=\"InsurerSite\">\r\n" +
"    <xsl:copy>\r\n" +
"      <xsl:copy-of select=\"AKAName\"/>\r\n" +
"      <xsl:copy-of select=\"CompanyName\"/>\r\n" +
"      <xsl:copy-of select=\"SiteId\"/>\r\n" +
"    </xsl:copy>\r\n" +
"  </xsl:template>\r\n" +
"  <xsl:template match=\"RepairerSite\">\r\n" +
"    <xsl:copy>\r\n" +
"      <xsl:copy-of select=\"AKAName\"/>\r\n" +
"      <xsl:copy-of select=\"CompanyName\"/>\r\n" +
"      <xsl:copy-of select=\"SiteId\"/>\r\n" +
"    </xsl:copy>\r\n" +
"  </xsl:template>\r\n" +
"  <xsl:template match=\"DamageEstimate\">\r\n" +
"    <xsl:copy>\r\n" +
"      <xsl:apply-templates select=\"Model\"/>\r\n" +
"      <xsl:if test=\"CalculationList\">\r\n" +
"        <xsl:element name=\"CalculationList\">\r\n" +
"          <xsl:apply-templates select=\"CalculationList/Calculation\"/>\r\n" +
"        </xsl:element>\r\n" +
"      </xsl:if>\r\n" +
"    </xsl:copy>\r\n" +
"  </xsl:template>\r\n" +
"  <xsl:template match=\"WorkProvider\">\r\n" +
"    <xsl:copy>\r\n" +
"      <xsl:copy-of select=\"Code\"/>\r\n" +
"      <xsl:copy-of select=\"Description\"/>\r\n" +
"    </xsl:copy>\r\n" +
"  </xsl:template>\r\n" +
"  <xsl:template match=\"Calculation\">\r\n" +
"    <xsl:copy>\r\n" +
"      <xsl:copy-of select=\"PartPriceDate\"/>\r\n" +
"      <xsl:if test=\"PartList\">\r\n" +
"        <xsl:element name=\"PartList\">\r\n" +
"          <xsl:apply-templates select=\"PartList/Part\"/>\r\n" +
"        </xsl:element>\r\n" +
"      </xsl:if>\r\n" +
"    </xsl:copy>\r\n" +
"  </xsl:template>\r\n" +
"  <xsl:template match=\"Part\">\r\n" +
"    <xsl:copy>\r\n" +
"      <xsl:copy-of select=\"@*\"/>\r\n" +
"      <xsl:copy-of select=\"GuideNumber\"/>\r\n" +
"      <xsl:copy-of select=\"PartNumber\"/>\r\n" +
"      <xsl:copy-of select=\"DescriptionText\"/>\r\n" +
"    </xsl:copy>\r\n" +
"  </xsl:template>\r\n" +
"  <xsl:template match=\"Model\">\r\n" +
"    <xsl:copy>\r\n" +
"      <xsl:copy-of select=\"@*\"/>\r\n" +
"      <xsl:copy-of select=\"ModelName\"/>\r\n" +
"      <xsl:copy-of select=\"VehicleType\"/>\r\n" +
"      <xsl:copy-of select=\"ManufacturerName\"/>\r\n" +
"      <xsl:copy-of select=\"ManufDatCode\"/>\r\n" +
"      <xsl:copy-of select=\"SModelCode\"/>\r\n" +
"    </xsl:copy>\r\n" +
"  </xsl:template>\r\n" +
"  <xsl:template match=\"POC\">\r\n" +
"    <xsl:copy>\r\n" +
"      <xsl:copy-of select=\"ContactType\"/>\r\n" +
"      <xsl:apply-templates select=\"ContactDetail\"/>\r\n" +
"    </xsl:copy>\r\n" +
"  </xsl:template>\r\n" +
"  <xsl:template match=\"ContactDetail\">\r\n" +
"    <xsl:copy>\r\n" +
"      <xsl:copy-of select=\"Name\"/>\r\n" +
"      <xsl:copy-of select=\"EMailAddress\"/>\r\n" +
"      <xsl:copy-of select=\"Title\"/>\r\n" +
"      <xsl:copy-of select=\"Forename\"/>\r\n" +
"      <xsl:copy-of select=\"Surname\"/>\r\n" +
"      <xsl:copy-of select=\"Line01\"/>\r\n" +
"      <xsl:copy-of select=\"Line02\"/>\r\n" +
"      <xsl:copy-of select=\"Line03\"/>\r\n" +
"      <xsl:copy-of select=\"Line04\"/>\r\n" +
"      <xsl:copy-of select=\"PostCode\"/>\r\n" +
"      <xsl:copy-of select=\"TelBusiness\"/>\r\n" +
"      <xsl:copy-of select=\"TelFax\"/>\r\n" +
"      <xsl:copy-of select=\"TelHome\"/>\r\n" +
"      <xsl:copy-of select=\"TelMobile\"/>\r\n" +
"      <xsl:copy-of select=\"TelOther\"/>\r\n" +
"    </xsl:copy>\r\n" +
"  </xsl:template>\r\n" +
"  <xsl:template match=\"Claim\">\r\n" +
"    <xsl:copy>\r\n" +
"      <xsl:copy-of select=\"ClaimReferenceNumber\"/>\r\n" +
"    </xsl:copy>\r\n" +
"  </xsl:template>\r\n" +
"  <xsl:template match=\"Vehicle\">\r\n" +
"    <xsl:copy>\r\n" +
"      <xsl:copy-of select=\"Registration\"/>\r\n" +
"    </xsl:copy>\r\n" +
"  </xsl:template>\r\n" +
"</xsl:stylesheet>";

        /// <summary>
        /// Create an Availability Request inline with the current ABI schema used
        /// by the salvage partner.
        /// </summary>
        /// <param name="persistence">Data access provider</param>
        /// <param name="assessmentDoc">Assessment Document</param>
        /// <returns>XMl string of AvailabilityRequest</returns>
        public static string CreateMsgEnvelope(OraclePersistence persistence, EntityDocument assessmentDoc)
        {
            if (persistence == null) throw new ArgumentNullException("persistence");
            if (assessmentDoc == null) throw new ArgumentNullException("assessmentDoc");

            Stream streamXSL = null;
            Stream streamXml = null;
            Stream streamMsgEnvelope = null;

            // The whole assessment is serialized first. The stylesheet then matches the Assessment
            // root and copies only the children it names, so any other element, and any attribute
            // on Assessment itself, is left out of the envelope. Optional lists such as POCList,
            // CalculationList and PartList are emitted only when they exist in the source.
            string sAdmDoc = assessmentDoc.Root.ToXml(XmlOutputFlags.Default);

            string xslt = string.Empty;

            xslt = AVAILABILITY_XSL;

            try
            {
                // Both strings are wrapped as UTF-8 byte streams so XmlTextReader can read them,
                // and the third stream collects the transformed bytes.
                streamXSL = new MemoryStream(Encoding.UTF8.GetBytes(xslt));
                streamXml = new MemoryStream(Encoding.UTF8.GetBytes(sAdmDoc));
                streamMsgEnvelope = new MemoryStream();

                XmlTextReader xsltReader = new XmlTextReader(streamXSL);

                XmlTextReader xmlReader = new XmlTextReader(streamXml);

                // The stylesheet is compiled again on every call. Transform writes the result into
                // streamMsgEnvelope, indented and with the UTF-8 declaration set by xsl:output.
                XslCompiledTransform xslt2 = new XslCompiledTransform();

                xslt2.Load(xsltReader);
                xslt2.Transform(xmlReader, null, streamMsgEnvelope);

                // Transform leaves the stream position at the end, so without rewinding, ReadToEnd
                // would return an empty string.
                streamMsgEnvelope.Seek(0, SeekOrigin.Begin);

                StreamReader sr = new StreamReader(streamMsgEnvelope);
                // sAdmDoc is reused here, so the serialized input is replaced by the envelope text
                // that the method returns.
                sAdmDoc = sr.ReadToEnd();
            }
            finally
            {
                // The streams are disposed in a finally block so they are released even when
                // loading or running the stylesheet throws.
                if (streamXSL != null) streamXSL.Dispose();
                if (streamXml != null) streamXml.Dispose();
                if (streamMsgEnvelope != null) streamMsgEnvelope.Dispose();
            }

            return sAdmDoc;
        }

        /// <summary>
        /// Create an Reservation Message Envelope inline with the current ABI schema used
        /// by the salvage partner.
        /// </summary>
        /// <param name="persistence">Data access provider</param>
        /// <param name="assessmentDoc">Assessment Document</param>
        /// <returns>XMl string of Reservation Message Envelope</returns>
        public static string CreateReservationMsgEnvelope(OraclePersistence persistence, EntityDocument assessmentDoc)
        {
            if (persistence == null) throw new ArgumentNullException("persistence");
            if (assessmentDoc == null) throw new ArgumentNullException("assessmentDoc");

            // Make a list of all the ordered parts that need to be reserved
            var orderedParts = new Dictionary<string, SalvagePart>();
            // Root is cast with as, so a root that is not an Assessment becomes null and the
            // member access throws NullReferenceException instead of yielding an empty envelope.
            var repairs = (assessmentDoc.Root as Assessment).DamageEstimate.Repair;
            foreach (Repair r in repairs)
            {
                if (r.SalvagePart != null)
                {
                    foreach (SalvagePart sp in r.SalvagePart)
                    {
                        // Only partner salvage parts in Reserved status are collected, keyed by
                        // part number, and the first part seen for a number wins. For example,
                        // with two reserved parts numbered P1 carrying PartId 10 and 11, only
                        // PartId 10 is kept and written into every P1 entry of the envelope. Parts
                        // with a null PartNumber are skipped because they could not be matched.
                        if ((sp.ReplacementType == PartTypeEnum.ZendarexSalvage)
                            && (sp.SalvPartProcStatusEnum == SalvagePartProcessStatusEnum.Reserved))
                        {
                            if (sp.PartNumber != null && !orderedParts.ContainsKey(sp.PartNumber))
                                orderedParts.Add(sp.PartNumber, sp);
                        }
                    }
                }
            }
            // With no reserved parts, no transform is run and an empty string is returned, which
            // Reserve treats as nothing to send.
            if (orderedParts.Count > 0)
            {
                string msgEnvelope = SEGMsgEnvelopeHelper.CreateMsgEnvelope(persistence, assessmentDoc);

                // Now add the part id and amount to each ordered part in the message envelope.
                XmlDocument xDoc = new XmlDocument();
                xDoc.LoadXml(msgEnvelope);
                // The path follows the layout produced by AVAILABILITY_XSL, where each Part keeps
                // only its attributes, GuideNumber, PartNumber and DescriptionText.
                XmlNodeList calcs = xDoc.SelectNodes("Assessment/DamageEstimate/CalculationList/Calculation/PartList/Part");
                XmlNode xPartNumer, node;
                SalvagePart salvagePart;
                foreach (XmlNode calcPart in calcs)
                {
                    xPartNumer = calcPart.SelectSingleNode("PartNumber");
                    // Envelope parts with a missing or empty PartNumber, or with a number that is
                    // not among the reserved parts, are left unchanged, so the message still lists
                    // them without PartId or Amount.
                    if (xPartNumer != null && string.IsNullOrEmpty(xPartNumer.InnerText) == false)
                    {
                        //find matching part and add the id
                        if (orderedParts.ContainsKey(xPartNumer.InnerText))
                        {
                            salvagePart = orderedParts[xPartNumer.InnerText];

                            // PartId and then Amount are appended after the copied children, with
                            // no namespace, using the default ToString of each value.
                            node = xDoc.CreateNode(XmlNodeType.Element, "PartId", null);
                            node.InnerText = salvagePart.PartId.ToString();
                            xPartNumer.ParentNode.AppendChild(node);

                            node = xDoc.CreateNode(XmlNodeType.Element, "Amount", null);
                            node.InnerText = salvagePart.Amount.ToString();
                            xPartNumer.ParentNode.AppendChild(node);
                        }
                    }
                }
                // The edited document is saved into a memory stream and read back from the start
                // to produce the final string.
                MemoryStream stream = new MemoryStream();
                xDoc.Save(stream);
                stream.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(stream);
                msgEnvelope = sr.ReadToEnd();

                return msgEnvelope;
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Create an Confirmation Message Envelope inline with the current ABI schema used
        /// by the salvage partner.
        /// </summary>
        /// <param name="assessmentDoc">Assessment Document</param>
        /// <returns>XMl string of Confirmation Message Envelope</returns>
        public static string CreateConfirmationMsgEnvelope(EntityDocument assessmentDoc)
        {
            if (assessmentDoc == null) throw new ArgumentNullException("assessmentDoc");

            // The confirmation reference is the vehicle's salvage id rather than any per-part id,
            // and the same Guid is passed to ToSEGXml. Every salvage part on every repair is
            // included, whatever its type or processing status.
            EntityList<SEGSalvagePart> segParts = new EntityList<SEGSalvagePart>(0);
            EntityList<Repair> repairs = (assessmentDoc.Root as Assessment).DamageEstimate.Repair;
            Guid uid = (assessmentDoc.Root as Assessment).Vehicle.Salvage.ZendarexSalvageId;

            Repair repair;
            for (int i = 0; i < repairs.Count; i++)
            {
                repair = repairs[i];
                if (repair.SalvagePart != null)
                {
                    foreach (SalvagePart sp in repair.SalvagePart)
                    {
                        SEGSalvagePart seg = new SEGSalvagePart();
                        seg.FromSalvagePart(sp);

                        if (i % 2 == 0)
                        {
                            seg.Indicator = "Confirmed availability";
                            seg.Status = 1;
                        }
                        else
                        {
                            seg.Indicator = "No longer available";
                            seg.Status = -1;
                        }

                        segParts.Add(seg);
                    }
                }
            }

            // The placeholders are not in argument order: {0} is the salvage id used as Reference,
            // {1} is the SEG parts XML placed in Body, and {2} is the assessment Originator.
            // AssessmentNumber is sent as an empty element, and Originator is inserted as is,
            // without XML escaping.
            return string.Format(
                "<MsgData><Header><MsgTypeIdentifier>MSGTYPE_SALVAGE_CONF</MsgTypeIdentifier>" +
                "<AssessmentNumber/><Originator>{2}</Originator><Reference>{0}</Reference></Header>" +
                "<Body>{1}</Body></MsgData>", uid, SEGSalvagePart.ToSEGXml(segParts, uid),
                (assessmentDoc.Root as Assessment).Originator);
        }

        /// <summary>
        /// Create a Cancellation Request Message Envelope inline with the current ABI schema used
        /// by Salvage Partners
        /// </summary>
        /// <param name="persistence">Data access provider</param>
        /// <param name="assessmentDoc">Assessment Document</param>
        /// <returns>XMl string of Cancellation Message Envelope</returns>
        public static string CreateCancellationMsgEnvelope(OraclePersistence persistence, EntityDocument assessmentDoc)
        {
            if (assessmentDoc == null) throw new ArgumentNullException("assessmentDoc");


            StringBuilder sbMsgEnvelope = new StringBuilder();
            List<Guid> transactions = new List<Guid>();
            // Parts are read directly from DamageEstimate.SalvagePart, not through the repairs as
            // in the reservation and confirmation builders.
            EntityList<SalvagePart> spParts = (assessmentDoc.Root as Assessment).DamageEstimate.SalvagePart;

            // If the delete notice has not been sent
            // and it hasn't been deleted from PartsNet
            // collect its transaction id.
            // In this call, all parts from one GUID requested will be canecelled
            foreach (SalvagePart sp in spParts)
            {
                // A transaction id is collected once, taken from the first part that is neither
                // already noticed nor removed from PartsNet. For example, parts A and B on id X
                // plus part C on id Y with DeleteNoteSent true give the list [X]. Order of first
                // appearance fixes the order of the MsgData blocks.
                if (sp.DeleteNoteSent == false && sp.SalvPartProcStatusEnum != SalvagePartProcessStatusEnum.Deleted_From_PartsNet)
                {
                    // GUID not in list then add it to the list
                    if (transactions.Contains(sp.ZendarexSalvageId) == false)
                    {
                        transactions.Add(sp.ZendarexSalvageId);
                    }
                }
            }

            // When there is nothing to cancel, an empty string is returned rather than an empty
            // MsgWrapper, and Cancel uses that to skip the service call.
            if (transactions.Count > 0)
            {
                sbMsgEnvelope.Append("<MsgWrapper>");
                foreach (Guid uid in transactions)
                {
                    sbMsgEnvelope.Append(BuildCanecellationMessageBody(uid, spParts, assessmentDoc));
                }
                sbMsgEnvelope.Append("</MsgWrapper>");
            }

            return sbMsgEnvelope.ToString();
        }
        /// <summary>
        /// Builds one MSGTYPE_SALVAGE_CANCEL MsgData block for a single transaction, marking each
        /// of its parts Cancel Requested with status -1.
        /// </summary>
        private static string BuildCanecellationMessageBody(Guid transactionId, EntityList<SalvagePart> salvagePartsToDelete, EntityDocument assessmentDoc)
        {
            StringBuilder sbMsgEnvelope = new StringBuilder();
            EntityList<SEGSalvagePart> segParts = new EntityList<SEGSalvagePart>(0);

            // There may me more than one salvage part for the same transaction,
            // for example, when the user decides to cancel and reorder a different item
            // It must all be grouped by transaction id and sent in one go.
            foreach (SalvagePart sp in salvagePartsToDelete)
            {
                // This filter checks only the id and DeleteNoteSent, not the Deleted_From_PartsNet
                // status used when the ids were picked, so every unsent part that shares the
                // transaction goes into one block. In the example above, both A and B land in the
                // X block.
                if (sp.ZendarexSalvageId == transactionId && sp.DeleteNoteSent == false)
                {
                    SEGSalvagePart seg = new SEGSalvagePart();
                    seg.FromSalvagePart(sp);
                    seg.Indicator = "Cancel Requested";
                    seg.Status = -1;
                    segParts.Add(seg);
                }
            }

            // When called from CreateCancellationMsgEnvelope, at least the part that supplied the
            // id matches, so this block is written there. With no match, an empty string is
            // returned.
            if (segParts.Count > 0)
            {
                // {0} is the transaction id used as Reference and {1} is the assessment
                // Originator. AssessmentNumber is left empty, as in the confirmation envelope.
                sbMsgEnvelope.AppendFormat("<MsgData><Header><MsgTypeIdentifier>MSGTYPE_SALVAGE_CANCEL</MsgTypeIdentifier><AssessmentNumber/><Originator>{1}</Originator><Reference>{0}</Reference></Header><Body>", transactionId,
                    (assessmentDoc.Root as Assessment).Originator );
                sbMsgEnvelope.Append(SEGSalvagePart.ToSEGXml(segParts, transactionId));
                sbMsgEnvelope.Append("</Body></MsgData>");
            }

            return sbMsgEnvelope.ToString();
        }
    }
}
