/*
 * Mail document saver for instruction mails; both constructors only forward to MailDocumentSaver,
 * so saving, locking and state handling follow that class unchanged.
 */
using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Database;

namespace Garvidor.Enterprise.Architectural
{
	public class InstructionMailDocumentSaver : MailDocumentSaver
	{
		public InstructionMailDocumentSaver(Guid sessionId)
			: base(sessionId)
		{
		}

		public InstructionMailDocumentSaver(AEPersistence persistence)
			:base(persistence)
		{
		}

	}
}
