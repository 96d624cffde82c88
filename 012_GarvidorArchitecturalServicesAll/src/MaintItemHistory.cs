using System;
using System.Collections;
using System.IO;
using Garvidor.Architectural.Services.AllaTia.Client.AllaTiaWS;

namespace Garvidor.Architectural.Services.AllaTia.Client
{
	/// <summary>
	/// Summary description for MaintItemHistory.
	/// </summary>
	public class MaintItemHistory
	{
		#region Constructor
		/// <summary>
		/// Constructor for the history of a component's updates, or of messages if no component is given
		/// </summary>
		public MaintItemHistory(String ApplicationName, String ComponentName, String DataPath)
		{
			historyModified = false;

			applicationName = ApplicationName;
			componentName = ComponentName;

			if (ComponentName != null)
			{
				dataFilename = DataPath + "\\" + ComponentName + HISTORYFILE_EXTENSION;
				maintType = MaintItemType.Update;
			}
			else
			{
				dataFilename = DataPath + "\\" + HISTORYFILE_MESSAGES + HISTORYFILE_EXTENSION;
				maintType = MaintItemType.Message;
			}

			thisLock = GetLock(dataFilename);
		}

		#endregion

		#region Constants & statics
		// File extension for history file
		private const string HISTORYFILE_EXTENSION = ".mih";
		
		// Name for messages history file
		private const string HISTORYFILE_MESSAGES = "msgitems";

		// Maximum file copy/write attempts
		private const int MAXIMUM_ATTEMPTS = 100;

		// Locks for individual files
		private static Hashtable locks = new Hashtable();

        private static object GetLock(String dataFilename)
		{
			lock (locks.SyncRoot)
			{
				if (!locks.ContainsKey(dataFilename))
				{
					locks.Add(dataFilename, new Object());
				}

				return locks[dataFilename];
			}
		}

		#endregion

		#region Private properties
		// object for locking for thread safety
		private Object thisLock = null;

		// Name of the executing application
		private String applicationName = null;

		// Name of the component whos history we're tracking
		private String componentName = null;

		// Name of the file we persist our history to
		private String dataFilename = null;

		// Our hash of items
		private Hashtable itemHistory = null;

		// Last time we checked the server for items
		private DateTime lastOnlineCheck = DateTime.MinValue;

		// In memory copy of current server time
		private DateTime currentServerTime = DateTime.MinValue;

		// Flag to indicate if the data has been modified
		private bool historyModified = false;

		// Type of items we are tracking history for
		private MaintItemType maintType = MaintItemType.Uninitialised;

		#endregion

		#region Private methods

		/// <summary>
		///  Just delete the history file (and copy it to .BIH first).
		/// </summary>
		internal void RemoveHistoryFile()
		{
			string BIHFile = Path.ChangeExtension(dataFilename, ".bih");					

			if (File.Exists(dataFilename))
			{
				// Safe copy the file to the .BIH version
				SafeFileIO.Copy(dataFilename, BIHFile, MAXIMUM_ATTEMPTS);
										
				// Now delete the data file
				SafeFileIO.Delete(dataFilename, MAXIMUM_ATTEMPTS);
			}
		}


		public DateTime CurrentServerTime
		{
			set
			{
				this.currentServerTime = value;
			}
		}

		private void LoadHistory(bool LoadAll)
		{
			// Check if we have any existing item history.  If so then
			// we sure want to check it's been saved
			if (itemHistory != null && historyModified)
				SaveHistory();

			// Create / reset the item history
			if (itemHistory == null && LoadAll)
				itemHistory = new Hashtable();
			historyModified = false;

			lock (thisLock) // Make sure we're thread independant
			{
				// Counter for attempts to open file
				int Attempts = 0;

				// Whether this is the first time we've attempted it or not
				bool FirstAttempt = true;

				// Check there is an existing data file
				if (System.IO.File.Exists(dataFilename))
				{
					// Attempt to open the file
					while (FirstAttempt)
					{
						FirstAttempt = false;

						// keep going till we get the file
						try
						{
							// Create a reader 
							using(StreamReader sr = new StreamReader(dataFilename))
							{
								// First line has lastcheck time, subsequent lines are in the format
								// OBID, DateEntered, DateExpiry
								bool FirstLineDone = true;
								String Line = null;
								while ((Line = sr.ReadLine()) != null)
								{
									if (FirstLineDone)
									{
										string[] Pieces = Line.Split(new Char[] { ',' });
										if (Pieces.Length >= 1)
											lastOnlineCheck = DateTime.ParseExact(Pieces[0], "s", null);
										
										FirstLineDone = false;
									}
									else
									{
										MaintItem NextItem = MaintItem.FromString(Line);

										// Now do we add this to the hash table and continue? (or just carry on)
										if (NextItem != null)
										{
											// Check if the item has expired
											if (NextItem.DateExpiry > currentServerTime)
											{
												// If its not already in the hashtable the add it
												if (!itemHistory.Contains(NextItem.OBID))
													itemHistory.Add(NextItem.OBID, NextItem);
											}
											else if (NextItem != null)
												historyModified = true;
										}
									}

									// Just load the first line?
									if (!FirstLineDone && !LoadAll)
										break;
								}	
								
								// Close the reader
								sr.Close();
							}

							break;
						}
						catch(Exception e)
						{
							if(Attempts < 10)
							{
								System.Threading.Thread.Sleep(1000);
								Attempts++;
								FirstAttempt = true; // To get us back through the loop
							}
							else
								throw new AllaTiaClientException(e.Message);
						}
					}

				
				}
			}

			// Now if the history was modified (as we removed expired items) we need to save it
			if (historyModified)
				SaveHistory();
		}

		public void SaveHistory()
		{
			lock (thisLock) // Make sure we're thread independant
			{
				// Take a copy of the existing data file
				string BIHFile = Path.ChangeExtension(dataFilename, ".bih");					

				if (File.Exists(dataFilename))
				{
					// Safe copy the file to the .BIH version
					SafeFileIO.Copy(dataFilename, BIHFile, MAXIMUM_ATTEMPTS);
										
					// Now delete the data file
					SafeFileIO.Delete(dataFilename, MAXIMUM_ATTEMPTS);
				}
				
				try
				{
					// Create a file writer, using the filename held in the property
					using(StreamWriter sw = new StreamWriter(dataFilename, false))
					{
						// First write the last trans since check
						sw.WriteLine(lastOnlineCheck.ToString("s"));

						// Now write out the contents of our history
						foreach(Object NextItem in itemHistory.Values)
						{
							sw.WriteLine(((MaintItem)NextItem).ToString());
						}
					
						// Close the writer
						sw.Close();
					}

					// Delete the shadow file
					SafeFileIO.Delete(BIHFile, MAXIMUM_ATTEMPTS);
				}
				catch(Exception e)
				{
					throw new AllaTiaClientException("Error saving history to file " + dataFilename + " : " + e.ToString(), e);
				}

				historyModified = false;
			}
		}
		#endregion

		#region Public properties
		// Public access to last online check time
		public DateTime LastOnlineCheck
		{
			get
			{
				LoadHistory(false);

				return lastOnlineCheck;
			}
			set
			{
				if (itemHistory == null)
					LoadHistory(true); // If we haven't loaded our history then load all of it.

				if (value != LastOnlineCheck)
				{
					lastOnlineCheck = value;
					historyModified = true;
				}
			}
		}

		#endregion

		#region public method wrappers
		public Guid[] Filter(Guid[] allItems, MaintItemDecision includeTypes)
		{
			ArrayList returnItems = new ArrayList();
			LoadHistory(true);

			// First of all check this object's history
			foreach(Object MaintItemObject in itemHistory.Values)
			{
				// Is this MaintItem in the list that we want?
				MaintItem currentItem = (MaintItem)MaintItemObject;
				if((includeTypes & currentItem.Decision) == currentItem.Decision)
				{
					returnItems.Add(currentItem.OBID);
				}
			}

			// Now check this all items
			if(allItems != null)
			{
				foreach(Guid itemId in allItems)
				{
					MaintItem currentItem = itemHistory[itemId] as MaintItem;
					if (currentItem == null)
					{
						// Item doesn't exist in history therefore must be of type 'new'
						MaintItemDecision type = MaintItemDecision.New;
						if((includeTypes & type) == type)
							returnItems.Add(itemId);
					}
				}
			}

			return (Guid[])returnItems.ToArray(typeof(Guid));
		}

		public void DecideForItem(Guid ItemId, MaintItemDecision Decision)
		{
			if (itemHistory == null)
				LoadHistory(true); // If we haven't loaded our history then load all of it.

			MaintItem Item = itemHistory[ItemId] as MaintItem;

			if (Item != null)
				Item.Decision = Decision;
			else
				throw new AllaTiaClientException("Attempt to decide for an item that's not in the history");
		}			
		
		public void AppendNewItem(Guid ItemId, DateTime DateExpiry, string details)
		{
			if (itemHistory == null)
				LoadHistory(true); // If we haven't loaded our history then load all of it.

			// Only add if its not already in there (which will be the case for NEW)
			if (itemHistory[ItemId] == null)
			{
				MaintItem item = new MaintItem(ItemId, MaintItemDecision.New, DateExpiry);
				item.Details = details;
				itemHistory.Add(ItemId, item);
			}

			// Make sure we save
			SaveHistory();
		}

		public void AppendAcceptedItem(Guid ItemId, DateTime DateExpiry, string details)
		{
			if (itemHistory == null)
				LoadHistory(true); // If we haven't loaded our history then load all of it.

			// Only add if its not already in there (which will be the case for NEW)
			if (itemHistory[ItemId] == null)
			{
				MaintItem item = new MaintItem(ItemId, MaintItemDecision.Accepted, DateExpiry);
				item.Details = details;
				itemHistory.Add(ItemId, item);
			}

			// Make sure we save
			SaveHistory();
		}

		#endregion
	}

	// Helper class that retries file operations while the file is locked or in use,
	// e.g. when the same file is handled from within multiple threads
	internal class SafeFileIO
	{
		public static void Delete(string filename, int attempts)
		{
			int currentAttempts = 0;
			bool indefinte = (attempts <= 0);

			// If we can't delete a file (because its locked, in use etc) then sit back
			// and try again
			while(File.Exists(filename))
			{
				try
				{
					File.Delete(filename);
				}
				catch(Exception NextException)
				{
					if (currentAttempts < attempts || indefinte)
					{
						System.Threading.Thread.Sleep(100);
						currentAttempts++;
					}
					else
						throw NextException;
				}
			}
		}

		public static void Copy(string fileFrom, string fileTo, int attempts)
		{
			Delete(fileTo, attempts);
			int currentAttempts = 0;
			bool indefinte = (attempts <= 0);

			while(!File.Exists(fileTo))
			{
				try
				{
					File.Copy(fileFrom, fileTo, true);
				}
				catch(Exception NextException)
				{
					if (currentAttempts < attempts || indefinte)
					{
						System.Threading.Thread.Sleep(100);
						currentAttempts++;
					}
					else
						throw NextException;
				}
			}
		}
	}
}
