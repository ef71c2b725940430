using System.Runtime.InteropServices;

// Native records of the legacy oven menu keys and the FTCSPI adapter's parameter blocks.

public struct _MK_MK1_PROGRAM { }
public struct _MK_MK2_PROGRAM { }
public struct _MK_MK2_PROFILE { }
public struct Ft_Higher_Output_Pins { }
public struct Ft_Init_Condition { }
public struct Ft_Input_Output_Pins { }
public struct Ft_Wait_Data_Write { }
public struct Ft_Chip_Select_Pins { }
