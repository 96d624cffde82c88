/*
 * Gives conversion failures a distinct exception type; both constructors hand message and optional
 * cause straight to the base.
 */
using Garvidor.Common;

namespace Garvidor.Enterprise.Mappers
{
    public class Output90Exception : BaseException
    {
        public Output90Exception(string message) : base(message) { }

        public Output90Exception(string message, System.Exception inner) : base(message, inner) { }
    }
}
