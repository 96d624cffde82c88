/*
 * Attribute value kinds: Uninitialised is 0, then the two list forms and free text as 1 to 3.
 */
using System;
namespace Garvidor.Enterprise.Entities
{
    [Serializable]
	public enum AttributeTypeEnum
	{
		Uninitialised = 0,
		List_SingleValue, 
		List_MultipleValues, 
		FreeText 
	}
}
