/*
 * Extends Repair with public fields for guide number, description and three UT totals.
 */
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Business
{
    public class SingleLabourItem : Repair
    {
        public string guideNumber;
        public string description;
        public double totalUTs;
        public double totalUtsLabour;
        public double totalUtsPaint;
    }
}
