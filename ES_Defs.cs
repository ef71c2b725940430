// Limits, markers and options of the smoothie blender menu (ES_frmMain and its forms).

public enum CATEGORY_DEFS
{
	NUM_SUPER_CATEGORIES = 8,
	NUM_SUB_CATEGORIES = 8,
	MAX_RECIPES_IN_CATEGORY = 32
}

public enum RECIPE_DEFS
{
	NUM_RECIPES = 256
}

public enum IMAGE_DEFS
{
	NUM_IMAGES = 256
}

/// <summary>
/// Flavour ids run 1..32; 254 marks an empty (hidden) flavour slot of a recipe.
/// </summary>
public enum FLAVOR_DEFS
{
	NUM_BEAR_FLAVORS = 32,
	FLAVOR_HIDDEN = 254
}

/// <summary>
/// Mixin ids run 0..31. In a recipe's programs 254 hides a mixin slot and 255 marks a program that
/// follows the main program (an unused program slot).
/// </summary>
public enum MIXIN_DEFS
{
	NUM_BEAR_MIXINS = 32,
	MAX_MIXIN_ID = 32,
	MIXIN_HIDDEN = 254,
	USE_MAIN_MIXIN = 255
}

public enum CUP_DEFS
{
	NUM_CUPS = 8,
	MAX_CUP_ID = 8
}

/// <summary>
/// Extended blend and mix profiles are kept per cup.
/// </summary>
public enum BEAR_DEFS
{
	MAX_BLENDER = 8,
	MAX_MIXER = 8
}

public class CZAR_CONFIG
{
	public enum CLEAN_MODE
	{
		STANDARD = 0,
		ENHANCED = 1
	}
}

/// <summary>
/// Bits of the cleaning option word of the display configuration (stored byte-swapped).
/// </summary>
public enum _BIC_CLEANING_OPTIONS : ushort
{
	BIC_U_SHAPIED_RINSE_NOZZLE = 0x0010,
	BIC_ENHANCED_ZONE1 = 0x0020,
	BIC_DRAIN_CLEANING = 0x0040,
	BIC_NOZAL_CLEANING = 0x1000
}

/// <summary>
/// ES_CONFIGURATION.SmoothieUiType: 0 Quarter VGA, 1 Full VGA (extended profiles).
/// </summary>
public enum ENUM_SMOOTHIE_UI_TYPE
{
	SMOOTHIE_UI_TYPE_EXT_OPTION = 1
}
