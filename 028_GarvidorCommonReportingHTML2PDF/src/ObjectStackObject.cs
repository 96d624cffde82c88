/*
 * Pairs any object with a PopStyleToo flag, false by default.
 */
namespace Garvidor.Common.Reporting.HTML2PDF
{
    public class ObjectStackObject
    {
        public object StackObj = null;
        public bool PopStyleToo = false;
    }
}
