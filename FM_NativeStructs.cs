using System.Runtime.InteropServices;

// Native records of the fryer menu file and product library.

/// <summary>
/// One product as the fryer controller stores it: 72 bytes at the offsets that
/// vFmCopyToAppProduct and vFmCopyToCobraProduct use.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _FM_COBRA_PRODUCT
{
	public byte ProdId;					// 0
	public fixed char LongName[9];		// 1: 8 chars + NUL
	public fixed char ShortName[5];		// 19: 4 chars + NUL
	public byte FilterThreshold;		// 29
	public byte InstantOnTime;			// 30
	public byte HoldTime;				// 31
	public fixed short CookTime[5];		// 32
	public fixed short CookTemp[5];		// 42
	public fixed byte Sensitivity[5];	// 52
	public fixed byte AlertTextId[3];	// 57
	public fixed short AlertTime[3];	// 60
	public fixed byte AlertTone[3];		// 66
	public fixed byte AlertAckMode[3];	// 69
}

/// <summary>
/// Version words written at the head of a .cbr file (high byte, low byte each).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct _FM_COBRA_CBR_HEADER
{
	public ushort vmfw;
	public ushort cbrv;
	public ushort cvrv;
}
