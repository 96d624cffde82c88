/*
 * Downloads the files of one model with the FentaRel download program (FentaRel.exe beside this
 * library): it starts the program with the model, user and company, waits for it, and hands back
 * its exit code (0 done, 1 cancelled, 2 unhandled error, 4 failure). The servers, the folders the
 * files go to and the program's own config file are settings of this library's config.
 */
using System;
using System.Diagnostics;
using System.IO;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Entities;

namespace TorsaVex
{
	public class FentaRel
	{
		public enum RunModes
		{
			Normal,
			Relese,
			Debug
		}

		private ModelGraphicEnum m_ModelGraphic;
		private Guid m_UserId;
		private string m_UserName;
		private string m_CompanyCode;
		private RunModes m_RunMode;

		public FentaRel(ModelGraphicEnum modelGraphic, Guid userId, string userName, string companyCode, RunModes runMode)
		{
			m_ModelGraphic = modelGraphic;
			m_UserId = userId;
			m_UserName = userName;
			m_CompanyCode = companyCode;
			m_RunMode = runMode;
		}

		/// <summary>
		/// The model is the model sheet code: two characters of manufacturer, then the model number.
		/// </summary>
		public int DoModelFilesDownload(string model)
		{
			string vehicleData = ConfigManager.Get("VehicleDataLocation", @"C:\ProgramData\Garvidor\ZendarexEnterprise3");
			string[] arguments = new string[]
			{
				m_RunMode.ToString(),
				ConfigManager.Get("FentaRel.CountryCode", string.Empty),
				ConfigManager.Get("FentaRel.CultureCode", string.Empty),
				model.Substring(0, 2),
				model.Substring(2),
				vehicleData,
				vehicleData,
				ConfigManager.Get<string>("FentaRel.UrlForSync"),
				ConfigManager.Get<string>("FentaRel.UrlForDown"),
				((int)m_ModelGraphic).ToString(),
				m_UserId.ToString(),
				m_UserName,
				m_CompanyCode,
				m_CompanyCode,
				Path.Combine(GoldInterop.AssemblyDirectory, "FentaRel.exe.config"),
				vehicleData
			};

			ProcessStartInfo start = new ProcessStartInfo(Path.Combine(GoldInterop.AssemblyDirectory, "FentaRel.exe"),
				"\"" + string.Join("\" \"", arguments) + "\"");
			start.UseShellExecute = false;
			using (Process p = Process.Start(start))
			{
				p.WaitForExit();
				return p.ExitCode;
			}
		}
	}
}
