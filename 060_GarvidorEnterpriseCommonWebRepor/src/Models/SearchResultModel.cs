namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class SearchResultModel
    {
        public string ReturnMessage { get; set; }

        public bool Sucess { get; set; }
    }
}
