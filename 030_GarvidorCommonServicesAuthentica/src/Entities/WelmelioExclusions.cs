using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
    /// <summary>
    /// Configuração de exclusão de login no WELMELIO.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "GCCEXC")]
    public class WelmelioExclusions : DocumentEntity
    {
        private WelmelioExclusionsIsNull m_IsNull;

        /// <summary>
        /// Gets IsNull object.
        /// </summary>
        public WelmelioExclusionsIsNull IsNull
        {
            get
            {
                return this.m_IsNull;
            }
        }

        void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.CompanyCode, 255, typeof(String));
            AddAttributeInfo(Attribute.Description, 255, typeof(String));
            AddAttributeInfo(Attribute.ExternalCode, 255, typeof(String));
        }

        /// <summary>
        /// Initializes an instance of WelmelioExclusions class.
        /// </summary>
        /// <remarks>
        /// It will also initialize all the attributes of this object. Use this constructor,
        /// when you want to create a new WelmelioExclusions object. Do not use the default constructor when retrieving
        /// objects from the database.
        /// </remarks>
        public WelmelioExclusions() : base()
        {
            this.InitialiseAttributes();
            this.m_IsNull = new WelmelioExclusionsIsNull(base.Attributes);
        }

        public String CompanyCode
        {
            set
            {
                Attributes[Attribute.CompanyCode].Value = value;
            }
            get
            {
                return Attributes[Attribute.CompanyCode].Value as String;
            }
        }

        public String Description
        {
            set
            {
                Attributes[Attribute.Description].Value = value;
            }
            get
            {
                return Attributes[Attribute.Description].Value as String;
            }
        }

        public String ExternalCode
        {
            set
            {
                Attributes[Attribute.ExternalCode].Value = value;
            }
            get
            {
                return Attributes[Attribute.ExternalCode].Value as String;
            }
        }


        /// <summary>
        /// Attribute Names.
        /// </summary>
        public static class Attribute
        {
            public const String CompanyCode = "CompanyCode";
            public const String Description = "Description";
            public const String ExternalCode = "ExternalCode";
        }
    }
}
