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
		BILLINGEXPORT = 4
	}
}
