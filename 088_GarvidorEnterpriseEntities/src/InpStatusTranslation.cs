/*
 * Holds one status translation record as a set of named, typed attributes. The constructor
 * registers five attributes with the base entity. It then wraps the resulting Attributes
 * collection in an InpStatusTranslationIsNull object. Each property reads or writes a single
 * attribute through its string key, and the Attribute constants repeat those same keys.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID","INSTRA","Inpart")]
    public class InpStatusTranslation : DocumentEntity
    {
        private InpStatusTranslationIsNull m_IsNull;
        public InpStatusTranslationIsNull IsNull { get { return m_IsNull; } }
        private void InitialiseAttributes()
        {
            AddAttributeInfo("Color", 20, typeof(string));
            AddAttributeInfo("FontColor", 20, typeof(string));
            AddAttributeInfo("StatusId", 0, typeof(InpartStatusEnum));
            AddAttributeInfo("Translation", 100, typeof(string));
            AddAttributeInfo("Type", 0, typeof(int));
        }

        public InpStatusTranslation()
            :base()
        {	
            // Registration must run first, so the IsNull object is only built once all five keys
            // are present in Attributes.
            InitialiseAttributes();
            m_IsNull = new InpStatusTranslationIsNull(Attributes);
        }
		
		#region Attribute constants

		/// <summary>
		/// Each constant equals the literal key used by the matching property and registration, so
		/// changing a key means editing all three places together.
		/// </summary>
		public static class Attribute
		{
			public const string Color = "Color";
			public const string FontColor = "FontColor";
			public const string StatusId = "StatusId";
			public const string Translation = "Translation";
			public const string Type = "Type";
		}

		#endregion

            public string Color
            {
                get { return Attributes["Color"].Value as string; }
                set { Attributes["Color"].Value = value; }
            }

            public string FontColor
            {
                get { return Attributes["FontColor"].Value as string; }
                set { Attributes["FontColor"].Value = value; }
            }

            public InpartStatusEnum StatusId
            {
                // This unboxing cast throws if Value is null, unlike the string properties, whose
                // as-cast quietly returns null instead.
                get { return (InpartStatusEnum)Attributes["StatusId"].Value; }
                set { Attributes["StatusId"].Value = value; }
            }

            public string Translation
            {
                get { return Attributes["Translation"].Value as string; }
                set { Attributes["Translation"].Value = value; }
            }

            public int Type
            {
                get { return (int)Attributes["Type"].Value; }
                set { Attributes["Type"].Value = value; }
            }
 		
	}
}
