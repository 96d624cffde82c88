/*
 * Fields of a work provider's admin details, numbered 0 to 18 in the order listed.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public enum WorkProviderAdminInfoEnum
    {
        TerminalId = 0,

        CompanyName = 1,

        AddressLine1 = 2,

        AddressLine2 = 3,

        AddressLine3 = 4,

        AddressLine4 = 5,

        PostCode = 6,

        ContactEmailAddress = 7,

        ContactFirstName = 8,

        ContactSurName = 9,

        ContactTelBusiness = 10,

        ContactTelFax = 11,

        ContactTelHome = 12,

        ContactTelMobile = 13,

        ContactTelOther = 14,

        ContactTitle = 15,

        CompanyEmail = 16,

        /// <summary>
        /// StateCode and StateName take 17 and 18, after the contact and email fields.
        /// </summary>
        StateCode		= 17,

        StateName = 18
    }
}
