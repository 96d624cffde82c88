/*
 * Explicit values start at one, so zero matches no member.
 */
namespace TorsaVex
{
    public enum EnumZendarexPad2kLauncherType
    {
        CarEquipment = 1,
        ZendarexGraphics = 2,
        IdBlockCodeDialog = 3,
        CarEquipmentModelCode = 4,
        ZendarexGraphicsInputFile = 5
    }
}
