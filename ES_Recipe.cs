using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

	/// <summary>
	/// Summary description for MC_RECIPESTAGE.
	/// </summary>
	[Serializable]
	public class MC_RECIPESTAGE
	{
		public short Temp;
		public short Time;
		public sbyte Microwave;
		public sbyte FanSpeed;
		public string[] Instruct; //[ MENU_MAX_LANGUAGE_COUNT];
		public sbyte Radiant; // added for E-Series Cleaning product
		public sbyte Elevator; // added for E-Series Cleaning product
		public sbyte Fan2Speed; // added for E-Series Cleaning product
		public sbyte DualAlternateMags; // added for E-Series Cleaning product

		public MC_RECIPESTAGE()
		{
			// Four instruction slots, each set to an empty string so none is null.
			Instruct = new string[4];
     				
			for(int i=0; i<4;i++)
				Instruct[i] = "";
		}
	}

	/// <summary>
	/// Summary description for MC_RECIPE.
	/// </summary>
	[Serializable]
	public class MC_RECIPE
	{
		// in [RecipeX]
		public short IconIndex; // from $IconFile from $Name keyname
		// Name of the recepit. From RP/Core_English.xml 
		public string[] Name; // [MenuConstants.MENU_MAX_LANGUAGE_COUNT];
		public sbyte StageCount;
		public MC_RECIPESTAGE[] Stage;
		public MC_RECIPE()
		{
			// Six stages are always allocated, whatever StageCount holds; the four Name entries
			// are left null.
			Stage = new MC_RECIPESTAGE[6];
			for(int i=0; i<6; i++)
			{
				Stage[i] = new MC_RECIPESTAGE();
			}
			Name = new string[4];
			IconIndex = 0;
		}
	}

	[Serializable]
	class MC_DRAG_RECIPE
	{
		public MC_RECIPE	clsRecipe;
		public Bitmap		imgRecipeIcon;
	}
