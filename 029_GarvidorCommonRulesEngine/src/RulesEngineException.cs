/*
 * Exception raised throughout the rules engine; every message is prefixed with "[RulesEngine
 * Exception] ", and an inner exception is kept when given.
 */
using System;


namespace Garvidor.Common.RulesEngine
{
    /// <summary>
    /// RulesEngineException 
    /// </summary>
    class RulesEngineException:Exception
    {
        private Exception ex;

        public RulesEngineException(string message)
            : base("[RulesEngine Exception] " + message)
        { }
               

        public RulesEngineException(string message, Exception inner)
            : base("[RulesEngine Exception] " + message, inner)
        {
            ex = inner;
        }        
    }
}
