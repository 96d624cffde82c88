namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class UserCommentsModel
    {
        public string CommentGuideNumber { get; set; }

        public string CommentDescriptionLine { get; set; }
    }
}
