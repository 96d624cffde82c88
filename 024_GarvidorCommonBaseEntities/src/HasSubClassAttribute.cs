using System;

namespace Garvidor.Common.BaseEntities
{
	/// <summary>
	///		Representation of Entity to Storage mapping information.
	/// </summary>
	/// <remarks>
	///		This attribute type is used to decorate Entity classes so that
	///		we can dynamically determine how to store/retrieve an instance
	///		of that Entity type.
	/// </remarks>
	[Serializable]
	[AttributeUsage(AttributeTargets.Class, AllowMultiple=true, Inherited=false)]
	public class HasSubClassAttribute : Attribute
	{
		#region Data Members

		private System.Type m_SubClass = null;

		#endregion
		
		#region Constructor
       
		public HasSubClassAttribute(Type SubClass)
		{
			m_SubClass = SubClass;
		}

		#endregion 
		
		#region Properties

		public Type SubClass
		{
			get
			{
				return m_SubClass;
			}
			
			set 
			{
				m_SubClass = value;
			}
		}

		#endregion 
		
	}

}
