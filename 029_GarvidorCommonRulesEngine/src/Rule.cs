using System;


namespace Garvidor.Common.RulesEngine
{
	/// <summary>
	/// Encapsulates a Rule
	/// </summary>
	public class Rule
	{        
        private string m_sExpression;
		private int m_nSequenceNumber;
        private TypeCode m_VarType;
        
		public Rule()
		{
			this.m_sExpression = "" ;
			this.m_nSequenceNumber = 0;
		}

        public Rule(string sExpression, int nSequenceNumber, TypeCode varType)
            : this()
        {
            Expression = sExpression;
			SequenceNumber = nSequenceNumber;
            VarType = varType;
        }
		
        /// <summary>
        /// Rule with its variable type given by the type's full name (null for strings); the name only labels the caller's rule.
        /// </summary>
        public Rule(int nSequenceNumber, string sExpression, string sVarType, string sName)
            : this(sExpression, nSequenceNumber, sVarType == null ? TypeCode.String : Type.GetTypeCode(Type.GetType(sVarType)))
        {
        }

		public int SequenceNumber
		{
			get{return this.m_nSequenceNumber;}
			set{this.m_nSequenceNumber=value;}
		}
		
		public string Expression
		{
			get{return this.m_sExpression;}
			set{this.m_sExpression=value;}
		}

        public TypeCode VarType
        {
            get{ return this.m_VarType; }
            set{ this.m_VarType = value; }
        }
	}
}
