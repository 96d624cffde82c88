/*
 * Display text for one application in one language: a label, a tooltip and HTML box content.
 */
namespace Garvidor.Common.Services.Authentication
{
    public interface IAppDescription
    {
        string ContentsBoxHtml { get; set; }
        string Label { get; set; }
        string LanguageID { get; set; }
        string Tooltip { get; set; }
    }
}
