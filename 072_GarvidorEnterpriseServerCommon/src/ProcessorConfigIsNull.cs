/*
 * Tells, for each of five ProcessorConfig attributes, whether its value in the attribute table is
 * null. Each getter does a keyed lookup on every read and returns true only for a null Value.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Common.BaseContracts;


namespace Garvidor.Enterprise.Server.Common
{
	/// <summary>
	/// Cheaper the "is null" operator return is an ProcessorConfig entity
	/// is null or not.
	/// </summary>
	[Serializable]
	public class ProcessorConfigIsNull :IsNullHelper
	{
		public ProcessorConfigIsNull(AttributeHashtable attributes) : base(attributes) {}
		public bool Action
		{
			get { return (m_Attributes["Action"].Value == null);}
		}
		public bool Application
		{
			get { return (m_Attributes["Application"].Value == null);}
		}
		public bool CountryCode
		{
			get { return (m_Attributes["CountryCode"].Value == null);}
		}
		/// <summary>
		/// ExporterCLRType and ProcessorCLRType are checked apart; one can be null while the other
		/// is set, and neither check says whether the named type exists.
		/// </summary>
		public bool ExporterCLRType
		{
			get { return (m_Attributes["ExporterCLRType"].Value == null);}
		}
		public bool ProcessorCLRType
		{
			get { return (m_Attributes["ProcessorCLRType"].Value == null);}
		}
	}
}
