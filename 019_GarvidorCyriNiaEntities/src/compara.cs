using System;
using Garvidor.Common.BaseEntities;
using System.Data.Common;

namespace Garvidor.CyriNia.Entities 
{
	[Serializable]
	[PersistenceInfo("OBID", "COMPAA", "CYRINIA")]
	public class compara : DocumentEntity
	{
		private comparaIsNull m_IsNull;

		public comparaIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		#region initialise attribute information

		private void InitialiseAttributes()
		{
			base.AddAttributeInfo(@"a", 16, typeof(System.String));
			base.AddAttributeInfo(@"b", 16, typeof(System.String));
			base.AddAttributeInfo(@"c", 16, typeof(System.String));
			base.AddAttributeInfo(@"criterio", 11, typeof(System.String));
			base.AddAttributeInfo(@"d", 16, typeof(System.String));
			base.AddAttributeInfo(@"e", 16, typeof(System.String));
			base.AddAttributeInfo(@"f", 16, typeof(System.String));
			base.AddAttributeInfo(@"g", 16, typeof(System.String));
			base.AddAttributeInfo(@"h", 16, typeof(System.String));
			base.AddAttributeInfo(@"i", 16, typeof(System.String));
			base.AddAttributeInfo(@"j", 16, typeof(System.String));
			base.AddAttributeInfo(@"k", 16, typeof(System.String));
			base.AddAttributeInfo(@"l", 16, typeof(System.String));
			base.AddAttributeInfo(@"longitud", 4, typeof(System.String));
			base.AddAttributeInfo(@"m", 16, typeof(System.String));
			base.AddAttributeInfo(@"n", 16, typeof(System.String));
			base.AddAttributeInfo(@"o", 16, typeof(System.String));
			base.AddAttributeInfo(@"p", 16, typeof(System.String));
			base.AddAttributeInfo(@"q", 16, typeof(System.String));
			
		}
		
		#endregion 

		/// <summary>
		/// Contructor
		/// </summary>
		public compara() : base()
		{
			InitialiseAttributes();
			m_IsNull = new comparaIsNull(base.Attributes);
		}
		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String a
		{
			get
			{ 
				return base.Attributes["a"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["a"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String b
		{
			get
			{ 
				return base.Attributes["b"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["b"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String c
		{
			get
			{ 
				return base.Attributes["c"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["c"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String criterio
		{
			get
			{ 
				return base.Attributes["criterio"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["criterio"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String d
		{
			get
			{ 
				return base.Attributes["d"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["d"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String e
		{
			get
			{ 
				return base.Attributes["e"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["e"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String f
		{
			get
			{ 
				return base.Attributes["f"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["f"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String g
		{
			get
			{ 
				return base.Attributes["g"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["g"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String h
		{
			get
			{ 
				return base.Attributes["h"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["h"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String i
		{
			get
			{ 
				return base.Attributes["i"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["i"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String j
		{
			get
			{ 
				return base.Attributes["j"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["j"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String k
		{
			get
			{ 
				return base.Attributes["k"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["k"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String l
		{
			get
			{ 
				return base.Attributes["l"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["l"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String longitud
		{
			get
			{ 
				return base.Attributes["longitud"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["longitud"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String m
		{
			get
			{ 
				return base.Attributes["m"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["m"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String n
		{
			get
			{ 
				return base.Attributes["n"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["n"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String o
		{
			get
			{ 
				return base.Attributes["o"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["o"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String p
		{
			get
			{ 
				return base.Attributes["p"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["p"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String q
		{
			get
			{ 
				return base.Attributes["q"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["q"].Value = value; 
			}
		}

		public static class Attribute
		{
			public const string a = "a";
			public const string b = "b";
			public const string c = "c";
			public const string criterio = "criterio";
			public const string d = "d";
			public const string e = "e";
			public const string f = "f";
			public const string g = "g";
			public const string h = "h";
			public const string i = "i";
			public const string j = "j";
			public const string k = "k";
			public const string l = "l";
			public const string longitud = "longitud";
			public const string m = "m";
			public const string n = "n";
			public const string o = "o";
			public const string p = "p";
			public const string q = "q";
		}
	}
}
