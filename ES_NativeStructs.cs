using System.Runtime.InteropServices;

// Native records of the smoothie blender menu file (.cbr) and its templates.
// Byte offsets follow the vEsCopyTo* packers (Module1.SmoothiePrograms.cs, Module1.SmoothieRecords.cs)
// and the vSet/GetEmbeddedConfig readers (ES_frmMain.ViewsAndConfigRecords.cs,
// ES_frmMain.ConfigReadersAndBlendProfiles.cs); 16-bit words are stored big-endian (usEndianSwap).
// Arrays of records are fixed byte buffers reached through a pointer property.

/// <summary>
/// Header of the application strings block; no field of it is read.
/// </summary>
public struct _SMOOTHIE_APP_STRINGS { }

/// <summary>
/// Header of a smoothie .cbr file: identification, file version, display type and the counts
/// (extended blend and mix profiles per cup slot).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct tagES_CBRHEADERINFO
{
	public fixed byte ubFileId[4];
	public ushort uwVersion;
	public byte ubSmoothieUiType;
	public byte ubNumIcons;
	public byte ubNumSuperCategories;
	public byte ubNumSubCategories;
	public ushort uwNumRecipes;
	public byte ubNumFlavors;
	public byte ubNumMixins;
	public byte ubNumCups;
	public fixed byte ubNumBlendProfiles[8];
	public fixed byte ubNumMixProfiles[8];
}

/// <summary>
/// Language and font of one of the four language slots (BicLanguageId and _cLanguage name the
/// same byte).
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 4)]
public struct _ES_LANGUAGE_FONT
{
	[FieldOffset(0)] public sbyte BicLanguageId;
	[FieldOffset(0)] public sbyte _cLanguage;
	[FieldOffset(1)] public sbyte FontTableIndex;
	[FieldOffset(2)] public sbyte CharWidth;
	[FieldOffset(3)] public sbyte CharHeight;
}

/// <summary>
/// Display configuration of the Quarter VGA display (24 bytes). vSetEmbeddedConfig writes it under
/// the names UnitsIsEnglish ... MidCleaningOption, vGetEmbeddedConfig reads it under
/// bUnitsIsEnglish ... nZone2CleaningOption; both name the same bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct _CONFIGURATION
{
	[FieldOffset(0)] public bool UnitsIsEnglish;
	[FieldOffset(0)] public byte bUnitsIsEnglish;
	[FieldOffset(1)] public sbyte CurrentLanguage;
	[FieldOffset(1)] public sbyte bCurrentLanguage;
	[FieldOffset(2)] public sbyte BicLanguageCount;
	[FieldOffset(2)] public sbyte bLanguageCount;
	[FieldOffset(3)] public fixed byte ubLanguageFont[4 * 4];
	[FieldOffset(19)] public sbyte RinseTime;
	[FieldOffset(19)] public sbyte cRinseTime;
	[FieldOffset(20)] public short CleaningOptions;
	[FieldOffset(20)] public short tOptions;
	[FieldOffset(22)] public short MidCleaningOption;
	[FieldOffset(22)] public short nZone2CleaningOption;

	public _ES_LANGUAGE_FONT* Font { get { fixed (byte* p = ubLanguageFont) return (_ES_LANGUAGE_FONT*)p; } }
	public _ES_LANGUAGE_FONT* tLanguage { get { fixed (byte* p = ubLanguageFont) return (_ES_LANGUAGE_FONT*)p; } }
}

/// <summary>
/// Oldest configuration layout: units, languages as four 24-byte language names, no cleaning.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _CONFIGURATION_V0
{
	public byte bUnitsIsEnglish;
	public sbyte bCurrentLanguage;
	public sbyte bLanguageCount;
	public fixed sbyte tszLanguage[4 * 24];
}

/// <summary>
/// Configuration with language ids and fonts, no cleaning settings.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _CONFIGURATION_V1
{
	public byte bUnitsIsEnglish;
	public sbyte bCurrentLanguage;
	public sbyte bLanguageCount;
	public fixed byte ubLanguageFont[4 * 4];

	public _ES_LANGUAGE_FONT* tLanguage { get { fixed (byte* p = ubLanguageFont) return (_ES_LANGUAGE_FONT*)p; } }
}

/// <summary>
/// V1 plus rinse time and the cleaning option word (drain cleaning only).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _CONFIGURATION_V2
{
	public byte bUnitsIsEnglish;
	public sbyte bCurrentLanguage;
	public sbyte bLanguageCount;
	public fixed byte ubLanguageFont[4 * 4];
	public sbyte cRinseTime;
	public short tOptions;

	public _ES_LANGUAGE_FONT* tLanguage { get { fixed (byte* p = ubLanguageFont) return (_ES_LANGUAGE_FONT*)p; } }
}

/// <summary>
/// Layout of V2; the option word also carries the nozzle and whip cream door bits.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _CONFIGURATION_V3
{
	public byte bUnitsIsEnglish;
	public sbyte bCurrentLanguage;
	public sbyte bLanguageCount;
	public fixed byte ubLanguageFont[4 * 4];
	public sbyte cRinseTime;
	public short tOptions;

	public _ES_LANGUAGE_FONT* tLanguage { get { fixed (byte* p = ubLanguageFont) return (_ES_LANGUAGE_FONT*)p; } }
}

/// <summary>
/// Display configuration of the Full VGA display (24 bytes); zone 2 cleaning is ShakeCleaning.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _MRUI_CONFIGURATION
{
	public bool UnitsIsEnglish;
	public sbyte CurrentLanguage;
	public sbyte BicLanguageCount;
	public fixed byte ubLanguageFont[4 * 4];
	public sbyte RinseTime;
	public short CleaningOptions;
	public short ShakeCleaning;

	public _ES_LANGUAGE_FONT* Font { get { fixed (byte* p = ubLanguageFont) return (_ES_LANGUAGE_FONT*)p; } }
}

/// <summary>
/// Quarter VGA recipe (2908 bytes): 3 flavour ids, icon, four 22-byte names, sixteen 176-byte
/// programs (4 mixin ids and four 43-byte cup records each).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _RECIPE
{
	public fixed byte ubFlavors[3];
	public byte ubIconIndex;
	public fixed byte ubName[4 * 22];
	public fixed byte ubProgram[16 * 176];
}

/// <summary>
/// Full VGA recipe (2996 bytes): as _RECIPE with 44-byte names.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _MRUI_RECIPE
{
	public fixed byte ubFlavors[3];
	public byte ubIconIndex;
	public fixed byte ubName[4 * 44];
	public fixed byte ubProgram[16 * 176];
}

/// <summary>
/// Quarter VGA category (89 bytes): icon and four 22-byte names.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _CATEGORY
{
	public byte ubIconIndex;
	public fixed byte ubName[4 * 22];
}

/// <summary>
/// Full VGA category (177 bytes): icon and four 44-byte names.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _MRUI_CATEGORY
{
	public byte ubIconIndex;
	public fixed byte ubName[4 * 44];
}

/// <summary>
/// Quarter VGA flavour (98 bytes); the three words are big-endian.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _FLAVOR
{
	public byte ubId;
	public byte ubIconIndex;
	public fixed byte ubName[4 * 22];
	public byte ubProductLife;
	public byte ubFlavorDelay;
	public ushort uwVisc1;
	public ushort uwVisc4;
	public ushort uwInitialWeight;
}

/// <summary>
/// Full VGA flavour (186 bytes).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _MRUI_FLAVOR
{
	public byte ubId;
	public byte ubIconIndex;
	public fixed byte ubName[4 * 44];
	public byte ubProductLife;
	public byte ubFlavorDelay;
	public ushort uwVisc1;
	public ushort uwVisc4;
	public ushort uwInitialWeight;
}

/// <summary>
/// Quarter VGA mixin (175 bytes): names, type and four 21-byte unit names.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _MIXIN
{
	public byte ubId;
	public byte ubIconIndex;
	public fixed byte ubName[4 * 22];
	public byte ubType;
	public fixed byte ubUnits[4 * 21];
}

/// <summary>
/// Full VGA mixin (263 bytes).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _MRUI_MIXIN
{
	public byte ubId;
	public byte ubIconIndex;
	public fixed byte ubName[4 * 44];
	public byte ubType;
	public fixed byte ubUnits[4 * 21];
}

/// <summary>
/// Quarter VGA cup (93 bytes): volume in tenths of a fl oz (big-endian), height in tenths of an inch.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _CUPS
{
	public byte ubId;
	public byte ubIconIndex;
	public fixed byte ubName[4 * 22];
	public ushort uwVolume;
	public byte ubHeight;
}

/// <summary>
/// Full VGA cup (181 bytes).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _MRUI_CUPS
{
	public byte ubId;
	public byte ubIconIndex;
	public fixed byte ubName[4 * 44];
	public ushort uwVolume;
	public byte ubHeight;
}

/// <summary>
/// One record of CUPTEMPLATES.dat (15644 bytes, followed in the file by a big-endian CRC16): a
/// template name and the cup programs it holds.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _ES_PROGRAM_TEMPLATE
{
	public fixed byte ubName[28];
	public fixed byte ubProgram[64 * 244];
}

// Records of the .cbr file that keep what the editor holds and the display records above keep
// only in the display's units, shortened or not at all. 16-bit words are big-endian.

/// <summary>
/// Cleaning settings of ES_CLEANING_OPTIONS that the configuration records do not carry.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct _ES_CLEANING_VALUES
{
	public byte ubClothColor;
	public byte ubCleaningTools;
	public byte ubPersonalProtection;
	public byte ubPostCleaningCalibration;
	public byte ubPostSanitationRinse;
	public byte ubWaterSavingEnabled;
	public byte ubUShapedRinseNozzle;
}

/// <summary>
/// The items of a category: their count and 32 indexes (-1 after the last).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _ES_CATEGORY_ITEMS
{
	public short swItemsCounts;
	public fixed short swItemsIndex[32];
}

/// <summary>
/// Quantities (tenths of a gram), ice pause and profiles of one cup program of a recipe (28 bytes).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _ES_PROGRAM_VALUES
{
	public fixed ushort uwFlavorQty[3];
	public ushort uwWaterQty;
	public ushort uwIceQty;
	public byte ubIcePause;
	public byte ubHasBlendProfile;
	public fixed byte ubBlendPF[6];
	public fixed byte ubMixPF[6];
	public short swExtendedBlendPF;
	public short swExtendedMixPF;
}

/// <summary>
/// The selected mixins of a recipe and the values of its 16 x 4 cup programs.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _ES_RECIPE_VALUES
{
	public fixed byte ubSelectedMixins[4];
	public fixed byte ubProgram[64 * 28];

	public _ES_PROGRAM_VALUES* Program { get { fixed (byte* p = ubProgram) return (_ES_PROGRAM_VALUES*)p; } }
}

/// <summary>
/// Volume (tenths of a millilitre) and height (tenths of a centimetre) of a cup.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct _ES_CUP_VALUES
{
	public ushort uwVolume;
	public byte ubHeight;
}

/// <summary>
/// An extended blend or mix profile: ids, UTF-8 name and 21 steps of position, period, dwell
/// (words) and speed.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _ES_EXTENDED_PROFILE
{
	public byte ubId;
	public byte ubCupId;
	public byte ubStepsCount;
	public fixed byte ubName[44];
	public fixed byte ubStep[21 * 7];
}
