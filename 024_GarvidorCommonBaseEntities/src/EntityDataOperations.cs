/*
 * Bit flags for attribute XML output and deep copies, combined with bitwise OR.
 * DeepCopyFlags.Default is RetainKeys alone, not zero, so it keeps that bit set.
 */
using System;

namespace Garvidor.Common.BaseEntities
{
	#region XmlOutputFlags
	[Flags]
	public enum AttributeToXmlFlags
	{
		Default = 0x0,
		EnumerationsAsInteger = 0x01,
		DelphiCompatableTypeNames = 0x02,
		IncludeCurrencyAttribute = 0x04,
		IncludeNullElements = 0x08
	}
	#endregion

	#region DeepCopyFlags
	/// <summary>
	/// Description of DeepCopyFlags.
	/// </summary>
	[Flags]
	public enum DeepCopyFlags
	{
		RetainKeys = 0x01,
		CheckSkippableAssociations = 0x02,
		SetStateToNew = 0x04,
		SkipDeleted = 0x08,
		Default = RetainKeys,
		DeepCopyEntityLists = RetainKeys,
		Entities = RetainKeys | SetStateToNew,
		Documents = RetainKeys,
		DigitalImages = SetStateToNew,
		NonDigitalImages = SetStateToNew,
		EstimateSummaries = CheckSkippableAssociations,
		CloneMinus = SetStateToNew | SkipDeleted,
		ExcludeDocumentAttributes = 0x10,
		ExcludeEntityState = 0x20,
		SetClean = 0x40,
		All = RetainKeys,
		// 042's flag; the deep copy here copies the children always
		CheckoutChildren = 0x80,
		// 048's names: the copy keeps the keys (OBIDs); version history is not acted on by the deep copy here
		WithOBIDs = RetainKeys,
		IncludeVersionHistory = RetainKeys | 0x100,
		Root = 0x200,
		ResetNullFKs = 0x400
	}
	#endregion
}
