using System;
using System.IO;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business.TTSEngine
{
	/// <summary>
	/// Access to the reference data held in the Core DB.
	/// </summary>
	public interface ICoreDataProvider
	{
		/// <summary>
		/// The DataDirectory in which the Core DB resides
		/// </summary>
		string DataDirectory { get; set; }

		/// <summary>
		/// The list of Generic Panel Variables which apply to this 
		/// assessment (e.g. Refinish level)
		/// </summary>
		EntityList GenericPanelList { get; }

		/// <summary>
		/// The Package available for a specific vehicle Project reference.
		/// </summary>
		/// <param name="ProjectReference"></param>
		/// <returns></returns>
		string GetPackageForProject(string ProjectReference);

		/// <summary>
		/// Get a list of the paint manufacturer names for which material cost information
		/// is available in the currently loaded dataset.
		/// </summary>
		/// <returns>An array of paint manufacturer names.</returns>
		string[] GetPaintManufacturers();

		/// <summary>
		/// Get a list of PTCs and the corresponding material cost for the indicated 
		/// paint manufacturer.
		/// </summary>
		/// <param name="paintManufacturer">The manufacturer as retrieved from GetPaintManufacturers</param>
		/// <returns>
		/// An EntityList of Paint Manufacturer information. Note that only .PTC and .MaterialPrice
		/// are filled in. No other information is populated.
		/// </returns>
		EntityList PaintMaterialCostList(string paintManufacturer);




		/// <summary>
		/// The list of GenericPartVariables which apply to this
		/// assessment (e.g. Hourly Rate)
		/// </summary>
		EntityList GenericPartList { get; }

		/// <summary>
		/// The list of Crude Alignment Factor Sizes (CAF)
		/// </summary>
		EntityList CAFSizeList { get; }

		/// <summary>
		/// The list of Categories defined for Refinish Sections
		/// </summary>
		EntityList CategoryList { get; }

		/// <summary>
		/// Select a ProjectFile, given a Project Reference for an AT Vehicle,
		/// and a TTSPanelReference
		/// </summary>
		/// <param name="ProjectReference">The Project Reference for the Make/Model/Variant to be queried</param>
		/// <param name="TTSReference">The TTS Panel/Part reference</param>
		/// <returns></returns>
		ProjectFile GetProjectFile(string ProjectReference, string TTSReference);


		/// <summary>
		/// Get or set a reference to a project file, such that the client application can
		/// use CopyPanelFrom, CopyPartFrom, TransferToProjectFile or TransferRepairTimeFromFile
		/// methods.
		/// </summary>
		/// <remarks>
		/// This property is purely a convenience for the client-side, so that the user does not
		/// need to explicitly create and dispose of ProjectFiles just to compare between them.
		/// </remarks>
		/// <value>
		/// An open ProjectFile (connected to an Project table in a Vista Persistence session).
		/// </value>
		ProjectFile CurrentProjectFile{get; set;}

		/// <summary>
		/// Retrieve the description of the TTS Panel or Part, with an optional
		/// test to ensure that the panel or part is present in the current
		/// Project File. Note that this does not guarantee that the value returned
		/// is still valid for a specific project, since the Project file associated
		/// with that project may list different panel or part names.
		/// </summary>
		/// <param name="PanelOrPartRef">A TTS Reference for the panel or part</param>
		/// <param name="MustExistInProject">A "visibility" test on the result.</param>
		/// <returns>The description of the panel or part, or null if MustExistInProject was TRUE
		/// and the Panel or Part is NOT in the Project File</returns>
		string GetDescription(string PanelOrPartRef, bool MustExistInProject);

		/// <summary>
		/// Retrieve the description of the TTS Panel or Part
		/// </summary>
		/// <remarks>
		/// Note that this does not guarantee that the value returned
		/// is still valid for a specific project, since the Project file associated
		/// with that project may list different panel or part names.
		/// </remarks>
		/// <param name="PanelOrPartRef">A TTS Reference for the panel or part</param>
		/// <returns>The description for the Panel or Part reference</returns>
		string GetDescription(string PanelOrPartRef);

		/// <summary>
		/// Get the string array of Filtered Clarified Description text, passing
		/// in the string array of TTS References to be used as a filter
		/// </summary>
		/// <param name="TTSReferences">TTS References to filter with</param>
		/// <returns>Array of Filtered Clarified Description text</returns>
		string[] GetFilteredDescriptions(string[] TTSReferences);

		/// <summary>
		/// Get the string array of Filtered TTS References, passing
		/// in the string array of TTS References to be used as a filter
		/// </summary>
		/// <param name="TTSReferences">TTS References to filter with</param>
		/// <returns>Array of Filtered TTS References</returns>
		string[] GetFilteredReferences(string[] TTSReferences);

		/// <summary>
		/// Get the list of Spare PriceRange entities given an OEMPartNumber
		/// </summary>
		/// <param name="ManufacturerID">Manufacturer ID</param>
		/// <param name="OEMPartNumber">OEM Part Number to query with</param>
		/// <returns>List of PriceRange entities</returns>
		EntityList QueryPartPrices(int ManufacturerID, string OEMPartNumber);

		/// <summary>
		/// Get the list of Non OE Parts given an OEMPartNumber
		/// </summary>
		/// <param name="ManufacturerID">Manufacturer ID</param>
		/// <param name="OEMPartNumber">OEM Part Number to query with</param>
		/// <returns>List of Non OE Parts</returns>
		EntityList QueryNonOEParts(int ManufacturerID, string OEMPartNumber);

		/// <summary>
		/// Get the array of distinct Manufacturers stored in the VistaDB Project Table
		/// </summary>
		/// <returns>Array of distinct Manufacturers</returns>
		string[] QueryDistinctManufacturers(bool isLCV);

		/// <summary>
		/// Gets the GetManufacturerInfoList
		/// </summary>
		/// <returns>EntityList The manufacturer</returns>
		EntityList GetManufacturerInfoList();

		/// <summary>
		/// Get the string list of distinct Model names, passing in the Manufacturer name
		/// </summary>
		/// <param name="manufacturer">Manufacturer name to query with</param>
		/// <param name="isLCV">The is LCV.</param>
		/// <returns>String list of Models</returns>
		string[] QueryDistinctModelsForManufacturer(string manufacturer, bool isLCV);

		/// <summary>
		/// Using a Manufacturer and Model Passed in, query the VistaDB Project
		/// Table, and get the list of Vehicle Projects.
		/// </summary>
		/// <param name="manufacturer">Manufacturer to query with</param>
		/// <param name="model">Model to query with</param>
		/// <returns>Vehicle Project entity list</returns>
		EntityList QueryVehicleProjects(string manufacturer, string model);

		/// <summary>
		/// Return The VehicleProject which corresponds to the Project Reference
		/// </summary>
		/// <param name="projectReference">Project Reference to query with</param>
		/// <returns>Vehicle Project</returns>
		VehicleProject QueryVehicleProject(string projectReference);

		/// <summary>
		/// A list of GenericVariables
		/// </summary>
		EntityList GenericVariableList { get; }

		/// <summary>
		/// Returns to GenericBlend style blending time
		/// </summary>
		/// <param name="reference">Derived From Blend Area</param>
		/// <returns></returns>
		GenericBlend GetGenericBlendTime(string reference);

		/// <summary>
		/// Returns the blending time for a plastic part
		/// </summary>
		/// <param name="reference">DerivedFromPlasticPartRef</param>
		/// <returns>PaintRepair</returns>
		PaintRepair GetPaintRepairTime(string reference);
	}
}
