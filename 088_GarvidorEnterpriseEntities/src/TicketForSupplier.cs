/*
 * Serializable data holder for a supplier ticket, made only of auto-properties whose defaults are
 * an empty Guid, false, 0 and null.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;

    [Serializable]
    public class TicketForSupplier
    {
       public Guid PartSupplierObid { get; set; }
       public bool Paid { get; set; }
       public Guid OBID { get; set; }
       public int PrintNumber { get; set; }
       public string Wan { get; set; }
       public bool IsNew { get; set; }
    }
}
