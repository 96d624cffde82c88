/*
 * Serializable list entry for one mail; an unset instance has an empty MailId, SeverityAdvise
 * type, empty subject, MinValue date, Unread false and Open status.
 */
using System;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business
{
	[Serializable]
	public class MailSummary
	{
		public Guid	MailId = Guid.Empty;	// The MailId GUID of the mail - always present
		public MailMessageTypeEnum MailType = MailMessageTypeEnum.SeverityAdvise;
		public string Subject = "";
		public DateTime DateCreated = DateTime.MinValue;	// ControlData[MAIL_SEV,MAIL_SEV_ADVISE,RIM_MTIME]
		public bool	Unread	= false;
		public MailStatusEnum MailStatus = MailStatusEnum.Open;

		public MailSummary()
		{
		}
	}
}
