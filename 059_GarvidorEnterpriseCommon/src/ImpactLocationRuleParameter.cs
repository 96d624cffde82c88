/*
 * Produces two top-down car diagrams for reports, each returned as a Base64-encoded BMP that
 * replaces the parameter's token. Both classes load the same embedded car image and take the
 * Vehicle associated with the assessment root. They draw over a grid whose columns run front to
 * rear and whose rows run from the right side to the left side. ImpactLocationRuleParameter shades
 * the cell of every recorded impact area, while DirectionalImpactLocationImageParameter draws a
 * red arrow for each impact direction between points in those cells. With no vehicle, the unmarked
 * image is returned.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Entities;
using Garvidor.Common;

namespace Garvidor.Enterprise.Common
{
	public class ImpactLocationRuleParameter : RuleParameter
	{
		#region Fields

		protected string				FImpactLocation;
		/// <summary>
		/// Document whose root supplies the Vehicle; each Substitute call generates a fresh image
		/// from it.
		/// </summary>
		protected EntityDocument		FAssessmentDocument;

		#endregion

		#region Constructor

		public ImpactLocationRuleParameter(string sImpactLocation, EntityDocument AssessmentDocument) : base(sImpactLocation, "Impact Location Graphic")
		{
			FImpactLocation			= sImpactLocation;
			FAssessmentDocument		= AssessmentDocument;
		}

		#endregion

		#region Methoden
	
		public override string Substitute(string sParameter, string sVarType, ref string outError)
		{
			DocumentEntity rootEntity;
			Bitmap genImage		= null;
			MemoryStream memStream = new MemoryStream();

			rootEntity			= FAssessmentDocument.Root;

			Graphics	g;

			// Bitmap(Type, string) loads a manifest resource from this type's assembly, named
			// relative to the type's namespace, so the image must be embedded there.
			genImage		= new Bitmap(this.GetType(), "Images24.CarFromAboveSm.bmp");
			g				= Graphics.FromImage((Image)genImage);
			g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;

			Vehicle vehicle	= (Vehicle)((Vehicle)rootEntity.Associated["Vehicle"].AsObject);
			if (vehicle != null)
			{
				if (vehicle.ImpactArea.Count > 0)
				{
					Pen border = new Pen(Color.Black, 1);
					// An alpha of 160 out of 255 lets the car drawing show through, and SourceOver
					// blends the fill onto the picture beneath.
					Brush green = new SolidBrush(Color.FromArgb(160,Color.SeaGreen));

					foreach(ImpactArea area in vehicle.ImpactArea)
					{
						if (area != null)
						{
							// Cells are 77 pixels wide at x 0, 77 and 154 (front, side, rear) and
							// 33 or 32 high at y 0, 33 and 66 (right, centre, left), with the roof
							// in the middle cell. Values without a case, such as Uninitialised,
							// draw nothing.
							switch (area.Area)
							{
								case ImpactAreaEnum.A_CentreFront :
									g.DrawRectangle(border, 0, 33, 77, 33);
									g.FillRectangle(green, 0, 33, 77, 33);
									break;
								case ImpactAreaEnum.B_RHFront :
									g.DrawRectangle(border, 0, 0, 77, 33);
									g.FillRectangle(green, 0, 0, 77, 33);
									break;
								case ImpactAreaEnum.C_RHSide :
									g.DrawRectangle(border, 77, 0, 77, 33);
									g.FillRectangle(green, 77, 0, 77, 33);
									break;
								case ImpactAreaEnum.D_RHRear :
									g.DrawRectangle(border, 154, 0, 77, 33);
									g.FillRectangle(green, 154, 0, 77, 33);
									break;
								case ImpactAreaEnum.E_CentreRear :
									g.DrawRectangle(border, 154, 33, 77, 33);
									g.FillRectangle(green, 154, 33, 77, 33);
									break;
								case ImpactAreaEnum.F_LHRear :
									g.DrawRectangle(border, 154, 66, 77, 32);
									g.FillRectangle(green, 154, 66, 77, 32);
									break;
								case ImpactAreaEnum.G_LHSide :
									g.DrawRectangle(border, 77, 66, 77, 32);
									g.FillRectangle(green, 77, 66, 77, 32);
									break;
								case ImpactAreaEnum.H_LHFront :
									g.DrawRectangle(border, 0, 66, 77, 32);
									g.FillRectangle(green, 0, 66, 77, 32);
									break;
								case ImpactAreaEnum.I_Roof :
									g.DrawRectangle(border, 77, 33, 77, 33);
									g.FillRectangle(green, 77, 33, 77, 33);
									break;
							}
						}
					}
					border.Dispose();
					green.Dispose();
				}
			}

			g.DrawImage((Image)genImage, 0, 0);

			// The image is written to memory as BMP before the Graphics and Bitmap are disposed,
			// and those bytes are then Base64-encoded for the replacement.
			genImage.Save(memStream, System.Drawing.Imaging.ImageFormat.Bmp);
			g.Dispose();
			genImage.Dispose();

			return sParameter.Replace(FImpactLocation, Convert.ToBase64String(memStream.ToArray()));				
		}

		#endregion
	}

	public class DirectionalImpactLocationImageParameter : RuleParameter	
	{
		protected string				FDirectionalImpactLocation;
		protected EntityDocument		FAssessmentDocument;

		#region Constructor

		public DirectionalImpactLocationImageParameter(string sDirectionalImpactLocation, EntityDocument AssessmentDocument) : base(sDirectionalImpactLocation, "Directional Impact Location Graphic")
		{
			FDirectionalImpactLocation = sDirectionalImpactLocation;
			FAssessmentDocument		= AssessmentDocument;
		}

		#endregion

		#region Methods

		public override string Substitute(string sParameter, string sVarType, ref string outError)
		{
			DocumentEntity rootEntity;
			rootEntity = FAssessmentDocument.Root;

			Vehicle dirVehicle = (Vehicle)((Vehicle)rootEntity.Associated["Vehicle"].AsObject);

			Bitmap				genImage		= null;
			MemoryStream		memStream		= new MemoryStream();

			// The cap's width of 3 and height of 5 are scaled by the pen width of 6, and the arrow
			// head is filled.
			AdjustableArrowCap	arrowCap		= new AdjustableArrowCap(3, 5, true);
			
			Graphics			g;
			Pen					border			= new Pen(Color.Red, 6);
			border.CustomEndCap = arrowCap;
			genImage							= new Bitmap(this.GetType(), "Images24.CarFromAboveSm.bmp");
			g									= Graphics.FromImage((Image)genImage);
			g.CompositingMode					= System.Drawing.Drawing2D.CompositingMode.SourceOver;

			Point arrowStart					= new Point(0, 0);
			Point arrowEnd						= new Point(0, 0);
			
			if (dirVehicle != null)
			{
				foreach (ImpactDirection direction in dirVehicle.ImpactDirection)
				{
					// Both points are reset to Point.Empty (0,0) for each direction. No mapped
					// point lies at 0,0, so a point still empty afterwards marks an area with no
					// case, such as the roof or Uninitialised, and that arrow is skipped.
					arrowStart = Point.Empty;
					arrowEnd = Point.Empty;
					try 
					{
						if ((direction.Source != ImpactAreaEnum.Uninitialised))
						{
							if (direction.Destination != ImpactAreaEnum.Uninitialised)
							{
								// Each point sits inside its cell: x is 9, 116 or 225 for front,
								// side and rear, and y is 9, 49 or 90 for right, centre and left.
								// For example, B_RHFront to E_CentreRear runs from (9,9) to
								// (225,49).
								switch (direction.Source)
								{
									case ImpactAreaEnum.A_CentreFront :
										arrowStart.X = 9;
										arrowStart.Y = 49;
										break;
									case ImpactAreaEnum.B_RHFront :
										arrowStart.X = 9;
										arrowStart.Y = 9;
										break;
									case ImpactAreaEnum.C_RHSide :
										arrowStart.X = 116;
										arrowStart.Y = 9;
										break;
									case ImpactAreaEnum.D_RHRear :
										arrowStart.X = 225;
										arrowStart.Y = 9;
										break;
									case ImpactAreaEnum.E_CentreRear :
										arrowStart.X = 225;
										arrowStart.Y = 49;
										break;
									case ImpactAreaEnum.F_LHRear :
										arrowStart.X = 225;
										arrowStart.Y = 90;
										break;
									case ImpactAreaEnum.G_LHSide :
										arrowStart.X = 116;
										arrowStart.Y = 90;
										break;
									case ImpactAreaEnum.H_LHFront :
										arrowStart.X = 9;
										arrowStart.Y = 90;
										break;
								}

								switch (direction.Destination)
								{
									case ImpactAreaEnum.A_CentreFront :
										arrowEnd.X = 9;
										arrowEnd.Y = 49;
										break;
									case ImpactAreaEnum.B_RHFront :
										arrowEnd.X = 9;
										arrowEnd.Y = 9;
										break;
									case ImpactAreaEnum.C_RHSide :
										arrowEnd.X = 116;
										arrowEnd.Y = 9;
										break;
									case ImpactAreaEnum.D_RHRear :
										arrowEnd.X = 225;
										arrowEnd.Y = 9;
										break;
									case ImpactAreaEnum.E_CentreRear :
										arrowEnd.X = 225;
										arrowEnd.Y = 49;
										break;
									case ImpactAreaEnum.F_LHRear :
										arrowEnd.X = 225;
										arrowEnd.Y = 90;
										break;
									case ImpactAreaEnum.G_LHSide :
										arrowEnd.X = 116;
										arrowEnd.Y = 90;
										break;
									case ImpactAreaEnum.H_LHFront :
										arrowEnd.X = 9;
										arrowEnd.Y = 90;
										break;
								}
							}
						}
					}
					catch {}
					// Any exception while reading a direction is discarded by the empty catch, and
					// the arrow is drawn only if both points were set before it occurred.
					if (!arrowStart.IsEmpty && !arrowEnd.IsEmpty)
						g.DrawLine(border, arrowStart, arrowEnd);
				}
			}
			genImage.Save(memStream, System.Drawing.Imaging.ImageFormat.Bmp);
			g.Dispose();
			genImage.Dispose();
			border.Dispose();
			arrowCap.Dispose();
			return sParameter.Replace(FDirectionalImpactLocation, Convert.ToBase64String(memStream.ToArray()));				
		}

		#endregion
	}
}
