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
		NetMessage = 10,
		NotepadLine = 11,
		WorkProviderNoteToInsurer = 12,
		WorkProviderNotePrivate = 13
	}
}
