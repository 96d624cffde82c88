/*
 * Subclass of Repair that adds no members of its own.
 */
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business
{
    public class SplitRepairItem : Repair
    {
    }
}
