/*
 * Reads the first two characters of a text line as a record ID and, for XG and XT lines,
 * characters 7 and 8 as a subtype, then chooses the record Type used to map that line. The choice
 * depends on the map type, which picks one slot of a three-entry Type array kept per ID in a
 * hashtable, on option flags, and for X3 on two configuration booleans. A PadMigration pass can
 * then override the first choice. Later lines can be appended to the stored text without their own
 * two-character prefix, and callers read back the chosen Type and the joined text.
 */
using System;
using System.Collections;
using System.Text;

using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
	/// <summary>
	/// Summary description for XRecordContainer.
	/// </summary>
	public class XRecordContainer
	{
		/// <summary>
		/// Stays null for unrecognised IDs, for unknown XT subtypes under PadMigration, and for G5
		/// when the map type selects slot 0.
		/// </summary>
		protected Type m_XRecType;

		private string m_XRecID;
		/// <summary>
		/// Set only for XG and XT lines and null otherwise, so the nested subtype switches are the
		/// only readers that can rely on it.
		/// </summary>
		private string m_XRecID_SubType;
		private StringBuilder m_XRecData;

		/// <summary>
		/// Cast to int to index the three-entry Type arrays, so any value outside 0 to 2 makes
		/// GetTypeForRecordID throw IndexOutOfRangeException.
		/// </summary>
		private XRecordMapTypeEnum mapType;
		private XRecordMapOptionsEnum mapOptions;

		/// <summary>
		/// Keys are plain IDs or ID plus subtype (XGG4, XT03), and each value is a three-entry Type
		/// array indexed by mapType.
		/// </summary>
		private Hashtable typeMap;


		#region CTOR & DTOR

		/// <summary>
		/// Constructor for XRecordContainer object
		/// </summary>
		public XRecordContainer(string line, XRecordMapTypeEnum MapType, XRecordMapOptionsEnum MapOptions)
		{
			mapType = MapType;
			mapOptions = MapOptions;

			// A line shorter than two characters throws here, and XG or XT lines need at least
			// nine characters for the subtype read.
			m_XRecID = line.Substring(0, 2);
			if (m_XRecID.StartsWith("XG") || m_XRecID.StartsWith("XT")) m_XRecID_SubType = line.Substring(7, 2);

			// Les espaces de fin ne sont pas mappés. Donc on ne les ajoute pas ici!
			m_XRecData = new StringBuilder(line); 

			// Runs last because it reads mapType, mapOptions and the subtype set above.
			Initialise();
		}

		/// <summary>
		/// Rebuilt on each Initialise call, so every container gets its own table.
		/// </summary>
		private void InitialiseHashtable()
		{
			typeMap = new Hashtable();
			typeMap.Add("X1", new Type[] { typeof(XRecordX1), typeof(XRecordX1), typeof(XRecordX1) });
			typeMap.Add("X2", new Type[] { typeof(XRecordX2), typeof(XRecord_PadX2), typeof(XRecord_PadX2) });
			typeMap.Add("X4", new Type[] { typeof(XRecordX4), typeof(XRecord_PadX4), typeof(XRecord_PadX4) });
			typeMap.Add("X6", new Type[] { typeof(XRecordX6), typeof(XRecord_PadX6), typeof(XRecord_PadX6) });
			typeMap.Add("X7", new Type[] { typeof(XRecordX7), typeof(XRecord_PadX7), typeof(XRecord_FullModelSelectionX7) });
			typeMap.Add("XGG4", new Type[] { typeof(XRecordXG_G4), typeof(XRecord_PadXG_G4), typeof(XRecord_PadXG_G4) });
			typeMap.Add("GI", new Type[] { typeof(XRecordGI), typeof(XRecord_PadGI), typeof(XRecord_PadGI) });
			typeMap.Add("G4", new Type[] { typeof(XRecordG4), typeof(XRecord_PadG4), typeof(XRecord_PadG4) });
			// Slot 0 is null, so G5 under map type 0 ends with no type.
			typeMap.Add("G5", new Type[] { null, typeof(XRecord_PadG5), typeof(XRecord_PadG5) });
			typeMap.Add("XT03", new Type[] { typeof(XRecord_PadXT_03), typeof(XRecord_PadXT_03), typeof(XRecord_PadXT_03) });
			typeMap.Add("X$", new Type[] { typeof(XRecord_XDollar), typeof(XRecord_XDollar), typeof(XRecord_XDollar) });
		}

		private Type GetTypeForRecordID(string recordID)
		{
			// A missing key fails the pattern match and yields null. For example, "X2" with
			// mapType 1 returns XRecord_PadX2.
			if (typeMap[recordID] is Type[] type) return type[(int)mapType];
			return null;
		}

		/// <summary>
		/// Initialise the type of this XRecord
		/// </summary>
		protected void Initialise()
		{
			// Must come first because several cases below read typeMap.
			InitialiseHashtable();

			switch (m_XRecID)
			{
				case "X1":
				case "X2":
				case "X4":
				case "X6":
					m_XRecType = GetTypeForRecordID(m_XRecID);
					break;
				case "X5":
					m_XRecType = typeof(XRecordX5);
					break;
				case "X7":
					// With UseUKModelOptions set, X7 follows the map type. Otherwise it always
					// takes slot 2, XRecord_FullModelSelectionX7, whatever mapType is.
					if ((mapOptions & XRecordMapOptionsEnum.UseUKModelOptions) != 0)
						m_XRecType = GetTypeForRecordID(m_XRecID);
					else
						m_XRecType = ((Type[])typeMap[m_XRecID])[2];
					break;
				case "X3":
					// Both keys default to false, so when neither is configured X3 maps to
					// XRecordX3_UK. Either one being true selects XRecordX3.
					if (ConfigManager.GetBoolean("EnablePhantomCalculation", false) || ConfigManager.GetBoolean("EnableAddModelOptions", false))
						m_XRecType = typeof(XRecordX3);
					else
						m_XRecType = typeof(XRecordX3_UK);
					break;
				case "GD":
					m_XRecType = typeof(XRecord_PadGD);
					break;
				// Any subtype not listed throws XRecordMapperException.
				case "XG":
					switch (m_XRecID_SubType)
					{
						case "A1":
							m_XRecType = typeof(XRecordXG_A1);
							break;
						case "A2":
							m_XRecType = typeof(XRecordXG_A2);
							break;
						case "A3":
							m_XRecType = typeof(XRecordXG_A3);
							break;
						case "A4":
							m_XRecType = typeof(XRecordXG_A4);
							break;
						case "A5":
							m_XRecType = typeof(XRecordXG_A5);
							break;
						case "A7":
							m_XRecType = typeof(XRecordXG_A7);
							break;
						case "A8":
							m_XRecType = typeof(XRecordXG_A8);
							break;
						case "A9":
							m_XRecType = typeof(XRecordXG_A9);
							break;
						case "FA":
							m_XRecType = typeof(XRecordXG_FA);
							break;
						case "G4":
							// The combined key XGG4 lets this subtype follow the map type like the
							// plain IDs do.
							m_XRecType = GetTypeForRecordID("XGG4");
							break;
						case "O1":
							m_XRecType = typeof(XRecordXG_O1);
							break;
						case "O2":
							m_XRecType = typeof(XRecordXG_O2);
							break;
						case "O3":
							m_XRecType = typeof(XRecordXG_O3);
							break;
						case "O4":
							m_XRecType = typeof(XRecordXG_O4);
							break;
						case "O8":
							m_XRecType = typeof(XRecordXG_O8);
							break;
						case "O9":
							m_XRecType = typeof(XRecordXG_O9);
							break;
						case "U8":
							m_XRecType = typeof(XRecordXG_U8);
							break;
						case "U9":
							m_XRecType = typeof(XRecordXG_U9);
							break;

						case "X3":
							m_XRecType = typeof(XRecordXG_X3);
							break;
						case "X4":
							m_XRecType = typeof(XRecordXG_X4);
							break;
						case "X5":
							m_XRecType = typeof(XRecordXG_X5);
							break;

						default:
							throw new XRecordMapperException("XRecord XG SubType not recognised: " + m_XRecID_SubType);
					}
			  break;
				case "XT":
					switch (m_XRecID_SubType)
					{
						case "03":
							m_XRecType = GetTypeForRecordID("XT03");
							break;
						case "15":
							m_XRecType = typeof(XRecord_PadXT_15);
							break;
						case "16":
							m_XRecType = typeof(XRec_XT_16);
							break;
						default:
							// Without PadMigration an unknown XT subtype throws. With it, the type
							// stays null unless the second pass below assigns one.
							if ((mapOptions & XRecordMapOptionsEnum.PadMigration) != XRecordMapOptionsEnum.PadMigration)
								throw new XRecordMapperException("XRecord XT SubType not recognised: " + m_XRecID_SubType);
							break;
					}
			  break;
				case "10":
					m_XRecType = typeof(XRecord10);
					break;
				case "20":
					m_XRecType = typeof(XRecord20);
					break;
				case "30":
					m_XRecType = typeof(XRecord30);
					break;
				case "40":
					m_XRecType = typeof(XRecord40);
					break;
				case "50":
					m_XRecType = typeof(XRecord50);
					break;
				case "60":
					m_XRecType = typeof(XRecord60);
					break;
				case "65":
					m_XRecType = typeof(XRecord65);
					break;
				case "70":
					m_XRecType = typeof(XRecord70);
					break;
				case "80":
					m_XRecType = typeof(XRecord80);
					break;
				case "90":
					m_XRecType = typeof(XRecord90);
					break;
				case "92":
					m_XRecType = typeof(XRecord92);
					break;
				case "94":
					m_XRecType = typeof(XRecord94);
					break;
				case "96":
					m_XRecType = typeof(XRecord96);
					break;
				case "99":
					m_XRecType = typeof(XRecord99);
					break;
				case "G0":
					m_XRecType = typeof(XRecord_PadG0);
					break;
				case "GI":
				case "G4":
				case "G5":
					m_XRecType = GetTypeForRecordID(m_XRecID);
					break;
				case "X$":
					m_XRecType = typeof(XRecord_XDollar);
					break;
				// Unknown IDs give null rather than an exception, so callers of XRecType must
				// handle null.
				default:
					m_XRecType = null;
					break;
			}

			// This second pass runs after the first and overwrites its result. It is the only
			// place X9 and XT subtypes 02 to 11 get a type.
			if ((mapOptions & XRecordMapOptionsEnum.PadMigration) == XRecordMapOptionsEnum.PadMigration)
			{
				switch (m_XRecID)
				{
					case "X$":
						m_XRecType = typeof(XRecord_XDollar);
						break;
					case "X5":
						m_XRecType = typeof(XRecordX5);
						break;
					case "X9":
						m_XRecType = typeof(XRecordX9);
						break;
					// XT subtypes not listed here, such as 03 and 16, keep whatever the first pass
					// chose.
					case "XT":
						switch (m_XRecID_SubType)
						{
							case "02":
								m_XRecType = typeof(XRecord_PadXT_02);
								break;
							case "04":
								m_XRecType = typeof(XRecord_PadXT_04);
								break;
							case "05":
								m_XRecType = typeof(XRecord_PadXT_05);
								break;
							case "06":
								m_XRecType = typeof(XRecord_PadXT_06);
								break;
							case "07":
								m_XRecType = typeof(XRecord_PadXT_07);
								break;
							case "08":
								m_XRecType = typeof(XRecord_PadXT_08);
								break;
							case "10":
								m_XRecType = typeof(XRecord_PadXT_10);
								break;
							case "11":
								m_XRecType = typeof(XRecord_PadXT_11);
								break;
							case "15":
								m_XRecType = typeof(XRecord_PadXT_15);
								break;
							default:
								break;
						}
						break;
					default:
						break;
				}
			}
		}


		#endregion


		#region Public Methods

		/// <summary>
		/// Returns the type of this XRecord
		/// </summary>
		public Type XRecType
		{
			get { return m_XRecType; }
		}

		/// <summary>
		/// Returnes the XRecord data
		/// </summary>
		public string XRecData
		{
			// Returns the first line with its prefix, followed by the tails of any appended lines.
			get { return m_XRecData.ToString(); }
		}

		public void AppendLine(string line)
		{
			// Drops the first two characters of each appended line, so appending "X2ABC" adds
			// "ABC". A line shorter than two characters throws.
			m_XRecData.Append(line.Substring(2, line.Length - 2));
		}

		#endregion
	}
}
