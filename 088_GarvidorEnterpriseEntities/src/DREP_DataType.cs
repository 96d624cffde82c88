/*
 * Describes one data type of the estimate data-exchange import: a category and a name as strings,
 * a DoNotProcess flag and an integer ProcessingOrder. The values live in the inherited Attributes
 * collection under string keys, which the constructor registers before building the IsNull view
 * over them.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[PersistenceInfo("OBID", "DREPDT", "DREP_Net")]
	[Serializable]
	public class DREP_DataType : DocumentEntity
	{
		public static class Attribute
		{
			public const string Category = "Category";
			public const string DataType = "DataType";
			public const string DoNotProcess = "DoNotProcess";
			public const string ProcessingOrder = "ProcessingOrder";
		}
		private DREP_DataTypeIsNull m_IsNull;
		public DREP_DataTypeIsNull IsNull
		{
			get { return m_IsNull;}
		}
		private void InitialiseAttributes()
		{
			AddAttributeInfo("Category", 255, typeof(string));
			AddAttributeInfo("DataType", 255, typeof(string));
			// DoNotProcess and ProcessingOrder are unboxed with direct casts, so both must be set
			// before they are read. The two string keys come back null when unset.
			AddAttributeInfo("DoNotProcess", 0, typeof(bool));
			AddAttributeInfo("ProcessingOrder", 0, typeof(int));
		}
		public DREP_DataType()
		{
			InitialiseAttributes();
			m_IsNull = new DREP_DataTypeIsNull(Attributes);
		}

		public string Category
		{
			get { return Attributes["Category"].Value as string; }
			set { Attributes["Category"].Value = value; }
		}
		public string DataType
		{
			get { return Attributes["DataType"].Value as string; }
			set { Attributes["DataType"].Value = value; }
		}
		public bool DoNotProcess
		{
			get { return (bool)Attributes["DoNotProcess"].Value; }
			set { Attributes["DoNotProcess"].Value = value; }
		}
		public int ProcessingOrder
		{
			get { return (int)Attributes["ProcessingOrder"].Value; }
			set { Attributes["ProcessingOrder"].Value = value; }
		}
	}
}
