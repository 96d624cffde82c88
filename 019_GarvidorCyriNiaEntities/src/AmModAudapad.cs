/*
 * Keeps eighteen named values, three ints and fifteen strings, in the Attributes collection
 * inherited from DocumentEntity instead of in fields. The constructor registers every name with a
 * number and a type, then builds the IsNull helper over that same collection. After that, each
 * typed property reads or writes its entry by name. The nested Attribute class repeats the names
 * as constants for code that works by name. The class attributes carry persistence details and one
 * association toward AmVersion, which gets no property in this class.
 */
#pragma warning disable 1591
namespace Garvidor.CyriNia.Entities
{
	using System;
	using System.Security.Principal;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	#region Entity AmModAudapad
	/// <summary>
	/// The association toward AmVersion is declared with 1, None and false, and like every
	/// association marked false in these entities it has no property in its own class.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "AMMAUD", "CYRINIA"), AssociationAttribute("AmModAudapad", "AmVersion", 1, AggregationType.None, false)]
	public class AmModAudapad : DocumentEntity
	{
		/// <summary>
		/// Set once in the constructor and handed the same Attributes collection the properties
		/// use; there is no setter, so it cannot be replaced later.
		/// </summary>
		private AmModAudapadIsNull m_IsNull;
		public AmModAudapadIsNull IsNull { get { return m_IsNull; } }

		#region InitializeAttributes

		/// <summary>
		/// Each name registered here must match, letter for letter, the literal its property
		/// indexes with and the constant in Attribute. Properties look entries up by that string,
		/// so a property whose name is missing here has no entry to read.
		/// </summary>
		private void InitialiseAttributes()
		{
			// Value-type entries are registered with 0 as their number, while every string entry
			// below gets 50 or 100.
			AddAttributeInfo("AnoFab", 0, typeof(int));
			AddAttributeInfo("AnoMod", 0, typeof(int));
			AddAttributeInfo("ClassEfenabrave", 50, typeof(string));
			AddAttributeInfo("CodCarroc", 50, typeof(string));
			AddAttributeInfo("CodFenaSeg", 100, typeof(string));
			AddAttributeInfo("CodFipe", 50, typeof(string));
			AddAttributeInfo("CodMotor", 50, typeof(string));
			AddAttributeInfo("CodPuerto", 50, typeof(string));
			AddAttributeInfo("CodTau", 50, typeof(string));
			AddAttributeInfo("CodTrans", 50, typeof(string));
			AddAttributeInfo("CombFipe", 50, typeof(string));
			AddAttributeInfo("DescCarroc", 50, typeof(string));
			AddAttributeInfo("DescFab", 100, typeof(string));
			AddAttributeInfo("DescMotor", 100, typeof(string));
			AddAttributeInfo("DescTrans", 100, typeof(string));
			AddAttributeInfo("MesFab", 0, typeof(int));
			AddAttributeInfo("OpcaoAno", 50, typeof(string));
			AddAttributeInfo("OpcionsExtra", 100, typeof(string));
		}
	
		#endregion  //InitialiseAttributes

		/// <summary>
		/// Order matters: InitialiseAttributes fills Attributes first, and only then is the IsNull
		/// helper created over it.
		/// </summary>
		public AmModAudapad()
		{
			InitialiseAttributes();
			m_IsNull = new AmModAudapadIsNull(Attributes);
		}

		#region Attributes

		/// <summary>
		/// Constants equal to the registered names, so callers can index Attributes without
		/// retyping the strings.
		/// </summary>
		public static class Attribute
		{
			public const string AnoFab = "AnoFab";
			public const string AnoMod = "AnoMod";
			public const string ClassEfenabrave = "ClassEfenabrave";
			public const string CodCarroc = "CodCarroc";
			public const string CodFenaSeg = "CodFenaSeg";
			public const string CodFipe = "CodFipe";
			public const string CodMotor = "CodMotor";
			public const string CodPuerto = "CodPuerto";
			public const string CodTau = "CodTau";
			public const string CodTrans = "CodTrans";
			public const string CombFipe = "CombFipe";
			public const string DescCarroc = "DescCarroc";
			public const string DescFab = "DescFab";
			public const string DescMotor = "DescMotor";
			public const string DescTrans = "DescTrans";
			public const string MesFab = "MesFab";
			public const string OpcaoAno = "OpcaoAno";
			public const string OpcionsExtra = "OpcionsExtra";
		}
		
		/// <summary>
		/// The getter unboxes straight to int, so an int must be stored under AnoFab; a null entry
		/// or a boxed long throws rather than reading as 0.
		/// </summary>
		public int AnoFab
		{
			get
			{
				return (int)Attributes["AnoFab"].Value;
			}
			set
			{
				Attributes["AnoFab"].Value = value;
			}
		}
			
		public int AnoMod
		{
			get
			{
				return (int)Attributes["AnoMod"].Value;
			}
			set
			{
				Attributes["AnoMod"].Value = value;
			}
		}
			
		/// <summary>
		/// String getters use as, so a null or non-string entry comes back as null instead of
		/// throwing; a stored int 5, for example, reads as null here.
		/// </summary>
		public string ClassEfenabrave
		{
			get
			{
				return Attributes["ClassEfenabrave"].Value as string;
			}
			set
			{
				Attributes["ClassEfenabrave"].Value = value;
			}
		}
			
		public string CodCarroc
		{
			get
			{
				return Attributes["CodCarroc"].Value as string;
			}
			set
			{
				Attributes["CodCarroc"].Value = value;
			}
		}
			
		public string CodFenaSeg
		{
			get
			{
				return Attributes["CodFenaSeg"].Value as string;
			}
			set
			{
				Attributes["CodFenaSeg"].Value = value;
			}
		}
			
		public string CodFipe
		{
			get
			{
				return Attributes["CodFipe"].Value as string;
			}
			set
			{
				Attributes["CodFipe"].Value = value;
			}
		}
			
		public string CodMotor
		{
			get
			{
				return Attributes["CodMotor"].Value as string;
			}
			set
			{
				Attributes["CodMotor"].Value = value;
			}
		}
			
		public string CodPuerto
		{
			get
			{
				return Attributes["CodPuerto"].Value as string;
			}
			set
			{
				Attributes["CodPuerto"].Value = value;
			}
		}
			
		public string CodTau
		{
			get
			{
				return Attributes["CodTau"].Value as string;
			}
			set
			{
				Attributes["CodTau"].Value = value;
			}
		}
			
		public string CodTrans
		{
			get
			{
				return Attributes["CodTrans"].Value as string;
			}
			set
			{
				Attributes["CodTrans"].Value = value;
			}
		}
			
		public string CombFipe
		{
			get
			{
				return Attributes["CombFipe"].Value as string;
			}
			set
			{
				Attributes["CombFipe"].Value = value;
			}
		}
			
		public string DescCarroc
		{
			get
			{
				return Attributes["DescCarroc"].Value as string;
			}
			set
			{
				Attributes["DescCarroc"].Value = value;
			}
		}
			
		public string DescFab
		{
			get
			{
				return Attributes["DescFab"].Value as string;
			}
			set
			{
				Attributes["DescFab"].Value = value;
			}
		}
			
		public string DescMotor
		{
			get
			{
				return Attributes["DescMotor"].Value as string;
			}
			set
			{
				Attributes["DescMotor"].Value = value;
			}
		}
			
		public string DescTrans
		{
			get
			{
				return Attributes["DescTrans"].Value as string;
			}
			set
			{
				Attributes["DescTrans"].Value = value;
			}
		}
			
		/// <summary>
		/// Same unboxing rule as AnoFab: the entry must hold an int when read, or the cast throws.
		/// </summary>
		public int MesFab
		{
			get
			{
				return (int)Attributes["MesFab"].Value;
			}
			set
			{
				Attributes["MesFab"].Value = value;
			}
		}
			
		public string OpcaoAno
		{
			get
			{
				return Attributes["OpcaoAno"].Value as string;
			}
			set
			{
				Attributes["OpcaoAno"].Value = value;
			}
		}
			
		/// <summary>
		/// Registered with 100 like DescFab, DescMotor, DescTrans and CodFenaSeg; the setter passes
		/// the value on unchanged, so no length is checked in this class.
		/// </summary>
		public string OpcionsExtra
		{
			get
			{
				return Attributes["OpcionsExtra"].Value as string;
			}
			set
			{
				Attributes["OpcionsExtra"].Value = value;
			}
		}
			
		#endregion  //Attributes
	}
	#endregion  //Entity AmModAudapad
}
#pragma warning restore 1591
