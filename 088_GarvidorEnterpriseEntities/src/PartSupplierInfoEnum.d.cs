/*
 * Keys for supplier detail fields, numbered 1 to 12 with Name last; no member is zero.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum PartSupplierInfoEnum
    {
		/// <summary>
		/// 
		/// </summary>
		Adrress = 1,
		City = 2,
		Email = 3,
		Fax_Number = 4,
		Fax_Ramal = 5,
		Neighborhood = 6,
		Phone_Number = 7,
		Phone_Ramal = 8,
		RFC = 9,
		State = 10,
		Zipcode = 11,
        Name = 12
    }
}
