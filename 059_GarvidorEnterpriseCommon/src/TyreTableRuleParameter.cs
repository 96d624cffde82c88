/*
 * Renders a vehicle's tyre tread depths as an HTML table and substitutes it for the parameter's
 * token. Substitute first sorts tyre checks into a list keyed by axle, each holding a list keyed
 * by wheel position, and picks up the overall tyre condition text. It then finds the front axle,
 * writes one row per non-spare axle with left and right depths, and appends spare tyres as
 * separate italic rows at the bottom. When no tyre has a tread depth, it returns an empty
 * placeholder layout that carries only the condition text.
 */
using System;
using System.Collections;
using System.Net;
using System.Text;
using System.Drawing.Drawing2D;

using Garvidor.Common.Configuration;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Common
{
	public class TyreTableRuleParameter : RuleParameter
	{
		#region Fields

		protected EntityDocument		FAssessmentDocument;
		protected string				FTyreTable;

		#endregion


		#region Constructors

		public TyreTableRuleParameter(string sTyreTable,  EntityDocument AssessmentDocument) : base(sTyreTable, "Tyre Treaddepth Table")
		{
			FAssessmentDocument = AssessmentDocument;
			FTyreTable			= sTyreTable;
		}
		#endregion

		#region Methods
		
		public override string Substitute(string sParameter, string sVarType, ref string outError)
		{
			DocumentEntity		rootEntity	= FAssessmentDocument.Root;
			Vehicle				vehicle		= (Vehicle)rootEntity.Associated["Vehicle"].AsObject;
			// The assessment root must have an associated Vehicle, since its checks are read
			// without a null test.
			EntityList			vehicleChecks = vehicle.Associated["VehicleCheck"].AsList;
			// Outer keys are axle values, kept in sorted order, and each value is an inner
			// SortedList from position code to the VehicleCheck. Index i below is a position in
			// that order, not the axle value itself.
			SortedList			tyreList	= new System.Collections.SortedList();
			StringBuilder		tyreHTML	= new StringBuilder();
			string				spares		= "";
  			string				tyreCondit	= "";
			bool				hideDuplicates = false;
			bool				sparesOnly	= false;

			foreach (VehicleCheck vc in vehicleChecks)
			{
				if (vc is VC_Tyre)
				{
					VC_Tyre vcT = (VC_Tyre)vc;

					// Only tyres whose TreadDepth attribute has a value are listed; all others are
					// left out of the table entirely.
					if (vcT.Attributes["TreadDepth"].Value != null)
					{
						if (tyreList.ContainsKey(vcT.Axle) == false)
						{
							tyreList.Add(vcT.Axle, new System.Collections.SortedList());
						}
						// Positions outside the eight codes are ignored. SortedList.Add throws
						// ArgumentException if an axle already holds the same position, so two
						// checks for one wheel make the whole substitution fail.
						switch (vcT.Position)
						{
							case "LHO" : 
								((SortedList)tyreList.GetByIndex(tyreList.IndexOfKey(vcT.Axle))).Add("LHO", vc);
								break;
							case "LHM" : 
								((SortedList)tyreList.GetByIndex(tyreList.IndexOfKey(vcT.Axle))).Add("LHM", vc);
								break;
							case "LHI" : 
								((SortedList)tyreList.GetByIndex(tyreList.IndexOfKey(vcT.Axle))).Add("LHI", vc);
								break;
							case "RHI" : 
								((SortedList)tyreList.GetByIndex(tyreList.IndexOfKey(vcT.Axle))).Add("RHI", vc);
								break;
							case "RHM" : 
								((SortedList)tyreList.GetByIndex(tyreList.IndexOfKey(vcT.Axle))).Add("RHM", vc);
								break;
							case "RHO" : 
								((SortedList)tyreList.GetByIndex(tyreList.IndexOfKey(vcT.Axle))).Add("RHO", vc);
								break;
							case "SP1" : 
								((SortedList)tyreList.GetByIndex(tyreList.IndexOfKey(vcT.Axle))).Add("SP1", vc);
								break;
							case "SP2" : 
								((SortedList)tyreList.GetByIndex(tyreList.IndexOfKey(vcT.Axle))).Add("SP2", vc);
								break;
						}
					}
				}
				else if (vc is VC_StringDesc)
				{
					if ((vc.Attributes["VCType"] != null) && (vc.Attributes["Description"] != null))
					{
						if (vc.VCType == VehicleCheckEnum.StdOverallTyreCondition )
						{
							// The description is HTML-encoded because it goes into the markup as
							// text; if several such checks exist, the last one wins.
							tyreCondit = WebUtility.HtmlEncode(((VC_StringDesc)vc).Description);
						}
					}
				}
			}

			if (tyreList.Count > 0)
			{
				//skip axles holding spares to find the front axle
				int frontAxle = 0;
				// Advances to the first axle without spare positions, and if every axle holds
				// spares, sparesOnly ends the loop at the last axle. For example, with axles 0
				// (SP1), 1 (LHI, RHI) and 2, frontAxle becomes index 1.
				while ((((SortedList)tyreList.GetByIndex(frontAxle)).ContainsKey("SP1") || ((SortedList)tyreList.GetByIndex(frontAxle)).ContainsKey("SP2")) && !sparesOnly)
				{
					if (frontAxle < tyreList.Count - 1)
						frontAxle++;
					else
						sparesOnly = true;
				}

				SortedList frontWheels = (SortedList)tyreList.GetByIndex(frontAxle);
				// A two-wheel front axle combined with the HideRedundantTyreOptionsOnReports
				// setting (false by default) switches to a layout that shows only the inner
				// columns, labelled Depth, with outer and middle cells blank.
				if (frontWheels.Count == 2 && ConfigManager.GetBoolean("HideRedundantTyreOptionsOnReports", false))
					hideDuplicates = true;

				tyreHTML.Append("<table class='InfoText' width='100%'>\r\n");
				tyreHTML.Append("<tr><td colspan='1' width='25%' class='FieldText'>Tyres Condition:</td>");
				tyreHTML.Append("<td width='75%' colspan='4'>" + tyreCondit + "</td></tr>\r\n");
				tyreHTML.Append("</table>\r\n");
				tyreHTML.Append("<table class='InfoText'><tr>\r\n");
				tyreHTML.Append("<td style='width: 90%'>");
				tyreHTML.Append("<table class='InfoText' width='100%'>\r\n");
				tyreHTML.Append("<tr><td class='FieldText'>Tyres - Tread Depth (MM):</td></tr>\r\n");
				tyreHTML.Append("</table>");
				tyreHTML.Append("<table class='InfoText' width='75%' align='center'>\r\n");
				tyreHTML.Append("<tr><td>&nbsp;</td></tr>\r\n");
				tyreHTML.Append("<tr><td colspan='2'>&nbsp;</td><td colspan='3' align='left' class='FieldText' style='border-bottom: black thin solid'>Left Tyre</td><td colspan='3' align='left' class='FieldText' style='border-bottom: black thin solid'>Right Tyre</td><td colspan='1' width='7%'>&nbsp;</td></tr>\r\n");
				tyreHTML.Append("<tr><td width='15%' align='center' class='FieldText'>&nbsp;</td><td width='10%' align='center' class='FieldText'>Axles</td>");
				if (hideDuplicates)
				{
					tyreHTML.Append("<td width='10%' align='center' class='FieldText'>&nbsp;</td><td width='10%' align='center' class='FieldText'>&nbsp;</td><td width='10%'  align='center' class='FieldText'>Depth</td><td width='10%' colspan='3' align='center' class='FieldText'>Depth</td><td width='10%' align='center' class='FieldText'>&nbsp;</td><td width='10%' align='center' class='FieldText'>&nbsp;</td>");
				}
				else
				{
					tyreHTML.Append("<td width='10%' align='center' class='FieldText'>Outer</td><td width='10%' align='center' class='FieldText'>Middle</td><td width='10%' align='center' class='FieldText'>Inner</td>");
					tyreHTML.Append("<td width='10%' align='center' class='FieldText'>Inner</td><td width='10%' align='center' class='FieldText'>Middle</td><td width='10%' align='center' class='FieldText'>Outer</td>");
				}
				tyreHTML.Append("<td align='center' class='FieldText' width='15%'>&nbsp;</td></tr>\r\n");

				//loop through axles
				for (int i = 0; i < tyreList.Count; i++)
				{
					SortedList wheels = (SortedList)tyreList.GetByIndex(i);

					// An axle holding spares adds a row to the spares string instead of the main
					// table, and those rows are appended after all axle rows.
					if (wheels.ContainsKey("SP1") || wheels.ContainsKey("SP2"))
					{
						spares += "<tr><td>&nbsp;</td></tr><tr style='font-style: italic'><td align='center'>Spares</td><td>&nbsp;</td><td>&nbsp;</td><td align='center'>";
						if (wheels.ContainsKey("SP1"))
							spares += ((VC_Tyre)wheels["SP1"]).TreadDepth.ToString("N1");
						spares += "</td><td align='center'>";
						if (wheels.ContainsKey("SP2"))
							spares += ((VC_Tyre)wheels["SP2"]).TreadDepth.ToString("N1");
						spares += "</td><td>&nbsp;</td><td colspan='2'>&nbsp;</td></tr>\r\n";
					}
					else
					{
						tyreHTML.Append("<tr>");
						// The front axle is labelled LHF and RHF, and the last index LHR and RHR.
						// The front check comes first, so if the front axle is also last, it shows
						// front labels only. A spare axle at the end means no row gets a rear
						// label.
						if (i == frontAxle)
							tyreHTML.Append("<td class='InfoText' width='15%' align='right'>LHF</td>");
						else if (i == tyreList.Count - 1)
							tyreHTML.Append("<td class='InfoText' width='15%' align='right'>LHR</td>");
						else
							tyreHTML.Append("<td>&nbsp;</td>");

						// Shows the index in sorted order, starting at 0, rather than the stored
						// axle value.
						tyreHTML.Append("<td class='InfoText' width='10%' align='center'>" + i.ToString() + "</td>");

						// When duplicates are hidden, blank cells keep the same column count as
						// the full layout.
						if (hideDuplicates == false)
						{
							tyreHTML.Append("<td class='InfoText' width='10%' align='center'>");
							if (wheels.ContainsKey("LHO"))
								tyreHTML.Append(((VC_Tyre)wheels["LHO"]).TreadDepth.ToString("N1"));
							tyreHTML.Append("</td>");
							tyreHTML.Append("<td class='InfoText' width='10%' align='center'>");
							if (wheels.ContainsKey("LHM"))
								tyreHTML.Append(((VC_Tyre)wheels["LHM"]).TreadDepth.ToString("N1"));
							tyreHTML.Append("</td>");
						}
						else
						{
							tyreHTML.Append("<td   width='10%' align='center'>&nbsp;</td><td   width='10%' align='center'>&nbsp;</td>");
						}

						tyreHTML.Append("<td class='InfoText'  width='10%' align='center'>");
						if (wheels.ContainsKey("LHI"))
							tyreHTML.Append(((VC_Tyre)wheels["LHI"]).TreadDepth.ToString("N1"));
						tyreHTML.Append("</td>");
						tyreHTML.Append("<td class='InfoText'  width='10%' align='center'>");
						if (wheels.ContainsKey("RHI"))
							tyreHTML.Append(((VC_Tyre)wheels["RHI"]).TreadDepth.ToString("N1"));
						tyreHTML.Append("</td>");

						if (hideDuplicates == false)
						{
							tyreHTML.Append("<td class='InfoText' width='10%' align='center'>");
							if (wheels.ContainsKey("RHM"))
								tyreHTML.Append(((VC_Tyre)wheels["RHM"]).TreadDepth.ToString("N1"));
							tyreHTML.Append("</td>");
							tyreHTML.Append("<td class='InfoText' width='10%' align='center'>");
							if (wheels.ContainsKey("RHO"))
								tyreHTML.Append(((VC_Tyre)wheels["RHO"]).TreadDepth.ToString("N1"));
							tyreHTML.Append("</td>");
						}
						else
						{
							tyreHTML.Append("<td   width='10%' align='center'>&nbsp;</td><td   width='10%' align='center'>&nbsp;</td>");
						}

						if (i == frontAxle)
							tyreHTML.Append("<td width='15%'>RHF</td>");
						else if (i == tyreList.Count - 1)
							tyreHTML.Append("<td width='15%'>RHR</td>");
						else
							tyreHTML.Append("<td>&nbsp;</td>");

						tyreHTML.Append("</tr>\r\n");
					}
				}
				tyreHTML.Append(spares);
				tyreHTML.Append("</table>\r\n");
				tyreHTML.Append("</td></tr>\r\n</table>\r\n");
			}
			// When tyres were found, Nullvalue stays empty and the insert at position 0 changes
			// nothing. Otherwise the builder is empty and the placeholder becomes the whole
			// output.
			string Nullvalue = "";
			if (tyreList.Count < 1)
			{
					Nullvalue = "<table width='100%'><tr><td>&nbsp;</td></tr>"
					+ "<tr><td width='25%' colspan='1' class='FieldText'>Tyres Condition:</td> "
					+ "<td class='InfoText' width='75%' colspan='4'>" + tyreCondit + "</td></tr>"
					+ "<tr><td width='6%'>&nbsp;</td>"
					+ "<td width='25%' class='FieldText'>Tread Depth LHF:</td><td width='19%'>&nbsp;</td>"
					+ "<td width='25%' class='FieldText'>Tread Depth RHF:</td><td width='25%'>&nbsp;</td></tr>"
					+ "<tr><td width='6%'>&nbsp;</td><td width='25%' class='FieldText'>Tread Depth LHR:</td>"
					+ "<td width='19%'>&nbsp;</td>"
					+ "<td width='25%' class='FieldText'>Tread Depth RHR:</td><td width='25%'>&nbsp;</td></tr></table>";
			}

			tyreHTML.Insert(0, Nullvalue);
	
			return sParameter.Replace(FTyreTable, tyreHTML.ToString());
		}
	
		#endregion
	}

}
