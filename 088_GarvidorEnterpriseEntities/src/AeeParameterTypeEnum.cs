/*
 * Parameter input kinds, numbered from DateTime as 0 to AutoComplete as 5.
 */
using System;
namespace Garvidor.Enterprise.Entities
{
    [Serializable()]
	public enum AeeParameterTypeEnum
	{
		DateTime = 0,
		String,
		Number,
		OBID,
		ComboBox,
		AutoComplete
	}
}
