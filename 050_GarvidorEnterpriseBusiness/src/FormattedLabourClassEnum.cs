namespace Garvidor.Enterprise.Business
{
    /// <summary>
    /// A labour line's class as the server calculation sums its units (050): one class per labour rate,
    /// LabourRate to LabourRate6 in that order.
    /// </summary>
    public enum FormattedLabourClassEnum
    {
        Mechanical = 1,
        Electrical = 2,
        Electronic = 3,
        BodyWork = 4,
        Painting = 5,
        General = 6
    }
}
