/*
 * Enumerates two assessment types with fixed numeric values 0 and 1.
 */
namespace Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary
{
    public enum EnumAssessmentType
    { 
        Autoasignacion = 0,
        AsignacionDirecta = 1
    }
}
