using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

	[Serializable]
	public class MC_CATEGORY
	{
		// In File: rpmiUntitled.ini
		public bool isSuperGroup;
		public short IconIndex;
		public short ItemsCounts;
		// From en-us.lng
		public string[] Name;	//[MENU_MAX_LANGUAGE_COUNT]; MenuConstants.MENU_MAX_LANGUAGE_COUNT=4
		// word array, the index number of item in Menu.itms section
		public short[] RecipesIndex; //[MENU_MAX_RPCATGRY_RECEIPCOUNT]; // the size of this array is 64

		public MC_CATEGORY()
		{
			// 64 recipe slots; -1 marks an unused slot, so every slot starts empty.
			RecipesIndex = new Int16[64];
			// The four name entries are left null.
			Name = new string[4];
			for(int i=0; i<64; i++)
			{
				RecipesIndex[i] = -1;
			}
			IconIndex = 0;
			ItemsCounts = 0;
			isSuperGroup = false;
		}
	}

	[Serializable]
	class MC_DRAG_CATEGORY
	{
		public MC_CATEGORY			clsCategory;
		public MC_DRAG_RECIPE[]		arclsDragRecipe;
		public Bitmap				imgIcon;
	}
