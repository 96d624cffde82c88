using System;

namespace Garvidor.Common.BaseEntities
{
	public class EntityHelper
	{
		public EntityHelper()
		{
		}	
	#region EntityHelper
	/// <summary>
	///		Semi-static utilty class providing helpful methods for Entity and
	///		EntityAttribute instances.
	/// </summary>
	/// <remarks>
	///		Useful after using the Abstract Entity Factory pattern to retrieve
	///		an abstract type from an Entity or Document interface (can't retrieve
	///		concreate type).  This utility class provides methods to retrieve the
	///		condret Type of an Entity or Association at runtime.
	/// </remarks>
	/// 
	#endregion EntityHelper

		public static System.Type GetAssociatedType(Association association, DocumentEntity 
			docEntity)
		{
			string sNamespace = docEntity.GetType().Namespace;

			System.Type result = association.RemoteClassType;

			if (result == null)
			{
				result = docEntity.GetType().Assembly.GetType(
				sNamespace + "." + association.ClassName, true,true);
			}
			return result;
		}

		public static EntityList SafeEntityList(EntityList el)
		{
			EntityList result = el;

			if (el == null)
				result = new EntityList(0, typeof(DocumentEntity), null);

			return result;
		}

	}
}
