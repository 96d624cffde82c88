/*
 * Turns the base comparison into an XML string: a compare element holding one row per entity pair,
 * each row with an entity_a and an entity_b element whose children are named after the attributes
 * and flagged diff='y' or 'n'. The base class reports each attribute pair in one call, so A and B
 * nodes go into two separate per-row builders that AfterEntityCompare closes and appends in
 * A-then-B order. BeforeCompare restarts the output, and Compare returns it once the base walk
 * ends.
 */
using System;
using System.Text;

using Garvidor.Common;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Business
{
	public class XMLEntityCompare : EntityCompare
	{

        private StringBuilder m_XML = new StringBuilder();

        /// <summary>
        /// Per-row buffers for each side, recreated by BeforeEntityCompare for every entity pair.
        /// </summary>
        private StringBuilder m_EntityAXML = new StringBuilder();
        private StringBuilder m_EntityBXML = new StringBuilder();


        #region Constructors

        public XMLEntityCompare(DocumentEntity EntityA,DocumentEntity EntityB):base(EntityA,EntityB)
        {}

        public XMLEntityCompare(EntityList EntityListA,EntityList EntityListB):base(EntityListA,EntityListB)
        {}
        #endregion

        #region Overrides to be implemented
        protected override void AfterAttributeCompare(EntityAttribute AttributeA,EntityAttribute AttributeB)
        {

        }

        protected override void AfterCompare()
        {
            m_XML.Append("</compare>");
        }


        protected override void AfterCompareList(EntityList EntListA,EntityList EntListB)
        {

        }

        /// <summary>
        /// Closes both side elements and appends them, so a row reads &lt;row&gt;&lt;entity_a
        /// …&gt;…&lt;/entity_a&gt;&lt;entity_b …&gt;…&lt;/entity_b&gt;&lt;/row&gt;.
        /// </summary>
        protected override void AfterEntityCompare(DocumentEntity EntityA,DocumentEntity EntityB)
        {
            m_EntityAXML.Append("</entity_a>");
            m_EntityBXML.Append("</entity_b>");

            m_XML.Append(m_EntityAXML.ToString());
            m_XML.Append(m_EntityBXML.ToString());
            
            m_XML.Append("</row>");
        }



        
        protected override void BeforeAttributeCompare(EntityAttribute EntityA,EntityAttribute EntityB)
        {

        }



        protected override void BeforeCompare()
        {
            // A new builder instead of appending, so a second call to Compare does not carry over
            // output from the first.
            m_XML = new StringBuilder("<compare>");
        }


        protected override void BeforeCompareList(EntityList EntListA,EntityList EntListB)
        {

        }


        protected override void BeforeEntityCompare(DocumentEntity EntityA,DocumentEntity EntityB)
        {
            // null='y' marks the side whose entity is absent; an A entity with no keyed partner
            // gives entity_b null='y'.
            string ANull = (EntityA == null ? "y" : "n");
            string BNull = (EntityB == null ? "y" : "n");

            m_XML.Append("<row>");

            m_EntityAXML = new StringBuilder(String.Format("<entity_a null='{0}'>",ANull));
            m_EntityBXML = new StringBuilder(String.Format("<entity_b null='{0}'>",BNull));
        }


        /// <summary>
        /// Builds &lt;Name diff='…'&gt;value&lt;/Name&gt;, with empty content when the value is
        /// null.
        /// </summary>
        private string CreateAttributeNode(string Different,EntityAttribute Attribute)
        {
        	string AttributeName = Attribute.Name;
            string AttributeValue = null;

            if (Attribute.Value != null)
            {
                // Currency values are cast to double, written with the "F" fixed-point format,
                // whose decimal digits come from the current culture, and suffixed with ",GBP";
                // with two digits and a '.' separator, 12.5 becomes 12.50,GBP.
                if (Attribute.AttributeType == typeof(Currency))
                {
                    if (Attribute.Value != null)
                    {
                        Currency curr = (Currency)Attribute.Value;
                        AttributeValue = ((double)curr).ToString("F") + ",GBP";

                    }
                }
                else
                    AttributeValue = DataConversions.EncodeStringForXML(Attribute.Value.ToString());;
        		
            }
            else
            {
                AttributeValue = "";
            }

            return String.Format("<{0} diff='{1}'>{2}</{0}>",AttributeName,Different,AttributeValue);
        }


        /// <summary>
        /// The attribute is used only for its name, taken from the other side, so both sides carry
        /// an element of the same name while the missing side stays empty.
        /// </summary>
        private string CreateNullAttributeNode(string Different,EntityAttribute Value)
        {
            string AttributeName = Value.Name;

            return String.Format("<{0} diff='{1}'></{0}>",AttributeName,Different);
        }


        protected override void OnAttributeDiffer(EntityAttribute AttributeA,EntityAttribute AttributeB)
        {
            // Nothing is written when both are null; otherwise a missing side gets an empty node
            // named after the attribute that is present.
            if (AttributeA == null && AttributeB == null)
                return;

            if (AttributeA != null)
                m_EntityAXML.Append(CreateAttributeNode("y",AttributeA));
            else
                m_EntityAXML.Append(CreateNullAttributeNode("y",AttributeB));

            if ( AttributeB != null)
                m_EntityBXML.Append(CreateAttributeNode("y",AttributeB));
            else
                m_EntityBXML.Append(CreateNullAttributeNode("y",AttributeA));
        }


        /// <summary>
        /// Both nodes carry diff='n', and each side's value is written from its own attribute.
        /// </summary>
        protected override void OnAttributeMatch(EntityAttribute AttributeA,EntityAttribute AttributeB)
        {
            m_EntityAXML.Append(CreateAttributeNode("n",AttributeA));
            m_EntityBXML.Append(CreateAttributeNode("n",AttributeB));
        }

        #endregion

        #region Methods to Override	
        /// <summary>
        /// Runs the base walk for its hook calls, ignores its null result and returns the
        /// accumulated XML.
        /// </summary>
        public override object Compare()
        {
            base.Compare();
            return m_XML.ToString();
        }
        #endregion
    }
}
