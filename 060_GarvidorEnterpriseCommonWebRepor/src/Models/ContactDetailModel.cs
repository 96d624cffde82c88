/*
 * Holds one contact row. Each value property has a matching LabelFor property that holds caption
 * text. The two sets are independent strings with no logic, and RowNum is carried only as data.
 */
namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class ContactDetailModel
    {
        /// <summary>
        /// RowNum defaults to 0 when unset.
        /// </summary>
        public int RowNum { get; set; }

        /// <summary>
        /// The value properties run from here to VATIDNumber. Each has a LabelFor twin below with
        /// the same suffix, so adding a field means adding both.
        /// </summary>
        public string ContactType { get; set; }

        public string Comments { get; set; }

        public string EMailAddress { get; set; }

        /// <summary>
        /// EMailAddress2 is a second address held beside the first, and neither is validated.
        /// </summary>
        public string EMailAddress2 { get; set; }

        public string ExternalType { get; set; }

        public string Forename { get; set; }

        public string IDNumber { get; set; }

        public string LegalCertificate { get; set; }

        /// <summary>
        /// Line01 to Line05 are five fixed lines rather than a list, so any text beyond five lines
        /// must be fitted into these.
        /// </summary>
        public string Line01 { get; set; }

        public string Line02 { get; set; }

        public string Line03 { get; set; }

        public string Line04 { get; set; }

        public string Line05 { get; set; }

        public string Name { get; set; }

        public string Organisation { get; set; }

        public string PostCode { get; set; }

        public string ReferenceCode { get; set; }

        public string Surname { get; set; }

        public string TelBusiness { get; set; }

        public string TelFax { get; set; }

        public string TelHome { get; set; }

        public string TelMobile { get; set; }

        public string TelOther { get; set; }

        public string Title { get; set; }

        public string VATIDNumber { get; set; }

        /// <summary>
        /// Labels and values may each be null independently; nothing requires a label when a value
        /// is set, or the reverse.
        /// </summary>
        public string LabelForContactType { get; set; }

        public string LabelForComments { get; set; }

        public string LabelForEMailAddress { get; set; }

        public string LabelForEMailAddress2 { get; set; }

        public string LabelForExternalType { get; set; }

        public string LabelForForename { get; set; }

        public string LabelForIDNumber { get; set; }

        public string LabelForLegalCertificate { get; set; }

        public string LabelForLine01 { get; set; }

        public string LabelForLine02 { get; set; }

        public string LabelForLine03 { get; set; }

        public string LabelForLine04 { get; set; }

        public string LabelForLine05 { get; set; }

        public string LabelForName { get; set; }

        public string LabelForOrganisation { get; set; }

        public string LabelForPostCode { get; set; }

        public string LabelForReferenceCode { get; set; }

        public string LabelForSurname { get; set; }

        public string LabelForTelBusiness { get; set; }

        public string LabelForTelFax { get; set; }

        public string LabelForTelHome { get; set; }

        public string LabelForTelMobile { get; set; }

        public string LabelForTelOther { get; set; }

        public string LabelForTitle { get; set; }

        public string LabelForVATIDNumber { get; set; }
    }
}
