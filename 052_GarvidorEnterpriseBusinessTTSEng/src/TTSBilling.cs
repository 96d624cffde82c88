/*
 * Produces billing text by concatenating three records in a fixed order. The X1 record carries
 * customer, assessment and model and is marked as the start. XGA4 carries originator and creator.
 * XGO2 carries version and image counts and is marked as the end. The private constructor leaves
 * the static method as the only entry point.
 */
using System.Text;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Business.TTSEngine.XRecords;

namespace Garvidor.Enterprise.Business.TTSEngine
{
    public class TTSBilling
    {
        private TTSBilling()
        {
        }
 
        public static string CreateXRecords(string customerNumber, string assessmentNumber, string model, string originator, 
                                            string creator, string version, int imagesAvailable, int imagesSent)
        {
            StringBuilder sb = new StringBuilder();
            X1_Record x1 = new X1_Record(customerNumber, assessmentNumber, model);
            XGA4_Record xga4 = new XGA4_Record(null, null, originator, creator);
            XGO2_Record xgo2 = new XGO2_Record(version, imagesAvailable, imagesSent);
            // The start and end markers must be set before ToString is called so they appear in
            // the appended text.
            x1.SetStartRecord();
            xgo2.SetEndRecord();
            sb.Append(x1.ToString());
            sb.Append(xga4.ToString());
            sb.Append(xgo2.ToString());
            return sb.ToString();

        }
    }
}
