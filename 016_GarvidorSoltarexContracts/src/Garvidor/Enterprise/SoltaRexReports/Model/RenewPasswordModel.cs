/*
 * Carries the company id, current password, new password and its repeat as plain settable strings,
 * with no checks or behaviour of its own.
 */
using Garvidor.Enterprise.SoltaRexReports.Model;

namespace Garvidor.Enterprise.SoltaRexReports.Model
{
    public class RenewPasswordModel
    {

        public string CompanyId { get; set; }
        public string OldPassword { get; set; }
        public string NewPassword { get; set; }
        public string ConfirmPassword { get; set; }
                
    }
}
