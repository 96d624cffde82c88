using System;

namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class TextModel
    {
        public DateTime? DateCreated { get; set; }

        public string Header { get; set; }

        public string Content { get; set; }

        public string TextType { get; set; }

        public string TextTypeName { get; set; }

        public string Author { get; set; }
    }
}
