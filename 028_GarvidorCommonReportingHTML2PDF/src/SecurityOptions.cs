/*
 * Null passwords and four permission flags, copy, print, add and modify, all initially allowed.
 */
namespace Garvidor.Common.Reporting.HTML2PDF
{
    public class SecurityOptions
    {
        public string OwnerPassword = null;
        public string UserPassword = null;
        public bool AllowCopy = true;
        public bool AllowPrint = true;
        public bool AllowAdd = true;
        public bool AllowModify = true;    
    }
}
