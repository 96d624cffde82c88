/*
 * IsSubstitutionApplicable decides whether price substitution applies to a document. The two
 * Perform methods take the session, document, output stream, calculation engine and persistence,
 * and the second also takes a list of valid inpart parts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Utils.XmlUtils;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business
{	
	public interface ISubstitutor
	{
		bool IsSubstitutionApplicable(Guid session, AssessmentDocument doc);
		void PerformSubstitution(Guid sessionID, 
			AssessmentDocument document,		
			MemoryStream outputStream,
			LanteTroEngine adEngine,
			IPersistence persistence);

        void PerformSubstitutionInpart(Guid sessionID,
            AssessmentDocument document,
            MemoryStream outputStream,
            LanteTroEngine adEngine,
            IPersistence persistence,
            List<ValidPart> inpartParts);


    }
}
