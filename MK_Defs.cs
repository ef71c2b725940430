// Constants of the legacy oven (MenuKey) part.

/// <summary>
/// MenuKey one oven classes, as stored in _MK_MK1_PROFILE.ucOvenType (1 is the Microcook HD).
/// </summary>
public enum eSYS_CLASS
{
	OVEN_TYPE_400_XELED = 0,
	OVN_MCW500 = 2,
	TIM_HORTONS_MCW500 = 3
}

/// <summary>
/// Temperature unit of _MK_MK1_PROFILE.usUnits.
/// </summary>
public enum eUNIT
{
	FAHRENHEIT = 0,
	CELSIUS = 1
}

public static class RhConstants
{
	public const int vbKeyBack = 8;
}

public static class ES_VERSION
{
	// The same number the splash screen shows for the legacy products.
	public static string getVersion()
	{
		return "0.0.16";
	}
}
