/*
 * Carries the descriptive and timing data of one vehicle project (make, model, engine, trim, model
 * years, allowances and relax percentage) between a VehicleProject entity and a serializable form.
 * The copying constructor takes OBID and then each of the twenty-three fields whose IsNull flag is
 * false. CopyBack writes OBID through the entity's OID and then all twenty-three fields in the
 * same order. The two methods mirror each other field by field, so a field added to one must be
 * added to the other or it is lost on the round trip.
 */
using System;
namespace Garvidor.Enterprise.Entities
{
	#region VehicleProjectDataObject class *** DataObject for VehicleProject ***
	/// <summary>
	///		<para>There is one row in this table for each vehicle project, the primary key ProjRef remains identical throughout the complete validity of the project.
	///		A new vehicle project will be created when the topology of the vehicle body changes, e.g. replaced and moved components as well as for a complete restyling.</para>
	/// </summary>
	[Serializable]
	public class VehicleProjectDataObject
	{
		private string m_Aspiration;
		public string Aspiration 
		{ 
			get { return m_Aspiration; }
			set { m_Aspiration = value; }
		}
		private string m_CPRef;
		/// <summary>
		///		<para>Task-specific instruction file used to distinguish model and sub-models in the vehicle repository</para>
		/// </summary>
		public string CPRef 
		{ 
			get { return m_CPRef; }
			set { m_CPRef = value; }
		}
		/// <summary>
		/// An int passed through unchanged; no bit is read or set in this class.
		/// </summary>
		private int m_DataFlags;
		public int DataFlags 
		{ 
			get { return m_DataFlags; }
			set { m_DataFlags = value; }
		}
		private string m_Description;
		public string Description 
		{ 
			get { return m_Description; }
			set { m_Description = value; }
		}
		/// <summary>
		/// Has a public setter like the other fields; a null on the entity leaves DateTime.MinValue
		/// here.
		/// </summary>
		private DateTime m_EndYear;
		/// <summary>
		///		<para>Displays the last model year of the vehicle project.</para>
		///		<para>It is maintained in parallel with the StartYear. It is the year in xxxx format, determined upon delivery of the very first release of
		///		the vehicle project. It is not editable.</para>
		/// </summary>
		public DateTime EndYear 
		{ 
			get { return m_EndYear; }
			set { m_EndYear = value; }
		}
		private string m_Engine;
		public string Engine 
		{ 
			get { return m_Engine; }
			set { m_Engine = value; }
		}
		private string m_EngineSize;
		public string EngineSize 
		{ 
			get { return m_EngineSize; }
			set { m_EngineSize = value; }
		}
		private string m_FuelType;
		public string FuelType 
		{ 
			get { return m_FuelType; }
			set { m_FuelType = value; }
		}
		/// <summary>
		/// An int rather than a bool, so any value other than 0 or 1 is carried as is; a null on
		/// the entity reads as 0, the same as not LCV.
		/// </summary>
		private int m_IsLCV;
		/// <summary>
		///		<para>- LCV indicator</para>
		///		<para>0 = false – not an LCV vehicle</para>
		///		<para>1 = true – LCV</para>
		/// </summary>
		public int IsLCV 
		{ 
			get { return m_IsLCV; }
			set { m_IsLCV = value; }
		}
		/// <summary>
		/// Like JobAllow2, a double copied unchanged; a null on the entity gives 0.0, which
		/// CopyBack writes back as 0.0.
		/// </summary>
		private double m_JobAllow1;
		public double JobAllow1 
		{ 
			get { return m_JobAllow1; }
			set { m_JobAllow1 = value; }
		}
		private double m_JobAllow2;
		public double JobAllow2 
		{ 
			get { return m_JobAllow2; }
			set { m_JobAllow2 = value; }
		}
		private string m_Manufacturer;
		/// <summary>
		///		<para>Displays the manufacturer of the vehicle project.
		///		It is editable to allow the correction of a typographical error in the manufacturer's name, which may be inherited by all models and sub-models.</para>
		/// </summary>
		public string Manufacturer 
		{ 
			get { return m_Manufacturer; }
			set { m_Manufacturer = value; }
		}
		private string m_Model;
		/// <summary>
		///		<para>Displays the model or project of the vehicle project.
		///		It is editable to allow the correction of a typographical error in the vehicle model's name, which may be inherited by all sub-models.</para>
		/// </summary>
		public string Model 
		{ 
			get { return m_Model; }
			set { m_Model = value; }
		}
		private string m_Package;
		public string Package 
		{ 
			get { return m_Package; }
			set { m_Package = value; }
		}
		private string m_PowerOutput;
		public string PowerOutput 
		{ 
			get { return m_PowerOutput; }
			set { m_PowerOutput = value; }
		}
		/// <summary>
		/// Like the other strings, it stays null when the entity's value is null.
		/// </summary>
		private string m_ProjRef;
		/// <summary>
		///		<para>Unique number that allows the vehicle project to be identified</para>
		/// </summary>
		public string ProjRef 
		{ 
			get { return m_ProjRef; }
			set { m_ProjRef = value; }
		}
		/// <summary>
		/// Stored as given, with no division by 100 in this class, so a relax of 12.5 percent is
		/// held as 12.5 and written back as 12.5.
		/// </summary>
		private double m_RelaxPc;
		/// <summary>
		///		<para>Relax time in percent</para>
		/// </summary>
		public double RelaxPc 
		{ 
			get { return m_RelaxPc; }
			set { m_RelaxPc = value; }
		}
		/// <summary>
		/// Not compared with EndYear here, so a project whose StartYear follows its EndYear passes
		/// through unchanged.
		/// </summary>
		private DateTime m_StartYear;
		/// <summary>
		///		<para>Displays the first model year of the vehicle project.</para>
		///		<para>It is maintained in the format xxxx and it is determined by the manufacturer, for a new vehicle project.
		///		It is not editable.</para>
		/// </summary>
		public DateTime StartYear 
		{ 
			get { return m_StartYear; }
			set { m_StartYear = value; }
		}
		private string m_Transmission;
		public string Transmission 
		{ 
			get { return m_Transmission; }
			set { m_Transmission = value; }
		}
		private string m_Trim;
		public string Trim 
		{ 
			get { return m_Trim; }
			set { m_Trim = value; }
		}
		private string m_TTSModelName;
		/// <summary>
		///		<para>The TTSModelName uniquely identifies a model and sub-model name within the Garvidor system.</para>
		/// </summary>
		public string TTSModelName 
		{ 
			get { return m_TTSModelName; }
			set { m_TTSModelName = value; }
		}
		/// <summary>
		/// TTSModelName and TTSProject are separate strings, each copied under its own IsNull flag,
		/// so one can be present without the other.
		/// </summary>
		private string m_TTSProject;
		/// <summary>
		///		<para>TTSProject is used to uniquely define a model and sub-model name within the repository.</para>
		/// </summary>
		public string TTSProject 
		{ 
			get { return m_TTSProject; }
			set { m_TTSProject = value; }
		}
		private string m_VehicleType;
		public string VehicleType 
		{ 
			get { return m_VehicleType; }
			set { m_VehicleType = value; }
		}
		#region Primary Key

		private Guid m_OBID = Guid.Empty;
		public Guid OBID 
		{ 
			set { m_OBID = value; }
			get { return m_OBID; }
		}

		#endregion Primary Key
		#region Constructors

		/// <summary>
		/// Each guarded line is independent, so a null in one field does not stop the rest. A
		/// project with only ProjRef set yields an object whose other strings are null, ints and
		/// doubles 0 and years DateTime.MinValue.
		/// </summary>
		public VehicleProjectDataObject(VehicleProject copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Aspiration) m_Aspiration = copyFrom.Aspiration;
			if (!copyFrom.IsNull.CPRef) m_CPRef = copyFrom.CPRef;
			if (!copyFrom.IsNull.DataFlags) m_DataFlags = copyFrom.DataFlags;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.EndYear) m_EndYear = copyFrom.EndYear;
			if (!copyFrom.IsNull.Engine) m_Engine = copyFrom.Engine;
			if (!copyFrom.IsNull.EngineSize) m_EngineSize = copyFrom.EngineSize;
			if (!copyFrom.IsNull.FuelType) m_FuelType = copyFrom.FuelType;
			if (!copyFrom.IsNull.IsLCV) m_IsLCV = copyFrom.IsLCV;
			if (!copyFrom.IsNull.JobAllow1) m_JobAllow1 = copyFrom.JobAllow1;
			if (!copyFrom.IsNull.JobAllow2) m_JobAllow2 = copyFrom.JobAllow2;
			if (!copyFrom.IsNull.Manufacturer) m_Manufacturer = copyFrom.Manufacturer;
			if (!copyFrom.IsNull.Model) m_Model = copyFrom.Model;
			if (!copyFrom.IsNull.Package) m_Package = copyFrom.Package;
			if (!copyFrom.IsNull.PowerOutput) m_PowerOutput = copyFrom.PowerOutput;
			if (!copyFrom.IsNull.ProjRef) m_ProjRef = copyFrom.ProjRef;
			if (!copyFrom.IsNull.RelaxPc) m_RelaxPc = copyFrom.RelaxPc;
			if (!copyFrom.IsNull.StartYear) m_StartYear = copyFrom.StartYear;
			if (!copyFrom.IsNull.Transmission) m_Transmission = copyFrom.Transmission;
			if (!copyFrom.IsNull.Trim) m_Trim = copyFrom.Trim;
			if (!copyFrom.IsNull.TTSModelName) m_TTSModelName = copyFrom.TTSModelName;
			if (!copyFrom.IsNull.TTSProject) m_TTSProject = copyFrom.TTSProject;
			if (!copyFrom.IsNull.VehicleType) m_VehicleType = copyFrom.VehicleType;
		}
		/// <summary>
		/// Leaves every field at its default and OBID at Guid.Empty until the properties are set.
		/// </summary>
		public VehicleProjectDataObject() {}

		#endregion Constructors

		/// <summary>
		/// OBID is written to copyTo.OID.OBID, while the constructor reads copyFrom.OBID. The
		/// remaining fields go out unconditionally, so defaults from skipped nulls overwrite
		/// whatever the target held.
		/// </summary>
		public void CopyBack(VehicleProject copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Aspiration = m_Aspiration;
			copyTo.CPRef = m_CPRef;
			copyTo.DataFlags = m_DataFlags;
			copyTo.Description = m_Description;
			copyTo.EndYear = m_EndYear;
			copyTo.Engine = m_Engine;
			copyTo.EngineSize = m_EngineSize;
			copyTo.FuelType = m_FuelType;
			copyTo.IsLCV = m_IsLCV;
			copyTo.JobAllow1 = m_JobAllow1;
			copyTo.JobAllow2 = m_JobAllow2;
			copyTo.Manufacturer = m_Manufacturer;
			copyTo.Model = m_Model;
			copyTo.Package = m_Package;
			copyTo.PowerOutput = m_PowerOutput;
			copyTo.ProjRef = m_ProjRef;
			copyTo.RelaxPc = m_RelaxPc;
			copyTo.StartYear = m_StartYear;
			copyTo.Transmission = m_Transmission;
			copyTo.Trim = m_Trim;
			copyTo.TTSModelName = m_TTSModelName;
			copyTo.TTSProject = m_TTSProject;
			copyTo.VehicleType = m_VehicleType;
		}
	}
	#endregion VehicleProjectDataObject class *** DataObject for VehicleProject ***
}
