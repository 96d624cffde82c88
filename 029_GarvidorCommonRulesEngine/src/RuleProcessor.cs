/*
 * Base for named processors that the string evaluator runs for <$ … $> code blocks. Before each
 * run the evaluator sets Arguments (upper-cased tag names mapped to text), Processors and
 * VariableType. It then calls Process, which stores the parameter list and hands control to the
 * subclass's DoProcess with an output builder to append to. AttributeValue reads arguments
 * case-insensitively by upper-casing the key.
 */
using System;
using System.Text;
using System.Collections;

namespace Garvidor.Common.RulesEngine
{
    public abstract class RuleProcessor
    {
        /// <summary>
        /// Keys are stored upper-case by ProcessCodeBlock; AttributeValue upper-cases lookups to
        /// match.
        /// </summary>
        private Hashtable m_Attributes;
        protected string m_sName;
        protected string m_sDescription;
        protected ArrayList m_lstParameters;
        protected ArrayList m_lstProcessors;
        protected ArrayList m_lstResults;
        protected string m_VariableType;
        #region class members

        protected abstract void DoProcess(Evaluator Evaluator, StringBuilder Output);
        #endregion

        public RuleProcessor()
        {
            m_Attributes = new Hashtable();
            m_lstProcessors = new ArrayList();
            m_lstParameters = new ArrayList();
        }

        #region Accessors
        public string VariableType
        {
            get { return m_VariableType; }
            set { m_VariableType = value; }

        }

        public ArrayList Parameters
        {
            get { return m_lstParameters; }
            set { m_lstParameters = value; }
        }

        public ArrayList Processors
        {
            get { return m_lstProcessors; }
            set { m_lstProcessors = value; }
        }

        /// <summary>
        /// Created on first read, so callers never see null.
        /// </summary>
        public ArrayList Results
        {
            get
            {
                if (m_lstResults == null)
                {
                    m_lstResults = new ArrayList();
                }
                return m_lstResults;
            }
            private set { m_lstResults = value; }
        }

        public Hashtable Arguments
        {
            get { return m_Attributes; }
            set { m_Attributes = value; }
        }              

        public RuleProcessor(string Name, string Description)
        {
            m_sName = Name;
            m_sDescription = Description;
            m_Attributes = new Hashtable();
            m_lstProcessors = new ArrayList();
            m_lstParameters = new ArrayList();
        }

        /// <summary>
        /// Returns null for a null or empty name, an absent key or any exception during lookup, so
        /// a missing argument looks the same as one stored as null.
        /// </summary>
        protected string AttributeValue(string TagName)
        {
            try
            {
                if ((TagName == null) || (TagName.Equals(String.Empty)))                
                {
                    return null;
                }

                TagName = TagName.ToUpper();

                Object obj = m_Attributes[TagName];
                if (obj == null) 
                { 
                    return null;
                }

                return obj.ToString();
                
            }
            catch
            {
                return null;
            }
        }

        public string Name
        {
            get { return m_sName; }
        }
        #endregion

        /// <summary>
        /// Stores the caller's list itself, so processor and caller share one parameter list while
        /// DoProcess runs.
        /// </summary>
        public void Process(Evaluator Evaluator, ArrayList lstParameters, StringBuilder Output)
        {
            m_lstParameters = lstParameters;
            DoProcess(Evaluator, Output);
        }
    }
}
