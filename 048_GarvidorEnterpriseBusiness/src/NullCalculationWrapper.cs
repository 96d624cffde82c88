using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Mappers;


namespace Garvidor.Enterprise.Business
{
	/// <summary>
	/// This class provides an interface only 
	/// for an empty function that can be called from calculation
	/// clients without actually doing anything (what it is called).
	/// Got the idea from the Structural Pattern (Gang of Four)
	/// Null Object.
	/// </summary>
	public class NullCalculationWrapper : ICalculationWrapper
	{
		#region Interface
		public void PreCalculate(AssessmentDocument document, XRecordMapper inputMapper)
		{
		}

		public void PostCalculate(AssessmentDocument document)
		{
		}
		#endregion

	}
}
