// Stand-in for the salvage partner's order web service (ZendarexOrderService, SOAP namespace
// http://salvage-partner.example/), an outside service that can't be had. It listens on loopback and
// keeps a stock of salvage parts read from a text file, one a line:
// part number|description|amount|branch id|branch name|distance.
// Availability answers the stock parts whose part numbers the assessment's parts carry and that are
// not reserved; Reserve holds the parts whose PartId the envelope names; Cancel releases them.
// Credentials other than the account it was started with get error code 1 and no envelope.
// Start: ZendarexOrderService.exe [port] [file] [company] [user] [password],
// default 8094, <temp>/salvage/stock.txt, and the account SALV/salvage/salvage.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using Garvidor.Enterprise.Business.ZendarexSalvage;
using StandIn;

namespace ZendarexOrderService
{
    public sealed class SalvageServer : IDisposable
    {
        private sealed class StockPart
        {
            public Guid PartId = Guid.NewGuid();
            public string PartNumber, Description, BranchName;
            public decimal Amount;
            public int BranchId;
            public double Distance;
            public bool Reserved;
        }

        private readonly SoapEndpoint endpoint;
        private readonly List<StockPart> stock;
        private readonly string[] account;

        public SalvageServer(int port, string stockFile, string companyCode, string userId, string password)
        {
            account = new[] { companyCode, userId, password };
            stock = File.ReadAllLines(stockFile).Select(line => line.Split('|')).Where(f => f.Length >= 6)
                .Select(f => new StockPart
                {
                    PartNumber = f[0], Description = f[1], Amount = decimal.Parse(f[2], CultureInfo.InvariantCulture),
                    BranchId = int.Parse(f[3]), BranchName = f[4], Distance = double.Parse(f[5], CultureInfo.InvariantCulture)
                }).ToList();
            BaseUrl = string.Format("http://localhost:{0}/Salvage/", port);
            endpoint = new SoapEndpoint(BaseUrl, this, "http://salvage-partner.example/");
        }

        /// <summary>The address to give the client as SalvageSvcUrl (with a page name after it).</summary>
        public string BaseUrl { get; private set; }

        private static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8094;
            string file = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "salvage", "stock.txt");
            using (SalvageServer server = new SalvageServer(port, file, args.Length > 2 ? args[2] : "SALV",
                args.Length > 3 ? args[3] : "salvage", args.Length > 4 ? args[4] : "salvage"))
            {
                Console.WriteLine("Salvage partner stand-in at " + server.BaseUrl + ", stock from " + file);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }

        public GetDataResult Availability(CredentialsInfo credentials, string msgEnvelope)
        {
            return Answer(credentials, msgEnvelope, "Assessment/DamageEstimate/CalculationList/Calculation/PartList/Part", Guid.NewGuid(),
                (node, parts) =>
                {
                    string number = Text(node, "PartNumber");
                    foreach (StockPart part in stock.Where(p => !p.Reserved && p.PartNumber == number))
                        parts.Add(Tuple.Create(part, "Available", 0));
                });
        }

        public GetDataResult Reserve(CredentialsInfo credentials, string msgEnvelope)
        {
            return Answer(credentials, msgEnvelope, "Assessment/DamageEstimate/CalculationList/Calculation/PartList/Part[PartId]", Guid.NewGuid(),
                (node, parts) =>
                {
                    StockPart part = Find(node);
                    if (part == null) return;
                    parts.Add(Tuple.Create(part, part.Reserved ? "No Longer Available" : "Hold Requested", part.Reserved ? -1 : 1));
                    part.Reserved = true;
                });
        }

        public GetDataResult Cancel(CredentialsInfo credentials, string msgEnvelope)
        {
            return Answer(credentials, msgEnvelope, "MsgWrapper/MsgData/Body/SalvageParts/SalvagePart", Guid.Empty,
                (node, parts) =>
                {
                    StockPart part = Find(node);
                    if (part == null) return;
                    part.Reserved = false;
                    parts.Add(Tuple.Create(part, "Cancelled", -1));
                });
        }

        private GetDataResult Answer(CredentialsInfo credentials, string msgEnvelope, string xpath, Guid transactionId,
            Action<XmlNode, List<Tuple<StockPart, string, int>>> handle)
        {
            if (credentials == null || !account.SequenceEqual(new[] { credentials.CompanyCode, credentials.UserId, credentials.Password }))
                return new GetDataResult { ErrorCode = 1 };
            XmlDocument request = new XmlDocument { XmlResolver = null };
            request.LoadXml(msgEnvelope);
            List<Tuple<StockPart, string, int>> parts = new List<Tuple<StockPart, string, int>>();
            lock (stock)
                foreach (XmlNode node in request.SelectNodes(xpath))
                    handle(node, parts);

            StringBuilder xml = new StringBuilder("<SalvageParts>");
            if (transactionId != Guid.Empty)
                xml.Append("<TransactionId>").Append(transactionId).Append("</TransactionId>");
            foreach (Tuple<StockPart, string, int> answer in parts)
            {
                StockPart part = answer.Item1;
                xml.Append("<SalvagePart>")
                    .Append(Element("PartNumber", part.PartNumber)).Append(Element("DescriptionText", part.Description))
                    .Append(Element("Amount", part.Amount.ToString(CultureInfo.InvariantCulture)))
                    .Append(Element("PartId", part.PartId.ToString())).Append(Element("BranchId", part.BranchId.ToString()))
                    .Append(Element("BranchName", part.BranchName))
                    .Append(Element("Distance", part.Distance.ToString(CultureInfo.InvariantCulture)))
                    .AppendFormat("<Indicator Status=\"{0}\">{1}</Indicator>", answer.Item3, answer.Item2)
                    .Append("</SalvagePart>");
            }
            return new GetDataResult { ErrorCode = 0, MessageEnvelope = xml.Append("</SalvageParts>").ToString() };
        }

        private StockPart Find(XmlNode node)
        {
            Guid id;
            return Guid.TryParse(Text(node, "PartId"), out id) ? stock.FirstOrDefault(p => p.PartId == id) : null;
        }

        private static string Text(XmlNode node, string name)
        {
            XmlNode child = node.SelectSingleNode(name);
            return child == null ? null : child.InnerText;
        }

        private static string Element(string name, string value)
        {
            return "<" + name + ">" + System.Security.SecurityElement.Escape(value ?? string.Empty) + "</" + name + ">";
        }

        public void Dispose()
        {
            endpoint.Dispose();
        }
    }
}
