using System.Runtime.InteropServices;
using System.Drawing;

/// <summary>
/// Sequential layout makes the native side see fields in declaration order, so reordering,
/// inserting or removing a field shifts every later field for the oven-control code.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public class MC_OVEN_CONFIGURATION
{
	[MarshalAs(UnmanagedType.BStr)] public string OvenModel;//Oven Model Name
	//Conventional Oven
	public short ServeMode;			//serve data (DISH_TEMP, CORE_TEMP, TEMP_PROBE)
	public sbyte CurrentLanguage;		//Currently selected language		
	public sbyte LanguageCount;		//nuber of languages supported by oven
	/// <summary>
	/// ByValArray needs exactly 10 elements when marshaled; a null or shorter array fails
	/// marshaling, so allocate all slots.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public MC_FONT[] Fonts;//Font info
	public bool AllowQSEscape;		//Quick serve can escape from cooking
	/// <summary>
	/// True means Celsius; false means the other unit.
	/// </summary>
	public bool TempUnit;			//Use Celcius
	public bool ShowFavorites;		//Show Favorites in QUICK_SERVE
	public bool ShowAllRecipes;		//Show Recipes in QUICK_SERVE
	// PASSWORD
	// need these unmarshal attributes on string; else marshal to unmanaged code will raise error
	[MarshalAs(UnmanagedType.BStr)] public string DevChefPW;	//Dev Chef password (empty strings (ie. ""), null, and strings with no length (new char[0]) are valid).
	[MarshalAs(UnmanagedType.BStr)] public string SettingsPW;	// Oven Settings password
	[MarshalAs(UnmanagedType.BStr)] public string ServicePW;	// Service Settings password
	//Preheats
	public readonly MC_PREHEATS OvenPreheat;			//Default Preheat Temperature, time
	//Sound
	public short VolumeControl;
	public short SoundFrequency;
	public bool ClickSound;
	//Configuration name
	[MarshalAs(UnmanagedType.BStr)] public string szConfigName;
	/// <summary>
	/// Must hold exactly 7 entries (one per day of the week) for the fixed-size native array.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public MC_AUTOPREHEATS[] AutoPreheatTimer; //time before serve time to start preheat
	public short TempBand; //Allowable temperature variation from target
	public bool ManualMode; //manual mode setting
	public short ScreenSaverSecs;
	/// <summary>
	/// The Bitmap goes through the ImageToPtr custom marshaler rather than default marshaling, so
	/// its native form depends on that class.
	/// </summary>
	[MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(ImageToPtr))]
    public Bitmap bmpScreenSaver;
	public uint udwRadiantInstalled; //via GPIO determines if radiant heat device is installed
	public bool EnableGlobe;
	public bool EnergySaving;
	public bool MagnetronEnergiseDelay;
	// ConventionalScriptExecutor: need these temp/speed ranges for out-of-range error event and adjust step data
	public short MaxTemp;
	public short MinTemp;
	public sbyte MaxFan;
	public sbyte MinFan;
	public sbyte MaxMicrowave;
	public sbyte MinMicrowave;

	/// <summary>
	/// Allocates every slot the dialogs and the file code index: 10 fonts, 6 preheats with a
	/// label per language, 7 auto-preheat days of 5 setpoints (-1 = unused).
	/// </summary>
	public MC_OVEN_CONFIGURATION()
	{
		int i, j;

		Fonts = new MC_FONT[10];
		for (i = 0; i < 10; i++)
			Fonts[i] = new MC_FONT();

		OvenPreheat = new MC_PREHEATS();
		OvenPreheat.Settings = new short[6];
		OvenPreheat.Label = new string[6, 4];

		AutoPreheatTimer = new MC_AUTOPREHEATS[7];
		for (i = 0; i < 7; i++)
		{
			AutoPreheatTimer[i] = new MC_AUTOPREHEATS();
			AutoPreheatTimer[i].setpoint = new APH_SETPOINT[5];
			for (j = 0; j < 5; j++)
			{
				AutoPreheatTimer[i].setpoint[j] = new APH_SETPOINT();
				AutoPreheatTimer[i].setpoint[j].temp = -1;
				AutoPreheatTimer[i].setpoint[j].time = -1;
			}
		}

		VolumeControl = 50;
		TempBand = 900;
	}
}
