namespace Garvidor.GalviDor.Mappers.Classes
{
    /// <summary>
    /// XG/O1 vehicle type code (XRecordXG_O1, XRecordMapper: 0, 1, 2).
    /// </summary>
    public enum VatVehicleTypeEnum
    {
        VtSaloon = 0,
        VtEstate = 1,
        VtMPV = 2
    }

    /// <summary>
    /// XG/O1 vehicle assessment type code (0 = pre-repair, else controlled).
    /// </summary>
    public enum VatAssessmentTypeEnum
    {
        VahPreRepair = 0,
        VahPreRepairControlled = 1
    }
}
