/*
 * Stores one comment on an assessment case: a header, a text body and a creation time as named
 * attribute values. It also links to the assessment, one AoCaseAttachment, one AoCaseImage and the
 * registering business role. The attachment and image links match the AoCaseComments entries
 * declared with 0 and false on AoCaseAttachment and AoCaseImage. As in the other entities, the
 * constructor registers the attribute entries first and then wraps the collection in the IsNull
 * helper.
 */
namespace Garvidor.Enterprise.Entities

{
    #region Using Directives

    using System;
    using System.Xml.XPath;

    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;

    #endregion

    /// <summary>
    /// Represents the AoCaseComments.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "CASCOM", "AlneTia")]
    [AssociationAttribute("AoAssessment", "AoAssessment", 1, AggregationType.Composition, true)]
    [AssociationAttribute("AoCaseAttachment", "AoCaseAttachment", 1, AggregationType.Composition, true)]
    [AssociationAttribute("AoCaseImage", "AoCaseImage", 1, AggregationType.Composition, true)]
    [AssociationAttribute("RegisteredBy", "AeeBusRole", 1, AggregationType.Composition, true)]
    public class AoCaseComments : DocumentEntity
    {
        private AoCaseCommentsIsNull m_IsNull;
        #region Public properties

        /// <summary>
        /// Gets an object that allows to check if particular property is null.
        /// </summary>
        public AoCaseCommentsIsNull IsNull
        {
            get
            {
                return this.m_IsNull;
            }
        }
        private void InitialiseAttributes()
        {
            // Content is a String here, unlike the Byte[] Content on attachments and images. It is
            // registered with 0 as its second argument, while Header gets 255.
            this.AddAttributeInfo("Content", 0, typeof(String));
            this.AddAttributeInfo("CreationDate", 0, typeof(DateTime));
            this.AddAttributeInfo("Header", 255, typeof(String));
        }

        public AoCaseComments()
        {
            InitialiseAttributes();

            // Runs last so the helper is built on the three registered entries.
            this.m_IsNull = new AoCaseCommentsIsNull(this.Attributes);
        }

        public String Content
        {
            get
            {
                return this.Attributes["Content"].Value as String;
            }
            set
            {
                this.Attributes["Content"].Value = value;
            }
        }
        /// <summary>
        /// The only value-type property on this entity. A null stored value makes the direct unbox
        /// throw, whereas Content and Header return null.
        /// </summary>
        public DateTime CreationDate
        {
            get
            {
                return (DateTime)this.Attributes["CreationDate"].Value;
            }
            set
            {
                this.Attributes["CreationDate"].Value = value;
            }
        }
        public String Header
        {
            get
            {
                return this.Attributes["Header"].Value as String;
            }
            set
            {
                this.Attributes["Header"].Value = value;
            }
        }
        public AoAssessment AoAssessment
        {
            get
            {
                return (AoAssessment)this.Associated["AoAssessment"].AsObject;
            }
            set
            {
                this.Associated["AoAssessment"].AsList.Replace(value);
            }
        }
        /// <summary>
        /// Reading casts AsObject to AoCaseAttachment, so a different stored type throws. Writing
        /// replaces the association list contents with this single value.
        /// </summary>
        public AoCaseAttachment AoCaseAttachment
        {
            get
            {
                return (AoCaseAttachment)this.Associated["AoCaseAttachment"].AsObject;
            }
            set
            {
                this.Associated["AoCaseAttachment"].AsList.Replace(value);
            }
        }
        /// <summary>
        /// Works like AoCaseAttachment above, under the AoCaseImage key.
        /// </summary>
        public AoCaseImage AoCaseImage
        {
            get
            {
                return (AoCaseImage)this.Associated["AoCaseImage"].AsObject;
            }
            set
            {
                this.Associated["AoCaseImage"].AsList.Replace(value);
            }
        }
        public AeeBusRole RegisteredBy
        {
            get
            {
                return (AeeBusRole)this.Associated["RegisteredBy"].AsObject;
            }
            set
            {
                this.Associated["RegisteredBy"].AsList.Replace(value);
            }
        }
        #endregion
    #region Public members
        /// <summary>
        /// Four keys, one per association declared with 1 on the class, each equal to the literal
        /// its property uses.
        /// </summary>
        public static class Association
    {
            public const String AoAssessment = "AoAssessment";
            public const String AoCaseAttachment = "AoCaseAttachment";
            public const String AoCaseImage = "AoCaseImage";
            public const String RegisteredBy = "RegisteredBy";
    }
        public static class Attribute
    {
            public const String Content = "Content";
            public const String CreationDate = "CreationDate";
            public const String Header = "Header";
    }
        #endregion
    }
}
