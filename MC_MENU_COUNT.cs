	/// <summary>
	/// MC_MENU_COUNT.
	/// </summary>
	// this class holds global variables about the number of Icon images in the MenuIcons array
	// and the number of category items and receipts items found in the catalog
	public class MC_MENU_COUNT
	{
      public	short						NumIcons;
	  /// <summary>
	  /// Held in an sbyte, so at most 127 categories can be counted.
	  /// </summary>
	  public	sbyte						NumCategories;
	  public	short						NumRecipes;

	  public MC_MENU_COUNT()
	  {
		  NumCategories = 0;
		  NumRecipes    = 0;
		  NumIcons      = 0;
	  }
	}
