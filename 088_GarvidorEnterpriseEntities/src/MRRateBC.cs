/*
 * Declares only association names for MRRateBC, one to MRDetail and one to ValidBlockCode, and no
 * attribute constants.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{  
	public class MRRateBC
	{
		#region Constants

        /// <summary>
        /// Deve conter todas as <see cref="Garvidor.Common.BaseEntities.AssociationAttribute"/>
        /// que estão definidas nessa entidade.
        /// </summary>
        public static class Association
        {
			public const String MRDetail = "MRDetail";
			public const String ValidBlockCode = "ValidBlockCode";
		}

		#endregion Constants
	}
}
