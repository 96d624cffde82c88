namespace Garvidor.Enterprise.Entities
{
	using System;
	
	[Serializable()]
	public enum MessageQueueTypeEnum 
	{
		EXPORT = 0,
		IMPORT = 1,
		INVOICEEXPORT = 2,
		INVOICEIMPORT = 3,
		BILLINGEXPORT = 4,
		// the names and the shared import/export queue that 047 asks for
		ImportExport = 5,
		Export = EXPORT,
		Import = IMPORT,
		ImportInvoice = INVOICEIMPORT,
		BillableTickets = BILLINGEXPORT
	}
}
