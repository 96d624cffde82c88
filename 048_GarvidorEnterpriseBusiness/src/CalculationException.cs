/*
 * Declares a calculation error type whose three constructors pass their arguments unchanged to the
 * matching base constructors.
 */
using Garvidor.Common;

namespace Garvidor.Enterprise.Business
{
    public class CalculationException : BaseException
    {
        public CalculationException()
          : base()
        {
        }

        /// <summary>
        /// Takes the caught exception as inner so the cause travels with the new error.
        /// </summary>
        public CalculationException(string message, System.Exception inner)
          : base(message, inner)
        {
        }

        public CalculationException(string message)
          : base(message)
        {
        }
    }
}
