/*
 * One value of a one-of option list; the options of a list share its OptionGroupId, which an "In"
 * expression names as its right side.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Server.Business.MUAssign.Entities
{
	[Serializable()]
	public class MUAssignOneOfOptions : DocumentEntity
	{
		public MUAssignOneOfOptions()
		{
			AddAttributeInfo("OptionGroupId", 40, typeof(System.String));
			AddAttributeInfo("OptionValue", 255, typeof(System.String));
		}

		public System.String OptionGroupId
		{
			get { return Attributes["OptionGroupId"].Value as System.String; }
			set { Attributes["OptionGroupId"].Value = value; }
		}

		public System.String OptionValue
		{
			get { return Attributes["OptionValue"].Value as System.String; }
			set { Attributes["OptionValue"].Value = value; }
		}
	}
}
