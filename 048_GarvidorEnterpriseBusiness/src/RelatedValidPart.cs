/*
 * Extends ValidPart with public fields for an association role and the parent's guide number and
 * Guid.
 */
using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Business
{
    public class RelatedValidPart : ValidPart
    {
        public string AssociationRole;
        public string AssociatedParentGuideNumber;
        public Guid AssociatedparentGuid;

    }
}
