/*
 * Calculation flags where Uninitialised and Normal both equal zero, so an unset value reads as
 * either name, while Internal sets the single bit 0x01.
 */
using System;

using Garvidor.Enterprise.Persistence;
using Garvidor.Enterprise.Entities;

using Garvidor.Enterprise.Business.AssessmentServices;
using Garvidor.Enterprise.Business.JobManagement;

using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Common.ReportClass.Utils;
using Garvidor.Persistence.CommonPersistence;



namespace Garvidor.Enterprise.Common.ReportClass.JobManagement
{
    [Flags]
    public enum CalculationFlags
    {
        Uninitialised = 0,

        Normal      = 0x00,
        Internal    = 0x01
    }
}
