#pragma warning disable 169
#pragma warning disable 414




using AxSHDocVw;


using System.Windows.Forms;


using System.IO;


using Garvidor.Common.Services.Authentication.Entities;
using Garvidor.Architectural.Services.AllaTia.Client;
using Garvidor.ClaimsCentre.Integration;

namespace ClaimsCentre
{
    /// <summary>
    /// Class used to add a sample plugin to the list of available apps
    /// This class is a sample and it is not a part of the WELMELIO project
    /// </summary>
   public class SamplePlugin
    {   
        /// <summary>
        /// Flag to turn on/off the sample plugin injection
        /// </summary>
        internal readonly static bool ShowSamplePlugin = false;


        /// <summary>
        /// Creates a definition for the sample plugin
        /// </summary>
        /// <returns></returns>
        internal static Garvidor.Common.Services.Authentication.Entities.AppDefinition CreateSamplePluginDefinition()
        {         
         
            AppDefinition  newDefinition = new AppDefinition();
            newDefinition.ApplicationInfoUrl = @"http://www.claimsvendor.example";
            newDefinition.ApplicationName = "SamplePlugin";
            newDefinition.ApplicationType = ApplicationTypeEnum.ClaimsCentrePlugin;
            newDefinition.ApplicationPath = @"SamplePlugin.WelmelioPlugin,SamplePlugin";

            DirectoryInfo ExecutablePath = new DirectoryInfo(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath));
            ExecutablePath = ExecutablePath.Parent.Parent.Parent;
            string NewPath = System.IO.Path.Combine(ExecutablePath.FullName, "SamplePlugin");
            NewPath = System.IO.Path.Combine(NewPath, "bin");
            NewPath = System.IO.Path.Combine(NewPath, "debug");
            newDefinition.ApplicationWorkingDirectory = NewPath;
          
            newDefinition.IsAvailable = true;
            newDefinition.Priority = 999;

            AppDescription newAppDescription = new AppDescription();
            newAppDescription.ContentsBoxHtml = @"<html><body>Sample plugin</body></html>";
            newAppDescription.Label = @"Sample plugin";
            newAppDescription.Tooltip = @"Sample";
            newAppDescription.LanguageID = "en";
            newDefinition.AppDescription.Add(newAppDescription);
            return newDefinition;
        }

 
    }
}
