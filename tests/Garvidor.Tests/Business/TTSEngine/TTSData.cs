using System;
using System.IO;
using System.Text;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Business.TTSEngine;
using Garvidor.Enterprise.Entities;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Data.Sqlite;

namespace Garvidor.Tests.Business.TTSEngine
{
    /// <summary>
    /// A small TTS data directory as 052 reads it: TTSCore.vdb (the core tables, kept in SQLite by the
    /// VistaDB stand-in) and Models\PKG1.ZIP holding project P1, written with ProjectFile.Serialize.
    /// One directory for the process: CoreDataProvider keeps what it reads in static lists.
    /// Project P1: door DOOR01 (renewed: MET 42 min, panel 96 min, paint 120/CAF 60, corrosion protection 30),
    /// wing WING01 (blend 0.5 h), bumper BUMP01 (paint repair 0.4 h); DOOR01's assembly holds sub-panel SKIN01.
    /// </summary>
    internal static class TTSData
    {
        private static string directory;

        internal static string Directory
        {
            get
            {
                if (directory == null)
                    directory = Create();
                return directory;
            }
        }

        private static string Create()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tts-data-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(Path.Combine(dir, "Models"));
            SQLitePCL.Batteries_V2.Init();
            using (SqliteConnection c = new SqliteConnection("Data Source=" + Path.Combine(dir, "TTSCore.vdb")))
            {
                c.Open();
                foreach (DocumentEntity entity in new DocumentEntity[] { new VehicleProject(), new GenericVariable(), new PaintMaterialCost(),
                    new GenericPanel(), new PaintRepair(), new GenericPart(), new CAFSize(), new GenericBlend(), new PartPrice() })
                    CreateTable(c, entity);
                Execute(c, "CREATE INDEX IX_MANUF_PARTNUMBER ON PartPrice (MANUFACTURERID, OEMPARTNUMBER)");
                Insert(c, "VehicleProject", "PROJREF", "P1", "PACKAGE", "PKG1", "MANUFACTURER", "ROVER", "MODEL", "R25", "ENGINESIZE", "1.4", "TRIM", "GSI", "VEHICLETYPE", "HATCH");
                Insert(c, "GenericVariable", "NAME", "TTSVersion", "CVALUE", "7.1");
                Insert(c, "PaintMaterialCost", "MANUFACTURER", "Thatcham TTS", "PAINTFINISH_FK", (int)PaintFinishEnum.ClearOverBase, "CONSTANT", 5.0, "COEFFICIENT", 2.0);
                Insert(c, "GenericPanel", "PANELREF", "DOOR01", "DESCRIPTION", "Front door");
                Insert(c, "GenericPanel", "PANELREF", "WING01", "DESCRIPTION", "Front wing");
                Insert(c, "GenericPanel", "PANELREF", "BUMP01", "DESCRIPTION", "Front bumper");
                Insert(c, "PaintRepair", "PANELREF", "BUMP01", "COBTIME", 0.4, "GLOSSTIME", 0.3);
                Insert(c, "GenericPanel", "PANELREF", "SKIN01", "DESCRIPTION", "Door skin");
                Insert(c, "GenericPart", "PARTREF", "HINGE1", "DESCRIPTION", "Door hinge");
                Insert(c, "GenericBlend", "PANELREF", "WING01", "BLENDTIME", 0.5, "PANELSIZE", 8);
                Insert(c, "PartPrice", "MANUFACTURERID", 7, "OEMPARTNUMBER", "DR-100", "PRICE", 250.0);
            }

            ProjectFile project = new ProjectFile();
            project.AddRecord("VehiclePanel", "DOOR01", "'DOOR01',10,0,1,1,1");
            project.AddRecord("VehiclePanel", "WING01", "'WING01',8,0,0,0,1");
            project.AddRecord("VehiclePanel", "BUMP01", "'BUMP01',6,0,0,0,1");
            project.AddRecord("VehiclePanelWork", "DOOR01", "2,'DOOR01',120,60,0");
            project.AddRecord("VehiclePanelWork", "DOOR01", "5,'DOOR01',30,0,0");
            project.AddRecord("VehiclePanelWork", "WING01", "2,'WING01',90,45,0");
            project.AddRecord("VehiclePanelWork", "BUMP01", "2,'BUMP01',60,30,0");
            project.AddRecord("VehiclePartWork", "DOOR01", "0,'DOOR01',42,'HINGE1'");
            project.AddRecord("VehiclePartWork", "DOOR01", "1,'DOOR01',96,'SKIN01'");
            project.AddRecord("VehicleSubPanel", "SKIN01", "'SKIN01','DOOR01'");
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(Path.Combine(dir, "Models", "PKG1.ZIP"))))
            {
                zip.PutNextEntry(new ZipEntry("P1"));
                project.Serialize(zip);
                zip.CloseEntry();
            }
            return dir;
        }

        /// <summary>The entity's table as the persistence reads it: named after the class, a column an attribute.</summary>
        private static void CreateTable(SqliteConnection c, DocumentEntity entity)
        {
            StringBuilder sql = new StringBuilder("CREATE TABLE " + entity.GetType().Name + " (OBID GUID PRIMARY KEY");
            foreach (EntityAttribute attribute in entity.Attributes)
            {
                Type type = attribute.AttributeType;
                string sqlType = type == typeof(double) ? "DOUBLE" : type == typeof(int) || type.IsEnum ? "INT"
                    : type == typeof(DateTime) ? "DATETIME" : type == typeof(bool) ? "BIT" : "NVARCHAR(255)";
                sql.Append(", " + attribute.Name.ToUpper() + (type.IsEnum ? "_FK " : " ") + sqlType);
            }
            Execute(c, sql.Append(")").ToString());
        }

        private static void Insert(SqliteConnection c, string table, params object[] namesAndValues)
        {
            SqliteCommand insert = c.CreateCommand();
            StringBuilder names = new StringBuilder("OBID");
            StringBuilder values = new StringBuilder("@OBID");
            insert.Parameters.AddWithValue("@OBID", Guid.NewGuid().ToString());
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                names.Append(", " + namesAndValues[i]);
                values.Append(", @p" + i);
                insert.Parameters.AddWithValue("@p" + i, namesAndValues[i + 1]);
            }
            insert.CommandText = "INSERT INTO " + table + " (" + names + ") VALUES (" + values + ")";
            insert.ExecuteNonQuery();
        }

        private static void Execute(SqliteConnection c, string sql)
        {
            SqliteCommand command = c.CreateCommand();
            command.CommandText = sql;
            command.ExecuteNonQuery();
        }

        /// <summary>A TTS estimate on project P1 in clear-over-base paint, with the rates the costs use.</summary>
        internal static TTSEstimate NewEstimate(params RepairLine[] lines)
        {
            TTSEstimate estimate = new TTSEstimate();
            ATModel model = (ATModel)estimate.AddAssociated("ATModel");
            model.ProjectReference = "P1";
            model.TTSReference = "P1";
            model.PaintFinish = PaintFinishEnum.ClearOverBase;
            Rates rates = (Rates)estimate.AddAssociated("Rates");
            rates.METLabour = 30;
            rates.PanelLabour = 30;
            rates.PaintLabour = 40;
            rates.LabourDiscount = 0;
            rates.PartsDiscount = 0;
            rates.PntMatDiscount = 0;
            rates.OverallDiscount = 0;
            rates.OpinionCorProt = 0;
            rates.VATPercentLabour = 20;
            foreach (RepairLine line in lines)
                estimate.RepairLine.Add(line);
            return estimate;
        }

        internal static RepairLine Line(string reference, RepairActionEnum action)
        {
            return RepairList.CreateRepairLine(new CoreDataProvider(Directory), reference, action);
        }
    }
}
