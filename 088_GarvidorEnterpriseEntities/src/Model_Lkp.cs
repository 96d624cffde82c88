/*
 * Holds a model lookup entry: a 4-character model code, a 20-character description, a 6-character
 * key, and two integer bases for paint and panel. The constructor registers these five slots and
 * then builds the IsNull helper over them. Unlike the other records here, the class carries only
 * [Serializable], with no persistence or association attributes.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Domain object class for table Model_Lkp
	/// </summary>
	[Serializable]
	public class Model_Lkp : DocumentEntity
	{	
        private Model_LkpIsNull m_IsNull;

        /// <summary>
        /// Provides access to null values
        /// </summary>
        public Model_LkpIsNull IsNull { get { return m_IsNull; } }

		/// <summary>
		/// Initialises structure for the Attributes
		/// </summary>
		private void InitialiseAttributes()
		{

			// Sizes are ModelCode 4, ModelKey 6 and ModelDesc 20; the two integer bases pass 0.
			base.AddAttributeInfo("ModelCode",4,typeof(string));
			base.AddAttributeInfo("ModelDesc",20,typeof(string));
			base.AddAttributeInfo("ModelKey",6,typeof(string));
			base.AddAttributeInfo("PaintBase",0,typeof(int));
			base.AddAttributeInfo("PanelBase",0,typeof(int));
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public Model_Lkp()
		{
			// Slots are registered before the helper is built over base.Attributes.
			InitialiseAttributes();
			m_IsNull	= new Model_LkpIsNull(base.Attributes);
		}

		/// <summary>
		/// ModelCode
		/// </summary>
		/// <returns>String Type</returns>
		public string ModelCode
		{
			get { return base.Attributes["ModelCode"].Value as string; }
			set { base.Attributes["ModelCode"].Value = value; }
		}
 

		/// <summary>
		/// ModelDesc
		/// </summary>
		/// <returns>String Type</returns>
		public string ModelDesc
		{
			get { return base.Attributes["ModelDesc"].Value as string; }
			set { base.Attributes["ModelDesc"].Value = value; }
		}
 

		/// <summary>
		/// ModelKey
		/// </summary>
		/// <returns>String Type</returns>
		public string ModelKey
		{
			get { return base.Attributes["ModelKey"].Value as string; }
			set { base.Attributes["ModelKey"].Value = value; }
		}
 

		/// <summary>
		/// PaintBase
		/// </summary>
		/// <returns>Int32 Type</returns>
		public int PaintBase
		{
			// This is an unboxing cast, so an empty slot throws rather than returning 0; PanelBase
			// behaves the same way.
			get { return (int)base.Attributes["PaintBase"].Value;}
			set { base.Attributes["PaintBase"].Value = value; }
		}

		/// <summary>
		/// PanelBase
		/// </summary>
		/// <returns>Int32 Type</returns>
		public int PanelBase
		{
			get { return (int)base.Attributes["PanelBase"].Value;}
			set { base.Attributes["PanelBase"].Value = value; }
		}

 




		/// <summary>
		/// The new modifier hides the inherited Attribute member; the constants equal the
		/// registered keys.
		/// </summary>
		public new static class Attribute
		{
			public const string ModelCode = @"ModelCode";
			public const string ModelDesc = @"ModelDesc";
			public const string ModelKey = @"ModelKey";
			public const string PaintBase = @"PaintBase";
			public const string PanelBase = @"PanelBase";
		}

	}
}
