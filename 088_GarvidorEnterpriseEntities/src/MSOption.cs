/*
 * Stores one model sheet option: a 2-character code, a 4-character ModelSheet code, an integer
 * position and a 255-character text. The constructor registers the four slots before building the
 * IsNull helper, and properties read or write one slot by key. With no association attributes, the
 * link to a model sheet is held only as the ModelSheet string.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Domain object class for table MSOPTN
	/// </summary>
	[Serializable]	[PersistenceInfo("OBID","MSOPTN","Editorial")]
	public class MSOption : DocumentEntity
	{	
        private MSOptionIsNull m_IsNull;

        /// <summary>
        /// Provides access to null values
        /// </summary>
        public MSOptionIsNull IsNull { get { return m_IsNull; } }

		/// <summary>
		/// Initialises structure for the Attributes
		/// </summary>
		private void InitialiseAttributes()
		{

			// Code is 2 characters here, against 4 in MSMODEL. ModelSheet matches the 4-character
			// size used by ModelSheetTreeItem.
			base.AddAttributeInfo("Code",2,typeof(string));
			base.AddAttributeInfo("ModelSheet",4,typeof(string));
			base.AddAttributeInfo("Position",0,typeof(int));
			base.AddAttributeInfo("Text",255,typeof(string));
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public MSOption()
		{
			InitialiseAttributes();
			m_IsNull	= new MSOptionIsNull(base.Attributes);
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
		/// ModelSheet
		/// </summary>
		/// <returns>String Type</returns>
		public string ModelSheet
		{
			get { return base.Attributes["ModelSheet"].Value as string; }
			set { base.Attributes["ModelSheet"].Value = value; }
		}
 

		/// <summary>
		/// Position
		/// </summary>
		/// <returns>Int32 Type</returns>
		public int Position
		{
			// This is an unboxing cast, so a null slot throws instead of reading as 0.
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
			public const string ModelSheet = @"ModelSheet";
			public const string Position = @"Position";
			public const string Text = @"Text";
		}

	}
}
