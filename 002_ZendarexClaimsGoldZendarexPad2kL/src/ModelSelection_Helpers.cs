/*
 * Locates the model-selection VistaDB file from two configuration settings with fallback defaults.
 * It exposes that file as a read-only pooled connection string, as a persistence object built on
 * that string, and through a table-existence check. Static arrays pair display fields, sort fields
 * and column headings for two sheets.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Common.Persistence;
using System.IO;

namespace ZendarexClaimsGold.ZendarexPad2kLauncher
{
    public class ModelSelection_Helpers
    {
        public static string VistaConnectionString()
        {
            string VehicleData_Path = ConfigManager.Get("VehicleDataLocation", @"C:\ProgramData\Garvidor\ZendarexEnterprise3");
            string MS_DB_Name = ConfigManager.Get("ModelSelectionDatabaseName", "MS_02.vdb");
            string MS_DB_Connection = Path.Combine(VehicleData_Path, MS_DB_Name);
            // Read-only and non-exclusive, so callers can query but not write, with pooling up to
            // 100 connections.
            return string.Format("AccessMode=Local;Cypher=None;Exclusive=False;ReadOnly=True;DataSource={0};Min Pool Size=1; Max Pool Size=100;Pooling=true", MS_DB_Connection);
        }

        public static IPersistence CreatePersistence()
        {
            // Each call builds a new persistence object over the same connection string.
            return new VistaPersistence(ModelSelection_Helpers.VistaConnectionString());
        }

        public static bool DoesTableExist(string tableName)
        {
            // Repeats the path logic of VistaConnectionString, so setting names or defaults must
            // change in both places.
            string VehicleData_Path = ConfigManager.Get("VehicleDataLocation", @"C:\ProgramData\Garvidor\ZendarexEnterprise3");
            string MS_DB_Name = ConfigManager.Get("ModelSelectionDatabaseName", "MS_02.vdb");
            string MS_DB = Path.Combine(VehicleData_Path, MS_DB_Name);

            return VistaDBHelper.DoesTableExist(MS_DB, tableName);
        }
        /// <summary>
        /// Parallel with the next two arrays: index 1 shows MODELDATESDESCRIPTION under "Model
        /// Dates" but sorts by MDATESPOSITION.
        /// </summary>
        public static string[] m_PreModelSheetFieldToOrderBy = new string[] { "BODYDESCRIPTION", "MDATESPOSITION" };
        public static string[] m_PreModelSheetFieldOrder = new string[] { "BODYDESCRIPTION", "MODELDATESDESCRIPTION" };
        public static string[] m_PreModelSheetColumnName = new string[] { "Body Description", "Model Dates" };

        /// <summary>
        /// Each index pairs a display field with the sort field and heading at the same index, so
        /// all three lengths must match.
        /// </summary>
        public static string[] m_ModelSheetFieldOrder = new string[] { "SUBMODELDESCRIPTION", "DOORDESCRIPTION", "DATEDESCRIPTION", "ENGINEDESCRIPTION" };
        public static string[] m_ModelSheetFieldOrderBy = new string[] { "SUBMODELPOSITION", "DOORSPOSITION", "DATESPOSITION", "ENGINEPOSITION" };
        public static string[] m_ModelSheetColumnName = new string[] { "Sub-Models", "Doors", "Build Dates", "Engine Size" };
    }
}
