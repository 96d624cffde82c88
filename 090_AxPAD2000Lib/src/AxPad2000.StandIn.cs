/*
 * Where there is no COM (Mono off Windows) AxHost can neither create the PAD2000 OCX nor its
 * window. There the control creates the PAD2000 stand-in instead: the class named like the coclass
 * in the assembly PAD2000 (stubs/PAD2000), and relays its events through the same multicaster
 * (without CreateSink: there a connection point cookie cannot even be finalized).
 */
using System;

namespace AxPAD2000Lib
{
	public partial class AxPad2000
	{
		protected override void CreateHandle()
		{
			if (Environment.OSVersion.Platform != PlatformID.Unix)
			{
				base.CreateHandle();
				return;
			}
			if (this.ocx != null)
				return;

			this.ocx = (PAD2000Lib._DPad2000) Activator.CreateInstance(Type.GetType("PAD2000Lib.Pad2000Class, PAD2000", true));
			this.eventMulticaster = new AxPad2000EventMulticaster(this);
			PAD2000Lib._DPad2000Events_Event events = (PAD2000Lib._DPad2000Events_Event) this.ocx;
			events.PadDestroyed += this.eventMulticaster.PadDestroyed;
			events.Loaded += this.eventMulticaster.Loaded;
		}
	}
}
