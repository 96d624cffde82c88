/*
 * Plain holder for the owner's phone numbers, email and name that AoCreation copies onto a new
 * case.
 */
namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.AlneTia
{
    public class ContactData
    {
        public string HomePhone { get; set; }
        public string BusPhone { get; set; }
        public string CellPhone { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
