/*
 * Holds fixed strings: four role names, one company code, and three-letter event codes. The event
 * codes are split between top-level constants and the nested EventCodes class.
 */
namespace AlneTia.NotificationEngine.Repositories
{
    public static class Constants
    {
        public const string RoleNameForAoCompanySupervisors = "AO - Supervisor";
        public const string RoleNameForAoCompany = "AO - Total Loss Handler";
        public const string RoleNameForInsurers = "INS - Total Loss Handler";
        /// <summary>
        /// Same text as RoleNameForInsurers, so both constants name the same role.
        /// </summary>
        public const string RoleNameForLotCompany = "INS - Total Loss Handler";
        public const string CompanyCodeForAoCompany = "AUTO";

        public const string EVENT_CODE_CONFIRMED = "CNF";
        public const string EVENT_CODE_DIRECT_SALE = "ASD";
        public const string EVENT_CODE_TRADITIONAL_SALE = "AST";
        public const string EVENT_CODE_SITE_SALE = "ASS";
        public const string EVENT_CODE_SEND_AUCTION = "AAU";
        public const string EVENT_CODE_AUCTIONED = "AAD";
        public const string EVENT_CODE_SOLD = "ASL";
        public const string EVENT_CODE_PAID = "PAI";
        public const string EVENT_CODE_DELIVERED = "DLV";
        public const string EVENT_CODE_CLOSED = "ACD";

        /// <summary>
        /// Auctioned repeats EVENT_CODE_AUCTIONED's value. SentForAuction differs from
        /// EVENT_CODE_SEND_AUCTION, so those two are not interchangeable.
        /// </summary>
        public static class EventCodes
        {
            public const string BuyerChanged = "BUC";
            public const string AuctionValueChanged = "AVC";
            public const string Auctioned = "AAD";
            public const string SentForAuction = "SAU";
            public const string PrintOriginalWithDrawOrder = "PWO";
            public const string PrintCopyWithDrawOrder = "PWC";
        }
    }
}
