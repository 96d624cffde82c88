/*
 * Holds a project's tables as raw comma-separated record strings keyed by table name, filled
 * through AddRecord, Deserialize or MergeTTSProject. GetDataTable turns a table into a
 * ModelDataList of entities on first request and caches it by name. It re-indexes the cached list
 * whenever a different hash field is asked for, so each query fetches its view with the field it
 * searches on just before using it. FindReferenceInProject, the blend lookups and LoadVehiclePanel
 * are built on those views. Serialize and Deserialize store and restore only the raw tables, with
 * a binder limiting the types read back.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Garvidor.Enterprise.Business.TTSEngine
{
	/// <summary>
	/// Summary description for ProjectFile.
	/// </summary>
	public class ProjectFile
	{
		/// <summary>
		/// Maps table name to an ArrayList of raw record strings in the order added; this is the
		/// only state Serialize writes.
		/// </summary>
		private Hashtable htFiles;
		private VehicleProject project;
		/// <summary>
		/// Maps table name to a ModelDataList built from htFiles. Entries are never rebuilt, so
		/// records added or merged after a table's first GetDataTable call do not appear in its
		/// view.
		/// </summary>
		private Hashtable htModelLists;
        /// <summary>
        /// Must be set before LoadVehiclePanel meets a found panel whose size is 0; it is looked up
        /// by panel reference and its entries are cast to CAFSize.
        /// </summary>
        private EntityList cafSizeList;

		public ProjectFile(VehicleProject proj) : this()
		{
			project = proj;
		}

        public ProjectFile()
        {
            htFiles = new Hashtable();
            htModelLists = new Hashtable();
        }

        public EntityList CAFSizeList
        {
            set { cafSizeList = value; }
        }

		public void AddRecord(string tableName, string keyData, string csvData)
		{
			// The first record for a table creates its list, and later ones are appended in call
			// order.
			ArrayList records = (ArrayList)htFiles[tableName];
			if (records == null)
			{
				records = new ArrayList();
				htFiles.Add(tableName, records);
			}

			records.Add(csvData);
		}
		
		/// <summary>
		/// Returns null for a table with no records, which ModelDataList turns into an empty list.
		/// </summary>
		public ArrayList GetTable(string tableName)
		{
			return (ArrayList)htFiles[tableName];
		}

		/// <summary>
		/// Replaces the nine TTS tables with the other project's lists, leaving VehiclePart and any
		/// other tables as they are. Removing first is needed because Hashtable.Add throws on an
		/// existing key. The same ArrayList objects are stored, so both projects then share them,
		/// and a table missing from pfTTS is stored as null.
		/// </summary>
		public void MergeTTSProject(ProjectFile pfTTS)
		{
			htFiles.Remove("VehiclePanel");
			htFiles.Remove("VehiclePanelWork");
			htFiles.Remove("VehicleSubPanel");
			htFiles.Remove("VehicleSubPart");
			htFiles.Remove("ObservedOccurrence");
			htFiles.Remove("VehiclePartWork");
			htFiles.Remove("VehicleMethodsAdvice");
			htFiles.Remove("CombinationPanel");
			htFiles.Remove("VehicleBlendPanel");

			htFiles.Add("VehiclePanel", pfTTS.htFiles["VehiclePanel"]);
			htFiles.Add("VehiclePanelWork", pfTTS.htFiles["VehiclePanelWork"]);
			htFiles.Add("VehicleSubPanel", pfTTS.htFiles["VehicleSubPanel"]);
			htFiles.Add("VehicleSubPart", pfTTS.htFiles["VehicleSubPart"]);
			htFiles.Add("ObservedOccurrence", pfTTS.htFiles["ObservedOccurrence"]);
			htFiles.Add("VehiclePartWork", pfTTS.htFiles["VehiclePartWork"]);
			htFiles.Add("VehicleMethodsAdvice", pfTTS.htFiles["VehicleMethodsAdvice"]);
			htFiles.Add("CombinationPanel", pfTTS.htFiles["CombinationPanel"]);
			htFiles.Add("VehicleBlendPanel", pfTTS.htFiles["VehicleBlendPanel"]);
		}

		public bool FindReferenceInProject(string PanelOrPartRef)
		{
			bool found = false;

			// check for panels then sub parts then TPS Parts
			ModelDataList dataList = GetDataTable("VehiclePanel", "PanelRef");
			// Checked in order: panels, sub parts, parts by PartRef, observed occurrences, then
			// part work; the first hit stops the search. Each lookup also leaves that view indexed
			// on the field named here.
			found = dataList.InnerList.FindEntity("PanelRef", PanelOrPartRef) != null;
			if (!found)
			{
				dataList = GetDataTable("VehicleSubPart", "PanelRef");
				found = dataList.InnerList.FindEntity("PanelRef", PanelOrPartRef) != null;
			}
			if (!found)
			{
				// TPSVehiclePart reads the VehiclePart records but is cached under its own name,
				// so it can keep a PartRef index while the VehiclePart view is indexed on TTSRef.
				dataList = GetDataTable("TPSVehiclePart", "PartRef");
				found = dataList.InnerList.FindEntities("PartRef", PanelOrPartRef) != null;
			}
			if (!found)
			{
				dataList = GetDataTable("ObservedOccurrence", "PanelRef");
				found = dataList.InnerList.FindEntities("PanelRef", PanelOrPartRef) != null;
			}
			if (!found)
			{
				dataList = GetDataTable("VehiclePartWork", "PanelRef");
				found = dataList.InnerList.FindEntities("PanelRef", PanelOrPartRef) != null;
			}

			return found;
		}

		/// <summary>
		/// Example: GetDataTable("VehicleBlendPanel", "PanelRef") builds and caches the view. A
		/// later call with "BlendRef" returns the same object re-hashed by CreateNewHash, so a
		/// caller still holding it sees the new index.
		/// </summary>
		public ModelDataList GetDataTable(string tableName, string hashField)
		{
			ModelDataList dataList = (ModelDataList)htModelLists[tableName];

			if (dataList == null)
			{
				string dbTableName = tableName;
				if (tableName == "TPSVehiclePart")
					dbTableName = "VehiclePart";

				htModelLists.Add(tableName, new ModelDataList(dbTableName, GetTable(dbTableName), hashField));
			}
			else
			{
				if (dataList.InnerList.HashIndex != hashField)
					dataList.InnerList.CreateNewHash(hashField);
			}

			return (ModelDataList)htModelLists[tableName];
		}

		public void Serialize(Stream stream)
		{
			BinaryFormatter formatter = new BinaryFormatter();
			// Writes a version double, then the raw tables; cached views and the CAF size list are
			// not written. Deserialize must read back in this same order.
			double ver = 1.0;

			formatter.Serialize(stream, ver);
			formatter.Serialize(stream, htFiles);
		}

		public void Deserialize(Stream stream)
		{
			BinaryFormatter formatter = new BinaryFormatter();
			formatter.Binder = new ProjectDataBinder();
			double ver = 0.0;

			// The version is read to move past it but is not checked.
			ver = (double)formatter.Deserialize(stream);
			htFiles = (Hashtable)formatter.Deserialize(stream);
		}

		/// <summary>
		/// Admits only the five mscorlib types listed; any other type name or assembly stops
		/// deserialization with SerializationException.
		/// </summary>
		private sealed class ProjectDataBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				if (assemblyName != null && assemblyName.StartsWith("mscorlib"))
				{
					switch (typeName)
					{
						case "System.Collections.Hashtable": return typeof(Hashtable);
						case "System.Collections.ArrayList": return typeof(ArrayList);
						case "System.Double": return typeof(double);
						case "System.String": return typeof(string);
						case "System.Object[]": return typeof(object[]);
					}
				}
				throw new SerializationException("Unexpected type in project file: " + typeName);
			}
		}

		/// <summary>
		/// True when the project has any blend rows; the call also leaves the blend view indexed on
		/// PanelRef.
		/// </summary>
		public bool UsesSelectableBlends
		{
			get
			{
				ModelDataList data = GetDataTable("VehicleBlendPanel", "PanelRef");
				return data.Count > 0;
			}
		}

		public string[] GetPaintPanelsForBlendPanel(string reference)
		{
			ArrayList paintPanels = new ArrayList();
            
			// A null or empty reference, or no matching blend rows, gives an empty array.
			if (reference != null && reference != "")
			{
				ModelDataList data = GetDataTable("VehicleBlendPanel", "BlendRef");
				if (data != null && data.InnerList != null)
				{
					EntityList entityList = data.InnerList.GetEntitiesFromHash(reference);
					if (entityList != null)
					{
						foreach (VehicleBlend blend in entityList)
							paintPanels.Add(blend.PanelRef);
					}
				}
			}

			return (string[])paintPanels.ToArray(typeof(string));
		}

		public string[] GetBlendsForPaintPanel(string reference)
		{
			ArrayList blends = new ArrayList();

			if (reference != null && reference != "")
			{
				ModelDataList data = GetDataTable("VehicleBlendPanel", "PanelRef");
				if (data != null && data.InnerList != null)
				{
					EntityList entityList = data.InnerList.GetEntitiesFromHash(reference);
					if (entityList != null)
					{
						foreach (VehicleBlend blend in entityList)
							blends.Add(blend.BlendRef);
					}
				}
			}

			return (string[])blends.ToArray(typeof(string));
		}

		/// <summary>
		/// Builds a PanelEntity for one panel reference from every related table, each fetched with
		/// the field it is matched on. When the reference is not in VehiclePanel, an empty
		/// VehiclePanel is used and only parts are attached.
		/// </summary>
		public PanelEntity LoadVehiclePanel(string reference, string description)
		{
			PanelEntity panelEntity = null;

			ModelDataList vehiclePanel = GetDataTable("VehiclePanel", "PanelRef");
			ModelDataList vehiclePanelWork = GetDataTable("VehiclePanelWork", "PanelRef");
			ModelDataList vehicleSubPanel = GetDataTable("VehicleSubPanel", "PanelRef");
			ModelDataList vehicleSubPart = GetDataTable("VehicleSubPart", "PanelRef");
			ModelDataList observedOccurrence = GetDataTable("ObservedOccurrence", "PanelRef");
			ModelDataList vehiclePartWork = GetDataTable("VehiclePartWork", "PanelRef");
			ModelDataList vehicleMethodsAdvice = GetDataTable("VehicleMethodsAdvice", "PanelRef");
			ModelDataList vehicleCombination = GetDataTable("CombinationPanel", "CombRef");
			ModelDataList partList = GetDataTable("VehiclePart", "TTSRef");
			ModelDataList tpsPartList = GetDataTable("TPSVehiclePart", "PartRef");
			ModelDataList blendList = GetDataTable("VehicleBlendPanel", "PanelRef");

			EntityList panels = vehiclePanel.InnerList.GetEntitiesFromHash(reference);
			if (panels != null && panels.Count > 0)   // If empty panel, creates a new empty panelEntity
			{
				VehiclePanel tmpPanel = panels[0] as VehiclePanel;
				// Example: a panel stored with size 0 whose reference has a CAF size of 12 gets
				// PanelSize 12 before the entity is built.
				if (tmpPanel.PanelSize == 0)
				{
					EntityList cafSize = cafSizeList.GetEntitiesFromHash(reference);
					if (cafSize != null && cafSize.Count > 0)
						tmpPanel.PanelSize = (cafSize[0] as CAFSize).PanelSize;
				}

				panelEntity = new PanelEntity(tmpPanel, description);

				panelEntity.PanelWorkList = vehiclePanelWork.InnerList.GetEntitiesFromHash(reference);
				panelEntity.SubPanelList = vehicleSubPanel.InnerList.GetEntitiesFromHash(reference);
				panelEntity.SubPartsList = vehicleSubPart.InnerList.GetEntitiesFromHash(reference);
				panelEntity.ObservedOccurrencesList = observedOccurrence.InnerList.GetEntitiesFromHash(reference);
				panelEntity.PartWorkList = vehiclePartWork.InnerList.GetEntitiesFromHash(reference);
				panelEntity.MethodsAdviceList = vehicleMethodsAdvice.InnerList.GetEntitiesFromHash(reference);
				panelEntity.PartList = partList.InnerList.GetEntitiesFromHash(reference);
				panelEntity.BlendPanelList = blendList.InnerList.GetEntitiesFromHash(reference);
				panelEntity.CombinationPanelList = vehicleCombination.InnerList.GetEntitiesFromHash(reference);

				// Parts are matched on TTSRef first; only when that yields null are they taken by
				// PartRef from the TPSVehiclePart view.
				if (panelEntity.PartList == null)
					panelEntity.PartList = tpsPartList.InnerList.GetEntitiesFromHash(reference);
			}
			else
			{
				panelEntity = new PanelEntity(new VehiclePanel(), description);
				panelEntity.PartList = partList.InnerList.GetEntitiesFromHash(reference);
				if (panelEntity.PartList == null || panelEntity.PartList.Count == 0) // Hack to account for VehiclePart being overridden during a fix
				{
					// This re-indexes the cached VehiclePart view on PartRef; the next call's
					// GetDataTable("VehiclePart", "TTSRef") switches it back.
					partList = GetDataTable("VehiclePart", "PartRef");
					panelEntity.PartList = partList.InnerList.GetEntitiesFromHash(reference);
				}
			}

			return panelEntity;
		
		}

	}
}
