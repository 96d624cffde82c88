using System;
using System.Collections;

using Garvidor.Common;

namespace Garvidor.Enterprise.BackOffice
{
	/// <summary>
	/// Collection of HeaderAttributes
	/// </summary>
	public class HeaderAttributeList : ArrayList
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public HeaderAttributeList() : base()
		{
		}

		/// <summary>
		/// Retrieves HeaderAttribute for specified index
		/// </summary>
		/// <param name="Index">Index of the HeaderAttribute instance</param>
		/// <returns>HeaderAttribute</returns>
		/// <remarks>Based on ArrayList</remarks>
		public new HeaderAttribute this[int Index]
		{
			get
			{
				return (HeaderAttribute)base[Index];
			}
		}

		/// <summary>
		/// Retrieves HeaderAttribute for specified name
		/// </summary>
		/// <param name="Name">Name of the HeaderAttribute</param>
		/// <returns>HeaderAttribute</returns>
		/// <remarks>Based on ArrayList</remarks>
		public HeaderAttribute this[String Name]
		{
			get
			{
				foreach(HeaderAttribute headerAttribute in this)
				{
					if(headerAttribute.Name.CompareTo(Name) == 0)
						return headerAttribute;
				}
				return null;
			}
		}

	}
}
