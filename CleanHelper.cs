/// <summary>
/// Plain configuration data: ES_CONFIGURATION holds language, font, unit and rinse settings and
/// nests an ES_CLEANING_OPTIONS of cleaning flags.
/// </summary>
public class ES_CLEANING_OPTIONS {
	public byte ClothColor;
	public byte CleaningTools;
	public byte PersonalProtection;
	public bool PostCleaningCalibration;
	public bool PostSanitationRinse;
	public bool WaterSavingEnabled;
	public bool UShapedRinseNozzle;
	public bool DrainCleaning;
	public bool WhipCreamDoorEnabled;
}

public class ES_CONFIGURATION {
	public sbyte SmoothieUiType;
	public sbyte CurrentLanguage;
	public sbyte LanguageCount;
	public ES_FONT[] Fonts;
	public bool UnitsIsEnglish;
	public sbyte RinseTime;
	public short zone2CleaningOption;
	public short zone1CleaningOption;
	public ES_CLEANING_OPTIONS CleaningOptions;
	
	/// <summary>
	/// Assigns nothing, so Fonts and CleaningOptions stay null until set.
	/// </summary>
	public ES_CONFIGURATION() {
	}
}
