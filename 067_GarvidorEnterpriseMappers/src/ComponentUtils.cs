/*
 * Declares enumerations naming the root kind of a created file and the data type of an XML value.
 */
namespace Garvidor.Enterprise.Mappers
{
    public enum CreateFileRootType
    {
        EstimateRoot = 0,
        MailRoot = 1,
        saxif = 2,     
    }

    public enum XMLDataType
    {
        /// <summary>
        /// First member, so it is value 0 and the default.
        /// </summary>
        dtypINVALID,
        dtypSTRING,
        dtypBOOLEAN,
        dtypYESNO,
        dtypFLOAT,
        dtypINTEGER,
        dtypDATETIME,
        dtypDATE,
        dtypTIME,
        dtypCURRENCY,
        dtypMEMO,
        dtypTFSTRING,
        dtypATTRIBUTE,
    }
}
