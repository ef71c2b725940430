using System.Runtime.InteropServices;

// Buffers of Module1 (obfuscated names kept as they are).

namespace a
{
	public struct w { }
	public struct z { }
	public struct ab { }
	public struct ac { }
	public struct ar { }
	public struct at { }
	public struct au { }
	public struct av { }
	public struct az { }
	public struct ba { }
	public struct bh { }
	public struct bm { }
	public struct bq { }
	public struct br { }
	public struct bs { }
	public struct bt { }
	public struct bu { }
	public struct bv { }
	public struct bw { }
	public struct bx { }
	public struct bz { }
	public struct cc { }
	public struct ch { }
	public struct ci { }
	public struct ck { }
	public struct dc { }
	public struct dd { }
	public struct dg { }
	public struct dh { }
}

public struct aw { }
