using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business.TTSEngine
{
	/// <summary>
	/// A validation issue raised by a repair, with the repairs
	/// to add and remove to resolve it.
	/// </summary>
	public class ValidationItem 
	{
		ValidationReason validationReason;
		RepairLine triggerRepair = null;
		EntityList addRepairs = new EntityList(0, typeof(DocumentEntity), null);
		EntityList removeRepairs = new EntityList(0, typeof(DocumentEntity), null);

		public ValidationItem()
		{
		}

		public ValidationItem(RepairLine repair, ValidationReason reason)
		{
			TriggerRepair = repair;
			ValidationReason = reason;
		}


		/// <summary>
		/// The category of validation error that happened.
		/// </summary>
		public ValidationReason ValidationReason
		{
			get { return validationReason; }
			set { validationReason = value; }
		}


		/// <summary>
		/// The repair that triggered the validation error
		/// </summary>
		public RepairLine TriggerRepair
		{
			get { return triggerRepair; }
			set { triggerRepair = value; }
		}
		
		/// <summary>
		/// Repairs to be added as result of resolving validation issue
		/// </summary>
		public EntityList AddRepairs
		{
			get { return addRepairs; }
			set { addRepairs = value; }
		}

		
		/// <summary>
		/// Repairs to be removed as result of resovling validation issue
		/// </summary>
		public EntityList RemoveRepairs
		{
			get { return removeRepairs; }
			set { removeRepairs = value; }
		}
	}
}
