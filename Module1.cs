/*
 * Declares the module-wide shared state and the native entry points that the rest of Module1 works
 * through. Most fields are static value types that keep a fixed address, so their addresses can be
 * passed straight to native calls. The imports fall into three groups: GDI and shell calls, C
 * runtime memory and string routines from MSVCR90.dll, and the SPI device calls from FTCSPI.dll.
 * The FTCSPI.dll functions report their outcome as a uint status code. Static fields start zeroed,
 * false or null until other code assigns them.
 */
using System;
using System.CodeDom.Compiler;
using System.Media;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Security.Principal;
using System.Windows.Forms;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps each of these static fields at one address for its whole
	/// lifetime, so a pointer taken to it stays valid while native code holds it and the field
	/// needs no pinning around each call.
	/// </summary>
	[FixedAddressValueType]
	internal static int nValue1;

	[FixedAddressValueType]
	internal static _SMOOTHIE_APP_STRINGS stAppStringsHeader;

	[FixedAddressValueType]
	internal static a.w buffer1;

	[FixedAddressValueType]
	internal static a.z buffer2;

	[FixedAddressValueType]
	internal static a.z buffer3;

	[FixedAddressValueType]
	internal static a.ab buffer4;

	[FixedAddressValueType]
	internal static a.ac buffer5;

	[FixedAddressValueType]
	internal static a.ac buffer6;

	[FixedAddressValueType]
	internal static tagES_CBRHEADERINFO stCbrFileInfo;

	[FixedAddressValueType]
	internal static float fEditSlopePoint1;

	[FixedAddressValueType]
	internal static float fEditSlopePoint2;

	[FixedAddressValueType]
	internal static a.ar buffer7;

	[FixedAddressValueType]
	internal static a.at buffer8;

	[FixedAddressValueType]
	internal static a.at buffer9;

	[FixedAddressValueType]
	internal static a.at buffer10;

	[FixedAddressValueType]
	internal static a.at buffer11;

	[FixedAddressValueType]
	internal static a.ar buffer12;

	[FixedAddressValueType]
	internal static a.ar buffer13;

	[FixedAddressValueType]
	internal static a.au buffer14;

	[FixedAddressValueType]
	internal static a.at buffer15;

	[FixedAddressValueType]
	internal static a.at buffer16;

	[FixedAddressValueType]
	internal static a.ar buffer17;

	[FixedAddressValueType]
	internal static a.ar buffer18;

	[FixedAddressValueType]
	internal static a.at buffer19;

	[FixedAddressValueType]
	internal static a.av buffer20;

	[FixedAddressValueType]
	internal static aw DWordValue;

	[FixedAddressValueType]
	internal static float fVerticalScaleFactor;

	[FixedAddressValueType]
	internal static float fHorizontalScaleFactor;

	[FixedAddressValueType]
	internal static tagPARAHEADER stConfigHeader_m;

	[FixedAddressValueType]
	internal static a.az arubWorkingBuff;

	[FixedAddressValueType]
	internal static a.ba buffer21;

	/// <summary>
	/// These print indexes and flags are shared by every caller with no locking. Before first
	/// assignment the indexes read as 0 and bPrintSettingsPage reads as false.
	/// </summary>
	[FixedAddressValueType]
	internal static int nPrintCatIndex;

	[FixedAddressValueType]
	internal static int nPrintLangIndex;

	[FixedAddressValueType]
	internal static int nPrintPageIndex;

	[FixedAddressValueType]
	internal static bool bPrintSettingsPage;

	[FixedAddressValueType]
	internal static int nPrintRecipeIndex;

	[FixedAddressValueType]
	internal static tagCBRHEADERINFO cbrHeaderInfo;

	[FixedAddressValueType]
	internal static _MC_CATEGORY category1;

	[FixedAddressValueType]
	internal static a.bh buffer22;

	[FixedAddressValueType]
	internal static _MC_CATEGORY category2;

	[FixedAddressValueType]
	internal static _MC_CATEGORY category3;

	[FixedAddressValueType]
	internal static a.bm buffer23;

	[FixedAddressValueType]
	internal static a.bq buffer24;

	[FixedAddressValueType]
	internal static a.br buffer25;

	[FixedAddressValueType]
	internal static a.br buffer26;

	[FixedAddressValueType]
	internal static a.bq buffer27;

	[FixedAddressValueType]
	internal static a.bs buffer28;

	[FixedAddressValueType]
	internal static a.br buffer29;

	[FixedAddressValueType]
	internal static a.bq buffer30;

	[FixedAddressValueType]
	internal static a.bs buffer31;

	[FixedAddressValueType]
	internal static a.bq buffer32;

	[FixedAddressValueType]
	internal static a.bt buffer33;

	[FixedAddressValueType]
	internal static a.br buffer34;

	[FixedAddressValueType]
	internal static a.bu buffer35;

	[FixedAddressValueType]
	internal static a.bq buffer36;

	[FixedAddressValueType]
	internal static int nValue2;

	[FixedAddressValueType]
	internal static a.bv buffer37;

	[FixedAddressValueType]
	internal static a.bv buffer38;

	[FixedAddressValueType]
	internal static a.bw buffer39;

	[FixedAddressValueType]
	internal static int nMk401PrintProgramIndex;

	/// <summary>
	/// These raw pointers start as null. The garbage collector neither tracks nor frees what they
	/// point to, so they dangle if that memory is released while they still hold its address.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static byte* pucMk402s1gMenuKey;

	[FixedAddressValueType]
	internal static int nMk402s1gPrintRecIndex;

	[FixedAddressValueType]
	internal unsafe static _MK_MK2_PROGRAM* pstMk402s1gProgram;

	[FixedAddressValueType]
	internal unsafe static _MK_MK2_PROFILE* pstMk402s1gProfile;

	[FixedAddressValueType]
	internal static int nMk402s2gPrintPageIndex;

	[FixedAddressValueType]
	internal static int nMk500THPrintProgramIndex;

	[FixedAddressValueType]
	internal static double dValue1;

	[FixedAddressValueType]
	internal static double dValue2;

	[FixedAddressValueType]
	internal static a.bz arucZenneniaLogo;

	[FixedAddressValueType]
	internal static a.cc buffer40;

	/// <summary>
	/// These structures are passed by address to SPI_Read, SPI_Write and SPI_SetGPIOs. Their fixed
	/// addresses let those calls receive a pointer to them directly.
	/// </summary>
	[FixedAddressValueType]
	internal static Ft_Higher_Output_Pins higherOutputPins1;

	[FixedAddressValueType]
	internal static Ft_Init_Condition initCondition1;

	[FixedAddressValueType]
	internal static uint dwValue1;

	[FixedAddressValueType]
	internal static a.ck buffer41;

	[FixedAddressValueType]
	internal static Ft_Higher_Output_Pins higherOutputPins2;

	[FixedAddressValueType]
	internal static Ft_Input_Output_Pins inputOutputPins;

	[FixedAddressValueType]
	internal static uint dwValue2;

	[FixedAddressValueType]
	internal static int nValue3;

	[FixedAddressValueType]
	internal static Ft_Init_Condition initCondition2;

	[FixedAddressValueType]
	internal static Ft_Wait_Data_Write waitDataWrite;

	[FixedAddressValueType]
	internal static uint dwValue3;

	[FixedAddressValueType]
	internal static a.ch buffer42;

	/// <summary>
	/// Has the same uint type that every FTCSPI.dll import returns, so it can hold the status of
	/// the last call made.
	/// </summary>
	[FixedAddressValueType]
	internal static uint ftStatus;

	[FixedAddressValueType]
	internal static Ft_Chip_Select_Pins chipSelectPins;

	[FixedAddressValueType]
	internal static uint dwValue4;

	[FixedAddressValueType]
	internal static int nFmAppProdIndex;

	[FixedAddressValueType]
	internal static _FM_COBRA_PRODUCT stDefaultProduct;

	[FixedAddressValueType]
	internal static a.dc arstFmProductLibProducts;

	[FixedAddressValueType]
	internal static a.dd arszFmProductLibButtonNames;

	[FixedAddressValueType]
	internal static int nPageCount;

	[FixedAddressValueType]
	internal static int nPageIndex;

	[FixedAddressValueType]
	internal static a.dg arszLanguages;

	[FixedAddressValueType]
	internal static a.dh arszVats;


	/// <summary>
	/// Returns the one capability value that nIndex selects for the handle passed in.
	/// </summary>
	[DllImport("gdi32.dll")]
	public static extern int GetDeviceCaps(IntPtr hMainWnd, int nIndex);

	/// <summary>
	/// The drive is a zero-based index, so 0 is A: and 2 is C:. The result is either a shell status
	/// code or an identifier for the format.
	/// </summary>
	[DllImport("Shell32.dll")]
	public static extern uint SHFormatDrive(IntPtr hMainWnd, uint drive, uint format, uint options);

	/// <summary>
	/// Returns clock ticks counted since the process started. Dividing the difference of two
	/// readings by CLOCKS_PER_SEC gives seconds; for example, a difference of 1500 ticks is 1.5
	/// seconds when CLOCKS_PER_SEC is 1000.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int clock();

	/// <summary>
	/// Compares bytes up to the first NUL. The result is negative, zero or positive, and only its
	/// sign is meaningful. Both pointers must reach a terminating zero.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strcmp(sbyte* p0, sbyte* p1);

	/// <summary>
	/// Copies p2 bytes from p1 to p0 and gives correct results even when the two ranges overlap.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memmove(void* p0, void* p1, uint p2);

	/// <summary>
	/// Bound through its decorated export name. It pairs only with allocations made by operator new
	/// in the same runtime, never with malloc.
	/// </summary>
	[DllImport("MSVCR90.dll", EntryPoint = "??3@YAXPAX@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void delete(void* p0);

	/// <summary>
	/// p1 is the destination capacity including the terminator, so copying an 8-character string
	/// needs p1 of at least 9. A nonzero result means the copy failed.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strcpy_s(sbyte* p0, uint p1, sbyte* p2);

	/// <summary>
	/// The count excludes the terminating NUL, so a buffer of strlen + 1 bytes is needed to copy
	/// the string.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint strlen(sbyte* p0);

	/// <summary>
	/// Returns null when the allocation fails. The block it returns is not zeroed, and it must be
	/// released with free from this same runtime.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* malloc(uint p0);

	/// <summary>
	/// Passing null does nothing. Freeing the same block twice, or freeing a block that did not
	/// come from this runtime's malloc, is undefined behaviour.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void free(void* p0);

	/// <summary>
	/// Only the low byte of p1 is written; for example, p1 of 0x1FF fills each byte with 0xFF.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memset(void* p0, int p1, uint p2);

	/// <summary>
	/// The result is undefined if the source and destination ranges overlap; memmove covers that
	/// case.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memcpy(void* p0, void* p1, uint p2);

	/// <summary>
	/// The FTCSPI.dll functions are bound by export ordinal rather than by name. If an ordinal does
	/// not match the DLL's export table, a different function is called with the wrong arguments.
	/// This call writes the device count through p0.
	/// </summary>
	[DllImport("FTCSPI.dll", EntryPoint = "#1", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint SPI_GetNumDevices(uint* p0);

	/// <summary>
	/// Every pointer argument must stay valid for the whole call. The fixed-address statics above
	/// meet this without pinning.
	/// </summary>
	[DllImport("FTCSPI.dll", EntryPoint = "#13", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint SPI_Read(uint p0, Ft_Init_Condition* p1, int p2, int p3, uint p4, a.bx* p5, uint p6, int p7, int p8, uint p9, a.ci* p10, uint* p11, Ft_Higher_Output_Pins* p12);

	[DllImport("FTCSPI.dll", EntryPoint = "#14", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint SPI_ClearDeviceCmdSequence(uint p0);

	/// <summary>
	/// Turns a status code into readable text written into a caller-supplied buffer. The uint
	/// arguments give the capacities of the buffers.
	/// </summary>
	[DllImport("FTCSPI.dll", EntryPoint = "#19", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint SPI_GetErrorCodeString(sbyte* p0, uint p1, sbyte* p2, uint p3);

	[DllImport("FTCSPI.dll", EntryPoint = "#6", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint SPI_InitDevice(uint p0, uint p1);

	[DllImport("FTCSPI.dll", EntryPoint = "#2", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint SPI_GetDeviceNameLocID(uint p0, sbyte* p1, uint p2, uint* p3);

	[DllImport("FTCSPI.dll", EntryPoint = "#12", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint SPI_Write(uint p0, Ft_Init_Condition* p1, int p2, int p3, uint p4, a.bx* p5, uint p6, int p7, uint p8, a.ci* p9, uint p10, Ft_Wait_Data_Write* p11, Ft_Higher_Output_Pins* p12);

	[DllImport("FTCSPI.dll", EntryPoint = "#10", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint SPI_SetGPIOs(uint p0, Ft_Chip_Select_Pins* p1, Ft_Input_Output_Pins* p2);

	/// <summary>
	/// The uint written through p2 is the device handle that the other SPI calls take as their
	/// first argument.
	/// </summary>
	[DllImport("FTCSPI.dll", EntryPoint = "#3", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint SPI_OpenEx(sbyte* p0, uint p1, uint* p2);

	[DllImport("FTCSPI.dll", EntryPoint = "#7", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint SPI_GetClock(uint p0, uint* p1);

	/// <summary>
	/// Ends use of the handle. Any later SPI call that passes the same handle has nothing open to
	/// act on.
	/// </summary>
	[DllImport("FTCSPI.dll", EntryPoint = "#5", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint SPI_Close(uint p0);
}
