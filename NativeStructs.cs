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
	public unsafe struct az { public fixed byte b[32768]; }	// menu key image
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
	public unsafe struct bx { public fixed byte b[256]; }	// SPI control bytes to write
	public unsafe struct bz { public fixed byte b[560]; }	// 140 x 32 logo, 1 bit a pixel
	public struct cc { }
	public struct ch { }
	public unsafe struct ci { public fixed byte b[65536]; }	// SPI data bytes
	public struct ck { }
	public unsafe struct dc { public fixed byte b[40 * 72]; }	// 40 _FM_COBRA_PRODUCT
	public unsafe struct dd { public fixed char b[40 * 17]; }	// 40 names of 16 chars + NUL
	public struct dg { }
	public struct dh { }
}

public struct aw { }
