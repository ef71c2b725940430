/// <summary>
/// Menu data as plain nested arrays: a recipe holds mix programs, each holding ES_PROGRAM entries
/// with quantities and blend settings; categories list item indexes, and ES_MENU_COUNT holds menu
/// totals.
/// </summary>
public class ES_PROGRAM {
	public byte   CupSize;
	public ushort[] FlavorQty;
	public ushort WaterQty;
	public ushort IceQty;

	public string[] MixinQty;
	/// <summary>
	/// Readonly and created with each program, so this reference is never null or replaced.
	/// </summary>
	public readonly ES_BLEND_PROFILE BlendPF = new ES_BLEND_PROFILE();
	
	public int ExtendedBlendPF;

	public int ExtendedMixPF;

	public byte hasBlendProfile = 0;
	public byte IcePause;
	public readonly ES_BLEND_PROFILE MixPF = new ES_BLEND_PROFILE();
}

public class ES_MIX_PROGRAM {
	public byte[] Mixins;
	public ES_PROGRAM[] Program;
}

public class ES_RECIPE {
	public byte[] Flavors;
	public short IconIndex;
	public string[] Name;
	public ES_MIX_PROGRAM[] Program;
	public byte[] SelectedMixins;
}

public class ES_CATEGORY {
	public short IconIndex; 
	public short ItemsCounts;
	public short[] ItemsIndex; 
	public string[] Name;
}

public class ES_MENU_COUNT {
	public byte NumIcons;
	public byte NumSuperCategories;
	public byte NumSubCategories;
	public short NumRecipes;
	public byte NumFlavors;
	public byte NumMixins;
	public byte NumCups;
}
