using System.Collections.Generic;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;
using Xunit;

namespace Garvidor.Tests.EnterpriseCommon
{
    public class DynamicHeadersTests
    {
        [Fact]
        public void CreateHeaderWorkProviderForReport_BuildsTheRowsAndStylesFromTheDefinitions()
        {
            WorkProviderHeader header = new WorkProviderHeader();
            WorkProviderRowDefinition text = new WorkProviderRowDefinition();
            text.ValueType = RowValueTypeEnum.Text;
            text.Align = RowAlignEnum.Centered;
            text.TextSize = RowTextSizeEnum.Size12;
            text.TextStyle = RowTextStyleEnum.Bold;
            text.Field = "Claims: {CompanyName} {NoSuchField}";
            header.WorkProviderRowDefinition.Add(text);
            WorkProviderRowDefinition logo = new WorkProviderRowDefinition();
            logo.ValueType = RowValueTypeEnum.Image;
            logo.Align = RowAlignEnum.Right;
            logo.Image = new byte[] { 1, 2, 3 };
            header.WorkProviderRowDefinition.Add(logo);
            WorkProviderAdminInfo admin = new WorkProviderAdminInfo();
            admin.CompanyName = "Acme Motors";

            string style;
            string html = new DynamicHeaders().CreateHeaderWorkProviderForReport(new List<WorkProviderHeader> { header }, admin, out style);

            Assert.Equal(
                "<tr><td align=\"center\" style=\"text-align:center;\" class=\"WKP1_1\">\r\nClaims: Acme Motors \r\n</td>\r\n" +
                "<td align=\"right\" style=\"text-align:right;\"><img src=\"data:image/jpeg;base64,AQID\"/>\r\n</td>\r\n</tr>\r\n", html);
            Assert.Equal("\r\n.WKP1_1\r\n {\r\n font-family:Tahoma;\r\n font-size:12pt;\r\n font-weight:bold;\r\n}\r\n", style);
        }
    }
}
