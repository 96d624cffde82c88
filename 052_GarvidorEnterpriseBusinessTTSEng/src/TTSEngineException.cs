/*
 * Declares one exception type whose constructors only forward their arguments to Exception.
 */
using System;

namespace Garvidor.Enterprise.Business.TTSEngine
{
    #region Exceptions

    public class TTSEngineException : Exception
    {
        public TTSEngineException() { }
        public TTSEngineException(string msg) : base(msg) {}
        /// <summary>
        /// Keeps the causing error reachable through InnerException.
        /// </summary>
        public TTSEngineException(string msg, Exception inner) : base(msg, inner) { }
    }

    #endregion
}
