/*
 * Gives access to the core reference data held under a data directory. Most lists are loaded
 * lazily through TTSCorePersistence searches, hashed on their key field and cached in static
 * fields. Those caches are therefore shared by every provider instance, and they are cleared
 * together when the data directory changes. With no directory set, the list properties return
 * empty lists instead of querying. Lookup helpers such as GetDescription, the filter methods and
 * the blend and paint-repair lookups read from these cached lists. Ad hoc queries (part prices,
 * vehicle projects, manufacturers) open a new persistence object on each call and cache nothing.
 */
using System;
using System.Collections;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.Persistence;

namespace Garvidor.Enterprise.Business.TTSEngine
{
    /// <summary>
    /// Summary description for CoreDataProvider.
    /// </summary>
    public class CoreDataProvider : ICoreDataProvider
    {
        /// <summary>
        /// Static, so one cache per process and not per instance; null means not loaded yet.
        /// </summary>
        static EntityList genericPanelList = null;
        static EntityList paintRepairList = null;
        static EntityList genericPartList = null;
        static EntityList genericPartListWithoutObs = null;
        static EntityList genericBlendList = null;
        static EntityList categoryList = null;
        static EntityList paintMaterialCostList = null;
        static EntityList cafSizeList = null;
        static EntityList genericVariableList = null;
        static EntityList manufacturerList = null;
        static EntityList nonOEPartManufacturerList = null;
        /// <summary>
        /// Maps a category string to the EntityList of generic parts loaded for that category.
        /// </summary>
        static Hashtable genericPartsByCategory = null;
        static string dataDirectory = null;
        /// <summary>
        /// Per instance, unlike the caches; GetDescription uses it to restrict lookups to the
        /// current project.
        /// </summary>
        ProjectFile currentProjectFile = null;

        /// <summary>
        /// The directory is stored in static state, so creating a provider with a new directory
        /// also invalidates the caches seen by every existing instance.
        /// </summary>
        public CoreDataProvider(string dataDirectory)
        {
            SetDataDirectory(dataDirectory);
        }

        private static void SetDataDirectory(string value)
        {
            // Setting the same directory again keeps the loaded caches; any other value, including
            // null, drops them all so they reload from the new location.
            if (dataDirectory == value)
                return;
            dataDirectory = value;
            genericPanelList = null;
            paintRepairList = null;
            genericPartList = null;
            genericPartListWithoutObs = null;
            genericBlendList = null;
            categoryList = null;
            paintMaterialCostList = null;
            cafSizeList = null;
            genericVariableList = null;
            manufacturerList = null;
            nonOEPartManufacturerList = null;
            genericPartsByCategory = null;
        }
        
        #region ICoreDataProvider Members

        public string DataDirectory
        {
            get
            {
                return dataDirectory;
            }
            set
            {
                SetDataDirectory(value);
            }
        }

        public EntityList GenericPanelList
        {
            get
            {
                // Loaded on first read. Later reads return the same list until the data directory
                // changes.
                if (genericPanelList == null)
                {
                    if (dataDirectory != null)
                    {
                        TTSCorePersistence tts = new TTSCorePersistence(dataDirectory);
                        genericPanelList = tts.Search(null, null, typeof(GenericPanel), null, null, 0);
		                // Hashing on PanelRef lets FindEntity("PanelRef", ...) in GetDescription
		                // look panels up by reference.
		                genericPanelList.CreateNewHash("PanelRef");
                    }
                    else
                        genericPanelList = new EntityList(0, typeof(GenericPanel), null);
                }
                return genericPanelList;
            }
        }
        /// <summary>
        /// Returns the empty string when no directory is set or no VehicleProject matches. With
        /// several matches, the first one's Package is used.
        /// </summary>
        public string GetPackageForProject(string ProjectReference)
        {
            string package = "";
            if (dataDirectory != null)
            {
                TTSCorePersistence tts = new TTSCorePersistence(dataDirectory);
                EntityList lst = tts.Search("projref=@projref", null, typeof(VehicleProject), new string[] { "projref" }, new object[] { ProjectReference }, 0);
                if (lst.Count > 0)
                    package = ((VehicleProject)lst[0]).Package;
            }
            return package;
        }
        public string[] GetPaintManufacturers()
        {
            ArrayList rets = new ArrayList();
            if (dataDirectory != null)
            {
                TTSCorePersistence tts = new TTSCorePersistence(dataDirectory);
                // A distinct search on the Manufacturer column, so each returned entity carries
                // one manufacturer value; the result is empty without a directory.
                EntityList lst = tts.SearchDistinct(null, new String[] { "Manufacturer" }, null, typeof(PaintMaterialCost), null, null, 0);
                foreach (PaintMaterialCost pmc in lst)
                    rets.Add(pmc.Manufacturer);
            }
            return rets.ToArray(typeof(String)) as String[];
        }

        /// <summary>
        /// Caches the list for one manufacturer at a time. A null or empty argument is replaced by
        /// a fixed default manufacturer name.
        /// </summary>
        public EntityList PaintMaterialCostList(string paintManufacturer)
        {
            if ((paintManufacturer == null) || (paintManufacturer == ""))
                paintManufacturer = "Thatcham TTS";
            if (paintMaterialCostList != null)
            {
                if (paintMaterialCostList.Count > 0)
                {
                    // Checks only the first entry, because every entry in the cached list was
                    // loaded for one manufacturer.
                    if ((paintMaterialCostList[0] as PaintMaterialCost).Manufacturer != paintManufacturer)
                    {
                        paintMaterialCostList = null; // if we've chosen a different paint manufacturer to the last one
                    }
                }
            }
            if (paintMaterialCostList == null)
            {
                if (dataDirectory != null)
                {
                    TTSCorePersistence tts = new TTSCorePersistence(dataDirectory);
                    paintMaterialCostList = tts.Search(
                        "Manufacturer=@manuf", null, typeof(PaintMaterialCost), new string[] { "manuf" }, new object[] { paintManufacturer }, 0);
                    // Keyed by PaintFinish, so callers can look up the cost row for a finish
                    // within the chosen manufacturer.
                    paintMaterialCostList.CreateNewHash("PaintFinish");
                }
                else
                    paintMaterialCostList = new EntityList(0, typeof(PaintMaterialCost), null);
            }
            return paintMaterialCostList;
        }

        public EntityList GenericPartListWithoutObs
        {
            get
            {
                // gets list of generic parts (superparts) not to be included
                // in part matching. Either repairable 'NOPATCODE' panels or parts
                // valued at only time e.g. masking tape.
                if (genericPartListWithoutObs == null)
                {
                    if (dataDirectory != null)
                    {
                        TTSCorePersistence tts = new TTSCorePersistence(dataDirectory);
                        genericPartListWithoutObs = tts.Search(
                            "TPSCAT <> @cat",
                            null, typeof(GenericPart), new string[] { "@cat" }, new object[] { "OBS" }, 0);
		                genericPartListWithoutObs.CreateNewHash("PartRef");
                    }
                    else
                        genericPartListWithoutObs = new EntityList(0, typeof(GenericPart), null);
                }
                return genericPartListWithoutObs;
            }
        }

        /// <summary>
        /// Caches each category's result separately. An empty result is cached too, because Search
        /// returns a list rather than null.
        /// </summary>
        public EntityList GetGenericPartList(string TPSCategory)
        {
            // Assume that a query for each panel is faster than scanning the entire genericPartList.

            EntityList ret = null;
            // A Hashtable indexer returns null for an absent key, which sends a category not seen
            // before to the query below.
            if (genericPartsByCategory != null)
                ret = genericPartsByCategory[TPSCategory] as EntityList;
            if (ret == null)
            {
                TTSCorePersistence tts = new TTSCorePersistence(dataDirectory);
                ret = tts.Search("TPSCAT=@cat",
                    null, typeof(GenericPart), new string[] { "cat" }, new object[] { TPSCategory }, 0);
                // Created lazily on the first category query. SetDataDirectory resets it to null,
                // which drops all per-category results.
                if (genericPartsByCategory == null)
                    genericPartsByCategory = new System.Collections.Hashtable();
                // Guards Add, which throws on a duplicate key.
                if (genericPartsByCategory[TPSCategory] == null)
                    genericPartsByCategory.Add(TPSCategory, ret);
            }
            return ret;
        }

        public EntityList GenericBlendList
        {
            get
            {
                if (genericBlendList == null)
                {
                    if (dataDirectory != null)
                    {
                        TTSCorePersistence tts = new TTSCorePersistence(dataDirectory);
                        // A failed search is swallowed and leaves an empty list cached, so
                        // GetGenericBlendTime then returns null for every reference until the
                        // directory changes.
                        try
                        {
                            genericBlendList = tts.Search(null, null, typeof(GenericBlend), null, null, 0);
		                    genericBlendList.CreateNewHash("PanelRef");
                        }
                        catch
                        {
                            genericBlendList = new EntityList(0, typeof(GenericBlend), null);
                        }
                    }
                    else
                        genericBlendList = new EntityList(0, typeof(GenericBlend), null);
                }
                return genericBlendList;
            }
        }

        public EntityList PaintRepairList
        {
            get
            {
                if (paintRepairList == null)
                {
                    if (dataDirectory != null)
                    {
                        TTSCorePersistence tts = new TTSCorePersistence(dataDirectory);
                        // The same fallback as for blends: an exception during load caches an
                        // empty list, and GetPaintRepairTime then finds nothing.
                        try
                        {
                            paintRepairList = tts.Search(null, null, typeof(PaintRepair), null, null, 0);
		                    paintRepairList.CreateNewHash("PanelRef");
                        }
                        catch
                        {
                            paintRepairList = new EntityList(0, typeof(PaintRepair), null);
                        }
                    }
                    else
                        paintRepairList = new EntityList(0, typeof(PaintRepair), null);
                }
                return paintRepairList;
            }
        }

        public EntityList ManufacturerList
        {
            get
            {
                if (manufacturerList == null)
                {
                    if (dataDirectory != null)
                    {
                        TTSCorePersistence tts = new TTSCorePersistence(dataDirectory);
                        manufacturerList = tts.Search(null, null, typeof(ManufacturerInfo), null, null, 0);
		                // Keyed by MfrID, which QueryNonOEParts uses to map a manufacturer ID to
		                // its group ID.
		                manufacturerList.CreateNewHash("MfrID");
                    }
                    else
                        manufacturerList = new EntityList(0, typeof(ManufacturerInfo), null);
                }
                return manufacturerList;
            }
        }

        public EntityList NonOEPartManufacturerList
        {
            get
            {
                if (nonOEPartManufacturerList == null)
                {
                    if (dataDirectory != null)
                    {
                        TTSCorePersistence tts = new TTSCorePersistence(dataDirectory);
                        nonOEPartManufacturerList = tts.Search(null, null, typeof(NonOEManufacturer), null, null, 0);
		                nonOEPartManufacturerList.CreateNewHash("NonOEMfrID");
                    }
                    else
                        nonOEPartManufacturerList = new EntityList(0, typeof(NonOEManufacturer), null);
                }
                return nonOEPartManufacturerList;
            }
        }

        /// <summary>
        /// Loads every generic part. GetDescription reads the field rather than this property, so
        /// it only uses this list once something else has loaded it.
        /// </summary>
        public EntityList GenericPartList
        {
            get
            {
                if (genericPartList == null)
                {
                    if (dataDirectory != null)
                    {
                        TTSCorePersistence tts = new TTSCorePersistence(dataDirectory);
                        genericPartList = tts.Search(null, null, typeof(GenericPart), null, null, 0);
		                genericPartList.CreateNewHash("PartRef");
                    }
                    else
                        genericPartList = new EntityList(0, typeof(GenericPart), null);
                }
                return genericPartList;
            }
        }
        
        public EntityList CAFSizeList
        {
            get
            {
                if (cafSizeList == null)
                {
                    if (dataDirectory != null)
                    {
                        TTSCorePersistence tts = new TTSCorePersistence(dataDirectory);
                        cafSizeList = tts.Search(null, null, typeof(CAFSize), null, null, 0);
		                cafSizeList.CreateNewHash("Reference");
                    }
                    else
                        cafSizeList = new EntityList(0, typeof(CAFSize), null);
                }
                return cafSizeList;
            }
        }

        public EntityList CategoryList
        {
            get
            {
                if (categoryList == null)
                {
                    if (dataDirectory != null)
                    {
                        TTSCorePersistence tts = new TTSCorePersistence(dataDirectory);
                        categoryList = tts.Search(null, null, typeof(GenericCategory), null, null, 0);
		                categoryList.CreateNewHash("CategoryRef");
                    }
                    else
                        categoryList = new EntityList(0, typeof(GenericCategory), null);
                }
                return categoryList;
            }
        }

        /// <summary>
        /// Loads the project from the package that holds ProjectReference. When a different,
        /// non-empty TTS reference is given, that project is loaded from its own package and merged
        /// in. For example, ("A", "A") or ("A", null) skips the merge, while ("A", "B") merges B
        /// into A.
        /// </summary>
        public ProjectFile GetProjectFile(string ProjectReference, string TTSReference)
        {
            PackageFile pkg = new PackageFile(DataDirectory, GetPackageForProject(ProjectReference));
            ProjectFile ret = pkg.GetProjectFile(ProjectReference);
            // if TTSReference is valid and not the same as the project reference
            if ((ProjectReference != TTSReference) && (TTSReference != null) && (TTSReference != ""))
            {
                // determine which package the TTSReference is contained in
                pkg = new PackageFile(DataDirectory, GetPackageForProject(TTSReference));
                ProjectFile tts = pkg.GetProjectFile(TTSReference);
                ret.MergeTTSProject(tts);
            }
            // Attaches the cached CAF size list to the returned project, whether or not a merge
            // happened.
            ret.CAFSizeList = this.CAFSizeList;
            return ret;
        }

        public ProjectFile CurrentProjectFile
        {
            get
            {
                return currentProjectFile;
            }
            set
            {
                currentProjectFile = value;
            }
        }

        /// <summary>
        /// Returns null for a null or empty reference, for a reference not found in the current
        /// project when MustExistInProject is true, and for a reference that matches no panel or
        /// part. A panel description wins over a part with the same reference.
        /// </summary>
        public string GetDescription(string PanelOrPartRef, bool MustExistInProject)
        {
            if ((PanelOrPartRef == null) || (PanelOrPartRef == "")) 
                return null;

            string ret = null;

            // With no current project file, the membership check is skipped even when
            // MustExistInProject is true.
            if (MustExistInProject && CurrentProjectFile != null)
            {
                if (!CurrentProjectFile.FindReferenceInProject(PanelOrPartRef))
                    return null;
            }

            GenericPanel g = (GenericPanel)GenericPanelList.FindEntity("PanelRef", PanelOrPartRef);
            if (g == null)
            {
                // The field is tested instead of the property, so the full part list is not loaded
                // just to find one description.
                if (genericPartList != null)
                {
                    GenericPart p = GenericPartList.FindEntity("PartRef", PanelOrPartRef) as GenericPart;
                    if (p != null)
                        ret = p.Description;
                }
                else
                {
                    // Without the full list, the search first scans the per-category lists already
                    // loaded by GetGenericPartList, stopping at the first hit.
                    GenericPart p = null;
                    if (genericPartsByCategory != null)
                    {
                        foreach (EntityList pl in genericPartsByCategory.Values)
                        {
                            p = pl.FindEntity("PartRef", PanelOrPartRef) as GenericPart;
                            if (p != null)
                            {
                                break;
                            }
                        }
                    }
                    // As a last resort, runs a direct query by PartRef. Its result is not added to
                    // any cache, so repeated misses query again each time.
                    if (p == null)
                    {
                        TTSCorePersistence tts = new TTSCorePersistence(dataDirectory);
                        EntityList pl = tts.Search("PartRef=@ref", null, typeof(GenericPart), new String[] { "ref" }, new object[] { PanelOrPartRef }, 0);
                        if (pl.Count > 0)
                            p = pl[0] as GenericPart;
                    }
                    if (p != null)
                        ret = p.Description;
                }
            }
            else
                ret = g.Description;
            return ret;
        }
        public string GetDescription(string PanelOrPartRef)
        {
            return GetDescription(PanelOrPartRef, false);
        }
        /// <summary>
        /// Keeps only the references GetDescription resolves with MustExistInProject set,
        /// formatting each as description followed by the reference in brackets; for example, a
        /// panel "Bonnet" with reference B1 gives "Bonnet (B1)". Input order is kept.
        /// </summary>
        public string[] GetFilteredDescriptions(string[] TTSReferences)
        {
            // Panels and parts are ONLY in the project if their reference appears
            //  on the jobsheet. Many blends go with a vehicle panel because the
            //  customer has requested a blend, not because the part is within a blend.
            ArrayList descriptions = new ArrayList();
            foreach (string panref in TTSReferences)
            {
                string desc = null;
                desc = GetDescription(panref, true);
                if (desc != null)
                    descriptions.Add(desc + " (" + panref + ")");
            }
            return (string[])descriptions.ToArray(typeof(string));
        }

        /// <summary>
        /// Filters the same way as GetFilteredDescriptions but returns the surviving references
        /// themselves, so both methods drop the same entries for the same input.
        /// </summary>
        public string[] GetFilteredReferences(string[] TTSReferences)
        {
            // Panels and parts are ONLY in the project if their reference appears
            //  on the jobsheet. Many blends go with a vehicle panel because the
            //  customer has requested a blend, not because the part is within a blend.
            ArrayList filteredReferences = new ArrayList();
            foreach (string TTSReference in TTSReferences)
            {
                string desc = null;
                desc = GetDescription(TTSReference, true);
                if (desc != null)
                   filteredReferences.Add(TTSReference);
            }
            return (string[])filteredReferences.ToArray(typeof(string));
        }

        /// <summary>
        /// Runs an index search on manufacturer ID and part number, passing the ID as a string.
        /// </summary>
        public EntityList QueryPartPrices(int ManufacturerID, string OEMPartNumber)
        {
            TTSCorePersistence tts = new TTSCorePersistence(dataDirectory);
            EntityList l = tts.IndexSearch(typeof(PartPrice), "IX_MANUF_PARTNUMBER", new string[] { "ManufacturerID", "OEMPartNumber" }, new string[] { ManufacturerID.ToString(), OEMPartNumber }, false);
            // A price that is missing in the data is set to 0 on the returned entities, so callers
            // can read Price without a null check.
            foreach (PartPrice pp in l)
                if (pp.Attributes["Price"].Value == null)
                    pp.Price = 0;
            return l;
        }

        /// <summary>
        /// Returns an empty list when the manufacturer ID is not found in ManufacturerList or when
        /// any step throws. Otherwise the non-OE parts are searched under the manufacturer's group
        /// ID rather than the ID passed in.
        /// </summary>
        public EntityList QueryNonOEParts(int ManufacturerID, string OEMPartNumber)
        {
            TTSCorePersistence tts = new TTSCorePersistence(dataDirectory);
            // Pre-set to an empty list, so the method returns a list rather than null on every
            // path.
            EntityList l = new EntityList(0, typeof(Garvidor.Common.BaseEntities.DocumentEntity), null);
            try
            {
                ManufacturerInfo mfr = ManufacturerList.FindEntity("MfrID", ManufacturerID) as ManufacturerInfo;
                if (mfr != null)
                {
                    l = tts.IndexSearch(typeof(NonOEPart), "IX_MANUF_PARTNUMBER", new string[] { "MFRID", "OEPARTNUMBER" }, new string[] { mfr.MfrGroupId.ToString(), OEMPartNumber }, false);
                }
            }
            catch
            {
               // fail silently  
            }
            return l;
        }

        /// <summary>
        /// The isLCV flag chooses which index is read. The manufacturer of each returned project is
        /// collected in order, and no deduplication is done here.
        /// </summary>
        public string[] QueryDistinctManufacturers(bool isLCV)
        {
            TTSCorePersistence tts = new TTSCorePersistence(dataDirectory);
            EntityList l = null;
            if (isLCV)
                l = tts.IndexSearch(typeof(VehicleProject), "LCV_MANUFACTURER", null, null, false);
            else
                l = tts.IndexSearch(typeof(VehicleProject), "MANUFACTURER", null, null, false);
            ArrayList rets = new ArrayList();
            foreach (VehicleProject proj in l)
                rets.Add(proj.Manufacturer);
            return rets.ToArray(typeof(string)) as string[];
        }

        /// <summary>
        /// Not cached: each call queries again. It is hashed by Manufacturer name, whereas the
        /// cached ManufacturerList is hashed by MfrID.
        /// </summary>
        public EntityList GetManufacturerInfoList()
        {
            TTSCorePersistence tts = new TTSCorePersistence(dataDirectory);
            EntityList l = tts.Search(null, null, typeof(ManufacturerInfo), null, null, 0);
            l.CreateNewHash("Manufacturer");
            return l;
        }


        /// <summary>
        /// Reads the model index restricted to one manufacturer, then keeps only entries whose
        /// Manufacturer equals the argument exactly and whose Model is not null.
        /// </summary>
        public string[] QueryDistinctModelsForManufacturer(string manufacturer, bool isLCV)
        {
            TTSCorePersistence tts = new TTSCorePersistence(dataDirectory);
            EntityList lst;
            if (isLCV)
                lst = tts.IndexSearch(typeof(VehicleProject), "LCV_MODEL", new string[] { "MANUFACTURER" }, new string[] { manufacturer }, true);
            else
                lst = tts.IndexSearch(typeof(VehicleProject), "MODEL", new string[] { "MANUFACTURER" }, new string[] { manufacturer }, true);
            ArrayList rets = new ArrayList();
            foreach (VehicleProject vp in lst)
                if (vp.Manufacturer == manufacturer)
                    if (vp.Model != null)
                        rets.Add(vp.Model);   
            return rets.ToArray(typeof(string)) as string[];
        }

        /// <summary>
        /// Matches on both manufacturer and model; an empty list means no project has that pair.
        /// </summary>
        public EntityList QueryVehicleProjects(string manufacturer, string model)
        {
            TTSCorePersistence tts = new TTSCorePersistence(dataDirectory);
            EntityList projs = tts.Search("Manufacturer=@mfr and model=@mdel", null, typeof(VehicleProject),
                new String[] { "mfr", "mdel" }, new string[] {manufacturer , model} , 0);
            return projs;
        }

        /// <summary>
        /// Returns the project only when exactly one matches. Zero matches or duplicates both give
        /// null.
        /// </summary>
        public VehicleProject QueryVehicleProject(string projectReference)
        {
            VehicleProject ret = null;
            TTSCorePersistence tts = new TTSCorePersistence(dataDirectory);
            EntityList l = tts.Search("ProjRef=@ref", null, typeof(VehicleProject),
                new String[] { "ref" }, new string[] { projectReference }, 0);
            if (l.Count == 1)
                ret = l[0] as VehicleProject;
            return ret;
        }
        /// <summary>
        /// Maps a paint finish to its work type. Pearlescent, ClearOverBase and the TTS2 finishes
        /// map to fixed types. Metallic2Coat and SolidColour map to COB when UseNewTTSPaintLib is
        /// true, and to SolidColour otherwise.
        /// </summary>
        public static Entities.WorkTypeEnum ConvertPaintFinishToWorkType(Entities.PaintFinishEnum paintFinish,
                bool UseNewTTSPaintLib)
        {
            switch (paintFinish)
            {
                case (Entities.PaintFinishEnum.Pearlescent):
                    return Entities.WorkTypeEnum.Pearlescent;
                case (Entities.PaintFinishEnum.ClearOverBase):
                    return Entities.WorkTypeEnum.COB;
                case (Entities.PaintFinishEnum.Metallic2Coat):
                case (Entities.PaintFinishEnum.SolidColour):
                    if (UseNewTTSPaintLib)
                        return Entities.WorkTypeEnum.COB;
                    else
                        return Entities.WorkTypeEnum.SolidColour;
               case (Entities.PaintFinishEnum.TTS2MetallicCOB):
                    return Entities.WorkTypeEnum.METCOB2;
               case (Entities.PaintFinishEnum.TTS2DirectGloss):
                    return Entities.WorkTypeEnum.DirectGloss;
               case (Entities.PaintFinishEnum.TTS2PearlCOB):
                    return Entities.WorkTypeEnum.PearlCOB2;
               case (Entities.PaintFinishEnum.TTS22SolidCOB):
                    return Entities.WorkTypeEnum.SolidCOB2;
               // Any finish not listed, including values added to the enum later, raises
               // TTSEngineException instead of guessing a work type.
               default:
                    throw new TTSEngineException("Unknown PaintFinish type " + paintFinish.ToString());                    
            }
        }
                    
        public EntityList GenericVariableList
        {
            get
            {
                if (genericVariableList == null)
                {
                    if (dataDirectory != null)
                    {
                        TTSCorePersistence tts = new TTSCorePersistence(dataDirectory);
                        genericVariableList = tts.Search(null, null, typeof(GenericVariable), null, null, 0);
		                // Keyed by Name, so variables are looked up by name.
		                genericVariableList.CreateNewHash("Name");
                    }
                    else
                        genericVariableList = new EntityList(0, typeof(GenericVariable), null);
                }
                return genericVariableList;
            }
        }

        /// <summary>
        /// Looks the blend up by PanelRef in the cached blend list, loading it on first use.
        /// Returns null when there is no match.
        /// </summary>
        public GenericBlend GetGenericBlendTime(string reference)
        {
            GenericBlend tt = null;
            tt = GenericBlendList.FindEntity("PanelRef", reference) as GenericBlend;
            return tt;
        }
        /// <summary>
        /// The same lookup against the cached paint repair list, returning null for an unknown
        /// reference.
        /// </summary>
        public PaintRepair GetPaintRepairTime(string reference)
        {
            PaintRepair tt = null;
            tt = PaintRepairList.FindEntity("PanelRef", reference) as PaintRepair;
            return tt;
        }

        #endregion
    }
}
