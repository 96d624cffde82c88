/*
 * Holds a paint material amount and the panel size it goes with, two plain doubles that start at
 * zero.
 */
namespace Garvidor.Enterprise.Business.TTSEngine
{
	/// <summary>
	/// Summary description for PaintMaterialAmount.
	/// </summary>
	public class PaintMaterialAmount
	{
		private double amount = 0.0d;
		private double panelSize = 0.0d;


		public PaintMaterialAmount()
		{
		}

		public double Amount
		{
			get { return amount; }
			set { amount = value; }
		}

		public double PanelSize
		{
			get { return panelSize; }
			set { panelSize = value; }
		}
	}
}
