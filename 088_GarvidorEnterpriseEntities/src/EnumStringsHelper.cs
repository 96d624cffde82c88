using System;
using System.Collections.Generic;
using System.Threading;
namespace Garvidor.Enterprise.Entities
{
	#region EnumTextHelper
	public class EnumStringsHelper
	{
		/// <summary>
		/// Takes an enum item and returns its text from the equivalent resource file
		/// </summary>
		/// <param name="enumVal">The enum item to be converted</param>
		public static string GetEnumText(Enum enumVal)
		{
			//Type of the enumVal
			Type enumType = enumVal.GetType();
			//Resource string key
			string resourceStringKey = String.Format("{0}.{1}", enumType.ToString(), Enum.GetName(enumType, enumVal));
			//Gets the localised text from the resource file
			return EnumStrings.ResourceManager.GetString(resourceStringKey, Thread.CurrentThread.CurrentCulture);
		}

		public static EnumValueText GetEnumValueText(Enum enumVal)
		{
			return new EnumValueText(enumVal);
		}
	}
	#endregion

	#region EnumValueText
	public class EnumValueText
	{
		private Enum m_enumVal;
		private string m_text;

		public EnumValueText(Enum enumVal)
		{
			m_enumVal = enumVal;
			m_text = EnumStringsHelper.GetEnumText(enumVal);
		}

		public Enum Value
		{
			get
			{
				return m_enumVal;
			}
		}

		public string Text
		{
			get
			{
				return m_text;
			}
		}
	}
	#endregion

	#region EnumDataSource

	public static class EnumDataSource
	{
		public static List<EnumValueText> DataSource(Type enumType, List<Enum> exclusions)
		{
			List<EnumValueText> newList = new List<EnumValueText>();
			Array enumValues = Enum.GetValues(enumType);
			foreach (Enum enumVal in enumValues)
			{
				//If the enumVal is not excluded then add the enum as its text
				if (exclusions == null || !exclusions.Contains(enumVal))
				{
					//Add the new EnumValueText to the list
					newList.Add(new EnumValueText(enumVal));
				}
			}
			return newList;
		}
	}
	#endregion
}
