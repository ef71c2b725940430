using System.Runtime.InteropServices;

// Native records of the legacy oven menu keys and the FTCSPI adapter's parameter blocks.

/// <summary>
/// MenuKey one program (400/500, Microcook HD, 500 Harbor Roast): programs lie from byte 0 of the
/// key image, one after the other. Per stage the time in seconds and the indexes into the power and
/// temperature tables of Module1.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _MK_MK1_PROGRAM
{
	public fixed ushort usTime[3];
	public fixed byte ucPower[3];
	public fixed byte ucTemp[3];
	public byte Memory;
	public byte DEBUG;
	public byte ModeFFGH;
	public byte T3Flag;
	public byte X3Flag;
	public byte SafetyFlag;
}

/// <summary>
/// MenuKey one profile at byte 2024 of the key image. ucTempUnit is the low byte of usUnits; ucOvenType
/// holds the eSYS_CLASS the key was created for, ucPreheat the 500 Harbor Roast preheat (Module1.nMkGetTh500Preheat).
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
public struct _MK_MK1_PROFILE
{
	[FieldOffset(0)] public ushort usKeyCode;
	[FieldOffset(2)] public ushort usUnits;
	[FieldOffset(2)] public byte ucTempUnit;
	[FieldOffset(4)] public byte ucOvenType;
	[FieldOffset(5)] public byte ucPreheat;
}

/// <summary>
/// MenuKey2 program, 58 bytes from byte 626: preheat ADC (big endian), 6 stages of time (big endian),
/// power and fan, then the 20-byte name at +0x26.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _MK_MK2_PROGRAM
{
	public ushort usPreheat;
	public fixed byte arucStage[36];
	public fixed byte arucName[20];
}

/// <summary>
/// MenuKey2 profile at byte 31504: +0 unit (1 = °C, also read as ProfileType), +1 manual mode, +2
/// program protection, +5 ready band, +6 controller type, +7 screen saver.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
public struct _MK_MK2_PROFILE
{
	[FieldOffset(0)] public byte ucMk2TempUnit;
	[FieldOffset(0)] public byte ProfileType;
	[FieldOffset(5)] public byte ucMk2ReadyBand;
	[FieldOffset(6)] public byte ubControllerType;
}

// FTCSPI.h parameter blocks (BOOL and DWORD are 4 bytes).
public struct Ft_Higher_Output_Pins { public int bPin1State, bPin1ActiveState, bPin2State, bPin2ActiveState, bPin3State, bPin3ActiveState, bPin4State, bPin4ActiveState; }
public struct Ft_Init_Condition { public int bClockPinState, bDataOutPinState, bChipSelectPinState; public uint dwChipSelectPin; }
public struct Ft_Input_Output_Pins { public int bPin1InputOutputState, bPin1LowHighState, bPin2InputOutputState, bPin2LowHighState, bPin3InputOutputState, bPin3LowHighState, bPin4InputOutputState, bPin4LowHighState; }
public struct Ft_Wait_Data_Write { public int bWaitDataWriteComplete; public uint dwWaitDataWritePin; public int bDataWriteCompleteState; public uint dwDataWriteCompleteTimeoutmSecs; }
public struct Ft_Chip_Select_Pins { public int bADBUS3ChipSelectPinState, bADBUS4GPIO1PinState, bADBUS5GPIO2PinState, bADBUS6GPIO3PinState, bADBUS7GPIO4PinState; }
