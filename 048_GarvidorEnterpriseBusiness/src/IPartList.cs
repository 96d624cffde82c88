/*
 * Load builds part records from an assessment and output stream; GetParts returns them.
 */
using System.IO;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business
{
	public interface IPartList
	{
		P8003Collection GetParts();
		int Load(AssessmentDocument assessmentDoc, Stream output90);
	}

}
