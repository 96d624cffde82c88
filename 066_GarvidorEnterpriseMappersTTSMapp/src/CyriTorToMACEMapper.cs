using System;

using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers.TTSMappers
{
	public class CyriTorToMACEMapper
	{
		public CyriTorToMACEMapper()
		{
		}

		public static bool IsCyriTorJob(EntityDocument CyriTor)
		{
			Assessment ass = CyriTor.Root as Assessment;
			if (ass.DamageEstimate != null && ass.DamageEstimate.Model != null)
			{
				if (ass.DamageEstimate.Model is ATModel)
					return true;
			}
			return false;
		}

		public static void MapCyriTorToMACE(EntityDocument CyriTor, ref EntityDocument MACE)
		{
			MACE = new Download_AssessmentDocument();
			MACE.DeepCopyFrom(CyriTor, DeepCopyFlags.RetainKeys);
			Assessment ass = (Assessment)MACE.Root;
			if (ass.DamageEstimate != null && ass.DamageEstimate.Model != null)
			{
				if (ass.DamageEstimate.Model is ATModel)
				{
					ATModel ATModel = ((Assessment)CyriTor.Root).DamageEstimate.Model as ATModel;

					// Remove the ATModel from the Mace doc essentially by 
					// Removing it from the associated collection then user
					// SetState Deleted (so that it gets removed from the 
					// database when the doc is submitted)
					Model currentModel = ass.DamageEstimate.Model;
					currentModel.PersistenceHelper.RestoreState(Entity.EntityState.Deleted);
					ass.DamageEstimate.Associated["Model"].AsList.Delete(currentModel);

					// Now add the MACEModel...
					MACEModel mace = new MACEModel();
					ass.DamageEstimate.AddAssociated("Model", mace);
					mace.ManufacturerName = ATModel.ManufacturerName;
					mace.ModelName = ATModel.ModelName;
					mace.PaintCodes = ATModel.PaintCodes;
					mace.Paint = ATModel.PaintFinish.ToString();
					mace.VehicleType = ATModel.VehicleType;
				}
				else
					throw new Exception("Could not map to MACE job - input has no ATModel object");
			}
		}
	}
}
