/*
 * Sets up the form's startup state and the in-memory menu configuration, rebuilds the list views
 * from the menu arrays, and edits those arrays when items are deleted or swapped. vInitialization
 * reads the saved UI language, then bCBRFileInitialize allocates fresh, empty arrays and a default
 * configuration before the title and language database connection are set. The list-view
 * refreshers draw from the shared arrays and the stCBRMenuCounts counters, so deletions shift
 * arrays, fix the index references held by categories and then refresh. The vSetEmbeddedConfig and
 * vGetEmbeddedConfig methods copy configuration fields between the editable record and
 * fixed-layout structures reached through pointers, packing cleaning flags into a bit field.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Management;

using System.Data.OleDb;

namespace MenuConnect {
	public partial class ES_frmMain : System.Windows.Forms.Form {
		/// <summary>
		/// Runs the startup sequence: picks the UI language, locates the executable's folder, then
		/// asks for a new menu through bCBRFileInitialize; the database connection and language
		/// strings are set up only when that dialog is confirmed.
		/// </summary>
		private void vInitialization()
		{
			StreamReader file = null;
			string szFilePath = null;
			szFilePath = "";
			bNewCBRFile = false;
			szCBRFileName = null;

			szLanguage = "English";

			// Keeps the executable's folder with its trailing backslash, e.g. a path ending in
			// \App\Menu.exe becomes one ending in \App\, so file names can be appended directly.
			szApplicationPath = System.Windows.Forms.Application.ExecutablePath;
			int iIndex = szApplicationPath.LastIndexOf('\\');
			szApplicationPath = szApplicationPath.Remove(iIndex + 1);

			// The language file sits in a fixed folder under the user's local application data;
			// that folder is created below if opening or reading the file fails.
			szFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData)
						+ "\\Fenvinix\\ES\\";
			try
			{
				// Only the first line is used. An empty file makes ReadLine return null, which
				// fails every comparison below and falls back to English, as does any name outside
				// the supported list.
				file = new StreamReader(szFilePath + "Language.ini");
				szLanguage = file.ReadLine();
				if (	((szLanguage != "English")		&& 
						(szLanguage != "Spanish")		&& 
						(szLanguage != "Portuguese")	&&
						(szLanguage != "French")		&& 
						(szLanguage != "German")		&& 
						(szLanguage != "Dutch")			&& 
						(szLanguage != "Danish")		&& 
						(szLanguage != "Italian")		&& 
						(szLanguage != "Russian")		&& 
						(szLanguage != "Polish")		&& 
						(szLanguage != "Finnish")		&& 
						(szLanguage != "Swedish")		&& 
						(szLanguage != "Norwegian")		&& 
                        (szLanguage != "Arabic")        &&       
						(szLanguage != "Turkish")       &&         
						(szLanguage != "Thai")          && 
						(szLanguage != "Korean")		&&
						(szLanguage != "Japanese")		&&
						(szLanguage != "Chinese")		&&
						(szLanguage != "FrCanadian")	&&
                        (szLanguage != "Hebrew")		&&
                        (szLanguage != "Czech")		&&
                        (szLanguage != "Hungarian")	&&
                        (szLanguage != "Romanian")	&&
                        (szLanguage != "Serbian")      
						)	)
				{
					szLanguage = "English";
				}
			}
			catch (System.Exception)
			{
				// Any failure opening or reading the file, such as a first run with no file, falls
				// back to English and makes sure the folder exists.
				szLanguage = "English";
				
				if (!Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) 
					+ "\\Fenvinix\\ES\\"))
				{
					Directory.CreateDirectory(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData)
												+ "\\Fenvinix\\ES\\");
					
				}
			}
			// The reader is closed here rather than inside the try so it is also released when
			// ReadLine throws after the file was opened.
			if (file != null)
			{
				file.Close();
			}


			// On cancel the title is blanked and no database connection or language setup is made,
			// leaving OLEDBConnection as it was.
			if (!bCBRFileInitialize(true)) // in case the user ends up not clicking on OK when the dialog pops up
			{
				this.Text = "";
			}
			else
			{
				// The title reads stCBRConfig, which bCBRFileInitialize has just replaced, so it
				// is set only after that call succeeds.
				vSetFormHeaderText();

				//setup connection to ES_Language.mdb
				OLEDBConnection = new OleDbConnection();
				// The language database is expected in ES\AppDatabase under the executable's
				// folder, built from szApplicationPath computed above.
				OLEDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + szApplicationPath + "ES\\AppDatabase\\ES_Language.mdb";

				vSetLanguage();
			}

		}
		/// <summary>
		/// Resets the whole in-memory menu to an empty default. With isNewFile true it first shows
		/// the target selection dialog; cancelling returns false before anything is reset, so the
		/// current menu stays intact. With false, the UI type defaults to 0 and both cleaning zones
		/// to standard.
		/// </summary>
		private bool bCBRFileInitialize(bool isNewFile)
		{
			int iCount;
			ES_frmSelectTargetBIC newentryform = null;
			byte ubTempUiVal = 0;
			if (isNewFile) 
			{
				newentryform = new ES_frmSelectTargetBIC(szLanguage);
				if (newentryform.ShowDialog() != DialogResult.OK) {
					return false; // if the user didn't click on OK - cancel the new mid file creation
				}
				 
				// The row position of the first selected list item becomes the UI type; 0 and 1
				// are the values vSetFormHeaderText turns into screen-size titles.
				ubTempUiVal = (byte) newentryform.lstBICTypes.SelectedItems[0].Index;

			}

			// get default CBR file, initialize all arrays
			// default is czar - want czar values as initial values for CBR
			stCBRConfig = new ES_CONFIGURATION();

			// Every array is reallocated, so any previously loaded menu is dropped; the sizes come
			// from the definition enums.
			arstCBRSuperCategories = new ES_CATEGORY[(int) CATEGORY_DEFS.NUM_SUPER_CATEGORIES];
			arstCBRSubCategories   = new ES_CATEGORY[(int) CATEGORY_DEFS.NUM_SUB_CATEGORIES];
			arstCBRRecipes = new ES_RECIPE[(int) RECIPE_DEFS.NUM_RECIPES];
			arstCBRFlavors = new ES_FLAVOR[(int) FLAVOR_DEFS.NUM_BEAR_FLAVORS];
			arstCBRMixins  = new ES_MIXIN[(int) MIXIN_DEFS.NUM_BEAR_MIXINS];
			arstCBRCups    = new ES_CUPS[(int) CUP_DEFS.NUM_CUPS];
			arimgCBRIcons  = new Bitmap[(int) IMAGE_DEFS.NUM_IMAGES];

			arswRecipeOrder = new short[(int) RECIPE_DEFS.NUM_RECIPES];
			stCBRMenuCounts = new ES_MENU_COUNT();

			// Slots are filled from the front; vUpdateCBRRecipesView stops at the first -1, so
			// this array must stay packed with no gaps.
			for (iCount = 0; iCount < (int) RECIPE_DEFS.NUM_RECIPES; iCount++) 
			{
				arswRecipeOrder[iCount] = -1; // set so all potential recipes are at -1 
											// until a recipe is actually added to the struct
			}

			stCBRConfig.SmoothieUiType = (sbyte) ubTempUiVal;

			if (isNewFile) {
				// Zone 2 and zone 1 cleaning come from separate radio buttons; the dialog exists
				// only on the new-file path, which is why this branch repeats the isNewFile test.
				if (newentryform.rbEnhanced.Checked == true) {
					stCBRConfig.zone2CleaningOption = (Int16) CZAR_CONFIG.CLEAN_MODE.ENHANCED;
				}
				else {
					stCBRConfig.zone2CleaningOption = (Int16) CZAR_CONFIG.CLEAN_MODE.STANDARD;
				}
				if (newentryform.rbZ1Enhanced.Checked == true) {
					stCBRConfig.zone1CleaningOption = (int) CZAR_CONFIG.CLEAN_MODE.ENHANCED;
				} else {
					stCBRConfig.zone1CleaningOption = (int)CZAR_CONFIG.CLEAN_MODE.STANDARD;
				}
			}
			else {
				stCBRConfig.zone2CleaningOption = (Int16) CZAR_CONFIG.CLEAN_MODE.STANDARD;
				stCBRConfig.zone1CleaningOption = (int)CZAR_CONFIG.CLEAN_MODE.STANDARD;
			}

			// english is now the default
			stCBRConfig.CurrentLanguage   = (sbyte) _BIC_LANGUAGES.ENGLISH_UK; 
			stCBRConfig.UnitsIsEnglish    = true;

			// Four font slots are allocated, each with a 6 by 10 character cell and table index 0,
			// but only slot 0 is named and LanguageCount is 1, so the embedded copy methods
			// transfer just that one slot.
			stCBRConfig.Fonts = new ES_FONT[4]; 
			for (iCount = 0; iCount < 4; iCount++) 
			{
				stCBRConfig.Fonts[iCount] = new ES_FONT();
				stCBRConfig.Fonts[iCount].CharWidth      = 6;
				stCBRConfig.Fonts[iCount].CharHeight     = 10;
				stCBRConfig.Fonts[iCount].FontTableIndex = 0;
			}
			stCBRConfig.Fonts[0].Language		= "English";
			stCBRConfig.Fonts[0].LanguageName	= "ENGLISH";
			stCBRConfig.LanguageCount           = 1;

			stCBRConfig.RinseTime = (sbyte) 17; 

			// dirty handling!
			stCBRConfig.CleaningOptions = new ES_CLEANING_OPTIONS();
			stCBRConfig.CleaningOptions.CleaningTools = 0;
			stCBRConfig.CleaningOptions.ClothColor = 0;
			stCBRConfig.CleaningOptions.PersonalProtection = 0;
			stCBRConfig.CleaningOptions.PostCleaningCalibration = false;
			stCBRConfig.CleaningOptions.WaterSavingEnabled = false;
			stCBRConfig.CleaningOptions.UShapedRinseNozzle = false;
			// Post-sanitation rinse, drain cleaning and the whip cream door follow the zone 2
			// choice: all three on for enhanced, all off otherwise; the other cleaning options
			// start off or zero regardless.
			if (stCBRConfig.zone2CleaningOption == (int)CZAR_CONFIG.CLEAN_MODE.ENHANCED) {
				stCBRConfig.CleaningOptions.PostSanitationRinse = true;
				stCBRConfig.CleaningOptions.DrainCleaning = true;
				stCBRConfig.CleaningOptions.WhipCreamDoorEnabled = true;
			}
			else {
				stCBRConfig.CleaningOptions.PostSanitationRinse = false;
				stCBRConfig.CleaningOptions.DrainCleaning = false;
				stCBRConfig.CleaningOptions.WhipCreamDoorEnabled = false;
			}


			// Every counter starts at zero; the view refreshers loop up to these counts, so the
			// new menu draws as empty lists.
			stCBRMenuCounts.NumCups = 0;
			stCBRMenuCounts.NumFlavors = 0;
			stCBRMenuCounts.NumIcons = 0;
			stCBRMenuCounts.NumMixins = 0;
			stCBRMenuCounts.NumRecipes = 0;
			stCBRMenuCounts.NumSubCategories = 0;
			stCBRMenuCounts.NumSuperCategories = 0;

			// Blend and mix profiles are two-dimensional: one row per blender or mixer, ten
			// profiles each.
			arstCBRBlendProfiles = new ES_EXTENDED_BLEND_PROFILE[(int) BEAR_DEFS.MAX_BLENDER,
													   10];
			arstCBRMixProfiles   = new ES_EXTENDED_BLEND_PROFILE[(int) BEAR_DEFS.MAX_MIXER,
															10];


			// no general to specific anymore!
			vSetMainTabPageView();

			return true;
		}

		/// <summary>
		/// Fills a recipe with empty defaults: four name slots, three hidden flavors, four hidden
		/// mixin selections and sixteen mix program steps, each with four sub-programs loaded by
		/// Module1.vEsLoadProgramDefaults using the sub-program position.
		/// </summary>
		private void vInitializeRecipe(ES_RECIPE stRecipe) {

			int iCount;

			stRecipe.Name = new string[4];
			stRecipe.IconIndex = -1;
			stRecipe.Flavors = new byte[3];
			stRecipe.Program = new ES_MIX_PROGRAM[16];
			stRecipe.SelectedMixins = new byte[4];

			for (iCount = 0; iCount < 3; iCount++) {
				stRecipe.Flavors[iCount] = (byte) FLAVOR_DEFS.FLAVOR_HIDDEN;
			}
			for (iCount = 0; iCount < 4; iCount++) {
				stRecipe.SelectedMixins[iCount] = (byte) MIXIN_DEFS.MIXIN_HIDDEN;
			}
			// Every step first gets USE_MAIN_MIXIN in all four mixin slots.
			for (iCount = 0; iCount < 16; iCount++) {
				stRecipe.Program[iCount] = new ES_MIX_PROGRAM();
				stRecipe.Program[iCount].Mixins = new byte[4];
				for (int lCount = 0; lCount < 4; lCount++) {
					stRecipe.Program[iCount].Mixins[lCount] = (byte) MIXIN_DEFS.USE_MAIN_MIXIN;
				}
				stRecipe.Program[iCount].Program = new ES_PROGRAM[4];
				for (int lCount = 0; lCount < 4; lCount++) {
					stRecipe.Program[iCount].Program[lCount] = new ES_PROGRAM();
					Module1.vEsLoadProgramDefaults(stRecipe.Program[iCount].Program[lCount], lCount);
				}
			}
			// Step 0 is then overwritten so its four mixin slots are hidden; steps 1 to 15 keep
			// USE_MAIN_MIXIN.
			for (iCount = 0; iCount < 4; iCount++) {
				stRecipe.Program[0].Mixins[iCount] = (byte) MIXIN_DEFS.MIXIN_HIDDEN;
			}
		}

		/// <summary>
		/// Builds the title from the UI type and the file name without its folder. Example: UI type
		/// 1 and file name dir\menu.cbr give Full VGA (800x480) 7 inch - menu.cbr. Other UI types
		/// add no prefix, and a null stCBRConfig yields an empty title.
		/// </summary>
		private void vSetFormHeaderText() // set title according to filename
		{
			string szTitle = null;
			string szFilename = null;

			szTitle = "";
			szFilename = "";

			if (stCBRConfig != null) {
				if (stCBRConfig.SmoothieUiType == 0) {
					szTitle += "Quarter VGA (320x240) 5.7 inch - ";
				}
				else if (stCBRConfig.SmoothieUiType == 1) {
					szTitle += "Full VGA (800x480) 7 inch - ";
				}
				if ((szCBRFileName != null) && (szCBRFileName.Length > 0)) {
					// With no backslash LastIndexOf returns -1, so Substring(0) keeps the whole
					// name.
					int iIndex = szCBRFileName.LastIndexOf('\\');
					szFilename = szCBRFileName.Substring(iIndex + 1);
					szTitle += szFilename;
				}
			}
			this.Text = szTitle;
		}

		/// <summary>
		/// Rebuilds the super category list from the array. Each row's image index equals its loop
		/// position because icons are appended to the image list in the same order, so both lists
		/// are cleared together first.
		/// </summary>
		private void vUpdateCBRSuperCatView() 
		{

			int iCount;
			string szText = null;
			
			this.lstViewCBRSuperCategories.BeginUpdate();

			this.lstCBRSuperCategoriesIcons.Images.Clear();

			this.lstViewCBRSuperCategories.Items.Clear();

			for (iCount = 0; iCount < stCBRMenuCounts.NumSuperCategories; iCount++) 
			{
				//add the picture of the icon
				int lIndex = arstCBRSuperCategories[iCount].IconIndex;
				// Each entry's IconIndex points into arimgCBRIcons; that icon and the first
				// application icon are combined by Module1.imgMergeButton before being added.
				this.lstCBRSuperCategoriesIcons.Images.Add(Module1.imgMergeButton(arimgCBRIcons[lIndex], new System.Drawing.Bitmap(this.lstAppIcons.Images[0]))); 
				
				// Names are stored per language slot, and the one matching CurrentLanguage is
				// shown.
				szText = arstCBRSuperCategories[iCount].Name[(int) stCBRConfig.CurrentLanguage];

				this.lstViewCBRSuperCategories.Items.Add(szText, iCount);

			}

			// BeginUpdate and EndUpdate suspend redrawing while the list is rebuilt.
			this.lstViewCBRSuperCategories.EndUpdate();

			return;
		}

		/// <summary>
		/// Same rebuild as the super category view, for sub categories up to NumSubCategories.
		/// </summary>
		private void vUpdateCBRSubCatView()
		{
			int iCount;
			string szText = null;
			
			this.lstViewCBRSubCategories.BeginUpdate();

			this.lstCBRSubCategoriesIcons.Images.Clear();

			this.lstViewCBRSubCategories.Items.Clear();

			for (iCount = 0; iCount < stCBRMenuCounts.NumSubCategories; iCount++) 
			{
				//add the picture of the icon
				int lIndex = arstCBRSubCategories[iCount].IconIndex;
				this.lstCBRSubCategoriesIcons.Images.Add(Module1.imgMergeButton(arimgCBRIcons[lIndex], new System.Drawing.Bitmap(this.lstAppIcons.Images[0])));
				
				szText = arstCBRSubCategories[iCount].Name[(int) stCBRConfig.CurrentLanguage];

				this.lstViewCBRSubCategories.Items.Add(szText, iCount);

			}

			this.lstViewCBRSubCategories.EndUpdate();

			return;
		}

		/// <summary>
		/// Lists recipes in display order: each arswRecipeOrder entry names a slot in
		/// arstCBRRecipes, so the list position equals the order position rather than the storage
		/// slot. Example: order 3, 0, -1 shows recipe slot 3 first, then slot 0.
		/// </summary>
		private void vUpdateCBRRecipesView()
		{
			int iCount;
			string szText = null;
			
			this.lstViewCBRRecipes.BeginUpdate();

			this.lstCBRRecipesIcons.Images.Clear();

			this.lstViewCBRRecipes.Items.Clear();

			for (iCount = 0; iCount < (int) RECIPE_DEFS.NUM_RECIPES; iCount++) 
			{
				if (arswRecipeOrder[iCount] != -1) {
					//add the picture of the icon
					int lIndex = arstCBRRecipes[arswRecipeOrder[iCount]].IconIndex;
					this.lstCBRRecipesIcons.Images.Add(Module1.imgMergeButton(arimgCBRIcons[lIndex], new System.Drawing.Bitmap(this.lstAppIcons.Images[0])));

					szText = arstCBRRecipes[arswRecipeOrder[iCount]].Name[(int) stCBRConfig.CurrentLanguage];

					this.lstViewCBRRecipes.Items.Add(szText, iCount);
				}
				else {
					// The first -1 ends the list and later entries are not examined, which is why
					// deletions keep the order array packed.
					break;
				}

			}
			this.lstViewCBRRecipes.EndUpdate();

			return;
		}

		/// <summary>
		/// Same rebuild for flavors, up to NumFlavors entries.
		/// </summary>
		private void vUpdateCBRFlavorsView()
		{
			int iCount;
			string szText = null;
			
			this.lstViewCBRFlavors.BeginUpdate();

			this.lstCBRFlavorsIcons.Images.Clear();

			this.lstViewCBRFlavors.Items.Clear();

			for (iCount = 0; iCount < stCBRMenuCounts.NumFlavors; iCount++) 
			{
				//add the picture of the icon
				int lIndex = arstCBRFlavors[iCount].IconIndex;
				this.lstCBRFlavorsIcons.Images.Add(Module1.imgMergeButton(arimgCBRIcons[lIndex], new System.Drawing.Bitmap(this.lstAppIcons.Images[0])));
				
				szText = arstCBRFlavors[iCount].Name[(int) stCBRConfig.CurrentLanguage];

				this.lstViewCBRFlavors.Items.Add(szText, iCount); 

			}
			this.lstViewCBRFlavors.EndUpdate();

			return;
		}

		/// <summary>
		/// Same rebuild for mixins, up to NumMixins entries.
		/// </summary>
		private void vUpdateCBRMixinsView()
		{
			int iCount;
			string szText = null;
			
			this.lstViewCBRMixins.BeginUpdate();

			this.lstCBRMixinsIcons.Images.Clear();

			this.lstViewCBRMixins.Items.Clear();

			for (iCount = 0; iCount < stCBRMenuCounts.NumMixins; iCount++) 
			{
				//add the picture of the icon
				int lIndex = arstCBRMixins[iCount].IconIndex;
				this.lstCBRMixinsIcons.Images.Add(Module1.imgMergeButton(arimgCBRIcons[lIndex], new System.Drawing.Bitmap(this.lstAppIcons.Images[0])));
				
				szText = arstCBRMixins[iCount].Name[(int) stCBRConfig.CurrentLanguage];

				this.lstViewCBRMixins.Items.Add(szText, iCount); 

			}

			this.lstViewCBRMixins.EndUpdate();

			return;
		}

		/// <summary>
		/// Same rebuild for cups, up to NumCups entries.
		/// </summary>
		private void vUpdateCBRCupsView()
		{
			int iCount;
			string szText = null;
			
			this.lstViewCBRCups.BeginUpdate();

			this.lstCBRCupsIcons.Images.Clear();

			this.lstViewCBRCups.Items.Clear();

			for (iCount = 0; iCount < stCBRMenuCounts.NumCups; iCount++) 
			{
				//add the picture of the icon
				int lIndex = arstCBRCups[iCount].IconIndex;
				this.lstCBRCupsIcons.Images.Add(Module1.imgMergeButton(arimgCBRIcons[lIndex], new System.Drawing.Bitmap(this.lstAppIcons.Images[0])));
				
				szText = arstCBRCups[iCount].Name[(int) stCBRConfig.CurrentLanguage];

				this.lstViewCBRCups.Items.Add(szText, iCount); 

			}

			this.lstViewCBRCups.EndUpdate();

			return;
		}

		/// <summary>
		/// Shows the raw icon bitmaps, without the merge step, as items with empty text; item N
		/// uses image N.
		/// </summary>
		private void vUpdateCBRIconsView()
		{
			int iCount;
			
			this.lstViewCBRIcons.BeginUpdate();

			this.lstCBRIcons.Images.Clear();

			this.lstViewCBRIcons.Items.Clear();

			for (iCount = 0; iCount < stCBRMenuCounts.NumIcons; iCount++) 
			{
				//add the picture of the icon
				this.lstCBRIcons.Images.Add(arimgCBRIcons[iCount]);
				
				this.lstViewCBRIcons.Items.Add("", iCount) ; 

			}
			this.lstViewCBRIcons.EndUpdate();

			return;
		}

		/// <summary>
		/// Removes the recipe at a display position. The storage slot it points to is nulled, later
		/// order entries shift down one with -1 written at the end, and NumRecipes drops. Sub
		/// category ItemsIndex values are matched against the order position, so they are
		/// renumbered the same way.
		/// </summary>
		private void vDeleteRecipe(short swRecipeOrder)
		{
			int iCount;
			bool fRemove;
			short swRecipeIndex = arswRecipeOrder[swRecipeOrder];
			
			arstCBRRecipes[swRecipeIndex] = null;

			// Example: order 3, 0, 5, -1 with position 1 removed frees slot 0 and becomes 3, 5,
			// -1, -1.
			for (iCount = swRecipeOrder; iCount < (arswRecipeOrder.Length - 1); iCount++) 
			{
				arswRecipeOrder[iCount] = arswRecipeOrder[(iCount + 1)];
			}
			arswRecipeOrder[iCount] = -1;

			stCBRMenuCounts.NumRecipes--;

			//remove it from all the categories
			for(iCount = 0; iCount < arstCBRSubCategories.Length; iCount++) {
				if (arstCBRSubCategories[iCount] != null) {
					int jCount;
					fRemove = true;
					// Finds the first reference to the removed position; jCount reaching the end
					// means this sub category did not hold it.
					for (jCount = 0; jCount < arstCBRSubCategories[iCount].ItemsIndex.Length; jCount++) {
						if (arstCBRSubCategories[iCount].ItemsIndex[jCount] == swRecipeOrder) {
							break;
						}
					}
					if (jCount >= arstCBRSubCategories[iCount].ItemsIndex.Length) {
						fRemove = false;
					}
					if (fRemove == true) {
						// Closes the gap by shifting later references down and writing -1 in the
						// last entry.
						for (; jCount < arstCBRSubCategories[iCount].ItemsIndex.Length - 1; jCount++) {
							arstCBRSubCategories[iCount].ItemsIndex[jCount] = arstCBRSubCategories[iCount].ItemsIndex[jCount+1];
						}
						arstCBRSubCategories[iCount].ItemsIndex[jCount] = -1;
						arstCBRSubCategories[iCount].ItemsCounts--;
					}

					// make sure other arstCBRSubCategories with an ItemsIndex greater then the deleted item are index'd correct.
					for (jCount = 0; jCount < arstCBRSubCategories[iCount].ItemsIndex.Length; jCount++) {
						if (arstCBRSubCategories[iCount].ItemsIndex[jCount] > swRecipeOrder) {
							arstCBRSubCategories[iCount].ItemsIndex[jCount] = (short)(arstCBRSubCategories[iCount].ItemsIndex[jCount]-1);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the display position of a storage slot by linear search of arswRecipeOrder, or
		/// -1 when the slot is not in the order.
		/// </summary>
		private short swGetRecipeOrder(short swRecipeIndex)
		{
			short swOrder = -1;
			for (int i=0; i < arswRecipeOrder.Length; i++) {
				if (swRecipeIndex == arswRecipeOrder[i]) {
					swOrder = (short)i;
					break;
				}
			}
			return swOrder;
		}


		/// <summary>
		/// Returns the lowest flavor id from 1 up that no current flavor uses, skipping 9 and 254.
		/// Example: flavors with ids 1, 2 and 4 give 3.
		/// </summary>
		private byte ucGetNewFlavorId()
		{
			byte ucFlavorId = 0;
			int iCount;

			//  flavorIds greater then 32 are invalid, 0 is not used, 9 and 254 is reserved for hidden and none flavor
			for (int i=1; i<34;i++) {
				ucFlavorId = (byte)i;
				for (iCount = 0; iCount < stCBRMenuCounts.NumFlavors; iCount++) {
					// The reserved ids are tested inside the inner loop, so they are skipped only
					// when at least one flavor exists; with no flavors the first try, 1, is
					// returned.
					if ((ucFlavorId == arstCBRFlavors[iCount].Id) || (ucFlavorId == 9) || (ucFlavorId == 254)) {
						break;
					}
				}
				// The inner loop ending early means the id is taken or reserved, so the next one
				// is tried.
				if (iCount < stCBRMenuCounts.NumFlavors) { //found a match - a new flavorid hasnt been found yet
					continue;
				}
				break; //a new id has been found
			}

			return ucFlavorId;
		}
		
		/// <summary>
		/// Returns the lowest mixin id from 0 below MAX_MIXIN_ID that no current mixin uses.
		/// Example: ids 0, 1 and 3 in use give 2.
		/// </summary>
		private byte ucGetNewMixinId()
		{
			byte ucMixinId = 0;
			int iCount;

			//  mixinids greater then 32 are invalid
			for (int i=0; i<(int) MIXIN_DEFS.MAX_MIXIN_ID;i++) {
				ucMixinId = (byte)i;
				for (iCount = 0; iCount < stCBRMenuCounts.NumMixins; iCount++) {
					if (ucMixinId == arstCBRMixins[iCount].Id) {
						break;
					}
				}
				if (iCount < stCBRMenuCounts.NumMixins) { //found a match - a new mixinid hasnt been found yet
					continue;
				}
				break; //a new id has been found
			}

			return ucMixinId;
		}

        /// <summary>
        /// Returns the lowest cup id from 0 below MAX_CUP_ID that none of the first NumCups cups
        /// uses.
        /// </summary>
        private byte ucGetNewCupId()
        {
			byte ucCupId = 0;
			int iCount;

			//  cupids of 8 or more are invalid
			for (int i = 0; i < (int)CUP_DEFS.MAX_CUP_ID; i++) {
				ucCupId = (byte)i;
				for (iCount = 0; iCount < stCBRMenuCounts.NumCups; iCount++) {
					if (ucCupId == arstCBRCups[iCount].Id) {
						break;
					}
				}
				if (iCount < stCBRMenuCounts.NumCups) { //found a match - a new cupid hasnt been found yet
					continue;
				}
				break; //a new id has been found
			}

			return ucCupId;
        }


		/// <summary>
		/// Deletes a super category found by its displayed name; the list view position is used as
		/// the array position, which holds because vUpdateCBRSuperCatView builds the view in array
		/// order. With duplicate names the first match is removed.
		/// </summary>
		private void vDeleteSuperCat(string szSuperCatName)
		{
			int iCount;
			int iCatRemoveIndex = 0;

			for (iCount = 0; iCount < lstViewCBRSuperCategories.Items.Count; iCount++) {
				if (szSuperCatName == lstViewCBRSuperCategories.Items[iCount].Text) {
					iCatRemoveIndex = iCount;
					break;
				}
			}

			// Shifts later entries down one and nulls the last slot, keeping the filled entries
			// packed at the front for the count-based view loops.
			for (iCount = iCatRemoveIndex; iCount < (arstCBRSuperCategories.Length - 1); iCount++) 
			{
				arstCBRSuperCategories[iCount] = arstCBRSuperCategories[iCount + 1];
			}
			arstCBRSuperCategories[iCount] = null;

			stCBRMenuCounts.NumSuperCategories--;

			vUpdateCBRSuperCatView();
		}

		/// <summary>
		/// Deletes a sub category the same way, then fixes the references to sub category positions
		/// held in every super category's ItemsIndex.
		/// </summary>
		private void vDeleteSubCat(string szSubCatName)
		{
			int iCount;
			int iCatRemoveIndex = 0;

			for (iCount = 0; iCount < lstViewCBRSubCategories.Items.Count; iCount++) {
				if (szSubCatName == lstViewCBRSubCategories.Items[iCount].Text) {
					iCatRemoveIndex = iCount;
					break;
				}
			}

			for (iCount = iCatRemoveIndex; iCount < (arstCBRSubCategories.Length - 1); iCount++) 
			{
				arstCBRSubCategories[iCount] = arstCBRSubCategories[iCount + 1];
			}
			arstCBRSubCategories[iCount] = null;

			stCBRMenuCounts.NumSubCategories--;

			vUpdateCBRSubCatView();

			//remove any references from superCategories
			for(iCount = 0; iCount < arstCBRSuperCategories.Length; iCount++) {
				if (arstCBRSuperCategories[iCount] != null) {
					int jCount = 0;
					for (jCount = 0; jCount < arstCBRSuperCategories[iCount].ItemsIndex.Length; jCount++) {
						if (arstCBRSuperCategories[iCount].ItemsIndex[jCount] == iCatRemoveIndex) {
							break;
						}
					}
					if (jCount < arstCBRSuperCategories[iCount].ItemsIndex.Length) {
						for (; jCount < arstCBRSuperCategories[iCount].ItemsIndex.Length -1; jCount++) {
							arstCBRSuperCategories[iCount].ItemsIndex[jCount] = arstCBRSuperCategories[iCount].ItemsIndex[jCount+1];
						}
						arstCBRSuperCategories[iCount].ItemsIndex[jCount] = -1;
						arstCBRSuperCategories[iCount].ItemsCounts--;
					}

					// make sure other SubCategories with an ItemsIndex greater then the deleted uper Category item are index'd correct.
					for (jCount = 0; jCount < arstCBRSuperCategories[iCount].ItemsIndex.Length; jCount++) {
						if (arstCBRSuperCategories[iCount].ItemsIndex[jCount] > iCatRemoveIndex) {
							arstCBRSuperCategories[iCount].ItemsIndex[jCount] = (short)(arstCBRSuperCategories[iCount].ItemsIndex[jCount]-1);
						}
					}
				}
			} //end remove references from supercats
		}

		/// <summary>
		/// Deletes a recipe by its displayed name. The list view position equals the order
		/// position, as vUpdateCBRRecipesView adds items in order, so it is passed straight to
		/// vDeleteRecipe before the view is rebuilt.
		/// </summary>
		private void vDeleteRecipeByName(string szRecipeName)
		{
			int iCount;
			short swDeleteRecipe = 0;
			
			for (iCount = 0; iCount < lstViewCBRRecipes.Items.Count; iCount++) {
				if (szRecipeName == lstViewCBRRecipes.Items[iCount].Text) {
					swDeleteRecipe = (short) iCount;
					break;
				}
			}

			vDeleteRecipe(swDeleteRecipe);

			vUpdateCBRRecipesView();
		}

		/// <summary>
		/// Swaps two recipe order positions in every sub category's references; for example 2, 5, 7
		/// with positions 2 and 5 becomes 5, 2, 7. The else-if keeps an entry that was just changed
		/// from being switched back. arswRecipeOrder itself is not changed here.
		/// </summary>
		private void vSwapRecipesInSubCat(short swNewIndex, short swOldIndex)
		{
			//replace any references from subcategories
			for(int i = 0; i < arstCBRSubCategories.Length; i++) {
				if (arstCBRSubCategories[i] != null) {
					// Only the first MAX_RECIPES_IN_CATEGORY entries of each ItemsIndex are
					// scanned.
					for (int j = 0; j < (int) CATEGORY_DEFS.MAX_RECIPES_IN_CATEGORY; j++) {
						if (arstCBRSubCategories[i].ItemsIndex[j] == swNewIndex) {
							arstCBRSubCategories[i].ItemsIndex[j] = swOldIndex;
						}
						else if (arstCBRSubCategories[i].ItemsIndex[j] == swOldIndex) {
							arstCBRSubCategories[i].ItemsIndex[j] = swNewIndex;
						}
					}
				}
			} //end replace references in subcat for swap
		}

		/// <summary>
		/// Copies the editable configuration into a fixed-layout structure through a pointer, which
		/// must point at valid memory for the call. The parameter stCBRConfig hides the field of
		/// the same name, so whatever record is passed is the one copied. Only the first
		/// LanguageCount font slots are written.
		/// </summary>
		private unsafe void vSetEmbeddedConfig(_MRUI_CONFIGURATION* stConfig_m, ES_CONFIGURATION stCBRConfig)
		{
			stConfig_m->UnitsIsEnglish    = stCBRConfig.UnitsIsEnglish;
			stConfig_m->CurrentLanguage   = stCBRConfig.CurrentLanguage; 

			stConfig_m->BicLanguageCount      = stCBRConfig.LanguageCount;
			for (int iCount = 0; iCount < stCBRConfig.LanguageCount; iCount++) 
			{
				stConfig_m->Font[iCount].FontTableIndex = stCBRConfig.Fonts[iCount].FontTableIndex;
				stConfig_m->Font[iCount].CharWidth      = stCBRConfig.Fonts[iCount].CharWidth;
				stConfig_m->Font[iCount].CharHeight     = stCBRConfig.Fonts[iCount].CharHeight;
				// The language name is turned into its numeric id by Module1.ubGetBicLanguageId.
				stConfig_m->Font[iCount].BicLanguageId  = 
							(sbyte) Module1.ubGetBicLanguageId(stCBRConfig.Fonts[iCount].Language);
			}

			stConfig_m->RinseTime = stCBRConfig.RinseTime; 
			// Cleaning flags are packed into one bit field. Example: drain cleaning plus enhanced
			// zone 1 give 0x40 | 0x10 = 0x50. The result goes through Module1.usEndianSwap before
			// storage, as does the zone 2 value below.
			UInt16 usCleanOptionsU16 = 0;
			if (stCBRConfig.CleaningOptions.PostSanitationRinse) usCleanOptionsU16 |= 0x04;
			if (stCBRConfig.CleaningOptions.WaterSavingEnabled) usCleanOptionsU16 |= 0x08;
			if (stCBRConfig.CleaningOptions.DrainCleaning) usCleanOptionsU16 |= 0x40;   
			if (stCBRConfig.CleaningOptions.WhipCreamDoorEnabled) usCleanOptionsU16 |= 0x1000; 
			if ((int) CZAR_CONFIG.CLEAN_MODE.ENHANCED == stCBRConfig.zone1CleaningOption) usCleanOptionsU16 |= 0x10; 
			stConfig_m->CleaningOptions = (Int16) Module1.usEndianSwap(usCleanOptionsU16);

			stConfig_m->ShakeCleaning = (Int16) Module1.usEndianSwap((ushort) stCBRConfig.zone2CleaningOption); // make sure the case and general are in sync
		}
		/// <summary>
		/// Same copy for the other structure layout; it also packs the U-shaped rinse nozzle flag,
		/// marks enhanced zone 1 with 0x20 instead of 0x10, and stores zone 2 in MidCleaningOption.
		/// </summary>
		private unsafe void vSetEmbeddedConfig(_CONFIGURATION* stConfig_m, ES_CONFIGURATION stCBRConfig)
		{
			stConfig_m->UnitsIsEnglish    = stCBRConfig.UnitsIsEnglish;
			stConfig_m->CurrentLanguage   = stCBRConfig.CurrentLanguage; 

			stConfig_m->BicLanguageCount      = stCBRConfig.LanguageCount;
			for (int iCount = 0; iCount < stCBRConfig.LanguageCount; iCount++) 
			{
				stConfig_m->Font[iCount].FontTableIndex = stCBRConfig.Fonts[iCount].FontTableIndex;
				stConfig_m->Font[iCount].CharWidth      = stCBRConfig.Fonts[iCount].CharWidth;
				stConfig_m->Font[iCount].CharHeight     = stCBRConfig.Fonts[iCount].CharHeight;
				stConfig_m->Font[iCount].BicLanguageId  = 
							(sbyte) Module1.ubGetBicLanguageId(stCBRConfig.Fonts[iCount].Language);
			}

			stConfig_m->RinseTime = stCBRConfig.RinseTime; 
			UInt16 usCleanOptionsU16 = 0;
			if (stCBRConfig.CleaningOptions.PostSanitationRinse) usCleanOptionsU16 |= 0x04;
			if (stCBRConfig.CleaningOptions.WaterSavingEnabled) usCleanOptionsU16 |= 0x08;
			if (stCBRConfig.CleaningOptions.DrainCleaning) usCleanOptionsU16 |= 0x40;   
			if (stCBRConfig.CleaningOptions.UShapedRinseNozzle) usCleanOptionsU16 |= 0x0010; 
			if (stCBRConfig.CleaningOptions.WhipCreamDoorEnabled) usCleanOptionsU16 |= 0x1000; 
			// Example: water saving plus enhanced zone 1 give 0x08 | 0x20 = 0x28.
			if ((int)CZAR_CONFIG.CLEAN_MODE.ENHANCED == stCBRConfig.zone1CleaningOption) usCleanOptionsU16 |= 0x20; 
			stConfig_m->CleaningOptions = (Int16) Module1.usEndianSwap(usCleanOptionsU16);

			stConfig_m->MidCleaningOption = (Int16) Module1.usEndianSwap((ushort) stCBRConfig.zone2CleaningOption); // make sure the case and general are in sync
		}
		/// <summary>
		/// Reads a fixed-layout structure back into the passed record, the reverse direction of the
		/// matching vSetEmbeddedConfig. The record's Fonts array must already hold at least
		/// BicLanguageCount entries, since only their fields are filled; each numeric language id
		/// is turned back into a language and its display name.
		/// </summary>
		private unsafe void vGetEmbeddedConfig(_MRUI_CONFIGURATION* stConfig_m, ES_CONFIGURATION stCBRConfig)
		{
			stCBRConfig.UnitsIsEnglish    = stConfig_m->UnitsIsEnglish;
			stCBRConfig.CurrentLanguage   = stConfig_m->CurrentLanguage; 
			stCBRConfig.LanguageCount     = stConfig_m->BicLanguageCount;

			for (int iCount = 0; iCount < stCBRConfig.LanguageCount; iCount++) 
			{
				stCBRConfig.Fonts[iCount].Language = 
						Module1.szGetBicLanguage((_BIC_LANGUAGES) stConfig_m->Font[iCount].BicLanguageId);
				stCBRConfig.Fonts[iCount].LanguageName = Module1.szGetLanguageName(stCBRConfig.Fonts[iCount].Language);
			}

			stCBRConfig.RinseTime = stConfig_m->RinseTime; 
			// Each flag is read by passing CleaningOptions through Module1.usEndianSwap and
			// testing one bit; a clear bit sets the field to false or standard, so every field
			// read here is overwritten.
			if (0 != (Module1.usEndianSwap((ushort) stConfig_m->CleaningOptions) & 0x40))
				stCBRConfig.CleaningOptions.DrainCleaning = true;
			else
				stCBRConfig.CleaningOptions.DrainCleaning = false;
			if (0 != (Module1.usEndianSwap((ushort) stConfig_m->CleaningOptions) & 0x0010))
				stCBRConfig.CleaningOptions.UShapedRinseNozzle = true;
			else
				stCBRConfig.CleaningOptions.UShapedRinseNozzle = false;
			if (0 != (Module1.usEndianSwap((ushort) stConfig_m->CleaningOptions) & 0x1000))
				stCBRConfig.CleaningOptions.WhipCreamDoorEnabled = true;
			else
				stCBRConfig.CleaningOptions.WhipCreamDoorEnabled = false;
			if (0 != (Module1.usEndianSwap((ushort) stConfig_m->CleaningOptions) & 0x10))
				stCBRConfig.zone1CleaningOption = (int) CZAR_CONFIG.CLEAN_MODE.ENHANCED;
			else
				stCBRConfig.zone1CleaningOption = (int) CZAR_CONFIG.CLEAN_MODE.STANDARD;

			// Zone 2 comes back from ShakeCleaning through the same swap used when it was written.
			stCBRConfig.zone2CleaningOption = (Int16) Module1.usEndianSwap((ushort) stConfig_m->ShakeCleaning); // make sure the case and general are in sync
		}

	}
}
