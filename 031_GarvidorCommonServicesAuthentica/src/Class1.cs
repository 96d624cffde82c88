/*
 * Declares an entity with no attributes of its own; its constructor still runs the empty
 * registration and builds IsNull over the inherited Attributes collection.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Cache;


namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
    
public class Class1: DocumentEntity 
	{
		private Class1IsNull m_IsNull;

		public Class1IsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		private void InitialiseAttributes()
		{
		
}

		
		public Class1() : base()
		{
			InitialiseAttributes();
			
			m_IsNull = new Class1IsNull( Attributes);
		
		}
	}

}
