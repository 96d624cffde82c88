using System.Threading;

using Garvidor.Common.Services.Authentication.Entities;

namespace ClaimsCentre
{
	/// <summary>
	/// Provides functionality to convert between DAO and other types
	/// </summary>
	public class DefinitionHelper
	{
		public static AppDescription GetAppDescription(AppDefinition Definition)
		{
			// return the best match for the current culture, if there is one,
			// otherwise the blank one

			AppDescription matchingDescription = null;

			foreach (AppDescription description in Definition.AppDescription)
			{
				if (description.LanguageID == Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName)
				{
					matchingDescription = description;
					break;
				}
			}

			// if no match, return blank
			if (matchingDescription == null)
			{
				matchingDescription = new AppDescription();
				matchingDescription.Label        = Definition.ApplicationName;
				matchingDescription.Tooltip      = Definition.ApplicationPath;
				matchingDescription.LanguageID   = "";
			}

			return matchingDescription;
		}
	}
}
