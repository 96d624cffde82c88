/*
 * Kinds of text entry, numbered 0 to 14, with Uninitialised at zero.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum TextTypeEnum
	{
		Uninitialised		= 0,
		Comment				= 1,
		Assessment			= 2,
		Itinerary			= 3,
		DamageDescription	= 4,
		PreAccidentDamage	= 5,
		InsurerNote			= 6,
		InternalNote		= 7,
        General				= 8,
		AccidentNotes		= 9,
		// members the x-record mapper (068) uses
		Notes = 10,
		// members the savers (036, 041) use
		NetMessage = 11,
		/// <summary>
		/// Values 11 to 14 follow Notes at 10 and must keep their numbers for serialized data.
		/// </summary>
		NotepadLine = 12,
		WorkProviderNoteToInsurer = 13,
		WorkProviderNotePrivate = 14
	}
}
