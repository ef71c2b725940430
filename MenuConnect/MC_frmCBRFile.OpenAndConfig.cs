/*
 * Loads a CBR or Intel hex menu file into this form and runs the oven type and configuration
 * dialogs. It copies oven settings between MC_OVEN_CONFIGURATION and unmanaged configuration
 * structures: the setters scale temperatures by 10 and pass multi-byte values through the Module1
 * endian helpers, and the V2 getter reverses those steps. It also keeps recipe indexes consistent
 * across press-n-go keys and categories when two recipes swap. It looks up language names in an
 * OLE DB table, appends dragged icons to a 256-slot icon array, and asks whether to save before
 * the form closes.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace MenuConnect
{
	/// <summary>
	/// The CBR File form
	/// </summary>
	public partial class MC_frmCBRFile : System.Windows.Forms.Form
	{
		/// <summary>
		/// Exchanges two Indexes in the lists of categories and press-n-go keys
		/// </summary>
		private void vExchangeRecipeIndexes(int nNewIndex, int nOldIndex)
		{
			// Swaps every occurrence of the two indexes rather than moving entries, so keys and
			// category lists that pointed to one recipe now point to the other. Example: keys {3,
			// 7, -1} with indexes 3 and 7 become {7, 3, -1}.
			int i, j;
			int nTotalRecipes;

			// The model comparison is exact and case-sensitive; this model gets 8 list slots and
			// any other model gets 64.
			if ("eikon e2s star" == clsOven.OvenModel)
				nTotalRecipes = 8;
			else
				nTotalRecipes = 64;

			for (i = 0; i < nTotalRecipes; i++)
			{
				// A negative entry ends the used part of the list, so the slots after it are left
				// untouched.
				if (arswCBRPressNGo[i] < 0)
					break;
						
				// The else-if keeps a value that was just swapped from being swapped back in the
				// same step.
				if (arswCBRPressNGo[i] == nNewIndex) 
					arswCBRPressNGo[i] = (short)nOldIndex;
				else if (arswCBRPressNGo[i] == nOldIndex)
					arswCBRPressNGo[i] = (short)nNewIndex;
			}

			// Categories fill the array from the front, so the first null slot ends the scan;
			// super-groups are skipped and their RecipesIndex is not remapped.
			for (i = 0; i < arclsCBRCategories.Length; i++)
			{
				if (arclsCBRCategories[i] != null)
				{
					if (!arclsCBRCategories[i].isSuperGroup)
					{
						for (j = 0; j < nTotalRecipes; j++)
						{
							// The same negative end marker applies inside each category's recipe
							// list.
							if (arclsCBRCategories[i].RecipesIndex[j] < 0)
								break;
						
							if (arclsCBRCategories[i].RecipesIndex[j] == nNewIndex) 
								arclsCBRCategories[i].RecipesIndex[j] = (short)nOldIndex;
							else if (arclsCBRCategories[i].RecipesIndex[j] == nOldIndex)
								arclsCBRCategories[i].RecipesIndex[j] = (short)nNewIndex;

						}
					}
				} 
				else
					break;
			}
		}

		/// <summary>
		/// Return true if file is created. Otherwise false
		/// </summary>
		private bool bOpenFile()
		{
			// Picks a loader from the text after the last dot of szCBRFileName, lowercased, so
			// "Menu.CBR" loads as cbr. A name without a dot yields the whole name as the extension
			// and goes to the unsupported branch. Every failure shows a localized message, or an
			// English fallback when no text is found, and returns false.
			string szDisplayMessage = null;

			string szFileType = null;
			bool CBRLoadError = false;
			byte[] pubBinFile = null;

			szDisplayMessage = null;

			szFileType = szCBRFileName.Substring(szCBRFileName.LastIndexOf('.') + 1);
			szFileType = szFileType.ToLower();


			if (szFileType == "cbr")
			{
				if (!bLoadCBRFile(szCBRFileName)) 
				{
					CBRLoadError = true;
				}
			}
			else if (szFileType == "hex")
			{
				// Fixed 262144-byte image filled by bReadIntelHexFile and then parsed by
				// bLoadMenuKey2File; the hex path fails if either call returns false.
				pubBinFile = new Byte[262144];
				
				if(Module1.bReadIntelHexFile(szCBRFileName, pubBinFile))
				{							
					if (!bLoadMenuKey2File(pubBinFile)) 
					{
						CBRLoadError = true;
					} 
				} 
				else
				{
					CBRLoadError = true;
				}
			}
			else 
			{
				// An unsupported extension returns here, so the load-error message below is not
				// also shown.
				szDisplayMessage = Module1.szGetMessageText("MSG_FILE_NOT_SUPPORTED", szLanguage, szApplicationPath);
				if (szDisplayMessage == null)
					szDisplayMessage = "File format is not supported";

				MessageBox.Show(szDisplayMessage);		// Message File Error
				return (false);
			}

			if (CBRLoadError == true)
			{
				szDisplayMessage = Module1.szGetMessageText("MSG_FILE_LOAD_ERROR", szLanguage, szApplicationPath);
				if (szDisplayMessage == null)
					szDisplayMessage = "File is corrupted";

				MessageBox.Show(szDisplayMessage);		// Message File Error
				return (false);
			}
			
			return (true);
		}

		/// <summary>
		/// Oven configuration dialog
		/// </summary>
		private void vOvenConfiguration(bool bNewConfig)
		{
			// The four font languages are copied before any dialog runs, so vModifyLanguageChanges
			// receives the languages as they were before the dialog could change clsOven.Fonts.
			int nNumLang;
			string [] szOldLang = null;

			MC_frmOvenConfiguration frmOvenConfig = null;
			MC_frmSelectOvenType frmSelectOven = null;

			/* Back Up Languages */
			frmOvenConfig = null;
			szOldLang = new string[4];
			for (nNumLang = 0; nNumLang < 4; nNumLang++)
				szOldLang[nNumLang] = clsOven.Fonts[nNumLang].Language;
						
			/* Create Oven Configuration form as a modal dialog box */
			if (bNewConfig)
			{
				// For a new configuration the oven type is chosen first; cancelling that dialog
				// leaves bOvenInitialized false and never opens the configuration dialog.
				frmSelectOven = new MC_frmSelectOvenType(szLanguage, clsOven);
				if (frmSelectOven.ShowDialog() != DialogResult.OK)
				{
					this.bOvenInitialized = false;
					return;
				}

				// Runs after the type is chosen and before the configuration dialog is created
				// with the same clsOven.
				Module1.vLoadOvenParameters(clsOven);
			}

			frmOvenConfig = new MC_frmOvenConfiguration(szLanguage, clsOven, bNewConfig);

			if (frmOvenConfig.ShowDialog() == DialogResult.OK)
			{
				bOvenInitialized = true;

				// On OK, language changes are applied before the category, press-n-go and recipe
				// views are refreshed.
				vModifyLanguageChanges(szOldLang);

				vUpdateViewCBRCategories();
				vUpdateViewCBRPressNGo();
				vUpdateViewCBRRecipes();
			} 
			else 
				bOvenInitialized = false;

			return ;
		}

		/// <summary>
		/// Returns the position of the recipe in the sorting table
		/// 0 - 255	: If the recipe is found in the sorting table
		/// -1		: If the recipe is not found in the sorting table
		/// </summary>
		private short swGetRecipeOrder (short swRecipeIndex)
		{
			// Linear search that returns the first position holding swRecipeIndex, or -1 if none
			// does. Example: order {5, 2, 9} with index 9 returns 2.
			int i;
			short swOrder = -1;

			for (i = 0; i < arswRecipeOrder.Length; i++)
			{
				if (swRecipeIndex == arswRecipeOrder[i])
				{
					swOrder =(short)i;
					break;
				}
				else
					continue;
			}

			return swOrder;
		}

		/// <summary>
		/// If Cancel is pressed, a false value is returned, 
		/// a true value is returned if Yes or No is pressed. 
		/// </summary>
		private bool bFormClosing()
		{
			string szMessage, szCaption;
			DialogResult result;
			string szSpisok = null;

			szMessage = null;
			szCaption = null;

			// The prompt appears only when the file holds at least one category, recipe or icon;
			// an empty file closes without asking.
			if ((clsCBRMembersCount.NumCategories > 0) ||
				(clsCBRMembersCount.NumRecipes > 0) ||
					(clsCBRMembersCount.NumIcons > 0))
			{
				if (szSpisok != null)
					szSpisok = szCBRFileName.Substring(szCBRFileName.LastIndexOf('\\') + 1);

				szMessage = Module1.szGetMessageText("MSG_SAVE_FILE", szLanguage, szApplicationPath);
				if (szMessage == null)
					szMessage = "Save File?";

				szCaption = Module1.szGetMessageText("MSG_SAVE", szLanguage, szApplicationPath);
				if (szCaption == null)
					szCaption = "Save...";
		
				result = MessageBox.Show(szMessage, szCaption,  
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, 
					MessageBoxDefaultButton.Button1);

				// Cancel returns false; No falls through to true without saving.
				if (result == DialogResult.Cancel)
					return (false);

				if (result == DialogResult.Yes)
				{
					// Yes hands saving to the MDI parent, and a failed save returns false, the
					// same result as Cancel.
					if ((((MC_frmMdiParent)ParentForm).bSaveCBRFile(this)) == true) 
						return (true);
					else 
						return (false);
				}
			}

			return (true);
		}

		/// <summary>
		/// Modifying Window View in this app
		/// </summary>
		private void vModifyParentView (bool enableSave)
		{
			// Both Save and Save As are switched together. The form must be an MDI child of
			// MC_frmMdiParent, or the cast fails.
			if (enableSave)
			{
				((MC_frmMdiParent)MdiParent).msiSaveCBRFile.Enabled = true;
				((MC_frmMdiParent)MdiParent).msiSaveCBRFileAs.Enabled = true;
			}
			else
			{
				((MC_frmMdiParent)MdiParent).msiSaveCBRFile.Enabled = false;
				((MC_frmMdiParent)MdiParent).msiSaveCBRFileAs.Enabled = false;
			}
		}

		/// <summary>
		/// Set Embedded Oven Configuration
		/// </summary>
		unsafe private void vSetEmbeddedConfig (_MC_CONFIGURATION* stConfig_m, MC_OVEN_CONFIGURATION clsOven)
		{
			// Writes clsOven into the _MC_CONFIGURATION layout through the pointer, which must
			// stay valid for the whole call. Each string is copied one byte per character, and a
			// zero byte is written right after the last character, so each buffer needs length
			// plus one bytes. The byte cast keeps only the low 8 bits of each character.
			int i, j, m;
			string szGetString = null;

			// VolumeControl is written unscaled here, unlike the V2 writer, which divides it by
			// 25.
			stConfig_m->V1x4309.unValConfigId = (ushort)Module1.usEndianSwap((ushort)clsOven.VolumeControl);

			if (clsOven.TempUnit == true)
				stConfig_m->V1x4309.ubValTempUnitEnable = 1;
			else 
				stConfig_m->V1x4309.ubValTempUnitEnable = 0;

			stConfig_m->V1x4307.usValCPUMode =(ushort)Module1.usEndianSwap((ushort)clsOven.ServeMode);
			stConfig_m->ustLblCode.stItps01.ubValPreHeatSpNb = clsOven.LanguageCount;
			stConfig_m->ustLblCode.stItps01.ubValLanguage = clsOven.CurrentLanguage;
			stConfig_m->V1x4307.ubValUserQSAllow = (byte)(clsOven.AllowQSEscape ? 1 : 0);
			stConfig_m->V1x4307.ubValX1Allow = (byte)(clsOven.ShowAllRecipes ? 1 : 0);
			stConfig_m->V1x4307.ubValFavoriteAllow =(byte) (clsOven.ShowFavorites ? 1 : 0);

			stConfig_m->V1x4309.unValTempUnitEnable = (ushort)Module1.usEndianSwap((ushort)clsOven.TempBand);
			
			stConfig_m->V1x4309.unSiteUniqIdCheckAdd = (byte)(clsOven.SoundFrequency);
			stConfig_m->V1x4309.unValTouchPadSndz = (byte)(clsOven.ClickSound ? 1 : 0);
			// ManualMode has no named field and is stored in byte 24 of unRFU.
			stConfig_m->unRFU[24] = (byte)(clsOven.ManualMode ? 1 : 0);

			// Four font slots. A slot with no language gets 0xFF in ubLanguage, and its font index
			// and size bytes are not written.
			for (i = 0; i < 4; i++)
			{
				if (clsOven.Fonts[i].Language != null)
				{
					stConfig_m->V1x4016.usPreHSp[i].ubLanguage = (byte)Module1.ubGetEikonLanguageId(clsOven.Fonts[i].Language);
					stConfig_m->V1x4016.usPreHSp[i].ubFontTabIndex = (byte)clsOven.Fonts[i].FontTableIndex;
					stConfig_m->V1x4016.usPreHSp[i].ubFontCharWidth = (byte)clsOven.Fonts[i].CharWidth;
					stConfig_m->V1x4016.usPreHSp[i].ubFontCharHeight = (byte)clsOven.Fonts[i].CharHeight;
				} 
				else
					stConfig_m->V1x4016.usPreHSp[i].ubLanguage = 0xFF;
			}

			stConfig_m->V1x4309.ubValTouchGlobe = (byte)(clsOven.EnableGlobe ? 1 : 0);
			stConfig_m->V1x4309.ubValMgtrEco = (byte)(clsOven.EnergySaving ? 1 : 0);
			stConfig_m->V1x4309.ubValEcoStart = (byte)(clsOven.MagnetronEnergiseDelay ? 1 : 0);

			stConfig_m->V1x4016.ubLastPreHSpIndex = (byte)clsOven.OvenPreheat.PreHeatCount;

			// Six preheat setpoints are multiplied by 10 before the swap, so 200 is stored as
			// 2000. The value -1 is written unscaled and becomes 0xFFFF through the ushort cast.
			for (i = 0; i < 6; i++)
			{
				if (clsOven.OvenPreheat.Settings[i] != -1)
					stConfig_m->V1x4016.stPreHSp[i].unTemp = (ushort)Module1.usEndianSwap((ushort)(clsOven.OvenPreheat.Settings[i] * 10));
				else
					stConfig_m->V1x4016.stPreHSp[i].unTemp = (ushort)Module1.usEndianSwap((ushort)(clsOven.OvenPreheat.Settings[i]));

				for (j = 0; j < 4; j++)
				{
					// Each label is encoded with the language of the matching font slot j. A
					// missing label becomes a buffer whose first byte is 0.
					if (clsOven.OvenPreheat.Label[i, j] != null)
					{
						szGetString = Module1.szSetBTSString(clsOven.OvenPreheat.Label[i, j], 
							clsOven.Fonts[j].Language);
					}
					else
					{
						stConfig_m->V1x4016.stPreHSp[i].V1x001C[j].vBtsBuff[0] = 0;
						continue;
					}

					for (m = 0; m < szGetString.Length; m++)
						stConfig_m->V1x4016.stPreHSp[i].V1x001C[j].vBtsBuff[m] = (byte)szGetString[m];

					stConfig_m->V1x4016.stPreHSp[i].V1x001C[j].vBtsBuff[m] = 0;
				}

			}

			// Seven timer rows of five setpoints each. Temperatures other than 6969 and -1 are
			// multiplied by 10, those two values are written unscaled, and times go through
			// unEndianSwap as 32-bit values.
			for (i = 0; i < 7; i++)
			{	 
				stConfig_m->V1x4016.AutoPreheatTimer[i].enabled = (byte)(clsOven.AutoPreheatTimer[i].isEnabled ? 1 : 0);

				for (j = 0; j < 5; j++)
				{
					if (clsOven.AutoPreheatTimer[i].setpoint[j].temp != 6969 && 
						clsOven.AutoPreheatTimer[i].setpoint[j].temp != -1 &&
						clsOven.AutoPreheatTimer[i].setpoint[j].temp != -1)
					{
						stConfig_m->V1x4016.AutoPreheatTimer[i].setpoint[j].temp = 
							(ushort)Module1.usEndianSwap((ushort)(clsOven.AutoPreheatTimer[i].setpoint[j].temp * 10));
					}
					else
					{
						stConfig_m->V1x4016.AutoPreheatTimer[i].setpoint[j].temp = 
							(ushort)Module1.usEndianSwap((ushort)clsOven.AutoPreheatTimer[i].setpoint[j].temp);
					}

					stConfig_m->V1x4016.AutoPreheatTimer[i].setpoint[j].time = 
						(uint)Module1.unEndianSwap((uint)clsOven.AutoPreheatTimer[i].setpoint[j].time);
				}
			}

			// j starts at 0, so a null config name still gets a terminator at index 0.
			j = 0;
			if(clsOven.szConfigName != null)
			{
				for(j = 0; j < clsOven.szConfigName.Length; j++)
				{
					stConfig_m->V1x4309.DntCareParam01[j] = (byte)clsOven.szConfigName[j];
				}
			}
			
			stConfig_m->V1x4309.DntCareParam01[j] = 0;
			
			// Both password strings are encoded as English, whatever the font languages are.
			szGetString = Module1.szSetBTSString(clsOven.ServicePW,	"English"); //Servicepassword is always in english	
			
			for (j = 0; j < szGetString.Length; j++)
				stConfig_m->V1x4309.DntCareParam03[j] = (byte)szGetString[j];
			
			stConfig_m->V1x4309.DntCareParam03[j] = 0;

			szGetString = Module1.szSetBTSString(clsOven.SettingsPW, "English"); //Settingspassword is always in english
						
			for (j = 0; j < szGetString.Length; j++)
				stConfig_m->V1x4309.DntCareParam02[j] = (byte)szGetString[j];
	
			stConfig_m->V1x4309.DntCareParam02[j] = 0;                                               
						
			stConfig_m->V1x4309.unValConfigIdAdd =	(ushort)Module1.usEndianSwap((ushort)clsOven.ScreenSaverSecs);
		}

		/// <summary>
		/// Set Embedded Oven Configuration
		/// </summary>
		unsafe private void vSetEmbeddedConfig_V2(_MC_CONFIGURATION_V2* stConfig_m, MC_OVEN_CONFIGURATION clsOven)
		{
			// Follows the same mapping as vSetEmbeddedConfig for the V2 layout. The differences
			// are that volume is divided by 25, font width and height are swapped 16-bit values,
			// and each font slot stores its language name as a zero-terminated string instead of a
			// language id. Sound, globe, energy, password, manual-mode and screen-saver settings
			// are not written.
			int i, j, m;
			string szGetString = null;

			// Integer division: volume 60 is stored as 2 and read back by vGetEmbeddedConfig_V2 as
			// 50, so only multiples of 25 survive unchanged.
			stConfig_m->usValConfigId = (ushort)Module1.usEndianSwap((ushort)(clsOven.VolumeControl/25));
			if(clsOven.TempUnit == true)
				stConfig_m->ubValTempUnitEnable = 1;
			else 
				stConfig_m->ubValTempUnitEnable = 0;

			stConfig_m->usValCPUMode =(ushort)Module1.usEndianSwap((ushort)clsOven.ServeMode);
			stConfig_m->stItps01.ubValPreHeatSpNb = clsOven.LanguageCount;
			stConfig_m->stItps01.ubValLanguage = clsOven.CurrentLanguage;
			stConfig_m->ubValUserQSAllow = (byte)(clsOven.AllowQSEscape ? 1 : 0);
			stConfig_m->ubValX1Allow = (byte)(clsOven.ShowAllRecipes ? 1 : 0);
			stConfig_m->ubValFavoriteAllow =(byte) (clsOven.ShowFavorites ? 1 : 0);
			stConfig_m->unValTempUnitEnable = (ushort)Module1.usEndianSwap((ushort)clsOven.TempBand);
			for (i = 0; i < 4; i++)
			{
				if (clsOven.Fonts[i].LanguageName != null)
				{
					stConfig_m->stPreHSp[i].ubFontTabIndex = (byte)clsOven.Fonts[i].FontTableIndex;
					stConfig_m->stPreHSp[i].unFontCharWidth = (ushort)Module1.usEndianSwap((ushort)clsOven.Fonts[i].CharWidth);
					stConfig_m->stPreHSp[i].unFontCharHeight = (ushort)Module1.usEndianSwap((ushort)clsOven.Fonts[i].CharHeight);

					szGetString = Module1.szSetBTSString(clsOven.Fonts[i].LanguageName, clsOven.Fonts[i].Language);
					
					for (m = 0; m < szGetString.Length; m++)
						stConfig_m->stPreHSp[i].ubLanguageName[m] = (byte)szGetString[m];

					stConfig_m->stPreHSp[i].ubLanguageName[m] = 0;
				}
				else 
				{
					// An empty name marks an unused slot; vGetEmbeddedConfig_V2 skips slots whose
					// first name byte is 0.
					stConfig_m->stPreHSp[i].ubLanguageName[0] = 0;
				}

			}


			// The preheat and timer blocks use the same scaling and -1/6969 rules as
			// vSetEmbeddedConfig.
			stConfig_m->stPreHeat.ubLastPreHSpIndex = (byte)clsOven.OvenPreheat.PreHeatCount;

			for (i = 0; i < 6; i++)
			{
				if (clsOven.OvenPreheat.Settings[i] != -1)
					stConfig_m->stPreHeat.stPreHSp[i].unTemp = (ushort)Module1.usEndianSwap((ushort)(clsOven.OvenPreheat.Settings[i] * 10));
				else
					stConfig_m->stPreHeat.stPreHSp[i].unTemp = (ushort)Module1.usEndianSwap((ushort)(clsOven.OvenPreheat.Settings[i]));

				for (j = 0; j < 4; j++)
				{
					if (clsOven.OvenPreheat.Label[i, j] != null)
					{
						szGetString = Module1.szSetBTSString(clsOven.OvenPreheat.Label[i, j], 
							clsOven.Fonts[j].Language);
					}
					else
					{
						stConfig_m->stPreHeat.stPreHSp[i].V1x001C[j].vBtsBuff[0] = 0;
						continue;
					}

					for (m = 0; m < szGetString.Length; m++)
						stConfig_m->stPreHeat.stPreHSp[i].V1x001C[j].vBtsBuff[m] = (byte)szGetString[m];

					stConfig_m->stPreHeat.stPreHSp[i].V1x001C[j].vBtsBuff[m] = 0;
				}

			}

			for (i = 0; i < 7; i++)
			{	 
				stConfig_m->stPreHeat.AutoPreheatTimer[i].enabled = (byte)(clsOven.AutoPreheatTimer[i].isEnabled ? 1 : 0);

				for (j = 0; j < 5; j++)
				{
					if (clsOven.AutoPreheatTimer[i].setpoint[j].temp != 6969 && 
						clsOven.AutoPreheatTimer[i].setpoint[j].temp != -1 &&
						clsOven.AutoPreheatTimer[i].setpoint[j].temp != -1)
					{
						stConfig_m->stPreHeat.AutoPreheatTimer[i].setpoint[j].temp = 
							(ushort)Module1.usEndianSwap((ushort)(clsOven.AutoPreheatTimer[i].setpoint[j].temp * 10));
					}
					else
					{
						stConfig_m->stPreHeat.AutoPreheatTimer[i].setpoint[j].temp = 
							(ushort)Module1.usEndianSwap((ushort)clsOven.AutoPreheatTimer[i].setpoint[j].temp);
					}

					stConfig_m->stPreHeat.AutoPreheatTimer[i].setpoint[j].time = 
						(uint)Module1.unEndianSwap((uint)clsOven.AutoPreheatTimer[i].setpoint[j].time);
				}
			}
			// j is reset so a null config name still writes a terminator at index 0.
			j = 0;
			if(clsOven.szConfigName != null)
			{
				for(j = 0; j < clsOven.szConfigName.Length; j++)
				{
					stConfig_m->ubConfigName[j] = (byte)clsOven.szConfigName[j];
				}
			}
			
			stConfig_m->ubConfigName[j] = 0;

		}

		/// <summary>
		/// Get Configuration Structure
		/// </summary>
		unsafe private void vGetEmbeddedConfig_V2(_MC_CONFIGURATION_V2* stConfig_m, MC_OVEN_CONFIGURATION clsOven)
		{
			// Reverses vSetEmbeddedConfig_V2: swapped fields are swapped back, volume is
			// multiplied by 25, and temperatures are divided by 10 unless they are -1 or, for
			// timers, 6969.
			int i;
			
			string szGetString = null;
			
			clsOven.VolumeControl = (short) ((Module1.usEndianSwap(stConfig_m->usValConfigId))
				* 25);
			
			clsOven.TempUnit = (stConfig_m->ubValTempUnitEnable == 0) ? false : true;

			clsOven.ServeMode = (short) Module1.usEndianSwap(stConfig_m->usValCPUMode);
			
			clsOven.LanguageCount = stConfig_m->stItps01.ubValPreHeatSpNb;
			
			clsOven.CurrentLanguage = stConfig_m->stItps01.ubValLanguage;
			
			clsOven.AllowQSEscape = (stConfig_m->ubValUserQSAllow == 0) ?
				false : true;

			clsOven.ShowAllRecipes =(stConfig_m->ubValX1Allow == 0) ?
				false : true;

			clsOven.ShowFavorites =(stConfig_m->ubValFavoriteAllow == 0) ?
				false : true;
			
			// TempBand changes only when the stored value equals one of the first seven entries of
			// pswGetTempBands; otherwise clsOven keeps its previous band.
			for (i = 0; i < 7; i++)
			{
				if (Module1.usEndianSwap(stConfig_m->unValTempUnitEnable) == Module1.pswGetTempBands()[i])
				{
					clsOven.TempBand = (short) Module1.usEndianSwap(stConfig_m->unValTempUnitEnable);
					break;
				}
			}

		
			// Font slots whose name starts with a zero byte keep their current Language and
			// LanguageName. Language is set first because LanguageName is decoded with it.
			for (i = 0; i < 4; i++)
			{
				if (stConfig_m->stPreHSp[i].ubLanguageName[0] != 0)
				{
					clsOven.Fonts[i].Language = 
						Module1.szGetEmbeddedLanguage(stConfig_m->stPreHSp[i].ubLanguageName);

					clsOven.Fonts[i].LanguageName = 
						Module1.szGetBTSString(stConfig_m->stPreHSp[i].ubLanguageName, 
						clsOven.Fonts[i].Language);
				}
			}			

			// Runs after the languages are set and before the preheat block, whose range check
			// reads clsOven.MaxTemp and MinTemp.
			Module1.vLoadOvenParameters(clsOven);

			clsOven.OvenPreheat.PreHeatCount = (sbyte)stConfig_m->stPreHeat.ubLastPreHSpIndex;

			for (i = 0; i < 6; i++)
			{
				// The swapped value is read as signed, so 0xFFFF compares equal to -1; 2000
				// becomes 200.
				if ((short) Module1.usEndianSwap((ushort)stConfig_m->stPreHeat.stPreHSp[i].unTemp) != -1)
					clsOven.OvenPreheat.Settings[i] = (short)((short) Module1.usEndianSwap((ushort)stConfig_m->stPreHeat.stPreHSp[i].unTemp) / 10);
				else
					clsOven.OvenPreheat.Settings[i] = (short) Module1.usEndianSwap((ushort)stConfig_m->stPreHeat.stPreHSp[i].unTemp);

				// Out-of-range setpoints are set to MinTemp, except 0 and -1, which are kept.
				if (clsOven.OvenPreheat.Settings[i] > clsOven.MaxTemp ||
					clsOven.OvenPreheat.Settings[i] < clsOven.MinTemp)
				{
					if (clsOven.OvenPreheat.Settings[i] != 0 && clsOven.OvenPreheat.Settings[i] != -1)
						clsOven.OvenPreheat.Settings[i] = clsOven.MinTemp;
				}

				for (int j = 0; j < 4; j++)
				{

					// Every label is read, including empty ones, using the language of font slot
					// j.
					clsOven.OvenPreheat.Label[i, j] = 
						Module1.szGetBTSString(stConfig_m->stPreHeat.stPreHSp[i].V1x001C[j], 
						clsOven.Fonts[j].Language);


				}
			}

			for (i = 0; i < 7; i++)
			{	
				clsOven.AutoPreheatTimer[i].isEnabled = (stConfig_m->stPreHeat.AutoPreheatTimer[i].enabled == 0) ? false : true;
			
				for (int j = 0; j < 5; j++)
				{
			
					// Same rule as the writer: only values other than 6969 and -1 are divided by
					// 10.
					if ((short)Module1.usEndianSwap((ushort)stConfig_m->stPreHeat.AutoPreheatTimer[i].setpoint[j].temp) != 6969 && 
						(short)Module1.usEndianSwap((ushort)stConfig_m->stPreHeat.AutoPreheatTimer[i].setpoint[j].temp) != -1 &&
						(short)Module1.usEndianSwap((ushort)stConfig_m->stPreHeat.AutoPreheatTimer[i].setpoint[j].temp) != -1)
					{
						clsOven.AutoPreheatTimer[i].setpoint[j].temp =
							(short)((short)Module1.usEndianSwap((ushort)(stConfig_m->stPreHeat.AutoPreheatTimer[i].setpoint[j].temp)) / 10);
					}
					else
					{
						
						clsOven.AutoPreheatTimer[i].setpoint[j].temp =
							(short)Module1.usEndianSwap((ushort)(stConfig_m->stPreHeat.AutoPreheatTimer[i].setpoint[j].temp));
					}
					clsOven.AutoPreheatTimer[i].setpoint[j].time =
						(int)Module1.unEndianSwap((uint) (stConfig_m->stPreHeat.AutoPreheatTimer[i].setpoint[j].time));
				}
			}

			// The name is read one character per byte up to the first zero byte, at most 31 bytes.
			szGetString = "";

			for (i = 0; i < 31; i++)
			{
				char charName = (char) stConfig_m->ubConfigName[i];
				if (charName == '\0')
					break;
				szGetString = szGetString + charName;
			}
			
			clsOven.szConfigName = szGetString;

		}

		/// <summary>
		/// Reads the V1 layout. Volume is multiplied by 25 without a swap, and only three preheat
		/// setpoints are read, divided by 10 without a swap or -1 check. No timers or config name
		/// are read.
		/// </summary>
		unsafe private void vGetEmbeddedConfig_V1(_MC_CONFIGURATION_V1* stConfig_m, MC_OVEN_CONFIGURATION clsOven)
		{
			clsOven.VolumeControl = (short) ((stConfig_m-> unValConfigId) * 25);
			clsOven.TempUnit = (stConfig_m->ubValTempUnitEnable == 0) ? false : true;

			clsOven.ServeMode = (short) Module1.usEndianSwap(stConfig_m->usValCPUMode);
			
			clsOven.LanguageCount = stConfig_m->ubLastPreHSpIndex;
			
			clsOven.CurrentLanguage = stConfig_m->ubValLanguage;
			
			clsOven.AllowQSEscape = (stConfig_m->ubValUserQSAllow == 0) ?
				false : true;

			clsOven.ShowAllRecipes =(stConfig_m->ubValX1Allow == 0) ?
				false : true;

			clsOven.ShowFavorites =(stConfig_m->ubValFavoriteAllow == 0) ?
				false : true;
			
			for (int i = 0; i < 4; i++)
			{
				if (stConfig_m->stPreHSp[i].ubLanguageName[0] != 0)
				{
					clsOven.Fonts[i].Language = 
						Module1.szGetEmbeddedLanguage(stConfig_m->stPreHSp[i].ubLanguageName);

					clsOven.Fonts[i].LanguageName = 
						Module1.szGetBTSString(stConfig_m->stPreHSp[i].ubLanguageName, 
						clsOven.Fonts[i].Language);
				}
			}			
			Module1.vLoadOvenParameters(clsOven);

			clsOven.OvenPreheat.PreHeatCount = stConfig_m-> ubLastPreHeat;
			
			for (int i = 0; i < 3; i++)
			{	
				clsOven.OvenPreheat.Settings[i] =
					(short)(stConfig_m->stPreHeat.stPreHSp[i].unTemp / 10);

				// Out-of-range values are set to MinTemp unless they are 0.
				if (clsOven.OvenPreheat.Settings[i] > clsOven.MaxTemp ||
					clsOven.OvenPreheat.Settings[i] < clsOven.MinTemp)
				{
					if (clsOven.OvenPreheat.Settings[i] != 0)
						clsOven.OvenPreheat.Settings[i] = clsOven.MinTemp;
				}

				for (int j = 0; j < 4; j++)
					clsOven.OvenPreheat.Label[i, j] =
						Module1.szGetBTSString(stConfig_m->stPreHeat.stPreHSp[i].V1x001C[j], 
							clsOven.Fonts[j].Language);
			}
		}
		/// <summary>
		/// Get Displayed Language based on Language ID
		/// </summary>
		private string szGetLanguage(string szLanguageName)
		{
			// Reverse lookup: reads the row of UI_Languages whose ObjectId is '0:LanguagesNames'
			// and pairs each column name after the first with that column's text. It returns the
			// column name whose text equals szLanguageName, or null if no column matches.
			int i;
			OleDbDataReader MyReader = null;
			string[] szFieldNames = null;
			string[] szFieldValues = null;
			string szLang = null;
			Exception errmsg = null;
			Exception objError = null;

			// Room for 18 columns after the first; the search below checks exactly these 18 slots.
			szFieldNames = new string[18];
			szFieldValues = new string[18];

			try 
			{
				// An open error is shown and not rethrown; the query then fails, shows its own
				// error, and the method returns null.
				LanguageDBConnection.Open();
			} 
			catch (Exception myError)
			{
				errmsg = myError;
				MessageBox.Show(errmsg.Message);
			}

			try 
			{
				OLEDBCommand = new OleDbCommand("SELECT * FROM " + "UI_Languages" +
					" where " + "ObjectId" + " = '" + "0:LanguagesNames" + "'", LanguageDBConnection);
				
				MyReader = OLEDBCommand.ExecuteReader();
									
				MyReader.Read();

				// Column 0 is skipped, so field i is stored in slot i - 1.
				for (i = 1; i < MyReader.FieldCount; i++)
				{
					szFieldNames[i - 1] = MyReader.GetName(i);
					szFieldValues[i - 1] = MyReader.GetString(i);
				}
			}
			catch (Exception myError)
			{
				objError = myError;
				MessageBox.Show(objError.Message);
			}

			for (i = 0; i < 18; i++)
			{
				if (szFieldValues[i] == szLanguageName)
				{
					szLang = szFieldNames[i];
					break;
				}
				else
					continue;
			}

			// The reader and the connection are closed whether or not a match was found.
			if (MyReader != null && !MyReader.IsClosed)
				MyReader.Close();

			LanguageDBConnection.Close();

			// i reaches 18 only when the loop ended without a match.
			if (i >= 18)
				return null;
			else
				return szLang;
		}

		/// <summary>
		/// Returns an Icon ID 0 - 255 or error code of -1
		/// </summary>
		private short swDragIcon (string szDraggingData)
		{
			// Takes the third comma-separated field of the drag data as a file name under
			// szDataPath plus MC\IconsLib, resizes the image to 43x43, and appends it at index
			// NumIcons. Returns -1 when 256 icons already exist or when swIsIconExist returns an
			// index of 0 or more, so the same image is not added twice.
			short swIconId;
			Image imgSelImage = null;
			short swNewIconId;
			Bitmap bmpTmpBitmap = null;
			char[] delimiterType; 
			string[] subStrByType = null;

			if (clsCBRMembersCount.NumIcons >= 256)
				swNewIconId = -1;
			else
			{
				delimiterType = new char[1]; 
				delimiterType[0] = ',';
				subStrByType = szDraggingData.Split(delimiterType);

				// Backslashes in the built path are replaced by the platform directory separator
				// before the file is loaded.
				imgSelImage = Image.FromFile((szDataPath + "MC\\IconsLib\\" + 
					subStrByType[2]).Replace('\\', System.IO.Path.DirectorySeparatorChar));
				imgSelImage = Module1.imgResizeImage(imgSelImage, 43, 43);
				bmpTmpBitmap = new Bitmap(imgSelImage);

				swIconId = Module1.swIsIconExist(bmpTmpBitmap, arimgCBRIcons);
				if (swIconId >= 0)
				{
					swNewIconId = -1;
				} 
				else
				{
					// Icons are appended in order, so NumIcons is both the count and the next free
					// slot; the new index is returned.
					swIconId = clsCBRMembersCount.NumIcons;
					arimgCBRIcons[swIconId] = bmpTmpBitmap;
					clsCBRMembersCount.NumIcons++;
					swNewIconId = swIconId;
				}
			}

			return swNewIconId;
		}
	}
}
