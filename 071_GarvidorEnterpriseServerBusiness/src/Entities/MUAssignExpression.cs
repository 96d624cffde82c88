/*
 * One comparison of an MUAssign rule: left side, comparator, right side (a value, a $Doc/$OtherInfo
 * field, or the group id of a one-of option list) and the expression level it belongs to.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Server.Business.MUAssign.Entities
{
	[Serializable()]
	public class MUAssignExpression : DocumentEntity
	{
		public MUAssignExpression()
		{
			AddAttributeInfo("LHS", 255, typeof(System.String));
			AddAttributeInfo("RHS", 255, typeof(System.String));
			AddAttributeInfo("CaseSensitive", 1, typeof(System.Boolean));
			AddAttributeInfo("Comparator", 10, typeof(MUAssignCompEnum));
			AddAttributeInfo("ExpressionLevel", 10, typeof(System.Int32));
		}

		public System.String LHS
		{
			get { return Attributes["LHS"].Value as System.String; }
			set { Attributes["LHS"].Value = value; }
		}

		public System.String RHS
		{
			get { return Attributes["RHS"].Value as System.String; }
			set { Attributes["RHS"].Value = value; }
		}

		public System.Boolean CaseSensitive
		{
			get { return Attributes["CaseSensitive"].Value != null && (System.Boolean)Attributes["CaseSensitive"].Value; }
			set { Attributes["CaseSensitive"].Value = value; }
		}

		public MUAssignCompEnum Comparator
		{
			get { return Attributes["Comparator"].Value == null ? MUAssignCompEnum.Equals : (MUAssignCompEnum)Attributes["Comparator"].Value; }
			set { Attributes["Comparator"].Value = value; }
		}

		public System.Int32 ExpressionLevel
		{
			get { return Attributes["ExpressionLevel"].Value == null ? 0 : (System.Int32)Attributes["ExpressionLevel"].Value; }
			set { Attributes["ExpressionLevel"].Value = value; }
		}
	}
}
