/*
 * Bit flags choosing what XML output includes; combine them with bitwise OR, and Default adds
 * nothing.
 */
using System;
using System.Runtime.Remoting;
using Garvidor.Common;

namespace Garvidor.Common.BaseEntities
{
	#region XmlOutputFlags
	[Flags]
	public enum XmlOutputFlags
	{
		Default = 0x0,
		IncludeOIDs = 0x01,
		IncludeFKs = 0x02,
		IncludeDeleted = 0x04,
		ForceXMLNSDef = 0x08,
		IncludeState = 0x10,
		/// <summary>
		/// These bit values differ from the matching AttributeToXmlFlags members (0x20 here against
		/// 0x01 there), so converting between the two enums needs member-by-member mapping, not a
		/// cast.
		/// </summary>
		EnumerationsAsIntegers = 0x20,
		DelphiCompatableTypeNames = 0x40,
		IncludeCurrencyAttribute = 0x80,
		IncludeNullElements = 0x100,
		// asked for by 047's exporter; the entities here write these children always
		IncludePictures = 0x200,
		IncludeZendarexMails = 0x400,
		IncludePhoneCalls = 0x800,
		// everything a full export (079) needs: keys and foreign keys
		Full = IncludeOIDs | IncludeFKs
	}
	#endregion
}
