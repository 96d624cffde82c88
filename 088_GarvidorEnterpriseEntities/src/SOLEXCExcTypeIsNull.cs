/*
 * Reports whether the Code and Description values of an exchange type are null, by key lookup in
 * the table passed to IsNullHelper.
 */
using System;
using System.ComponentModel;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class SOLEXCExcTypeIsNull : IsNullHelper
	{
		public SOLEXCExcTypeIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool Code { get { return (m_Attributes["Code"].Value==null); } }
		public bool Description { get { return (m_Attributes["Description"].Value==null); } }
	}
}
