/*
 * Holds the Code, Ind and Text strings of one option entry.
 */
namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class ModelOptionModel
    {
        public string Code { get; set; }

        public string Ind { get; set; }

        public string Text { get; set; }
    }
}
