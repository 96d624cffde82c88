/*
 * Holds a flat, serializable copy of one cat_precios record: a Guid OBID, an int id_catalogo and
 * twelve string columns, seven of them named for months from septiembre_2013 to marzo_2014. The
 * copying constructor reads values in from a cat_precios, and CopyBack writes them out to one. A
 * typical round trip builds this object from an entity, reads, edits or serializes its properties,
 * then calls CopyBack. Reading skips any column the source flags in IsNull, while writing back
 * sets every column unconditionally.
 */
namespace Garvidor.CyriNia.Entities
{
	/// <summary>
	/// cat_precios - DataObject for cat_precios
	/// </summary>
	[System.Serializable]
	public class cat_preciosDataObject
	{
		#region Private Fields

		private System.Guid m_OBID = System.Guid.Empty;
		private string m_ANO;
		private string m_diciembre_2013;
		private string m_enero_2014;
		private string m_febrero_2014;
		/// <summary>
		/// This is the only non-string column. When left unset it holds 0, and CopyBack writes that
		/// 0 to the target.
		/// </summary>
		private int m_id_catalogo;
		private string m_MARCA;
		private string m_marzo_2014;
		private string m_MODELO;
		private string m_noviembre_2013;
		private string m_octubre_2013;
		private string m_P_LIST;
		private string m_septiembre_2013;
		private string m_VERSION_C;
		#endregion

		#region Public Members

		/// <summary>
		/// OBID  
		/// </summary>
		public System.Guid OBID					
		{	
			get { return this.m_OBID; }
			set	{ this.m_OBID = value; }
		}

 
		/// <summary>
		/// cat_precios Constructor
		/// </summary>
		/// <param name="copyFrom">cat_precios to create DataObject from</param>
		public cat_preciosDataObject(cat_precios copyFrom)			
		{
			// OBID is copied without an IsNull check, unlike every other column.
			this.m_OBID = copyFrom.OBID;
			// Each column is copied only when the source's IsNull flag for it is false. A flagged
			// column keeps its default here, which is null for strings and 0 for id_catalogo.
			if (!copyFrom.IsNull.id_catalogo) this.m_id_catalogo = copyFrom.id_catalogo;
			if (!copyFrom.IsNull.MARCA) this.m_MARCA = copyFrom.MARCA;
			if (!copyFrom.IsNull.MODELO) this.m_MODELO = copyFrom.MODELO;
			if (!copyFrom.IsNull.VERSION_C) this.m_VERSION_C = copyFrom.VERSION_C;
			if (!copyFrom.IsNull.ANO) this.m_ANO = copyFrom.ANO;
			if (!copyFrom.IsNull.P_LIST) this.m_P_LIST = copyFrom.P_LIST;
			if (!copyFrom.IsNull.septiembre_2013) this.m_septiembre_2013 = copyFrom.septiembre_2013;
			if (!copyFrom.IsNull.octubre_2013) this.m_octubre_2013 = copyFrom.octubre_2013;
			if (!copyFrom.IsNull.noviembre_2013) this.m_noviembre_2013 = copyFrom.noviembre_2013;
			if (!copyFrom.IsNull.diciembre_2013) this.m_diciembre_2013 = copyFrom.diciembre_2013;
			if (!copyFrom.IsNull.enero_2014) this.m_enero_2014 = copyFrom.enero_2014;
			if (!copyFrom.IsNull.febrero_2014) this.m_febrero_2014 = copyFrom.febrero_2014;
			if (!copyFrom.IsNull.marzo_2014) this.m_marzo_2014 = copyFrom.marzo_2014;
		}

		/// <summary>
		/// Parameterless constructor
		/// </summary>
		public cat_preciosDataObject()					
		{
		}

		/// <summary>
		/// Populate cat_precios from this DataObject
		/// </summary>
		/// <param name="copyTo">cat_precios to copy property values to</param>
		public void CopyBack(cat_precios copyTo)					
		{
			// The identifier is written through copyTo.OID, while the constructor reads it from
			// the source's OBID property.
			copyTo.OID.OBID = this.m_OBID;
			// Every column is assigned with no IsNull check. A column flagged null on the way in
			// therefore comes back as its default: for example, a null id_catalogo reaches the
			// target as 0, and a null MARCA as a null string.
			copyTo.id_catalogo = this.m_id_catalogo;
			copyTo.MARCA = this.m_MARCA;
			copyTo.MODELO = this.m_MODELO;
			copyTo.VERSION_C = this.m_VERSION_C;
			copyTo.ANO = this.m_ANO;
			copyTo.P_LIST = this.m_P_LIST;
			copyTo.septiembre_2013 = this.m_septiembre_2013;
			copyTo.octubre_2013 = this.m_octubre_2013;
			copyTo.noviembre_2013 = this.m_noviembre_2013;
			copyTo.diciembre_2013 = this.m_diciembre_2013;
			copyTo.enero_2014 = this.m_enero_2014;
			copyTo.febrero_2014 = this.m_febrero_2014;
			copyTo.marzo_2014 = this.m_marzo_2014;
		}


		/// <summary>
		/// ANO  
		/// </summary>
		public string ANO												
		{	
			// ANO and the month columns are stored as plain strings, so no date or number parsing
			// happens anywhere in this class.
			get { return this.m_ANO; }
			set	{ this.m_ANO = value; }
		}
		/// <summary>
		/// diciembre_2013  
		/// </summary>
		public string diciembre_2013												
		{	
			get { return this.m_diciembre_2013; }
			set	{ this.m_diciembre_2013 = value; }
		}
		/// <summary>
		/// enero_2014  
		/// </summary>
		public string enero_2014												
		{	
			get { return this.m_enero_2014; }
			set	{ this.m_enero_2014 = value; }
		}
		/// <summary>
		/// febrero_2014  
		/// </summary>
		public string febrero_2014												
		{	
			get { return this.m_febrero_2014; }
			set	{ this.m_febrero_2014 = value; }
		}
		/// <summary>
		/// id_catalogo  
		/// </summary>
		public int id_catalogo								// [int]							
		{	
			// An int has no null representation, so after copying, a column that was absent in the
			// source can't be told apart from a stored 0.
			get { return this.m_id_catalogo; }
			set	{ this.m_id_catalogo = value; }
		}
		/// <summary>
		/// MARCA  
		/// </summary>
		public string MARCA												
		{	
			get { return this.m_MARCA; }
			set	{ this.m_MARCA = value; }
		}
		/// <summary>
		/// marzo_2014  
		/// </summary>
		public string marzo_2014												
		{	
			get { return this.m_marzo_2014; }
			set	{ this.m_marzo_2014 = value; }
		}
		/// <summary>
		/// MODELO  
		/// </summary>
		public string MODELO												
		{	
			get { return this.m_MODELO; }
			set	{ this.m_MODELO = value; }
		}
		/// <summary>
		/// noviembre_2013  
		/// </summary>
		public string noviembre_2013												
		{	
			get { return this.m_noviembre_2013; }
			set	{ this.m_noviembre_2013 = value; }
		}
		/// <summary>
		/// octubre_2013  
		/// </summary>
		public string octubre_2013												
		{	
			get { return this.m_octubre_2013; }
			set	{ this.m_octubre_2013 = value; }
		}
		/// <summary>
		/// P_LIST  
		/// </summary>
		public string P_LIST												
		{	
			get { return this.m_P_LIST; }
			set	{ this.m_P_LIST = value; }
		}
		/// <summary>
		/// septiembre_2013  
		/// </summary>
		public string septiembre_2013												
		{	
			get { return this.m_septiembre_2013; }
			set	{ this.m_septiembre_2013 = value; }
		}
		/// <summary>
		/// VERSION_C  
		/// </summary>
		public string VERSION_C												
		{	
			// Like every property here, the setter stores the value exactly as given, with no
			// validation or trimming.
			get { return this.m_VERSION_C; }
			set	{ this.m_VERSION_C = value; }
		}
		#endregion
	} // End of class
} // End of namespace
