/*
 * Stores one model option as a 2-character code, a 1-character indicator and a 20-character text.
 * The constructor registers the three slots before building the IsNull helper, and each property
 * reads or writes one slot by key. The class is marked versioned and is declared as linked from
 * calculations, but has no property for that link.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Domain object class for table MODOPT
	/// </summary>
	[Serializable]	
	[PersistenceInfo("OBID","MODOPT")]
	[Versioned]
    [Association("ModelOption", "Calculation", 1, AggregationType.None, false)]
	public class ModelOption : DocumentEntity
	{	
        private ModelOptionIsNull m_IsNull;

        /// <summary>
        /// Provides access to null values
        /// </summary>
        public ModelOptionIsNull IsNull { get { return m_IsNull; } }

		/// <summary>
		/// Initialises structure for the Attributes
		/// </summary>
		private void InitialiseAttributes()
		{

			base.AddAttributeInfo("Code",2,typeof(string));
			// Ind is limited to one character but is kept as a string, so an empty slot reads as
			// null rather than as a default char.
			base.AddAttributeInfo("Ind",1,typeof(string));
			base.AddAttributeInfo("Text",20,typeof(string));
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ModelOption()
		{
			InitialiseAttributes();
			m_IsNull	= new ModelOptionIsNull(base.Attributes);
		}

		/// <summary>
		/// Code
		/// </summary>
		/// <returns>String Type</returns>
		public string Code
		{
			get { return base.Attributes["Code"].Value as string; }
			set { base.Attributes["Code"].Value = value; }
		}
 

		/// <summary>
		/// Ind
		/// </summary>
		/// <returns>String Type</returns>
		public string Ind
		{
			// The as cast returns null instead of throwing when the slot is empty.
			get { return base.Attributes["Ind"].Value as string; }
			set { base.Attributes["Ind"].Value = value; }
		}
 

		/// <summary>
		/// Text
		/// </summary>
		/// <returns>String Type</returns>
		public string Text
		{
			get { return base.Attributes["Text"].Value as string; }
			set { base.Attributes["Text"].Value = value; }
		}
 




		/// <summary>
		/// The new modifier hides the inherited Attribute member; each constant equals its
		/// registered key.
		/// </summary>
		public new static class Attribute
		{
			public const string Code = @"Code";
			public const string Ind = @"Ind";
			public const string Text = @"Text";
		}

	}
}
