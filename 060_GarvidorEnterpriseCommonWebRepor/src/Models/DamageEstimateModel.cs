/*
 * An empty class marked Obsolete, so any use of it produces a compiler warning.
 */
using System;

namespace Garvidor.Enterprise.Common.WebReports.Models
{
    [Obsolete]
    public class DamageEstimateModel
    {
    }
}
