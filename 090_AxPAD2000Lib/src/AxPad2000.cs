/*
 * Hosts the PAD2000 ActiveX control in Windows Forms by deriving from AxHost, which creates the
 * COM object from the class id passed to the base constructor and then calls AttachInterfaces,
 * where the object is cast to _DPad2000 and kept in ocx. Every property and method forwards
 * straight to ocx after throwing InvalidActiveXStateException while ocx is null, so nothing works
 * before the control exists. CreateSink connects an AxPad2000EventMulticaster to the control's
 * _DPad2000Events connection point, and DetachSink disconnects it through the saved cookie.
 * Properties typed Color are converted to and from OLE_COLOR on each access, and every other value
 * passes through unconverted.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace AxPAD2000Lib
{
	/// <summary>
	/// Support for binding a PAD2000Lib.Pad2000 ActiveX control to Windows Forms.
	/// </summary>
	[DefaultEvent("PadDestroyed"), DesignTimeVisible(true),
		AxHost.Clsid("{72b4eb5e-31c6-11d1-80c7-0000c00f1daa}")]
	public partial class AxPad2000 : AxHost
	{
		/// <summary>
		/// Interface to the hosted control and the only path into it. It is null until
		/// AttachInterfaces succeeds and stays null if the cast there throws. In that case every
		/// member below throws InvalidActiveXStateException instead of calling into COM.
		/// </summary>
		private PAD2000Lib._DPad2000 ocx = null;
		/// <summary>
		/// Sink object built in CreateSink and handed this control. It is the object registered
		/// with the control's connection point for _DPad2000Events, so it holds no value until
		/// CreateSink has run.
		/// </summary>
		private AxPad2000EventMulticaster eventMulticaster = null;
		/// <summary>
		/// Handle for the advised sink connection; DetachSink disconnects through it. It stays null
		/// if CreateSink threw before the cookie was created.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie = null;

		/// <summary>
		/// Create a new instance of AxPAD2000Lib.AxPad2000
		/// </summary>
		public AxPad2000()
			: base("72b4eb5e-31c6-11d1-80c7-0000c00f1daa")
		{
			// Registers AboutBox as the delegate AxHost invokes when the About box is requested,
			// for example from the designer. Because AboutBox checks ocx, such a request throws if
			// the ActiveX object has not been created yet.
			SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
		}

		/// <summary>
		/// The file path for the PAD2000.TYP file.
		/// </summary>
		[DispId(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String TypdatPath
		{
			// Like every accessor in this class, the getter first guards on ocx and then returns
			// the control's value as it comes. The exception names the property and the
			// PropertyGet kind, so the failing access can be identified from the message alone.
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("TypdatPath", AxHost.ActiveXInvokeKind.PropertyGet);
		
				// Nothing is cached in the wrapper; each read is a call across COM, so the result
				// always reflects the control's current value. All members are virtual, so a
				// subclass can override one and still reach the control through base.
				return ocx.TypdatPath;
			}
			// The setter differs only in reporting PropertySet. The string is not validated here,
			// so null or an empty path is handed to the control unchanged.
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("TypdatPath", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.TypdatPath = value;
			}
		}
		/// <summary>
		/// The path to the CDF data.
		/// </summary>
		[DispId(2), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String DataPathCDF
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("DataPathCDF", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.DataPathCDF;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("DataPathCDF", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.DataPathCDF = value;
			}
		}
		/// <summary>
		/// The input file.
		/// </summary>
		[DispId(3), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String InputFile
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("InputFile", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.InputFile;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("InputFile", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.InputFile = value;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether the toolbar is visible (True) or invisible (False).
		/// </summary>
		[DispId(4), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Boolean VisibleToolbar
		{
			get
			{
				// The null check must come before touching ocx; without it the read would fail
				// with a NullReferenceException that does not say which property was accessed.
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("VisibleToolbar", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.VisibleToolbar;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("VisibleToolbar", AxHost.ActiveXInvokeKind.PropertySet);
				
				// The flag is forwarded as given, and the wrapper does not read it back to confirm
				// that the control accepted it.
				ocx.VisibleToolbar = value;
			}
		}
		/// <summary>
		/// The output file.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(5)]
		public virtual System.String OutputFile
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("OutputFile", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.OutputFile;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("OutputFile", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.OutputFile = value;
			}
		}
		/// <summary>
		/// Gets or sets the measure of the zoom.
		/// </summary>
		[DispId(6), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Int16 ZoomDiff
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ZoomDiff", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.ZoomDiff;
			}
			// Int16 on both sides, so a C# int must be cast before assignment. An unchecked cast
			// of 40000 wraps to -25536 before the value ever reaches the control, and no range
			// check is made here.
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ZoomDiff", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ZoomDiff = value;
			}
		}
		/// <summary>
		/// Specifies the mode of the PAD2000 
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(7)]
		public virtual System.Int32 ShowMode
		{
			// The property type has to equal the _DPad2000 member type, because the getter returns
			// ocx.ShowMode directly and the setter assigns value without a cast. ShowMode is Int32
			// while StartMode is Int16, each matching its interface member.
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ShowMode", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.ShowMode;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ShowMode", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ShowMode = value;
			}
		}
		/// <summary>
		/// DesignerSerializationVisibility.Hidden, set on every property here, keeps the Windows
		/// Forms designer from writing the value into generated initialization code, so values are
		/// set from code at run time once the control exists. ComAliasName records that the control
		/// stores this Color as the unsigned OLE_COLOR type.
		/// </summary>
		[DispId(8), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("System.UInt32")]
		public virtual System.Drawing.Color ColorHelpLines
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorHelpLines", AxHost.ActiveXInvokeKind.PropertyGet);
				
				// OLE_COLOR keeps red in the low byte, so a stored 0x000000FF is read back as a
				// Color with R=255, G=0 and B=0.
				return AxHost.GetColorFromOleColor(ocx.ColorHelpLines);
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorHelpLines", AxHost.ActiveXInvokeKind.PropertySet);
				
				// The reverse conversion puts blue in the third byte: Color.FromArgb(0, 0, 255) is
				// stored as 0x00FF0000.
				ocx.ColorHelpLines = AxHost.GetOleColorFromColor(value);
			}
		}
		[ComAliasName("System.UInt32"), DispId(9), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Drawing.Color ColorInnerParts
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorInnerParts", AxHost.ActiveXInvokeKind.PropertyGet);
				
				return AxHost.GetColorFromOleColor(ocx.ColorInnerParts);
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorInnerParts", AxHost.ActiveXInvokeKind.PropertySet);
				
				// Named system colors survive the round trip. GetOleColorFromColor stores
				// SystemColors.Window as a system-color code rather than its current RGB, and
				// GetColorFromOleColor turns that code back into the system color.
				ocx.ColorInnerParts = AxHost.GetOleColorFromColor(value);
			}
		}
		[DispId(10), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("System.UInt32")]
		public virtual System.Drawing.Color ColorOuterParts
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorOuterParts", AxHost.ActiveXInvokeKind.PropertyGet);
				
				return AxHost.GetColorFromOleColor(ocx.ColorOuterParts);
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorOuterParts", AxHost.ActiveXInvokeKind.PropertySet);
				
				// Color.Empty gets no special treatment: its red, green and blue parts are zero,
				// so it is stored as 0x00000000 and read back as opaque black, not as Color.Empty.
				ocx.ColorOuterParts = AxHost.GetOleColorFromColor(value);
			}
		}
		[ComAliasName("System.UInt32"), DispId(11), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Drawing.Color ColorActivePart
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorActivePart", AxHost.ActiveXInvokeKind.PropertyGet);
				
				return AxHost.GetColorFromOleColor(ocx.ColorActivePart);
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorActivePart", AxHost.ActiveXInvokeKind.PropertySet);
				
				// OLE_COLOR has no alpha channel, so Color.FromArgb(128, 255, 0, 0) is stored as
				// 0x000000FF and read back as fully opaque red.
				ocx.ColorActivePart = AxHost.GetOleColorFromColor(value);
			}
		}
		[ComAliasName("System.UInt32"), DispId(12), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Drawing.Color ColorBuildGroups
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorBuildGroups", AxHost.ActiveXInvokeKind.PropertyGet);
				
				return AxHost.GetColorFromOleColor(ocx.ColorBuildGroups);
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorBuildGroups", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ColorBuildGroups = AxHost.GetOleColorFromColor(value);
			}
		}
		[ComAliasName("System.UInt32"), DispId(13), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Drawing.Color ColorUnits
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorUnits", AxHost.ActiveXInvokeKind.PropertyGet);
				
				return AxHost.GetColorFromOleColor(ocx.ColorUnits);
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorUnits", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ColorUnits = AxHost.GetOleColorFromColor(value);
			}
		}
		[DispId(14), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("System.UInt32")]
		public virtual System.Drawing.Color ColorCustomParts
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorCustomParts", AxHost.ActiveXInvokeKind.PropertyGet);
				
				return AxHost.GetColorFromOleColor(ocx.ColorCustomParts);
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorCustomParts", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ColorCustomParts = AxHost.GetOleColorFromColor(value);
			}
		}
		[ComAliasName("System.UInt32"), DispId(15), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Drawing.Color ColorSelectedParts
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorSelectedParts", AxHost.ActiveXInvokeKind.PropertyGet);
				
				return AxHost.GetColorFromOleColor(ocx.ColorSelectedParts);
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorSelectedParts", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ColorSelectedParts = AxHost.GetOleColorFromColor(value);
			}
		}
		/// <summary>
		/// Enum-typed property: the value crosses to the control as the underlying integer of the
		/// interop enum.
		/// </summary>
		[DispId(16), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual PAD2000Lib.enumModelOptionDlgFace AVFashion
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("AVFashion", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.AVFashion;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("AVFashion", AxHost.ActiveXInvokeKind.PropertySet);
				
				// Enum values are not checked. Any integer cast to enumModelOptionDlgFace, such as
				// (enumModelOptionDlgFace)99, is assigned to the control as given, even if no
				// member has that value.
				ocx.AVFashion = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("System.UInt32"), DispId(17)]
		public virtual System.Drawing.Color ColorNonValidParts
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorNonValidParts", AxHost.ActiveXInvokeKind.PropertyGet);
				
				return AxHost.GetColorFromOleColor(ocx.ColorNonValidParts);
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorNonValidParts", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ColorNonValidParts = AxHost.GetOleColorFromColor(value);
			}
		}
		[DispId(18), ComAliasName("System.UInt32"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Drawing.Color ColorCircle
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorCircle", AxHost.ActiveXInvokeKind.PropertyGet);
				
				return AxHost.GetColorFromOleColor(ocx.ColorCircle);
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorCircle", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ColorCircle = AxHost.GetOleColorFromColor(value);
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(19), ComAliasName("System.UInt32")]
		public virtual System.Drawing.Color ColorInnerLines
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorInnerLines", AxHost.ActiveXInvokeKind.PropertyGet);
				
				return AxHost.GetColorFromOleColor(ocx.ColorInnerLines);
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorInnerLines", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ColorInnerLines = AxHost.GetOleColorFromColor(value);
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether HelpTexts are displayed.
		/// </summary>
		[DispId(20), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Boolean HelpTextOn
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("HelpTextOn", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.HelpTextOn;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("HelpTextOn", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.HelpTextOn = value;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether the status bar is displayed.
		/// </summary>
		[DispId(21), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Boolean StatusBarOn
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("StatusBarOn", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.StatusBarOn;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("StatusBarOn", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.StatusBarOn = value;
			}
		}
		/// <summary>
		/// Boolean option backed directly by the control; reading it right after a set returns
		/// whatever the control now reports, not a stored copy.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(22)]
		public virtual System.Boolean InfoBarOn
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("InfoBarOn", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.InfoBarOn;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("InfoBarOn", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.InfoBarOn = value;
			}
		}
		[DispId(23), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual PAD2000Lib.enumColorOfInvalidParts NonValidParts
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("NonValidParts", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.NonValidParts;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("NonValidParts", AxHost.ActiveXInvokeKind.PropertySet);
				
				// As with the other enums, only the compiler's type check applies here;
				// out-of-range casts pass through.
				ocx.NonValidParts = value;
			}
		}
		[DispId(24), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Boolean Calculation
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("Calculation", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.Calculation;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("Calculation", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.Calculation = value;
			}
		}
		/// <summary>
		/// Gets or sets the registry key name.
		/// </summary>
		[DispId(25), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String RegistryKeyName
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("RegistryKeyName", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.RegistryKeyName;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("RegistryKeyName", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.RegistryKeyName = value;
			}
		}
		[DispId(26), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Boolean CarPictureOn
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("CarPictureOn", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.CarPictureOn;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("CarPictureOn", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.CarPictureOn = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(27)]
		public virtual PAD2000Lib.enumModelOptionDlgTestLevel AVTestLevel
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("AVTestLevel", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.AVTestLevel;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("AVTestLevel", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.AVTestLevel = value;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether the prices are visible or not.
		/// </summary>
		[DispId(28), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Boolean PricesOn
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("PricesOn", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.PricesOn;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("PricesOn", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.PricesOn = value;
			}
		}
		[DispId(29), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Int16 RepairButtonStyle
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("RepairButtonStyle", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.RepairButtonStyle;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("RepairButtonStyle", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.RepairButtonStyle = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(30)]
		public virtual PAD2000Lib.enumLogic Logic
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("Logic", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.Logic;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("Logic", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.Logic = value;
			}
		}
		[DispId(31), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Boolean CircleFilter
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("CircleFilter", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.CircleFilter;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("CircleFilter", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.CircleFilter = value;
			}
		}
		[DispId(32), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Boolean QuestionHU
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("QuestionHU", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.QuestionHU;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("QuestionHU", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.QuestionHU = value;
			}
		}
		[DispId(33), ComAliasName("System.UInt32"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Drawing.Color ColorOtherParts
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorOtherParts", AxHost.ActiveXInvokeKind.PropertyGet);
				
				return AxHost.GetColorFromOleColor(ocx.ColorOtherParts);
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorOtherParts", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ColorOtherParts = AxHost.GetOleColorFromColor(value);
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(34)]
		public virtual System.Boolean ZoomOnceOn
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ZoomOnceOn", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.ZoomOnceOn;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ZoomOnceOn", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ZoomOnceOn = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(35)]
		public virtual PAD2000Lib.enumZoneExpansion ZoneExpand
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ZoneExpand", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.ZoneExpand;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ZoneExpand", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ZoneExpand = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(36)]
		public virtual System.Boolean DirectOptionsOn
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("DirectOptionsOn", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.DirectOptionsOn;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("DirectOptionsOn", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.DirectOptionsOn = value;
			}
		}
		[DispId(37), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Boolean MultiselectPenOn
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("MultiselectPenOn", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.MultiselectPenOn;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("MultiselectPenOn", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.MultiselectPenOn = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(38)]
		public virtual System.Boolean ExitQuestion
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ExitQuestion", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.ExitQuestion;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ExitQuestion", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ExitQuestion = value;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether the menu should be shown.
		/// </summary>
		[DispId(39), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Boolean MenuOn
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("MenuOn", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.MenuOn;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("MenuOn", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.MenuOn = value;
			}
		}
		[DispId(40), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Boolean PadTreePartsOn
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("PadTreePartsOn", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.PadTreePartsOn;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("PadTreePartsOn", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.PadTreePartsOn = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(41)]
		public virtual System.Boolean SearchOn
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("SearchOn", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.SearchOn;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("SearchOn", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.SearchOn = value;
			}
		}
		[DispId(42), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Boolean ShortcutMenuOn
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ShortcutMenuOn", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.ShortcutMenuOn;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ShortcutMenuOn", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ShortcutMenuOn = value;
			}
		}
		[DispId(43), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Boolean ChecklistSwitch
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ChecklistSwitch", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.ChecklistSwitch;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ChecklistSwitch", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ChecklistSwitch = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(44)]
		public virtual System.Boolean GraphZoneSelOn
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("GraphZoneSelOn", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.GraphZoneSelOn;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("GraphZoneSelOn", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.GraphZoneSelOn = value;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether or not the shop tray is shown.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(45)]
		public virtual System.Boolean ShopTrayOn
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ShopTrayOn", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.ShopTrayOn;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ShopTrayOn", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ShopTrayOn = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(46)]
		public virtual PAD2000Lib.enumAZTTWMode AZTTWMode
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("AZTTWMode", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.AZTTWMode;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("AZTTWMode", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.AZTTWMode = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(47)]
		public virtual System.Boolean OptionsOn
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("OptionsOn", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.OptionsOn;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("OptionsOn", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.OptionsOn = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(48)]
		public virtual System.Int16 StartMode
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("StartMode", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.StartMode;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("StartMode", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.StartMode = value;
			}
		}
		[DispId(49), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual PAD2000Lib.enumUTselection UTselection
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("UTselection", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.UTselection;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("UTselection", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.UTselection = value;
			}
		}
		[DispId(50), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Boolean LightOn
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("LightOn", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.LightOn;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("LightOn", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.LightOn = value;
			}
		}
		/// <summary>
		/// Gets or sets the decimal separator (, / .)
		/// </summary>
		[DispId(51), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String DecimalSeparator
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("DecimalSeparator", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.DecimalSeparator;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("DecimalSeparator", AxHost.ActiveXInvokeKind.PropertySet);
				
				// The separator is typed as a string, not a char, so nothing here limits it to one
				// character or to the comma and period.
				ocx.DecimalSeparator = value;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether error messages are shown.
		/// </summary>
		[DispId(52), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Boolean ErrorBoxesOn
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ErrorBoxesOn", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.ErrorBoxesOn;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ErrorBoxesOn", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ErrorBoxesOn = value;
			}
		}
		[DispId(53), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String ClickdatPath
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ClickdatPath", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.ClickdatPath;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ClickdatPath", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ClickdatPath = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(54)]
		public virtual System.Boolean XMValueOn
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("XMValueOn", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.XMValueOn;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("XMValueOn", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.XMValueOn = value;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating dataset code.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(55)]
		public virtual System.String DatasetCode
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("DatasetCode", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.DatasetCode;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("DatasetCode", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.DatasetCode = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(56)]
		public virtual PAD2000Lib.enumDataLanguage DataLanguage
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("DataLanguage", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.DataLanguage;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("DataLanguage", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.DataLanguage = value;
			}
		}
		[DispId(57), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String ConstNSPPath
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ConstNSPPath", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.ConstNSPPath;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ConstNSPPath", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ConstNSPPath = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(58)]
		public virtual System.String ConstMOPath
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ConstMOPath", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.ConstMOPath;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ConstMOPath", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ConstMOPath = value;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether or not the euro switch is active.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(59)]
		public virtual System.Boolean EuroActive
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("EuroActive", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.EuroActive;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("EuroActive", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.EuroActive = value;
			}
		}
		/// <summary>
		/// Gets or sets the value of the euro conversion rate.
		/// </summary>
		[DispId(60), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Double EuroRate
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("EuroRate", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.EuroRate;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("EuroRate", AxHost.ActiveXInvokeKind.PropertySet);
				
				// No check on the rate: zero, a negative value or NaN is handed to the control
				// like any other double, without rounding.
				ocx.EuroRate = value;
			}
		}
		/// <summary>
		/// Gets or sets the country code.
		/// </summary>
		[DispId(61), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String CountryCode
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("CountryCode", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.CountryCode;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("CountryCode", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.CountryCode = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(62)]
		public virtual System.Boolean UniPriceWUOn
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("UniPriceWUOn", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.UniPriceWUOn;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("UniPriceWUOn", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.UniPriceWUOn = value;
			}
		}
		[DispId(63), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String CalcdatPath
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("CalcdatPath", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.CalcdatPath;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("CalcdatPath", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.CalcdatPath = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(64)]
		public virtual System.Int16 OptimalPercentage
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("OptimalPercentage", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.OptimalPercentage;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("OptimalPercentage", AxHost.ActiveXInvokeKind.PropertySet);
				
				// The percentage is not clamped here; 150 or -5 is forwarded unchanged as an
				// Int16.
				ocx.OptimalPercentage = value;
			}
		}
		[DispId(65), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Double LabRateBrkLocM
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("LabRateBrkLocM", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.LabRateBrkLocM;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("LabRateBrkLocM", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.LabRateBrkLocM = value;
			}
		}
		[DispId(66), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Double LabRateBrkLocP
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("LabRateBrkLocP", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.LabRateBrkLocP;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("LabRateBrkLocP", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.LabRateBrkLocP = value;
			}
		}
		[DispId(67), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Double LabRateBrkEurM
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("LabRateBrkEurM", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.LabRateBrkEurM;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("LabRateBrkEurM", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.LabRateBrkEurM = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(68)]
		public virtual System.Double LabRateBrkEurP
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("LabRateBrkEurP", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.LabRateBrkEurP;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("LabRateBrkEurP", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.LabRateBrkEurP = value;
			}
		}
		/// <summary>
		/// Gets or sets the user-interface language.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(69)]
		public virtual System.Int16 UserInterfaceLanguage
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("UserInterfaceLanguage", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.UserInterfaceLanguage;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("UserInterfaceLanguage", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.UserInterfaceLanguage = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(70)]
		public virtual System.String VNCModelName
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("VNCModelName", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.VNCModelName;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("VNCModelName", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.VNCModelName = value;
			}
		}
		/// <summary>
		/// Plain string property with the same guard as the rest; the wrapper keeps no copy of the
		/// value it sets.
		/// </summary>
		[DispId(71), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String Password
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("Password", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.Password;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("Password", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.Password = value;
			}
		}
		[DispId(72), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Boolean ReadOnly
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ReadOnly", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.ReadOnly;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ReadOnly", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ReadOnly = value;
			}
		}
		[DispId(73), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual PAD2000Lib.enumStartView StartView
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("StartView", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.StartView;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("StartView", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.StartView = value;
			}
		}
		[DispId(74), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Boolean DoNotAskPriceAndWU
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("DoNotAskPriceAndWU", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.DoNotAskPriceAndWU;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("DoNotAskPriceAndWU", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.DoNotAskPriceAndWU = value;
			}
		}
		/// <summary>
		/// Read-only: there is no setter, so assigning PadPath does not compile, and the value can
		/// only come from the control.
		/// </summary>
		[DispId(75), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String PadPath
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("PadPath", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.PadPath;
			}
		}
		/// <summary>
		/// The DispId values follow the control's dispatch ids rather than a running count, so they
		/// jump from 75 to 84 here. Unlike the Color-typed properties, this and the other Int32
		/// color members (DispIds 91, 92 and 96 to 98) pass raw integers with no OLE_COLOR
		/// conversion.
		/// </summary>
		[DispId(84), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Int32 ColorSameGuideNumber
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorSameGuideNumber", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.ColorSameGuideNumber;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorSameGuideNumber", AxHost.ActiveXInvokeKind.PropertySet);
				
				// The Int32 is assigned without translation, so Color.Red cannot be used directly
				// and the caller supplies the numeric form itself.
				ocx.ColorSameGuideNumber = value;
			}
		}
		/// <summary>
		/// Gets or sets path of the searchtree data file.
		/// </summary>
		[DispId(85), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String SearchTreeDataPath
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("SearchTreeDataPath", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.SearchTreeDataPath;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("SearchTreeDataPath", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.SearchTreeDataPath = value;
			}
		}
		/// <summary>
		/// Gets or sets the path of the paintdefinition data set.
		/// </summary>
		[DispId(86), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String PaintDefDataPath
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("PaintDefDataPath", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.PaintDefDataPath;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("PaintDefDataPath", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.PaintDefDataPath = value;
			}
		}
		/// <summary>
		/// Gets or sets the path to the model list.
		/// </summary>
		[DispId(87), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String ModelListPath
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ModelListPath", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.ModelListPath;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ModelListPath", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ModelListPath = value;
			}
		}
		[DispId(88), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String HailAssembliesPath
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("HailAssembliesPath", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.HailAssembliesPath;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("HailAssembliesPath", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.HailAssembliesPath = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(89)]
		public virtual System.String LanteTroIniPath
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("LanteTroIniPath", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.LanteTroIniPath;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("LanteTroIniPath", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.LanteTroIniPath = value;
			}
		}
		[DispId(90), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Boolean DataChanged
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("DataChanged", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.DataChanged;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("DataChanged", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.DataChanged = value;
			}
		}
		[DispId(91), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Int32 ColorInnerLinesNonPlausible
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorInnerLinesNonPlausible", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.ColorInnerLinesNonPlausible;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorInnerLinesNonPlausible", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ColorInnerLinesNonPlausible = value;
			}
		}
		[DispId(92), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Int32 ColorCustomPartsNonPlausible
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorCustomPartsNonPlausible", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.ColorCustomPartsNonPlausible;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorCustomPartsNonPlausible", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ColorCustomPartsNonPlausible = value;
			}
		}
		[DispId(95), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String AlternativeRepair
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("AlternativeRepair", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.AlternativeRepair;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("AlternativeRepair", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.AlternativeRepair = value;
			}
		}
		[DispId(96), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Int32 ColorSelectedLeftPart
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorSelectedLeftPart", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.ColorSelectedLeftPart;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorSelectedLeftPart", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ColorSelectedLeftPart = value;
			}
		}
		[DispId(97), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Int32 ColorSelectedRightPart
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorSelectedRightPart", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.ColorSelectedRightPart;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorSelectedRightPart", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ColorSelectedRightPart = value;
			}
		}
		[DispId(98), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Int32 ColorSelectedMainPart
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorSelectedMainPart", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.ColorSelectedMainPart;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ColorSelectedMainPart", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ColorSelectedMainPart = value;
			}
		}
		[DispId(102), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String AIRCTipsPath
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("AIRCTipsPath", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.AIRCTipsPath;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("AIRCTipsPath", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.AIRCTipsPath = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(103)]
		public virtual System.String AIRCOnlinePath
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("AIRCOnlinePath", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.AIRCOnlinePath;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("AIRCOnlinePath", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.AIRCOnlinePath = value;
			}
		}
		/// <summary>
		/// The "WTB"-host name.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(104)]
		public virtual System.String WTBDownloadHostName
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("WTBDownloadHostName", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.WTBDownloadHostName;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("WTBDownloadHostName", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.WTBDownloadHostName = value;
			}
		}
		/// <summary>
		/// The "WTB"-port.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(105)]
		public virtual System.String WTBDownloadPort
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("WTBDownloadPort", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.WTBDownloadPort;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("WTBDownloadPort", AxHost.ActiveXInvokeKind.PropertySet);
				
				// The port is typed as a string, so 8080 is passed as "8080", and nothing here
				// checks that the text is numeric or in range.
				ocx.WTBDownloadPort = value;
			}
		}
		/// <summary>
		/// The "WTB"-Country id.
		/// </summary>
		[DispId(106), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String WTBDownloadCountryId
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("WTBDownloadCountryId", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.WTBDownloadCountryId;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("WTBDownloadCountryId", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.WTBDownloadCountryId = value;
			}
		}
		/// <summary>
		/// The licence file.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(107)]
		public virtual System.String LicenseFilePath
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("LicenseFilePath", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.LicenseFilePath;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("LicenseFilePath", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.LicenseFilePath = value;
			}
		}
		/// <summary>
		/// Path to AZT tips.
		/// </summary>
		[DispId(108), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String AZTTipsPath
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("AZTTipsPath", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.AZTTipsPath;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("AZTTipsPath", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.AZTTipsPath = value;
			}
		}
		/// <summary>
		/// Path to manufacturer tips.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(109)]
		public virtual System.String ManufacturerTipsPath
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ManufacturerTipsPath", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.ManufacturerTipsPath;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("ManufacturerTipsPath", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.ManufacturerTipsPath = value;
			}
		}
		/// <summary>
		/// Path to other source tips.
		/// </summary>
		[DispId(110), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String OtherSourceTipsPath
		{
			get
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("OtherSourceTipsPath", AxHost.ActiveXInvokeKind.PropertyGet);
		
				return ocx.OtherSourceTipsPath;
			}
			set
			{
				if (ocx == null) 
					throw new AxHost.InvalidActiveXStateException("OtherSourceTipsPath", AxHost.ActiveXInvokeKind.PropertySet);
				
				ocx.OtherSourceTipsPath = value;
			}
		}

		/// <summary>
		/// Creates the sink connection between the event object and the ActiveX control.
		/// </summary>
		protected override void CreateSink()
		{
			// The multicaster is created first because the cookie needs it as the sink. The cookie
			// uses this.ocx, so this step relies on AttachInterfaces having already set ocx.
			try
			{
				eventMulticaster = new AxPad2000EventMulticaster(this);
				// Looks up the control's connection point for _DPad2000Events and advises
				// eventMulticaster on it. It throws if the control has no such connection point or
				// if ocx is null.
				cookie = new AxHost.ConnectionPointCookie(this.ocx, eventMulticaster, typeof(PAD2000Lib._DPad2000Events));
			}
			catch (Exception ) {}
		}

		/// <summary>
		/// Detaches the sink connection between the event object and the ActiveX control.
		/// </summary>
		protected override void DetachSink()
		{
			try
			{
				// If CreateSink never set cookie, this call throws and the catch below drops the
				// exception, so detaching never fails outward.
				cookie.Disconnect();
			}
			catch (Exception) {}	
		}

		/// <summary>
		/// AxHost calls this to attach to the underlying ActiveX object. GetOcx returns that object
		/// untyped, and the cast selects the _DPad2000 interface that every member here calls
		/// through.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try
			{
				// If the object does not implement _DPad2000, the cast throws, the exception is
				// dropped, and ocx stays null, so later member calls report
				// InvalidActiveXStateException.
				this.ocx = (PAD2000Lib._DPad2000) this.GetOcx();
			}
			catch (Exception) {}
		}
		
		/// <summary>
		/// Backing delegate for PadDestroyed; it is null while nothing is subscribed.
		/// </summary>
		private _DPad2000Events_PadDestroyedEventHandler _DPad2000Events_PadDestroyedEvent;
		/// <summary>
		///Fires when the underlying PAD2000 is destroyed.
		/// </summary>
		public event _DPad2000Events_PadDestroyedEventHandler PadDestroyed		{
			// Synchronized locks on this instance, so concurrent adds and removes cannot lose a
			// subscription through interleaved delegate combination.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				_DPad2000Events_PadDestroyedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				_DPad2000Events_PadDestroyedEvent -= value;
			}
		}
		/// <summary>
		/// Internal, so only code in this assembly can fire the event. The null check makes a call
		/// with no subscribers do nothing.
		/// </summary>
		internal void RaiseOnPadDestroyed(object sender, _DPad2000Events_PadDestroyedEvent e)
		{
			if (_DPad2000Events_PadDestroyedEvent != null)
			{
				// Handlers run synchronously, in subscription order, on the calling thread. An
				// exception from one handler stops the remaining ones and propagates to whoever
				// raised the event.
				_DPad2000Events_PadDestroyedEvent(sender, e);
			}
		}
		
		/// <summary>
		/// Backing delegate for Loaded; it is null until the first handler is added and again after
		/// the last one is removed.
		/// </summary>
		private _DPad2000Events_LoadedEventHandler _DPad2000Events_LoadedEvent;
		/// <summary>
		///Fires when the PAD2000 is loaded.
		/// </summary>
		public event _DPad2000Events_LoadedEventHandler Loaded		{
			// Locked on this instance like the PadDestroyed accessors, so subscriptions to both
			// events share one lock.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				_DPad2000Events_LoadedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				_DPad2000Events_LoadedEvent -= value;
			}
		}
		/// <summary>
		/// Same contract as RaiseOnPadDestroyed: a call is harmless with no subscribers, and sender
		/// and e are passed through untouched.
		/// </summary>
		internal void RaiseOnLoaded(object sender, _DPad2000Events_LoadedEvent e)
		{
			if (_DPad2000Events_LoadedEvent != null)
			{
				_DPad2000Events_LoadedEvent(sender, e);
			}
		}
		/// <summary>
		///Show about box of a PAD2000
		/// </summary>
		public virtual void AboutBox()
		{
			// Uses the MethodInvoke kind, as every method below does, so the exception tells a
			// failed method call apart from a property access.
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);

			ocx.AboutBox();
		}

		public virtual int LoadKalkulation(short nCurZone)
		{
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("LoadKalkulation", AxHost.ActiveXInvokeKind.MethodInvoke);

			// The zone number travels as Int16, and the int result is returned untouched; the
			// wrapper assigns no meaning to it.
			return ocx.LoadKalkulation(nCurZone);
		}

		/// <summary>
		/// Gets the licence.
		/// </summary>
		public virtual bool GetLicence(string cWhat)
		{
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("GetLicence", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.GetLicence(cWhat);
		}

		/// <summary>
		/// Loads the data for the specified manufacturer and car type.
		/// </summary>
		/// <param name="cManufacturer">Manufacturer</param>
		/// <param name="cCarType">Car type</param>
		public virtual bool LoadData(string cManufacturer, string cCarType)
		{
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("LoadData", AxHost.ActiveXInvokeKind.MethodInvoke);

			// Both arguments are strings, so passing car type and manufacturer in swapped order
			// still compiles; the control receives them positionally.
			return ocx.LoadData(cManufacturer, cCarType);
		}

		/// <summary>
		/// Shows the PAD.
		/// </summary>
		public virtual int ShowPad()
		{
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("ShowPad", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.ShowPad();
		}

		public virtual bool RegistrationNumber(string cCode)
		{
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("RegistrationNumber", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.RegistrationNumber(cCode);
		}

		/// <summary>
		/// The eight arguments are forwarded positionally to _DPad2000.GetAV. The bool flags and
		/// the two shorts sit side by side, so a swapped pair compiles and changes the call.
		/// </summary>
		public virtual string GetAV(string cInitAV, short nStyle, short nPlausibility, bool bSubType, bool bPen, bool bLight, string cManufacturer, string cMainType)
		{
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("GetAV", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.GetAV(cInitAV, nStyle, nPlausibility, bSubType, bPen, bLight, cManufacturer, cMainType);
		}
		public virtual int EditUserData(short nWhat)
		{
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("EditUserData", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.EditUserData(nWhat);
		}
		/// <summary>
		/// Returns object because the control's result is untyped; the wrapper neither inspects nor
		/// converts it, so the caller casts it.
		/// </summary>
		public virtual object CustomMOS(string grp)
		{
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("CustomMOS", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.CustomMOS(grp);
		}
		/// <summary>
		/// bShow is an int, not a bool, and is passed on without mapping, so any integer, not only
		/// 0 or 1, reaches the control.
		/// </summary>
		public virtual string GetRF(int bShow)
		{
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("GetRF", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.GetRF(bShow);
		}

		/// <summary>
		/// Takes the same int argument as GetRF, also forwarded without mapping, and returns the
		/// control's string as is.
		/// </summary>
		public virtual string GetLF(int bShow)
		{
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("GetLF", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.GetLF(bShow);
		}

		/// <summary>
		/// Creates a file.
		/// </summary>
		/// <param name="customerID">The customer ID.</param>
		/// <param name="manufacturer">The manufacturer.</param>
		/// <param name="model">The model of the vehicle</param>
		/// <param name="submodel">The submodel of the vehicle</param>
		/// <param name="modelOptions">The model options.</param>
		/// <param name="unitOfMechanicalLabourRate">The unit of mechanical labour rate.</param>
		/// <param name="mechanicalLabourRate1">The mechanical labour rate1.</param>
		/// <param name="mechanicalLabourRate2">The mechanical labour rate2.</param>
		/// <param name="mechanicalLabourRate3">The mechanical labour rate3.</param>
		/// <param name="unitOfPaintLabourRate">The unit of paint labour rate.</param>
		/// <param name="paintLabourRate">The paint labour rate.</param>
		/// <param name="paintSystem">The paint system.</param>
		public virtual int CreateFile(string customerID, string manufacturer, string model, string submodel, string modelOptions, string unitOfMechanicalLabourRate, string mechanicalLabourRate1, string mechanicalLabourRate2, string mechanicalLabourRate3, string unitOfPaintLabourRate, string paintLabourRate, string paintSystem)
		{
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("CreateFile", AxHost.ActiveXInvokeKind.MethodInvoke);

			// All twelve arguments are strings, including the labour rates, so no number
			// formatting happens here and the caller decides how a rate such as 45.5 is written.
			// Any two can be swapped without a compile error, so their order must match the
			// control's parameter list.
			return ocx.CreateFile(customerID, manufacturer, model, submodel, modelOptions, unitOfMechanicalLabourRate, mechanicalLabourRate1, mechanicalLabourRate2, mechanicalLabourRate3, unitOfPaintLabourRate, paintLabourRate, paintSystem);
		}

		/// <summary>
		/// Gets the file as a string.
		/// </summary>
		/// <returns>The file as string</returns>
		public virtual string GetFileAsString()
		{
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("GetFileAsString", AxHost.ActiveXInvokeKind.MethodInvoke);

			// The whole result comes back as one string from the control in a single COM call.
			return ocx.GetFileAsString();
		}

		/// <summary>
		/// Puts the file from a string.
		/// </summary>
		/// <param name="fileString">The file as string</param>
		public virtual int PutFileAsString(string fileString)
		{
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("PutFileAsString", AxHost.ActiveXInvokeKind.MethodInvoke);

			// Returns the control's int result unchanged; a failure code does not raise an
			// exception here.
			return ocx.PutFileAsString(fileString);
		}

	}
}
