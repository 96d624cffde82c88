// The work-flow plug-in contracts that ManageWorkFlow loads by the type names a WFRules row holds
// (PoolIdFunction, FuntionAfterSend); the plug-ins themselves are handed in by that configuration.
using System;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Architectural.WFAssignedTo.Core
{
    /// <summary>Picks the pool an assessment is assigned to on a status change.</summary>
    public interface IWFAssignedToBase
    {
        int WorkProviderCode { get; set; }
        Assessment Assessment { get; set; }
        Guid SessionUser { get; set; }
        AEPersistence AePersistence { get; set; }
        Guid ComapanyId { get; set; }
        Guid AssignedTo { get; set; }
        Guid GetPool();
    }

    /// <summary>Runs after an assessment has been sent on to its new status.</summary>
    public interface IWFAfterChange
    {
        int WorkProviderCode { get; set; }
        Assessment Assessment { get; set; }
        Guid SessionUser { get; set; }
        Guid SessionToUse { get; set; }
        AEPersistence AePersistence { get; set; }
        bool ExecuteProcess();
    }
}

namespace Garvidor.Architectural.WFAssignedTo.Core.Functionality { }
