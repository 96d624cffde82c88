/*
 * Shared string constants, grouped under the nested Codes class: status words, lookup keys,
 * built-in user codes, admin page visibility values, and the fixed identifiers and codes of
 * built-in records. Every member is a const, so each assembly that reads one compiles its value
 * in. Changing a value therefore only takes effect in those assemblies once they are rebuilt.
 */
namespace Garvidor.Enterprise.Business
{
    public static class AmcConstants
    {
        public static class Codes
        {
            public const string Enabled = "Enabled";
            public const string Disabled = "Disabled";

            /// <summary>
            /// The stored text is Filters, not the constant's name, so readers of this key must
            /// compare against the value.
            /// </summary>
            public const string AssociatedFilters = "Filters";

            /// <summary>
            /// These are key names, so each value equals its constant's name; the OBID and OID
            /// forms are separate keys.
            /// </summary>
            public const string OrganizationOBID = "OrganizationOBID";
            public const string OrganizationOID = "OrganizationOID";
            public const string FilterOBID = "FilterOBID";
            public const string FilterOID = "FilterOID";
            public const string ParentOBID = "ParenOBID";
            public const string ParentOID = "ParentOID";
            public const string TerminalID = "TerminalID";
            public const string SiteID = "SiteID";

            //DATOS PARA EL WORKFLOW ESTANDAR
            public const string WorkflowStandardOBID = "CA27012B-B99F-4EC4-A6D7-6E0E83D920A6";
            /// <summary>
            /// The code and name go with the standard workflow identifier declared just above.
            /// </summary>
            public const string WorkflowStandardCode = "STD";
            public const string WorkflowStandardName = "Garvidor Standard Workflow";

            /// <summary>
            /// Each built-in user code below is followed by its matching description constant.
            /// </summary>
            public const string AdminUserCode = "Admin";
            public const string AdminUserDescription = "Administrator User";

            public const string BackofficeUserCode = "BackOffice";
            public const string BackofficeUserDescription = "BackOffice User";

            public const string InternalUserCode = "Internal";
            public const string InternalUserDescription = "Internal User";

            /// <summary>
            /// These four keys go together: one names the element list and the other three name an
            /// element attribute's name, value and condition.
            /// </summary>
            public const string CsElements = "CsElements_List";
            public const string CsElementsAttributeName = "CsElements_AttrName";
            public const string CsElementsAttributeValue = "CsElements_AttrValue";
            public const string CsElementsAttributeCondition = "CsElements_AttrCond";

            public const string DefaultBodyShopUserCode = "BackOfficeBS";

            /// <summary>
            /// The company's identifier, code and name form one set and are declared together.
            /// </summary>
            public const string GarvidortCompanyOBID = "00000050-0000-0000-0000-000000000000";
            public const string GarvidortCompanyCode = "Garvidor";
            public const string GarvidortCompanyName = "Garvidor";

            public const string AmcAdministrators = "AmcAdmin";

            //Values to Admin Pages
            public const string AdminPagePublic = "PUB";
            /// <summary>
            /// This value and the one above are the two visibility values for admin pages.
            /// </summary>
            public const string AdminPagePrivate = "PRI";

            public const string AeescheduleOneMinute = "6BEE659B-A8F1-2646-A2DB-E49CCF4AEA92";
            public const string AeescheduleFifteenMinute = "6BEE659B-A8F1-2646-A2DB-E49CCF4AEA92";

            //Id TO GARVIDOR(SELLERS, BUYERS, RECOLECTOR)
            public const string GarvidorRecolectorOBID = "00000060-0000-0000-0000-000000000000";
            /// <summary>
            /// The identifiers from the line above through the sellers line step by the same amount
            /// in their leading digits, and each has a code with the same suffix further down.
            /// </summary>
            public const string GarvidorBuyersOBID = "00000070-0000-0000-0000-000000000000";
            public const string GarvidorInsuredsOBID = "00000080-0000-0000-0000-000000000000";
            public const string GarvidorPartSuppliersOBID = "00000090-0000-0000-0000-000000000000";
            public const string GarvidorSellersOBID = "00000100-0000-0000-0000-000000000000";
            //------Document Handler-----
            public const string GarvidorDocHandlerOBID = "00000110-0000-0000-0000-000000000000";

            /// <summary>
            /// The codes follow the same order as the identifiers above: recolector, buyers,
            /// insureds, part suppliers and sellers.
            /// </summary>
            public const string GarvidorRecolectorCode = "ATXCOLEC";
            public const string GarvidorBuyersCode = "ATXBUYER";
            public const string GarvidorInsuredsCode = "ATXINSUR";
            public const string GarvidorPartSuppliersCode = "ATXPSUP";
            public const string GarvidorSellersCode = "ATXSELLE";
            //------Document Handler-----
            public const string GarvidorDocHandlerCode = "ATXDOCHA";
        }
    }
}
