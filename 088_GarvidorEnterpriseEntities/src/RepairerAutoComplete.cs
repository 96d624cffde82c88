using System;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Repairer AutoComplete
	/// </summary>
	[Serializable]
	public class RepairerAutoComplete : DocumentEntity
	{
		#region Instance members

        private RepairerAutoCompleteIsNull m_IsNull;
        public RepairerAutoCompleteIsNull IsNull
        {
            get { return m_IsNull; }
        }

		private void InitialiseAttributes()
		{
			this.AddAttributeInfo("Description", 50, typeof(string)); 
		}
		#endregion

		#region Public constructors
		/// <summary>
		/// Constructor for the RepairerAutoComplete
		/// </summary>
		public RepairerAutoComplete()
		{
			this.InitialiseAttributes();
            m_IsNull = new RepairerAutoCompleteIsNull(Attributes);
		}
		#endregion

		#region Class properties
		/// <summary>
		/// Repairer Name
		/// </summary>
		public string Description
		{
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}
		#endregion

		#region Class static constants for all attributes
		/// <summary>
		/// Defining the Attributes for the RepairerAutoComplete
		/// </summary>
		public new static class Attribute
		{
			/// <summary>
			/// Attribute Description
			/// </summary>
			public const string Description = "Description";
		}
		#endregion
	}
}
