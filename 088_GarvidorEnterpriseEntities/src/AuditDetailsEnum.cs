namespace Garvidor.Enterprise.Entities
{
	using System;

	/// <summary>
	///  The various audit details.
	/// </summary>
	[Serializable]
	public enum AuditDetailsEnum
	{
		Uninitialised	 	= 0,
		Successful 	    	= 1,
		Complete        	= 2,
		NotComplete  		= 3,
		TBA 				= 4,
		// members the x-record mapper (068) uses
		Garvidor = 5,
		Body = 6,
		Computer = 7,
		Other = 8
	}
}
