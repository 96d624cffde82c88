/*
 * Calculation variants, each pinned to an explicit integer value from 0 to 8.
 */
namespace Garvidor.Enterprise.Business
{
	public enum CalculationType
	{
		Default	= 0,
		Manufacturer =  1,
		Mace =  2,
		TTS =  3,
		ClassReport = 4,
        ZendarexPlus =5,
        ZendarexPlusMace =6,
        Molicar=7,
        MolicarMace=8
    }

}
