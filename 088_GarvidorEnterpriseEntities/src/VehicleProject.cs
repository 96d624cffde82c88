/*
 * The VehicleProject entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "VEHICL", "LEGACY_NET")]
	public class VehicleProject : DocumentEntity
	{
		private VehicleProjectIsNull m_IsNull;
		public VehicleProjectIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Aspiration", 0, typeof(string));
			AddAttributeInfo("CPRef", 0, typeof(string));
			AddAttributeInfo("DataFlags", 0, typeof(int));
			AddAttributeInfo("Description", 0, typeof(string));
			AddAttributeInfo("EndYear", 0, typeof(DateTime));
			AddAttributeInfo("Engine", 0, typeof(string));
			AddAttributeInfo("EngineSize", 0, typeof(string));
			AddAttributeInfo("FuelType", 0, typeof(string));
			AddAttributeInfo("IsLCV", 0, typeof(int));
			AddAttributeInfo("JobAllow1", 0, typeof(double));
			AddAttributeInfo("JobAllow2", 0, typeof(double));
			AddAttributeInfo("Manufacturer", 0, typeof(string));
			AddAttributeInfo("Model", 0, typeof(string));
			AddAttributeInfo("Package", 0, typeof(string));
			AddAttributeInfo("PowerOutput", 0, typeof(string));
			AddAttributeInfo("ProjRef", 0, typeof(string));
			AddAttributeInfo("RelaxPc", 0, typeof(double));
			AddAttributeInfo("StartYear", 0, typeof(DateTime));
			AddAttributeInfo("Transmission", 0, typeof(string));
			AddAttributeInfo("Trim", 0, typeof(string));
			AddAttributeInfo("TTSModelName", 0, typeof(string));
			AddAttributeInfo("TTSProject", 0, typeof(string));
			AddAttributeInfo("VehicleType", 0, typeof(string));
		}

		public VehicleProject()
		{
			InitialiseAttributes();
			m_IsNull = new VehicleProjectIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string Aspiration = "Aspiration";
			public const string CPRef = "CPRef";
			public const string DataFlags = "DataFlags";
			public const string Description = "Description";
			public const string EndYear = "EndYear";
			public const string Engine = "Engine";
			public const string EngineSize = "EngineSize";
			public const string FuelType = "FuelType";
			public const string IsLCV = "IsLCV";
			public const string JobAllow1 = "JobAllow1";
			public const string JobAllow2 = "JobAllow2";
			public const string Manufacturer = "Manufacturer";
			public const string Model = "Model";
			public const string Package = "Package";
			public const string PowerOutput = "PowerOutput";
			public const string ProjRef = "ProjRef";
			public const string RelaxPc = "RelaxPc";
			public const string StartYear = "StartYear";
			public const string Transmission = "Transmission";
			public const string Trim = "Trim";
			public const string TTSModelName = "TTSModelName";
			public const string TTSProject = "TTSProject";
			public const string VehicleType = "VehicleType";
		}

		public string Aspiration
		{
			get { return Attributes["Aspiration"].Value as string; }
			set { Attributes["Aspiration"].Value = value; }
		}

		public string CPRef
		{
			get { return Attributes["CPRef"].Value as string; }
			set { Attributes["CPRef"].Value = value; }
		}

		public int DataFlags
		{
			get { return (int)Attributes["DataFlags"].Value; }
			set { Attributes["DataFlags"].Value = value; }
		}

		public string Description
		{
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}

		public DateTime EndYear
		{
			get { return (DateTime)Attributes["EndYear"].Value; }
			set { Attributes["EndYear"].Value = value; }
		}

		public string Engine
		{
			get { return Attributes["Engine"].Value as string; }
			set { Attributes["Engine"].Value = value; }
		}

		public string EngineSize
		{
			get { return Attributes["EngineSize"].Value as string; }
			set { Attributes["EngineSize"].Value = value; }
		}

		public string FuelType
		{
			get { return Attributes["FuelType"].Value as string; }
			set { Attributes["FuelType"].Value = value; }
		}

		public int IsLCV
		{
			get { return (int)Attributes["IsLCV"].Value; }
			set { Attributes["IsLCV"].Value = value; }
		}

		public double JobAllow1
		{
			get { return (double)Attributes["JobAllow1"].Value; }
			set { Attributes["JobAllow1"].Value = value; }
		}

		public double JobAllow2
		{
			get { return (double)Attributes["JobAllow2"].Value; }
			set { Attributes["JobAllow2"].Value = value; }
		}

		public string Manufacturer
		{
			get { return Attributes["Manufacturer"].Value as string; }
			set { Attributes["Manufacturer"].Value = value; }
		}

		public string Model
		{
			get { return Attributes["Model"].Value as string; }
			set { Attributes["Model"].Value = value; }
		}

		public string Package
		{
			get { return Attributes["Package"].Value as string; }
			set { Attributes["Package"].Value = value; }
		}

		public string PowerOutput
		{
			get { return Attributes["PowerOutput"].Value as string; }
			set { Attributes["PowerOutput"].Value = value; }
		}

		public string ProjRef
		{
			get { return Attributes["ProjRef"].Value as string; }
			set { Attributes["ProjRef"].Value = value; }
		}

		public double RelaxPc
		{
			get { return (double)Attributes["RelaxPc"].Value; }
			set { Attributes["RelaxPc"].Value = value; }
		}

		public DateTime StartYear
		{
			get { return (DateTime)Attributes["StartYear"].Value; }
			set { Attributes["StartYear"].Value = value; }
		}

		public string Transmission
		{
			get { return Attributes["Transmission"].Value as string; }
			set { Attributes["Transmission"].Value = value; }
		}

		public string Trim
		{
			get { return Attributes["Trim"].Value as string; }
			set { Attributes["Trim"].Value = value; }
		}

		public string TTSModelName
		{
			get { return Attributes["TTSModelName"].Value as string; }
			set { Attributes["TTSModelName"].Value = value; }
		}

		public string TTSProject
		{
			get { return Attributes["TTSProject"].Value as string; }
			set { Attributes["TTSProject"].Value = value; }
		}

		public string VehicleType
		{
			get { return Attributes["VehicleType"].Value as string; }
			set { Attributes["VehicleType"].Value = value; }
		}
	}
}
