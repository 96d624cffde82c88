using System;

namespace Garvidor.Architectural.LorbeRex
{
	/// <summary>
	/// Encapsulates export data
	/// </summary>
	[Serializable()]
	public class ExportResult : ResultBase
	{
		private Guid m_requestId;
		private ExportResultEnum m_returnCode;

		/// <summary>
		/// Instantiates a <see cref="ExportResult"/> object.
		/// </summary>
		public ExportResult()
		{
			m_requestId = Guid.Empty;
			m_returnCode = ExportResultEnum.OK;
			m_message = "OK";
		}

		/// <summary>
		/// Gets or sets the unique id associated with the request.
		/// </summary>
		public Guid RequestId
		{
			get { return m_requestId; }
			set { m_requestId = value; }
		}

		/// <summary>
		/// Gets or sets a status code associated with the export (<see cref="ExportResultEnum"/>).
		/// </summary>
		public ExportResultEnum ReturnCode
		{
			get { return m_returnCode; }
			set { m_returnCode = value; }
		}
	}
}
