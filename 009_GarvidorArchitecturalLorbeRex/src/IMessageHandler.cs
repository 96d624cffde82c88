/*
 * Handler contract: Process turns one payload plus its data type, system and extra parameters XML
 * into a result; HeaderParameterWrapperType names the matching parameter wrapper class.
 */
using System;
using Garvidor.Architectural.LorbeRex.Configuration;
using Garvidor.Architectural.LorbeRex.Data;
using Garvidor.Architectural.LorbeRex.Entities;

namespace Garvidor.Architectural.LorbeRex
{
	public interface IMessageHandler 
	{
		ResultBase Process(LorbeRexPersistence persistence, DataTypeDefinition dataDef, SystemDefinition systemDef, string dataToProcess, string extraParametersXml);
		System.Type HeaderParameterWrapperType { get; } 
	}
}
