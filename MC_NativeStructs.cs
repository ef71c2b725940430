using System.Runtime.InteropServices;

// Native records of the eikon oven menu file (.cbr) and menu key.
// Multi-byte values are stored big-endian (the writers swap them with usEndianSwap/unEndianSwap).
// Arrays of records are inline records with a ref indexer (C# has no fixed buffers of structs).

/// <summary>
/// Four, five, six or seven records in a row; [i] gives the i-th record in place.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _MC_ARRAY4<T> where T : unmanaged
{
	private T e0, e1, e2, e3;
	public ref T this[int i] { get { fixed (T* p = &e0) return ref p[i]; } }
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _MC_ARRAY5<T> where T : unmanaged
{
	private T e0, e1, e2, e3, e4;
	public ref T this[int i] { get { fixed (T* p = &e0) return ref p[i]; } }
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _MC_ARRAY6<T> where T : unmanaged
{
	private T e0, e1, e2, e3, e4, e5;
	public ref T this[int i] { get { fixed (T* p = &e0) return ref p[i]; } }
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _MC_ARRAY7<T> where T : unmanaged
{
	private T e0, e1, e2, e3, e4, e5, e6;
	public ref T this[int i] { get { fixed (T* p = &e0) return ref p[i]; } }
}

/// <summary>
/// One text in the oven's BTS coding, zero terminated: a preheat label of up to 20 characters
/// (MC_frmEditPreheats), up to 3 bytes each in the UTF-8 coded languages, plus its terminator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _MC_BTS_STRING
{
	public fixed byte vBtsBuff[64];
}

/// <summary>
/// A language name in the oven's BTS coding, zero terminated; [i] gives byte i in place.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _MC_BTS_NAME
{
	public fixed byte vBtsBuff[32];
	public ref byte this[int i] { get { fixed (byte* p = vBtsBuff) return ref p[i]; } }
}

/// <summary>
/// One preheat: temperature in tenths of a degree (0xFFFF = unused) and a label per language.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct _MC_PREHEAT_SP
{
	public ushort unTemp;
	public _MC_ARRAY4<_MC_BTS_STRING> V1x001C;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct _MC_APH_SETPOINT
{
	public ushort temp;
	public uint time;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct _MC_AUTOPREHEAT
{
	public byte enabled;
	public _MC_ARRAY5<_MC_APH_SETPOINT> setpoint;
}

/// <summary>
/// Language and font of one of the four language slots.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct _MC_LANGUAGE_FONT
{
	public byte ubLanguage;
	public byte ubFontTabIndex;
	public byte ubFontCharWidth;
	public byte ubFontCharHeight;
}

/// <summary>
/// Language slot of the later layouts: the language name (BTS coded, zero terminated) and its font.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _MC_LANGUAGE_NAME
{
	public _MC_BTS_NAME ubLanguageName;
	public byte ubFontTabIndex;
	public ushort unFontCharWidth;
	public ushort unFontCharHeight;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct _MC_ITPS01
{
	public sbyte ubValPreHeatSpNb;
	public sbyte ubValLanguage;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct _MC_LBL_CODE
{
	public _MC_ITPS01 stItps01;
}

/// <summary>
/// Sound, temperature, names and passwords block of _MC_CONFIGURATION.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _MC_V1x4309
{
	public ushort unValConfigId;
	public byte ubValTempUnitEnable;
	public ushort unValTempUnitEnable;
	public byte unSiteUniqIdCheckAdd;
	public byte unValTouchPadSndz;
	public byte ubValTouchGlobe;
	public byte ubValMgtrEco;
	public byte ubValEcoStart;
	public ushort unValConfigIdAdd;
	public fixed byte DntCareParam01[32];
	public fixed byte DntCareParam02[16];
	public fixed byte DntCareParam03[16];
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct _MC_V1x4307
{
	public ushort usValCPUMode;
	public byte ubValUserQSAllow;
	public byte ubValX1Allow;
	public byte ubValFavoriteAllow;
}

/// <summary>
/// Languages, preheats and auto-preheat timers block of _MC_CONFIGURATION.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct _MC_V1x4016
{
	public _MC_ARRAY4<_MC_LANGUAGE_FONT> usPreHSp;
	public byte ubLastPreHSpIndex;
	public _MC_ARRAY6<_MC_PREHEAT_SP> stPreHSp;
	public _MC_ARRAY7<_MC_AUTOPREHEAT> AutoPreheatTimer;
}

/// <summary>
/// Oven configuration as the current ovens read it (vSetEmbeddedConfig).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _MC_CONFIGURATION
{
	public _MC_V1x4309 V1x4309;
	public _MC_V1x4307 V1x4307;
	public _MC_LBL_CODE ustLblCode;
	public fixed byte unRFU[32];
	public _MC_V1x4016 V1x4016;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct _MC_PREHEATS_V1
{
	public _MC_ARRAY6<_MC_PREHEAT_SP> stPreHSp;
}

/// <summary>
/// Oven configuration of the first file version (read only, three preheats used).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _MC_CONFIGURATION_V1
{
	public byte unValConfigId;
	public byte ubValTempUnitEnable;
	public ushort usValCPUMode;
	public sbyte ubLastPreHSpIndex;
	public sbyte ubValLanguage;
	public byte ubValUserQSAllow;
	public byte ubValX1Allow;
	public byte ubValFavoriteAllow;
	public _MC_ARRAY4<_MC_LANGUAGE_NAME> stPreHSp;
	public sbyte ubLastPreHeat;
	public _MC_PREHEATS_V1 stPreHeat;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct _MC_PREHEATS_V2
{
	public byte ubLastPreHSpIndex;
	public _MC_ARRAY6<_MC_PREHEAT_SP> stPreHSp;
	public _MC_ARRAY7<_MC_AUTOPREHEAT> AutoPreheatTimer;
}

/// <summary>
/// Oven configuration of the second file version (vSetEmbeddedConfig_V2 / vGetEmbeddedConfig_V2).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _MC_CONFIGURATION_V2
{
	public ushort usValConfigId;
	public byte ubValTempUnitEnable;
	public ushort usValCPUMode;
	public _MC_ITPS01 stItps01;
	public byte ubValUserQSAllow;
	public byte ubValX1Allow;
	public byte ubValFavoriteAllow;
	public ushort unValTempUnitEnable;
	public _MC_ARRAY4<_MC_LANGUAGE_NAME> stPreHSp;
	public _MC_PREHEATS_V2 stPreHeat;
	public fixed byte ubConfigName[32];
}

/// <summary>
/// Recipe of the e3/e4/e5 ovens (1446 bytes): icon at 0, four 22-byte names from 1, stage
/// count at 89, six 226-byte stages from 90 (vSetE3E4E5Recipe / vGetE3E4E5Recipe).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _MC_RECIPE
{
	public byte ubIconIndex;
	public fixed byte ubName[4 * 22];
	public byte ubStageCount;
	public fixed byte ubStage[6 * 226];
}

/// <summary>
/// Recipe with 230-byte stages (1470 bytes): the 226-byte stage plus radiant, elevator, fan 2
/// and alternate magnetrons (vSetAsiRecipe / vGetAsiRecipe).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _MC_ASI_RECIPE
{
	public byte ubIconIndex;
	public fixed byte ubName[4 * 22];
	public byte ubStageCount;
	public fixed byte ubStage[6 * 230];
}

/// <summary>
/// Category record: icon, four 22-byte names and up to 64 recipe indexes (-1 = free); a super
/// group (e2s star) lists categories instead of recipes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _MC_CATEGORY
{
	public byte ubIsSuperGroup;
	public byte ubIconIndex;
	public fixed byte ubName[4 * 22];
	public byte ubItemsCount;
	public fixed short swRecipesIndex[64];
}

/// <summary>
/// Header of a .cbr file: identification, file version, oven model, the member counts and
/// whether a screen saver image follows.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct tagCBRHEADERINFO
{
	public fixed byte ubFileId[4];
	public ushort uwVersion;
	public fixed byte ubOvenModel[32];
	public ushort uwNumIcons;
	public ushort uwNumCategories;
	public ushort uwNumRecipes;
	public byte ubScreenSaver;
}

/// <summary>
/// Header of a parameter block: its identifier and length in bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct tagPARAHEADER
{
	public ushort uwParaId;
	public ushort uwParaLength;
}
