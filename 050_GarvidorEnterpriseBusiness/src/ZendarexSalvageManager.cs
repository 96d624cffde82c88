/*
 * Declares a class that inherits everything from PartSubstitutor and adds only an empty public
 * parameterless constructor of its own.
 */
using Garvidor.Common;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Architectural.WorkFlowNet;


namespace Garvidor.Enterprise.Business
{
  public class ZendarexSalvageManager : PartSubstitutor
  {
    public ZendarexSalvageManager()
    {
    }
  }
}
