using System;
using System.Collections;
using System.IO;
using Garvidor.Architectural.Services.AllaTia.Client.AllaTiaWS;

namespace Garvidor.Architectural.Services.AllaTia.Client
{
	/// <summary>
	/// Summary description for UpdateManager.
	/// </summary>
	public class UpdateManager
	{
		private const string GuidMask = "????????-????-????-????-????????????";

		// Just construct this guy with the update path
		public UpdateManager(string UpdatePath)
		{
			updatePath = UpdatePath;
		}

		#region Public properties
		public string UpdatePath
		{
			get { return updatePath; }
		}

		public ArrayList UpdateHandlers
		{
			get { return updateHandlers; }
		}
		#endregion
		#region Private properties
		ArrayList parameters = new ArrayList();
		ArrayList updateHandlers = new ArrayList();
		string updatePath = null;
		#endregion 
		#region Public Methods

		public void ApplyUpdates(string Component)
		{
			ApplyUpdates(Component, true);
		}

		public void ApplyUpdates(string Component, bool IncludeDefaultHandler)
		{
			UpdateInfoDataObject[] dataObjects = GetAvailableUpdates(Component);

			foreach(UpdateInfoDataObject dataObject in dataObjects)
			{
				ApplyUpdate(dataObject.OBID, IncludeDefaultHandler);
			}
		}

		public string GetUnzippedDataString(Guid UpdateId)
		{
			byte[] compressedData = GetRawUpdateData(UpdateId); 
			return Garvidor.Common.Compression.UncompressString(compressedData);
		} 

		public UpdateInfoDataObject[] GetAvailableUpdates(string ComponentName)
		{
			ArrayList infList = new ArrayList();

			// Get the inf files we have
			String[] infFiles = Directory.GetFiles(updatePath, GuidMask + ".inf");

			// Make sure this update is for us (i.e. check the inf files)
			foreach(String next in infFiles)
			{
                UpdateInfoDataObject info = UpdateInfoFile.ReadInfo(next);

				// Check that the .inf file is for our component (i.e. our case check)
				if (info != null && (ComponentName == null || string.Compare(info.ServerPath, ComponentName, true) == 0))
				{
					// Put it in order of availability - the earliest available is
					// returned first
					int insertAt = -1;
					for(int i = 0; i < infList.Count && insertAt == -1; i++)
					{
						UpdateInfoDataObject current = (UpdateInfoDataObject)infList[i];
						if (current.DateAvailable > info.DateAvailable)
							insertAt = i;
					}

					if (insertAt == -1)
						infList.Add(info);
					else
						infList.Insert(insertAt, info);
				}
			}

			// Return the results
			return (UpdateInfoDataObject[])infList.ToArray(typeof(UpdateInfoDataObject));
		}

		public void Log(string LogInfo)
		{
			AllaTiaLog.Log(updatePath, LogInfo);
		}
		#endregion

		#region Internal Methods
		// Build the inf filename for the GUID
		internal String GetInfFilename(Guid UpdateId)
		{
			return updatePath + "\\" + UpdateId.ToString() + ".inf";
		}

		// Build the data filename
		internal String GetDatFilename(Guid UpdateId)
		{
			return updatePath + "\\" + UpdateId.ToString() + ".dat";
		}

		internal byte[] GetRawUpdateData(Guid UpdateId)
		{
			byte[] compressedData = null;

			string datFilename = GetDatFilename(UpdateId);
			if (!File.Exists(datFilename))
				throw new AllaTiaClientException("Could not get data for update id " + UpdateId + " file " + datFilename + " does not exist");

			using (FileStream dataFile = new FileStream(datFilename, FileMode.Open))
			{
				compressedData = new byte[dataFile.Length];
				dataFile.Read(compressedData, 0, (int)dataFile.Length);

				dataFile.Close();
			}
			return compressedData;
		}

		internal void DeleteUpdate(Guid UpdateId)
		{
			if (File.Exists(GetInfFilename(UpdateId)))
				File.Delete(GetInfFilename(UpdateId));

			if (File.Exists(GetDatFilename(UpdateId)))
				File.Delete(GetDatFilename(UpdateId));	
		
			AllaTiaLog.Log(updatePath, "Deleted update files for " + UpdateId.ToString());
		}

		public ArrayList Parameters
		{
			get { return parameters; }
		}
		#endregion

		internal void ApplyUpdate(Guid UpdateId, bool IncludeDefaultHandler)
		{
			AllaTiaLog.Log(updatePath, "Attempting to apply update for " + UpdateId);
			if (!File.Exists(GetDatFilename(UpdateId)) || !File.Exists(GetInfFilename(UpdateId)))
				throw new AllaTiaClientException("Could not find update data for update " + UpdateId + " in path " + updatePath);

			// Get the update inf file
			UpdateInfoDataObject info = UpdateInfoFile.ReadInfo(GetInfFilename(UpdateId));
			AllaTiaLog.Log(updatePath, "Filename: " + info.Filename + " Path: " + info.RelativePath + " Size: " + info.FileSize + " Conntent: " + info.ContentType);

			// If asked to, use the default handler also
			DefaultUpdateHandler defaultHandler = new DefaultUpdateHandler();
			if (IncludeDefaultHandler)
				updateHandlers.Add(defaultHandler);		

			// Use the appropriate handler to handle the update
			bool Handled = false;
			try
			{
				foreach(IUpdateHandler updateHandler in updateHandlers)
				{
					if (updateHandler.CanHandleContent(info, info.ServerPath))
					{
						Handled = true;
						Log("Calling " + updateHandler.GetType().ToString() + " update handler");
						UpdateResult result = updateHandler.HandleUpdate(info, GetDatFilename(info.OBID), this);
						Log("Handler returned " + result.ToString());

						// Only remove entries if an update has been applied
						if (result == UpdateResult.Applied)
						{
							DeleteUpdate(UpdateId);
						}
						
						// Finished here
						break;
					}
				}
			}
			catch(Exception ex)
			{
				Log("Update " + UpdateId + " failed with exception " + ex.ToString());
			}
			finally
			{
				if (IncludeDefaultHandler)
					updateHandlers.Remove(defaultHandler);
			}

			if (!Handled)
				Log("Update " + UpdateId + " (" + info.ServerPath + "/" + info.Filename + ") found no handlers that can apply update");
		}

		internal string ResolvePath(String PathString)
		{
			string ActualPath = PathString;
			if (PathString == null || PathString.Trim() == "")
				ActualPath = UpdatePath;
			else
			{
				// Replace tokens
				int checkIdx = -1;
				while((checkIdx = ActualPath.IndexOf('%')) >= 0)
				{
					// Found start pos, now find end pos
					int endIdx = ActualPath.IndexOf('%', checkIdx + 1);

					// Make sure we have match up token marks
					if (endIdx != -1)
					{
						// Attempt to resolve this token

						// First of all check the chopped value to see ...
						bool validToken = false;

						// Get the token value and key
						string Token = ActualPath.Substring(checkIdx, endIdx - checkIdx + 1);
						string TokenKey = Token.Replace("%", "");

						// ... check if its a system folder ...
						foreach(string Name in Enum.GetNames(typeof(Environment.SpecialFolder)))
							if (string.Compare(Name, TokenKey, false) == 0)
							{
								Environment.SpecialFolder Folder = (Environment.SpecialFolder)Enum.Parse(typeof(Environment.SpecialFolder), TokenKey, false);
								validToken = true;
								ActualPath = ActualPath.Replace(Token, Environment.GetFolderPath(Folder));
							}

						// ... if its not then check against our parameters
						if (!validToken)
						{
							foreach(UpdateParameter p in parameters)
							{
								if (string.Compare(p.Token, TokenKey, true) == 0)
								{
									validToken = true;
									ActualPath = ActualPath.Replace(Token, p.Value);
									break;
								}
							}
						}

						// If its still not valid then get out of here now
						if (!validToken)
							throw new AllaTiaClientException("Unknown token " + Token + " found in path " + PathString);
					}
					else
						throw new AllaTiaClientException("Invalid path token " + PathString + " (no matching end %)");
				}
			}

			return ActualPath;
		}
	}

	/// <summary>
	/// Small utility class that holds tokens for substitution in update file names and paths
	/// e.g. %UPDATE_ID%
	/// </summary>
	public class UpdateParameter
	{
		public string Token;
		public string Value;

		public UpdateParameter(String Token, String Value)
		{
			this.Token = Token;
			this.Value = Value;
		}
	}
}
