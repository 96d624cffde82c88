namespace Garvidor.Enterprise.Common.WebReports.RenderingEngines
{
	public enum TemplateType
	{
		Body,
		Header,
		Footer
	}
}
