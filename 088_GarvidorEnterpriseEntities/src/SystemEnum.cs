using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum SystemEnum
	{
        ZendarexEnterprise   = 0,
        ZendarexFNOL         = 4,
        ZendarexFnol         = ZendarexFNOL,
        InpartRecycler   = 10,
        ZendarexMobile       = 11,
        ACGW             = 12,
        EvteRa       = 13,
        Inpart           = 14,
        AlneTia       = 15,
        Amc              = 16,
        SoltarexManager   = 19,
        ZendarexMonitor      = 17,
        ValdeTia        = 18,
        GalvoVan         = 21,
        SSO              = 20,
        ACGWVisualizer   = 22,
        Solaris          = 23,
		Billing			 = 24,
		// the push system 003 queues notifications for
		ZendarexPad = 25,
        // The systems that 022 and 053 name.
        NotSet           = -1,
        AE               = 31,
        ATP_AE           = 32,
        Aex2             = 33,
        ABSServer        = 34,
        ADMWEB           = 35,
        Ace              = 36,
        JudgementUK      = 37,
        // the system of 053's calls that name none, whose sessions they look for as AE's
        Default          = AE,
        ZendarexCapture  = 39,
        // The systems that 045 names: none, and the two that hold an assessment's images.
        NotSpecified     = NotSet,
        SoltaRexEnterprise = 40,
        AxVehicleDevelopment = 41
	}
}
