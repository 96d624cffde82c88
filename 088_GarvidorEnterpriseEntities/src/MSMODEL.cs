/*
 * Stores a model entry with a 4-character code, a 255-character text, an integer position and an
 * integer ManufPKey. The constructor registers these four slots and then builds the IsNull helper
 * over them, and each property reads or writes one slot by key. No associations are declared, so
 * ManufPKey is held as a plain integer value.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Domain object class for table MSMODL
	/// </summary>
	[Serializable]	[PersistenceInfo("OBID","MSMODL","Editorial")]
	public class MSMODEL : DocumentEntity
	{	
        private MSMODELIsNull m_IsNull;

        /// <summary>
        /// Provides access to null values
        /// </summary>
        public MSMODELIsNull IsNull { get { return m_IsNull; } }

		/// <summary>
		/// Initialises structure for the Attributes
		/// </summary>
		private void InitialiseAttributes()
		{

			base.AddAttributeInfo("Code",4,typeof(string));
			// ManufPKey and Position are ints with size 0; Code is 4 and Text is 255.
			base.AddAttributeInfo("ManufPKey",0,typeof(int));
			base.AddAttributeInfo("Position",0,typeof(int));
			base.AddAttributeInfo("Text",255,typeof(string));
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public MSMODEL()
		{
			InitialiseAttributes();
			// The helper is built after registration, over the same attribute collection.
			m_IsNull	= new MSMODELIsNull(base.Attributes);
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
		/// ManufPKey
		/// </summary>
		/// <returns>Int32 Type</returns>
		public int ManufPKey
		{
			// This is an unboxing cast, so a null slot throws NullReferenceException instead of
			// returning 0.
			get { return (int)base.Attributes["ManufPKey"].Value;}
			set { base.Attributes["ManufPKey"].Value = value; }
		}

		/// <summary>
		/// Position
		/// </summary>
		/// <returns>Int32 Type</returns>
		public int Position
		{
			get { return (int)base.Attributes["Position"].Value;}
			set { base.Attributes["Position"].Value = value; }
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
			public const string ManufPKey = @"ManufPKey";
			public const string Position = @"Position";
			public const string Text = @"Text";
		}

	}
}
