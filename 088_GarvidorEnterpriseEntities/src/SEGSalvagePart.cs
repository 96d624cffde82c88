using System;
using System.IO;
using System.Xml;
using System.Text;

using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    #region <<Class Definition>>

    [Serializable]
    public class SEGSalvagePart : DocumentEntity
    {
        #endregion

        #region <<IsNullStruct>>

        private SEGSalvagePartIsNull m_IsNull;
        /// <summary>
        /// Gets a reference to the IsNull property of the
        /// entity. This property will return true for a particular 
        /// attribute if the value has never been set before.
        /// </summary>
        public SEGSalvagePartIsNull IsNull
        {
            get { return m_IsNull; }
        }
        #endregion

        #region <<Attribute Definitions>>

        private void InitialiseAttributes()
        {
            // Attributes
            AddAttributeInfo("Amount", 0, typeof(Garvidor.Common.BaseEntities.Currency));
            AddAttributeInfo("BranchId", 0, typeof(int));
            AddAttributeInfo("BranchName", 0, typeof(string));
            AddAttributeInfo("Description", 0, typeof(string));
            AddAttributeInfo("DescriptionText", 0, typeof(string));
            AddAttributeInfo("Distance", 0, typeof(double));
            AddAttributeInfo("GuideNumber", 0, typeof(int));
            AddAttributeInfo("Indicator", 0, typeof(string));
            AddAttributeInfo("OEMAmount", 0, typeof(Garvidor.Common.BaseEntities.Currency));
            AddAttributeInfo("PartId", 0, typeof(System.Guid));
            AddAttributeInfo("PartNumber", 0, typeof(string));
            AddAttributeInfo("PotentialRepairOBID", 0, typeof(System.Guid));
            AddAttributeInfo("Preferred", 0, typeof(bool));
            AddAttributeInfo("Score", 0, typeof(int));
            AddAttributeInfo("Source", 0, typeof(string));
            AddAttributeInfo("Status", 0, typeof(int));
        }

        #endregion

        #region <<Constructors>>

		/// <summary>
		/// Constructor.
		/// </summary>
        public SEGSalvagePart()
        {
            InitialiseAttributes();
             
            m_IsNull = new SEGSalvagePartIsNull(Attributes);
        }

        #endregion

        #region <<Typed Accessors>>
        
        public Garvidor.Common.BaseEntities.Currency Amount
		{
		    get { return (Garvidor.Common.BaseEntities.Currency)Attributes["Amount"].Value; }
			set { Attributes["Amount"].Value =  value; }
		}
        
        public int BranchId
		{
            get { return (int)Attributes["BranchId"].Value; }
			set { Attributes["BranchId"].Value = value; }
		}
        
        public string BranchName
		{
            get { return Attributes["BranchName"].Value as string; }
			set { Attributes["BranchName"].Value = value; }
		}
        
        public string Description
		{
            get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}
        
        public string DescriptionText
		{
            get { return Attributes["DescriptionText"].Value as string; }
			set { Attributes["DescriptionText"].Value = value; }
		}
        
        public double Distance
		{
		    get { return (double)Attributes["Distance"].Value; }
			set { Attributes["Distance"].Value =  value; }
		}
        
        public int GuideNumber
		{
            get { return (int)Attributes["GuideNumber"].Value; }
			set { Attributes["GuideNumber"].Value = value; }
		}
        
        public string Indicator
		{
            get { return Attributes["Indicator"].Value as string; }
			set { Attributes["Indicator"].Value = value; }
		}
        
        public Garvidor.Common.BaseEntities.Currency OEMAmount
		{
		    get { return (Garvidor.Common.BaseEntities.Currency)Attributes["OEMAmount"].Value; }
			set { Attributes["OEMAmount"].Value =  value; }
		}
        
        public System.Guid PartId
		{
		    get { return (System.Guid)Attributes["PartId"].Value; }
			set { Attributes["PartId"].Value =  value; }
		}
        
        public string PartNumber
		{
            get { return Attributes["PartNumber"].Value as string; }
			set { Attributes["PartNumber"].Value = value; }
		}
        
        public System.Guid PotentialRepairOBID
		{
		    get { return (System.Guid)Attributes["PotentialRepairOBID"].Value; }
			set { Attributes["PotentialRepairOBID"].Value =  value; }
		}
        
        public bool Preferred
		{
		    get { return (bool)Attributes["Preferred"].Value; }
			set { Attributes["Preferred"].Value =  value; }
		}
        
        public int Score
		{
            get { return (int)Attributes["Score"].Value; }
			set { Attributes["Score"].Value = value; }
		}
        
        public string Source
		{
            get { return Attributes["Source"].Value as string; }
			set { Attributes["Source"].Value = value; }
		}
        
        public int Status
		{
            get { return (int)Attributes["Status"].Value; }
			set { Attributes["Status"].Value = value; }
		}
        
        #endregion
        #region <<Utility Methods>>

        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Converts a <see cref="SEGSalvagePart">EntityList</see> object containing SEGSalvagePart objects 
        /// to a complient xml string
        /// </summary>
        /// <param name="parts">The <see cref="SEGSalvagePart">EntityList</see> object</param>
        /// <returns>A string</returns> 
        /// --------------------------------------------------------------------------------
        public static string ToSEGXml(EntityList<SEGSalvagePart> parts) 
        {
            return ToSEGXml(parts, Guid.Empty);
        }

        public static string ToSEGXml(EntityList<SEGSalvagePart> parts, Guid transactionId) 
        {
            // Temporary memory stream
            MemoryStream memstream = new MemoryStream();
            // Create an XML TextWriter
            XmlTextWriter xwriter = new XmlTextWriter(memstream, Encoding.UTF8);
            xwriter.Indentation = 2;
            xwriter.IndentChar = ' ';

            xwriter.WriteStartElement("SalvageParts");

            if (transactionId != Guid.Empty)
            {
                xwriter.WriteElementString("TransactionId", transactionId.ToString());
            }

            foreach (var part in parts)
            {
                part.ToSEGXml(xwriter);
            }

            xwriter.WriteEndElement();

            xwriter.Flush();

            // Read back from temporary stream
            memstream.Seek(0, System.IO.SeekOrigin.Begin);
            System.IO.StreamReader reader = new System.IO.StreamReader(memstream);
            return reader.ReadToEnd();
        }
        
        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Converts xml decribing <see cref="SEGSalvagePart">EntityList</see> object containing SEGSalvagePart objects 
        /// into an <see cref="SEGSalvagePart">EntityList</see> object containing SEGSalvagePart objects.
        /// </summary>
        /// <param name="segMsgEnvelope">xml describing a <see cref="SEGSalvagePart">EntityList</see> object containing SEGSalvagePart objects</param>
        /// <returns>A <see cref="SEGSalvagePart">EntityList</see> object containing SEGSalvagePart objects.</returns> 
        /// --------------------------------------------------------------------------------
        public static EntityList<SEGSalvagePart> FromSEGXml(string segMsgEnvelope) 
        {
            return FromSEGXml(segMsgEnvelope, IndicatorStatus.None);
        }

        public static EntityList<SEGSalvagePart> FromSEGXml(string segMsgEnvelope, IndicatorStatus status)
        {
            if (string.IsNullOrEmpty(segMsgEnvelope)) throw new ArgumentNullException("segMsgEnvelope");

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            try { xmlDoc.LoadXml(segMsgEnvelope); }
            catch (XmlException e) { throw new ArgumentException("The xml parameter is not valid xml.", "segMsgEnvelope", e); }

            XmlNodeList parts;
            if (status == IndicatorStatus.None)
            {
                parts = xmlDoc.SelectNodes("SalvageParts/SalvagePart");
            }
            else
            {
                parts = xmlDoc.SelectNodes(string.Format("SalvageParts/SalvagePart[Indicator='{0}']", status.ToString().Replace('_', ' ')));
            }

            EntityList<SEGSalvagePart> segParts = new EntityList<SEGSalvagePart>(parts.Count);
            SEGSalvagePart segPart;
            foreach (XmlNode node in parts)
            {
                segPart = new SEGSalvagePart();
                segPart.FromSEGXml(node);
                segParts.Add(segPart);
            }
            return segParts;
        }

        public void FromSalvagePart(SalvagePart part)
        {
            if (!part.IsNull.PartId) this.PartId = part.PartId;
            if (!part.IsNull.PartNumber) this.PartNumber = part.PartNumber;
            if (!part.IsNull.Amount) this.Amount = part.Amount;
            if (!part.IsNull.DescriptionText) this.DescriptionText = part.DescriptionText;
            if (!part.IsNull.ConfirmationStatus) this.Status = part.ConfirmationStatus;
            if (!part.IsNull.SupplierCode) this.BranchId = part.SupplierCode;
            if (!part.IsNull.SupplierName) this.BranchName = part.SupplierName;
            if (!part.IsNull.OEMAmount) this.OEMAmount = part.OEMAmount;
            if (!part.IsNull.GuideNumber) this.GuideNumber = part.GuideNumber;
            if (!part.IsNull.Distance) this.Distance = part.Distance;
            if (!part.IsNull.Source) this.Source = part.Source;
        }

        public void ToSalvagePart(SalvagePart part)
        {
            if (!this.IsNull.PartId) part.PartId = this.PartId;
            if (!this.IsNull.PartNumber) part.PartNumber = this.PartNumber;
            if (!this.IsNull.Amount) part.Amount = this.Amount;
            if (!this.IsNull.DescriptionText) part.DescriptionText = this.DescriptionText;
            if (!this.IsNull.Status) part.ConfirmationStatus = this.Status;
            if (!this.IsNull.BranchId) part.SupplierCode = this.BranchId;
            if (!this.IsNull.BranchName) part.SupplierName = this.BranchName;
            if (!this.IsNull.OEMAmount) part.OEMAmount = this.OEMAmount;
            if (!this.IsNull.GuideNumber) part.GuideNumber = this.GuideNumber;
            if (!this.IsNull.Distance) part.Distance = this.Distance;
            if (!this.IsNull.Source) part.Source = this.Source;
            part.SetSavings();
        }

        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Extracts the Transaction id from a xml document
        /// </summary>
        /// <param name="segMsgEnvelope">The xml document string</param>
        /// <returns>The transaction <see cref="System.Guid">Guid</see>. <see cref="System.Guid.Empty">Empty</see> if not in xml document.</returns> 
        public static Guid GetTransactionId(string segMsgEnvelope)
        {
            if (string.IsNullOrEmpty(segMsgEnvelope)) throw new ArgumentNullException("segMsgEnvelope");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            try { xmlDoc.LoadXml(segMsgEnvelope); }
            catch (XmlException e) { throw new ArgumentException("The xml parameter is not valid xml.", "segMsgEnvelope", e); }
            return GetTransactionId(xmlDoc);
        }

        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Extracts the Transaction id from a xml document
        /// </summary>
        /// <param name="segMsgEnvelope">The xml document</param>
        /// <returns>The transaction <see cref="System.Guid">Guid</see>. <see cref="System.Guid.Empty">Empty</see> if not in xml document.</returns> 
        public static Guid GetTransactionId(XmlDocument segMsgEnvelope)
        {
            if (segMsgEnvelope == null) throw new ArgumentNullException("segMsgEnvelope");

            Guid transactionId = Guid.Empty;

            XmlNode node = segMsgEnvelope.SelectSingleNode("SalvageParts/TransactionId");
            if (node != null)
            {
                transactionId = new Guid(node.InnerText);
            }

            return transactionId;
        }

        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Writes this <see cref="SEGSalvagePart">SEGSalvagePart</see> object to a <paramref name="xwriter"/> xml stream
        /// </summary>
        /// <param name="xwriter">The xml writer to write to.</param>
        /// --------------------------------------------------------------------------------
        private void ToSEGXml(XmlTextWriter xwriter)
        {
            xwriter.WriteStartElement("SalvagePart");
            
            if (!this.IsNull.PartNumber) xwriter.WriteElementString("PartNumber", this.PartNumber);
            if (!this.IsNull.Description) xwriter.WriteElementString("DescriptionText", this.Description);
            if (!this.IsNull.Amount) xwriter.WriteElementString("Amount", this.Amount.ToString());
            if (!this.IsNull.PartId) xwriter.WriteElementString("PartId", this.PartId.ToString());
            if (!this.IsNull.DescriptionText) xwriter.WriteElementString("DescriptionText", this.DescriptionText);
            if (!this.IsNull.BranchId) xwriter.WriteElementString("BranchId", this.BranchId.ToString());
            if (!this.IsNull.BranchName) xwriter.WriteElementString("BranchName", this.BranchName);
            if (!this.IsNull.Source) xwriter.WriteElementString("Source", this.Source);
            if (!this.IsNull.Distance) xwriter.WriteElementString("Distance", this.Distance.ToString());
            if (!this.IsNull.Score) xwriter.WriteElementString("Score", this.Score.ToString());
            if (!this.IsNull.Preferred) xwriter.WriteElementString("Preferred", this.Preferred.ToString());
            if (!this.IsNull.Indicator)
            {
                xwriter.WriteStartElement("Indicator");
                if (!this.IsNull.Status) xwriter.WriteAttributeString("Status", this.Status.ToString());
                xwriter.WriteString(this.Indicator);
                xwriter.WriteEndElement();
            }

            xwriter.WriteEndElement();
        }

        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Reads this <see cref="SEGSalvagePart">SEGSalvagePart</see> object fromxml node into this object
        /// </summary>
        /// <param name="node">An xml node containing the complient xml for this entity.</param>
        /// --------------------------------------------------------------------------------
        private void FromSEGXml(XmlNode node)
        {
            XmlNode tmpNode;
            if ((tmpNode = node.SelectSingleNode("PartNumber")) != null)
            {
                this.PartNumber = tmpNode.InnerText;
            }
            if ((tmpNode = node.SelectSingleNode("DescriptionText")) != null)
            {
                this.Description = tmpNode.InnerText;
            }
            if ((tmpNode = node.SelectSingleNode("Amount")) != null)
            {
                this.Amount = new Currency(double.Parse(tmpNode.InnerText));
            }
            if ((tmpNode = node.SelectSingleNode("PartId")) != null)
            {
                this.PartId = new Guid(tmpNode.InnerText);
            }
            if ((tmpNode = node.SelectSingleNode("DescriptionText")) != null)
            {
                this.DescriptionText = tmpNode.InnerText;
            }
            if ((tmpNode = node.SelectSingleNode("BranchId")) != null)
            {
                this.BranchId = int.Parse(tmpNode.InnerText);
            }
            if ((tmpNode = node.SelectSingleNode("BranchName")) != null)
            {
                this.BranchName = tmpNode.InnerText;
            }
            if ((tmpNode = node.SelectSingleNode("Distance")) != null)
            {
                this.Distance = double.Parse(tmpNode.InnerText);
            }
            if ((tmpNode = node.SelectSingleNode("Score")) != null)
            {
                this.Score = int.Parse(tmpNode.InnerText);
            }
            if ((tmpNode = node.SelectSingleNode("Preferred")) != null)
            {
                this.Preferred = bool.Parse(tmpNode.InnerText);
            }
            if ((tmpNode = node.SelectSingleNode("Source")) != null)
            {
                this.Source = tmpNode.InnerText;
            }
            if ((tmpNode = node.SelectSingleNode("Indicator")) != null)
            {
                this.Indicator = tmpNode.InnerText;
                if (tmpNode.Attributes["Status"] != null)
                {
                    this.Status = Convert.ToInt32(tmpNode.Attributes["Status"].InnerText);
                }
            }
        }

		/// <summary>
		/// Returns a string representation that details most important attributes in the entity.
		/// </summary>
		/// <returns>string</returns>
		public override String ToString()
		{
            return String.Format("{0} - {1} @ {2}", this.PartNumber, this.Description, this.Amount.ToString("C"));
        }
        #endregion

        /// <summary>
        /// Static class to define the entity's attributes.
        /// </summary>
        public static class Attribute
        {
            /// <summary>The name of the Amount attribute</summary>
            public const string Amount = "Amount";
            /// <summary>The name of the BranchId attribute</summary>
            public const string BranchId = "BranchId";
            /// <summary>The name of the BranchName attribute</summary>
            public const string BranchName = "BranchName";
            /// <summary>The name of the Description attribute</summary>
            public const string Description = "Description";
            /// <summary>The name of the DescriptionText attribute</summary>
            public const string DescriptionText = "DescriptionText";
            /// <summary>The name of the Distance attribute</summary>
            public const string Distance = "Distance";
            /// <summary>The name of the GuideNumber attribute</summary>
            public const string GuideNumber = "GuideNumber";
            /// <summary>The name of the Indicator attribute</summary>
            public const string Indicator = "Indicator";
            /// <summary>The name of the OEMAmount attribute</summary>
            public const string OEMAmount = "OEMAmount";
            /// <summary>The name of the PartId attribute</summary>
            public const string PartId = "PartId";
            /// <summary>The name of the PartNumber attribute</summary>
            public const string PartNumber = "PartNumber";
            /// <summary>The name of the PotentialRepairOBID attribute</summary>
            public const string PotentialRepairOBID = "PotentialRepairOBID";
            /// <summary>The name of the Preferred attribute</summary>
            public const string Preferred = "Preferred";
            /// <summary>The name of the Score attribute</summary>
            public const string Score = "Score";
            /// <summary>The name of the Source attribute</summary>
            public const string Source = "Source";
            /// <summary>The name of the Status attribute</summary>
            public const string Status = "Status";
        }
    }
}
