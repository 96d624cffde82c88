/*
 * Starts the desktop app by reading sixteen positional command-line arguments, loading a second
 * configuration file named by one of them, resetting ConfigManager from that file's
 * ConfigurationPath, and building the chain of activities the main form runs. Two dictionaries
 * carry state: shared settings go to ActivityBase.GlobalSettings, and per-run values go to each
 * activity's constructor. ParseArgument and GetSettingValue turn bad input into
 * ApplicationException, which Main's catch shows in a message box before exiting with code 2.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using Garvidor.Common.Configuration;
using FentaRel.Activities;
using FentaRel.DataContracts;
using FentaRel.Properties;
using log4net;
using log4net.Config;

namespace FentaRel
{
  internal static class Program
  {
    private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    /// <summary>
    /// Windows Forms needs a single-threaded apartment on the UI thread.
    /// </summary>
    [STAThread]
    private static void Main(string[] args)
    {
      try
      {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        XmlConfigurator.Configure();
        Logger.Debug((object) "Inicia App");

        string defaultCountryCode = ConfigurationManager.AppSettings["Defaults.CountryCode"];
        string defaultCultureCode = ConfigurationManager.AppSettings["Defaults.CultureCode"];
        // The default culture applies until the culture from the arguments is set after the
        // ConfigManager reset.
        Thread.CurrentThread.CurrentUICulture = new CultureInfo(defaultCultureCode);

        AutoMapperBootstrapper.ConfigureAutoMapper();

        // Parse the command line parameters
        string runMode = ParseArgument<string>(args, 0, "runMode", true, Enum.GetName(typeof (RunModes), RunModes.Normal));
        // Enum.Parse throws on an unknown name, which ends in exit code 2. When the argument is
        // absent, the name of RunModes.Normal is used.
        var rm = (RunModes) Enum.Parse(typeof (RunModes), runMode);
        // In Debug mode the device and data-path arguments become optional. urlForSync, urlForDown
        // and appConfigFile are required in every mode.
        bool optionalIfRunDebug = (rm == RunModes.Debug);

        string countryCode = ParseArgument<string>(args, 1, "countryCode", true, defaultCountryCode);
        string cultureCode = ParseArgument<string>(args, 2, "cultureCode", true, defaultCultureCode);
        // Example: with only three arguments in Normal mode, position 3 is missing and not
        // optional, so ParseArgument throws and the app exits with code 2.
        string manufacturerCode = ParseArgument<string>(args, 3, "manufacturerCode", optionalIfRunDebug, string.Empty);
        string modelNumber = ParseArgument<string>(args, 4, "modelNumber", optionalIfRunDebug, string.Empty);
        string localFilesWtb = ParseArgument<string>(args, 5, "localFilesWtb", optionalIfRunDebug, null);
        string localFilesOffData = ParseArgument<string>(args, 6, "localFilesOffData", optionalIfRunDebug, string.Empty);
        string urlForSync = ParseArgument<string>(args, 7, "urlForSync", false, string.Empty);
        string urlForDown = ParseArgument<string>(args, 8, "urlForDown", false, string.Empty);
        string options = ParseArgument<string>(args, 9, "options", optionalIfRunDebug, string.Empty);
        string userId = ParseArgument<string>(args, 10, "userId", true, string.Empty);
        string userName = ParseArgument<string>(args, 11, "userName", true, string.Empty);
        string companyId = ParseArgument<string>(args, 12, "companyId", true, string.Empty);
        string companyName = ParseArgument<string>(args, 13, "companyName", true, string.Empty);
        string appConfigFile = ParseArgument<string>(args, 14, "appConfigFile", false, string.Empty);
        string localFilesVehicleData = ParseArgument<string>(args, 15, "localFilesVehicleData", optionalIfRunDebug, string.Empty);

        var configFileMap = new ExeConfigurationFileMap {ExeConfigFilename = appConfigFile};
        var config = ConfigurationManager.OpenMappedExeConfiguration(configFileMap, ConfigurationUserLevel.None);

        // If the mapped file lacks this key, the indexer yields null and reading Value throws,
        // which also ends in exit code 2.
        string configPath = config.AppSettings.Settings["ConfigurationPath"].Value;
        
        if (!configPath.StartsWith("resource:", StringComparison.OrdinalIgnoreCase))
        {
          throw new InvalidOperationException(string.Format("The 'ConfigurationPath' entry at 'appSettings' section at file '{0}' must started with 'resource:' pattern", appConfigFile));
        }
        // The replacements run after the prefix check, so they only rewrite paths that already
        // start with resource:.
        configPath = configPath.Replace("Garvidor Mobile Solution", "FentaRel");
        configPath = configPath.Replace("TorsaVex", "FentaRel");
        
        // Every later read through ConfigManager, including GetSettingValue and the error title,
        // comes from these providers.
        ConfigManager.Reset(ConfigRegistry.GetRootFactory().GetProviders(configPath));

        // Set the UI culture after reset the ConfigManager
        if (Thread.CurrentThread.CurrentUICulture.Name != cultureCode)
        {
          Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureCode);
        }

        // Keys are short codes that activities look up. In Debug mode these values may be empty,
        // and PLFW may be null.
        var sharedArguments = new Dictionary<string, object>
                                {
                                    {"PLFW", localFilesWtb},
                                    {"PLFO", localFilesOffData},
                                    {"PLFV", localFilesVehicleData},
                                    {"UFS", urlForSync},
                                    {"UFD", urlForDown},
                                };

        // Each lookup throws when its key is missing, so the form never opens without these three
        // settings.
        sharedArguments.Add("MT", GetSettingValue("Defaults.MaxThreads"));
        sharedArguments.Add("CS", GetSettingValue("Defaults.ChunkSize"));
        sharedArguments.Add("SS", GetSettingValue("Defaults.SaveStatistics"));
        ActivityBase.GlobalSettings = sharedArguments;

        var customArguments = new Dictionary<string, object>
                                {
                                    { "CC", countryCode },
                                    { "MC", manufacturerCode },
                                    { "MN", modelNumber },
                                    { "OP", options },
                                    { "UI", userId },
                                    { "UN", userName },
                                    { "CI", companyId },
                                    { "CN", companyName },
                                    { "WN", Environment.MachineName },
                                };

        using (var mainForm = new MainForm())
        {
          // Connection and completion activities exist in every mode, and the middle of the chain
          // depends on the run mode. Each link is recorded in both directions through Relations.
          var connectionActivity = new ConnectionActivity(true, true, customArguments);
          var completionActivity = new CompletionActivity(false, false, customArguments);
          mainForm.Activities.Clear();
          mainForm.Activities.Add(connectionActivity);
          mainForm.Activities.Add(completionActivity);

          // Any other mode, such as Debug, takes the testing branch.
          if ((rm == RunModes.Normal) || (rm == RunModes.Relese))
          {
            var synchronizationActivity = new SynchronizationActivity(true, true, customArguments);
            var downloadActivity = new DownloadActivity(true, true, customArguments);

            connectionActivity.Relations.Add(ActivityRelations.NextActivity, synchronizationActivity);

            synchronizationActivity.Relations.Add(ActivityRelations.PreviousActivity, connectionActivity);
            synchronizationActivity.Relations.Add(ActivityRelations.NextActivity, downloadActivity);

            downloadActivity.Relations.Add(ActivityRelations.PreviousActivity, synchronizationActivity);
            downloadActivity.Relations.Add(ActivityRelations.NextActivity, completionActivity);

            completionActivity.Relations.Add(ActivityRelations.PreviousActivity, downloadActivity);

            mainForm.Activities.Add(synchronizationActivity);
            mainForm.Activities.Add(downloadActivity);
          }
          else
          {
            // Here rm is replaced by the mode named in Testing.RunMode, so RMM below reports that
            // mode rather than the one from the command line.
            var testRunMode = GetSettingValue("Testing.RunMode");
            rm = (RunModes) Enum.Parse(typeof (RunModes), testRunMode);
            var testingActivity = new TransferTestingActivity(true, true, customArguments);

            connectionActivity.Relations.Add(ActivityRelations.NextActivity, testingActivity);

            testingActivity.Relations.Add(ActivityRelations.PreviousActivity, connectionActivity);
            testingActivity.Relations.Add(ActivityRelations.NextActivity, completionActivity);

            completionActivity.Relations.Add(ActivityRelations.PreviousActivity, testingActivity);

            mainForm.Activities.Add(testingActivity);
          }

          // This runs after GlobalSettings was assigned and after the testing branch may have
          // replaced rm.
          sharedArguments.Add("RMM", Enum.GetName(typeof (RunModes), rm));

          var result = mainForm.ShowDialog();

          // Failure is checked before the dialog result and gives code 4. Any result other than OK
          // gives 1, and success gives 0. The catch below uses 2.
          if (mainForm.IsFailed)
          {
            Logger.Debug((object) "Termina App (failure)");
            Environment.Exit(4);
          }
          else if (result != DialogResult.OK)
          {
            Logger.Debug((object) "Termina App (cancelledByUser)");
            Environment.Exit(1);
          }
          else
          {
            Logger.Debug((object) "Termina App (success)");
            Environment.Exit(0);
          }
        }
      }
      catch (Exception ex)
      {
        Logger.Error(ex);
        var title = string.Format("{0} {1}", ConfigManager.Get("Branding.ProductShortName", "FentaRel"), Resources.MainForm_ErrorTitle);
        MessageBox.Show(ex.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        Logger.Debug((object) "Termina App (unhandledException)");
        Environment.Exit(2);
      }
    }

    /// <summary>
    /// Returns args[position], or defaultValue when the argument is missing, null or empty and
    /// isOptional is true. In those cases a required argument raises ApplicationException. Any
    /// other failure is wrapped the same way regardless of isOptional. Every returned value is
    /// logged at debug level.
    /// </summary>
    private static T ParseArgument<T>(string[] args, int position, string name, bool isOptional, T defaultValue)
      where T : class
    {
      var result = defaultValue;

      try
      {
        var lenght = args.Length;

        if (position >= lenght)
        {
          // This message counts positions from 1, so position 3 is reported as 4, while the
          // wrapping message keeps the 0-based number.
          throw new ArgumentOutOfRangeException("position", string.Format("Arguments recieved no contains the value of {0} at position {1}", name, (position + 1)));
        }

        var value = args[position] as T;

        if (value == null)
        {
          throw new ArgumentNullException(name, string.Format("Argument {0} is null or empty", name));
        }

        // An empty string counts as missing, so an optional argument passed as an empty string
        // falls back to its default.
        if (typeof (T) == typeof (string))
        {
          var cast = value as string;
          if (string.IsNullOrEmpty(cast))
          {
            throw new ArgumentNullException(name, string.Format("Argument {0} is null or empty", name));
          }
        }

        result = value;
      }
      catch (ArgumentOutOfRangeException ex)
      {
        if (!isOptional)
        {
          throw new ApplicationException(string.Format("Unable to parse the argument #{0} ({1}): {2}", position, name, ex.Message), ex);
        }
      }
      catch (ArgumentNullException ex)
      {
        if (!isOptional)
        {
          throw new ApplicationException(string.Format("Unable to parse the argument #{0} ({1}): {2}", position, name, ex.Message), ex);
        }
      }
      catch (Exception ex)
      {
        throw new ApplicationException(string.Format("Unable to parse the argument #{0} ({1}): {2}", position, name, ex.Message), ex);
      }

      Logger.DebugFormat("name: '{0}', position: {1}, value: '{2}'", name, position, result);

      return result;
    }

    /// <summary>
    /// Must run after ConfigManager.Reset because it reads from those providers. It checks value
    /// for null rather than using TryGet's result, and throws on a missing key.
    /// </summary>
    private static string GetSettingValue(string key)
    {
      string value;

      ConfigManager.TryGet(key, out value);

      if (value == null)
      {
        throw new ApplicationException(string.Format(Resources.ExceptionText_TheConfigFileNoContains_TheAppSettingsKey, key));
      }

      return value;
    }
  }
}
