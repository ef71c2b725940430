using System;
using System.Drawing;

	// this class is employed to print a recipe 
	class MC_MENU_PRINT
	{
		public Image   CatIcon;
		public Int16   RecipeCounts;
		/// <summary>
		/// Neither array is allocated here; both stay null until assigned.
		/// </summary>
		public string[] Name; //[MENU_MAX_RPCATGRY_RECEIPCOUNT];
		public Int16[] RecipesIndex; //[MENU_MAX_RPCATGRY_RECEIPCOUNT];
	}
