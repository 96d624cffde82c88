/*
 * Holds one mutation's code, value and integer price value, plus a mapped flag that starts false.
 */
namespace Garvidor.Enterprise.Mappers
{
	/// <summary>
	/// Summary description for ComplexMutation.
	/// </summary>
	public class ComplexMutation
	{
		public string mutationCode;
		public string mutationValue;
		public bool alreadyMapped;
		public int PriceMutValue;

		public ComplexMutation()
		{
			alreadyMapped = false;
		}
	}
}
