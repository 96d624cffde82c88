namespace Garvidor.Enterprise.Entities
{
	using System;
	/// <summary>
	/// The element types.
	/// </summary>
	[Serializable()]
	public enum CsElementTypeEnum
	{
		/// <summary>
		/// The cookie store element type 'Button'
		/// </summary>
		Button,
		/// <summary>
		/// The cookie store element type 'Checkbox'
		/// </summary>
		Checkbox,
		/// <summary>
		/// The cookie store element type 'Drop Down List'
		/// </summary>
		DropDownList,
		/// <summary>
		/// The cookie store element type 'Generic'
		/// </summary>
		Generic,
		/// <summary>
		/// The cookie store element type 'GenericHtml'
		/// </summary>
		GenericHtml,
		/// <summary>
		/// The cookie store element type 'Grid'
		/// </summary>
		Grid,
		/// <summary>
		/// The cookie store element type 'Link'
		/// </summary>
		Link,
		/// <summary>
		/// The cookie store element type 'Text'
		/// </summary>
		Text,
		/// <summary>
		/// The cookie store element type 'Radio'
		/// </summary>
		Radio
	}
}
