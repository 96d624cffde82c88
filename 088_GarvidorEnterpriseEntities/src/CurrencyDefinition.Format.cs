/*
 * The number format of an assessment's currency, which the client reports (059 ClientReports, 060
 * LegacyRenderEngine) set on the thread's culture before they fill a report: the current culture's
 * format with the currency fields the CurrencyDefinition holds.
 */
using System;
using System.Globalization;

namespace Garvidor.Enterprise.Entities
{
	public partial class CurrencyDefinition
	{
		/// <summary>
		/// The assessment's currency definition; null when there is no assessment or it names none.
		/// </summary>
		public static CurrencyDefinition GetCurrencyDefinition(Assessment assessment)
		{
			return assessment == null ? null : assessment.CurrencyDefinition;
		}

		/// <summary>
		/// A copy of the current culture's number format with the definition's symbol, digits,
		/// separators, group sizes and patterns; the culture's own where the definition has none.
		/// </summary>
		public static NumberFormatInfo CreateNumberFormatInfo(CurrencyDefinition currencyDefinition)
		{
			NumberFormatInfo format = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
			if (currencyDefinition == null)
				return format;
			CurrencyDefinitionIsNull isNull = currencyDefinition.IsNull;
			if (!isNull.Symbol)
				format.CurrencySymbol = currencyDefinition.Symbol;
			if (!isNull.DecimalDigits)
				format.CurrencyDecimalDigits = currencyDefinition.DecimalDigits;
			if (!isNull.DecimalSeparator)
				format.CurrencyDecimalSeparator = currencyDefinition.DecimalSeparator;
			if (!isNull.GroupSeparator)
				format.CurrencyGroupSeparator = currencyDefinition.GroupSeparator;
			if (!isNull.GroupSizes)
				format.CurrencyGroupSizes = Array.ConvertAll(currencyDefinition.GroupSizes.Split(',', ';'), s => int.Parse(s.Trim()));
			if (!isNull.PositivePattern)
				format.CurrencyPositivePattern = currencyDefinition.PositivePattern;
			if (!isNull.NegativePattern)
				format.CurrencyNegativePattern = currencyDefinition.NegativePattern;
			return format;
		}
	}
}
