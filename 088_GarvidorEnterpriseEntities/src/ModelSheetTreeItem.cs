/*
 * Stores one entry of a model sheet tree. For each of four levels (dates, doors, engine and
 * submodel) it keeps a 4-character code, a 255-character description and an integer position, plus
 * a ModelSheet code and a version string. The constructor registers the fourteen slots and then
 * builds the IsNull helper over them, and each property reads or writes a single slot by key. The
 * class carries no association attributes, so its tie to a model sheet is the ModelSheet code
 * value.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Domain object class for table MSMSTI
	/// </summary>
	[Serializable]	[PersistenceInfo("OBID","MSMSTI","Editorial")]
	public class ModelSheetTreeItem : DocumentEntity
	{	
        /// <summary>
        /// Assigned once in the constructor, over this instance's attribute collection.
        /// </summary>
        private ModelSheetTreeItemIsNull m_IsNull;

        /// <summary>
        /// Provides access to null values
        /// </summary>
        public ModelSheetTreeItemIsNull IsNull { get { return m_IsNull; } }

		/// <summary>
		/// Initialises structure for the Attributes
		/// </summary>
		private void InitialiseAttributes()
		{

			// Each level registers the same trio: a code of size 4, a description of size 255, and
			// an int position with size 0. The names are listed in alphabetical order.
			base.AddAttributeInfo("DateCode",4,typeof(string));
			base.AddAttributeInfo("DateDescription",255,typeof(string));
			// Position names are not uniform: DatesPosition and DoorsPosition are plural, while
			// EnginePosition and SubModelPosition are singular. The keys must be used exactly as
			// written.
			base.AddAttributeInfo("DatesPosition",0,typeof(int));
			base.AddAttributeInfo("DoorCode",4,typeof(string));
			base.AddAttributeInfo("DoorDescription",255,typeof(string));
			base.AddAttributeInfo("DoorsPosition",0,typeof(int));
			base.AddAttributeInfo("EngineCode",4,typeof(string));
			base.AddAttributeInfo("EngineDescription",255,typeof(string));
			base.AddAttributeInfo("EnginePosition",0,typeof(int));
			// A 4-character code, the same size as MSOption.ModelSheet and MSMODEL.Code.
			base.AddAttributeInfo("ModelSheet",4,typeof(string));
			base.AddAttributeInfo("SubModelCode",4,typeof(string));
			base.AddAttributeInfo("SubModelDescription",255,typeof(string));
			base.AddAttributeInfo("SubModelPosition",0,typeof(int));
			// SVersion allows 10 characters and is held as a string, so no numeric ordering is
			// applied to it here.
			base.AddAttributeInfo("SVersion",10,typeof(string));
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ModelSheetTreeItem()
		{
			// Registration comes first, so all fourteen names exist when the helper receives
			// base.Attributes.
			InitialiseAttributes();
			m_IsNull	= new ModelSheetTreeItemIsNull(base.Attributes);
		}

		/// <summary>
		/// DateCode
		/// </summary>
		/// <returns>String Type</returns>
		public string DateCode
		{
			get { return base.Attributes["DateCode"].Value as string; }
			set { base.Attributes["DateCode"].Value = value; }
		}
 

		/// <summary>
		/// DateDescription
		/// </summary>
		/// <returns>String Type</returns>
		public string DateDescription
		{
			get { return base.Attributes["DateDescription"].Value as string; }
			set { base.Attributes["DateDescription"].Value = value; }
		}
 

		/// <summary>
		/// DatesPosition
		/// </summary>
		/// <returns>Int32 Type</returns>
		public int DatesPosition
		{
			// This is an unboxing cast, so a null slot throws; the other three position getters
			// behave the same way.
			get { return (int)base.Attributes["DatesPosition"].Value;}
			set { base.Attributes["DatesPosition"].Value = value; }
		}

		/// <summary>
		/// DoorCode
		/// </summary>
		/// <returns>String Type</returns>
		public string DoorCode
		{
			get { return base.Attributes["DoorCode"].Value as string; }
			set { base.Attributes["DoorCode"].Value = value; }
		}
 

		/// <summary>
		/// DoorDescription
		/// </summary>
		/// <returns>String Type</returns>
		public string DoorDescription
		{
			get { return base.Attributes["DoorDescription"].Value as string; }
			set { base.Attributes["DoorDescription"].Value = value; }
		}
 

		/// <summary>
		/// DoorsPosition
		/// </summary>
		/// <returns>Int32 Type</returns>
		public int DoorsPosition
		{
			get { return (int)base.Attributes["DoorsPosition"].Value;}
			set { base.Attributes["DoorsPosition"].Value = value; }
		}

		/// <summary>
		/// EngineCode
		/// </summary>
		/// <returns>String Type</returns>
		public string EngineCode
		{
			get { return base.Attributes["EngineCode"].Value as string; }
			set { base.Attributes["EngineCode"].Value = value; }
		}
 

		/// <summary>
		/// EngineDescription
		/// </summary>
		/// <returns>String Type</returns>
		public string EngineDescription
		{
			get { return base.Attributes["EngineDescription"].Value as string; }
			set { base.Attributes["EngineDescription"].Value = value; }
		}
 

		/// <summary>
		/// EnginePosition
		/// </summary>
		/// <returns>Int32 Type</returns>
		public int EnginePosition
		{
			get { return (int)base.Attributes["EnginePosition"].Value;}
			set { base.Attributes["EnginePosition"].Value = value; }
		}

		/// <summary>
		/// ModelSheet
		/// </summary>
		/// <returns>String Type</returns>
		public string ModelSheet
		{
			// Returns null when the slot is empty or holds a non-string.
			get { return base.Attributes["ModelSheet"].Value as string; }
			set { base.Attributes["ModelSheet"].Value = value; }
		}
 

		/// <summary>
		/// SubModelCode
		/// </summary>
		/// <returns>String Type</returns>
		public string SubModelCode
		{
			get { return base.Attributes["SubModelCode"].Value as string; }
			set { base.Attributes["SubModelCode"].Value = value; }
		}
 

		/// <summary>
		/// SubModelDescription
		/// </summary>
		/// <returns>String Type</returns>
		public string SubModelDescription
		{
			get { return base.Attributes["SubModelDescription"].Value as string; }
			set { base.Attributes["SubModelDescription"].Value = value; }
		}
 

		/// <summary>
		/// SubModelPosition
		/// </summary>
		/// <returns>Int32 Type</returns>
		public int SubModelPosition
		{
			get { return (int)base.Attributes["SubModelPosition"].Value;}
			set { base.Attributes["SubModelPosition"].Value = value; }
		}

		/// <summary>
		/// SVersion
		/// </summary>
		/// <returns>String Type</returns>
		public string SVersion
		{
			get { return base.Attributes["SVersion"].Value as string; }
			set { base.Attributes["SVersion"].Value = value; }
		}

 




		/// <summary>
		/// The new modifier hides the inherited Attribute member. The constants spell the keys
		/// exactly, including the plural DatesPosition and DoorsPosition.
		/// </summary>
		public new static class Attribute
		{
			public const string DateCode = @"DateCode";
			public const string DateDescription = @"DateDescription";
			public const string DatesPosition = @"DatesPosition";
			public const string DoorCode = @"DoorCode";
			public const string DoorDescription = @"DoorDescription";
			public const string DoorsPosition = @"DoorsPosition";
			public const string EngineCode = @"EngineCode";
			public const string EngineDescription = @"EngineDescription";
			public const string EnginePosition = @"EnginePosition";
			public const string ModelSheet = @"ModelSheet";
			public const string SubModelCode = @"SubModelCode";
			public const string SubModelDescription = @"SubModelDescription";
			public const string SubModelPosition = @"SubModelPosition";
			public const string SVersion = @"SVersion";
		}

	}
}
