using System;
using System.Drawing;
using System.Windows.Forms;

namespace MenuConnect
{
	/// <summary>
	/// The CBR File form: repository set-up, language remapping, recipe delete, drag adaptation
	/// and the .cbr file.
	/// </summary>
	public partial class MC_frmCBRFile : System.Windows.Forms.Form
	{
		/// <summary>
		/// Empty menu: 1024 recipe slots and their order, 62 categories, 64 press&go entries,
		/// 8 main groups (-1 = free) and 256 icons of which the two default icons 0 and 1 are set.
		/// </summary>
		private void vInitializeCBRFile()
		{
			int i;

			clsCBRMembersCount = new MC_MENU_COUNT();

			arclsCBRRecipes = new MC_RECIPE[1024];
			arswRecipeOrder = new short[1024];
			for (i = 0; i < arswRecipeOrder.Length; i++)
				arswRecipeOrder[i] = -1;

			arclsCBRCategories = new MC_CATEGORY[62];

			arswCBRPressNGo = new short[64];
			for (i = 0; i < arswCBRPressNGo.Length; i++)
				arswCBRPressNGo[i] = -1;

			arswMainGroupOrder = new short[8];
			for (i = 0; i < arswMainGroupOrder.Length; i++)
				arswMainGroupOrder[i] = -1;

			arimgCBRIcons = new Bitmap[256];
			for (i = 0; i < 2; i++)
				arimgCBRIcons[i] = new Bitmap(lstDefaultCBRIcons.Images[i], 43, 43);
			clsCBRMembersCount.NumIcons = 2;
		}

		/// <summary>
		/// Returns the texts of arszValues (one per language slot of arszFromLanguages) placed in
		/// the slots of the same languages in this oven; a language the source lacks gets szEmpty.
		/// </summary>
		private string[] arszMapLanguages(string[] arszValues, string[] arszFromLanguages, string szEmpty)
		{
			int i, j;
			string[] arszMapped = new string[4];

			for (i = 0; i < 4; i++)
			{
				arszMapped[i] = szEmpty;
				if (clsOven.Fonts[i].Language == null)
					continue;
				for (j = 0; j < 4; j++)
				{
					if (arszFromLanguages[j] == clsOven.Fonts[i].Language)
					{
						arszMapped[i] = arszValues[j];
						break;
					}
				}
			}
			return arszMapped;
		}

		/// <summary>
		/// After the oven configuration changed the languages (szOldLang holds the four slots as
		/// they were), every recipe name, instruction and category name moves to the slot of its
		/// language; texts of removed languages are dropped.
		/// </summary>
		private void vModifyLanguageChanges(string[] szOldLang)
		{
			int i, j;

			for (i = 0; i < arclsCBRRecipes.Length; i++)
			{
				if (arclsCBRRecipes[i] == null)
					continue;
				arclsCBRRecipes[i].Name = arszMapLanguages(arclsCBRRecipes[i].Name, szOldLang, null);
				for (j = 0; j < 6; j++)
					arclsCBRRecipes[i].Stage[j].Instruct = arszMapLanguages(arclsCBRRecipes[i].Stage[j].Instruct, szOldLang, "");
			}
			for (i = 0; i < arclsCBRCategories.Length; i++)
			{
				if (arclsCBRCategories[i] != null)
					arclsCBRCategories[i].Name = arszMapLanguages(arclsCBRCategories[i].Name, szOldLang, null);
			}
		}

		/// <summary>
		/// Releases the designer container with its image lists.
		/// </summary>
		private void vDisposeComponents()
		{
			if (components != null)
				components.Dispose();
		}

		/// <summary>
		/// Deletes the selected recipes after confirmation, from the repository, press&go and the
		/// categories. The highest position goes first so the other positions stay valid.
		/// </summary>
		private void btnCBRDeleteRecipe_Click(object sender, System.EventArgs e)
		{
			int i, nCount;
			short[] arswSelected = null;
			string szTemp = null;
			string szTitle = null;

			if (lstViewCBRRecipes.SelectedItems.Count <= 0)
				return;

			szTemp = Module1.szGetMessageText("MSG_DELETE_RECIPE", szLanguage, szApplicationPath);
			if (szTemp == null)
				szTemp = "Are you sure you want to delete Recipe?";
			szTitle = Module1.szGetMessageText("MSG_DELETE", szLanguage, szApplicationPath);
			if (szTitle == null)
				szTitle = "Delete...";
			if (MessageBox.Show(szTemp,
				szTitle, MessageBoxButtons.YesNo,
				MessageBoxIcon.Exclamation,
				MessageBoxDefaultButton.Button1) == DialogResult.No)
				return;

			nCount = lstViewCBRRecipes.SelectedItems.Count;
			arswSelected = new short[nCount];
			for (i = 0; i < nCount; i++)
				arswSelected[i] = (short)(nRecipesPageIndex * nItemsPerPage + lstViewCBRRecipes.SelectedItems[i].Index);
			Array.Sort(arswSelected);

			for (i = nCount - 1; i >= 0; i--)
			{
				if ("eikon e2s star" == clsOven.OvenModel)
					vDeleteRecipeE2SStar(arswSelected[i]);
				else
					vDeleteRecipe(arswSelected[i]);
			}

			if ((nRecipesPageIndex * nItemsPerPage) >= clsCBRMembersCount.NumRecipes && nRecipesPageIndex > 0)
				nRecipesPageIndex = (clsCBRMembersCount.NumRecipes - 1) / nItemsPerPage;
			if ((nPressNGoPageIndex * nItemsPerPage) >= swItemsCount(arswCBRPressNGo) && nPressNGoPageIndex > 0)
				nPressNGoPageIndex = (swItemsCount(arswCBRPressNGo) - 1) / nItemsPerPage;
			vUpdateViewCBRRecipes();
			vUpdateViewCBRPressNGo();
			vUpdateViewCBRCategories();
		}

		/// <summary>
		/// Adapts recipes (and the category) dragged from another menu window to this file: each
		/// becomes a copy of its own, names and instructions move from the source's language slots
		/// (arszSourceLanguages) to the slots of the same languages here, and stage values are held
		/// within this oven's limits. Returns false when there is nothing to insert.
		/// </summary>
		private bool bModifyDraggedRecipes(MC_DRAG_CATEGORY clsDragCategory, MC_DRAG_RECIPE[] arclsDragRecipe, string[] arszSourceLanguages)
		{
			int i, j;
			MC_RECIPE clsRecipe = null;
			MC_CATEGORY clsCategory = null;

			if (arclsDragRecipe == null)
				return false;

			for (i = 0; i < arclsDragRecipe.Length; i++)
			{
				if (arclsDragRecipe[i] == null || arclsDragRecipe[i].clsRecipe == null)
					return false;

				clsRecipe = new MC_RECIPE();
				Module1.vCopyRecipe(clsRecipe, arclsDragRecipe[i].clsRecipe);
				clsRecipe.Name = arszMapLanguages(clsRecipe.Name, arszSourceLanguages, null);
				for (j = 0; j < 6; j++)
				{
					clsRecipe.Stage[j].Radiant = arclsDragRecipe[i].clsRecipe.Stage[j].Radiant;
					clsRecipe.Stage[j].Elevator = arclsDragRecipe[i].clsRecipe.Stage[j].Elevator;
					clsRecipe.Stage[j].Fan2Speed = arclsDragRecipe[i].clsRecipe.Stage[j].Fan2Speed;
					clsRecipe.Stage[j].DualAlternateMags = arclsDragRecipe[i].clsRecipe.Stage[j].DualAlternateMags;
					clsRecipe.Stage[j].Instruct = arszMapLanguages(clsRecipe.Stage[j].Instruct, arszSourceLanguages, "");

					if (j >= clsRecipe.StageCount)
						continue;
					// As in MC_frmEditRecipe, a temperature of 0 (heat off) is kept.
					if (clsRecipe.Stage[j].Temp > clsOven.MaxTemp && 0 != clsRecipe.Stage[j].Temp)
						clsRecipe.Stage[j].Temp = clsOven.MaxTemp;
					else if (clsRecipe.Stage[j].Temp < clsOven.MinTemp && 0 != clsRecipe.Stage[j].Temp)
						clsRecipe.Stage[j].Temp = clsOven.MinTemp;
					if (clsRecipe.Stage[j].Microwave > clsOven.MaxMicrowave)
						clsRecipe.Stage[j].Microwave = clsOven.MaxMicrowave;
					else if (clsRecipe.Stage[j].Microwave < clsOven.MinMicrowave)
						clsRecipe.Stage[j].Microwave = clsOven.MinMicrowave;
					if (clsRecipe.Stage[j].FanSpeed > clsOven.MaxFan)
						clsRecipe.Stage[j].FanSpeed = clsOven.MaxFan;
					else if (clsRecipe.Stage[j].FanSpeed < clsOven.MinFan)
						clsRecipe.Stage[j].FanSpeed = clsOven.MinFan;
				}
				arclsDragRecipe[i].clsRecipe = clsRecipe;
			}

			if (clsDragCategory != null)
			{
				clsCategory = new MC_CATEGORY();
				clsCategory.isSuperGroup = clsDragCategory.clsCategory.isSuperGroup;
				clsCategory.IconIndex = clsDragCategory.clsCategory.IconIndex;
				clsCategory.ItemsCounts = clsDragCategory.clsCategory.ItemsCounts;
				clsCategory.Name = arszMapLanguages(clsDragCategory.clsCategory.Name, arszSourceLanguages, null);
				clsDragCategory.clsCategory.RecipesIndex.CopyTo(clsCategory.RecipesIndex, 0);
				clsDragCategory.clsCategory = clsCategory;
			}
			return true;
		}

		/// <summary>
		/// Layout version written by bSaveCBRFile: 1 holds a _MC_CONFIGURATION_V1, 2 a
		/// _MC_CONFIGURATION_V2, 3 a _MC_CONFIGURATION_V2 followed by a _MC_CONFIGURATION.
		/// </summary>
		private const ushort CBR_FILE_VERSION = 3;

		/// <summary>
		/// Reads the settings the _MC_CONFIGURATION record adds to the _MC_CONFIGURATION_V2 one
		/// (mirror of vSetEmbeddedConfig): fonts, sound, navigation extras, passwords, screen saver.
		/// </summary>
		unsafe private void vGetEmbeddedConfig(_MC_CONFIGURATION* stConfig_m, MC_OVEN_CONFIGURATION clsOven)
		{
			int i;

			clsOven.VolumeControl = (short)Module1.usEndianSwap(stConfig_m->V1x4309.unValConfigId);
			clsOven.SoundFrequency = stConfig_m->V1x4309.unSiteUniqIdCheckAdd;
			clsOven.ClickSound = (stConfig_m->V1x4309.unValTouchPadSndz != 0);
			clsOven.ManualMode = (stConfig_m->unRFU[24] != 0);
			for (i = 0; i < 4; i++)
			{
				if (clsOven.Fonts[i].Language != null)
				{
					clsOven.Fonts[i].FontTableIndex = (sbyte)stConfig_m->V1x4016.usPreHSp[i].ubFontTabIndex;
					clsOven.Fonts[i].CharWidth = (sbyte)stConfig_m->V1x4016.usPreHSp[i].ubFontCharWidth;
					clsOven.Fonts[i].CharHeight = (sbyte)stConfig_m->V1x4016.usPreHSp[i].ubFontCharHeight;
				}
			}
			clsOven.EnableGlobe = (stConfig_m->V1x4309.ubValTouchGlobe != 0);
			clsOven.EnergySaving = (stConfig_m->V1x4309.ubValMgtrEco != 0);
			clsOven.MagnetronEnergiseDelay = (stConfig_m->V1x4309.ubValEcoStart != 0);
			clsOven.ServicePW = Module1.szGetBTSString(stConfig_m->V1x4309.DntCareParam03, "English");
			clsOven.SettingsPW = Module1.szGetBTSString(stConfig_m->V1x4309.DntCareParam02, "English");
			clsOven.ScreenSaverSecs = (short)Module1.usEndianSwap(stConfig_m->V1x4309.unValConfigIdAdd);
		}

		/// <summary>
		/// Packs a category: names in the oven coding (22 bytes each, zero terminated) and the 64
		/// recipe (or, for a super group, category) indexes big-endian.
		/// </summary>
		unsafe private void vSetEmbeddedCategory(MC_CATEGORY clsCategory, _MC_CATEGORY* pstCategory)
		{
			int i, x;
			string szTmp = null;

			*pstCategory = default(_MC_CATEGORY);
			pstCategory->ubIsSuperGroup = (byte)(clsCategory.isSuperGroup ? 1 : 0);
			pstCategory->ubIconIndex = (byte)clsCategory.IconIndex;
			for (x = 0; x < 4; x++)
			{
				szTmp = Module1.szSetBTSString(clsCategory.Name[x], clsOven.Fonts[x].Language);
				for (i = 0; i < szTmp.Length && i < 21; i++)
					pstCategory->ubName[22 * x + i] = (byte)szTmp[i];
			}
			pstCategory->ubItemsCount = (byte)clsCategory.ItemsCounts;
			for (i = 0; i < 64; i++)
				pstCategory->swRecipesIndex[i] = (short)Module1.usEndianSwap((ushort)clsCategory.RecipesIndex[i]);
		}

		unsafe private void vGetEmbeddedCategory(MC_CATEGORY clsCategory, _MC_CATEGORY* pstCategory)
		{
			int i, x;

			clsCategory.isSuperGroup = (pstCategory->ubIsSuperGroup != 0);
			clsCategory.IconIndex = pstCategory->ubIconIndex;
			if (clsCategory.IconIndex >= clsCBRMembersCount.NumIcons)
				clsCategory.IconIndex = 0;
			for (x = 0; x < 4; x++)
			{
				if (clsOven.Fonts[x].Language != null)
					clsCategory.Name[x] = Module1.szGetBTSString(pstCategory->ubName + 22 * x, clsOven.Fonts[x].Language);
			}
			clsCategory.ItemsCounts = pstCategory->ubItemsCount;
			for (i = 0; i < 64; i++)
				clsCategory.RecipesIndex[i] = (short)Module1.usEndianSwap((ushort)pstCategory->swRecipesIndex[i]);
		}

		/// <summary>
		/// Writes an image as rows of big-endian RGB565 pixels in one record.
		/// </summary>
		unsafe private bool bWriteImageRecord(Bitmap bmpImage, int nWidth, int nHeight, System.IO.BinaryWriter bwFile)
		{
			int x, y;
			ushort uwPixel;
			Bitmap bmpSized = new Bitmap(Module1.imgResizeImage(bmpImage, nWidth, nHeight));
			byte[] arubData = new byte[nWidth * nHeight * 2];

			for (y = 0; y < nHeight; y++)
			{
				for (x = 0; x < nWidth; x++)
				{
					uwPixel = Module1.RGBto565(bmpSized.GetPixel(x, y));
					arubData[(y * nWidth + x) * 2] = (byte)(uwPixel >> 8);
					arubData[(y * nWidth + x) * 2 + 1] = (byte)uwPixel;
				}
			}
			fixed (byte* pubData = arubData)
				return Module1.bWriteDataRecord(pubData, (ushort)arubData.Length, bwFile, true);
		}

		unsafe private Bitmap bmpReadImageRecord(int nWidth, int nHeight, System.IO.BinaryReader brFile)
		{
			int x, y;
			ushort uwPixel;
			Bitmap bmpImage = null;
			byte[] arubData = new byte[nWidth * nHeight * 2];

			fixed (byte* pubData = arubData)
			{
				if (!Module1.bReadDataRecord(pubData, (ushort)arubData.Length, brFile, true))
					return null;
			}
			bmpImage = new Bitmap(nWidth, nHeight);
			for (y = 0; y < nHeight; y++)
			{
				for (x = 0; x < nWidth; x++)
				{
					uwPixel = (ushort)((arubData[(y * nWidth + x) * 2] << 8) | arubData[(y * nWidth + x) * 2 + 1]);
					bmpImage.SetPixel(x, y, Color.FromArgb(((uwPixel >> 11) & 0x1F) * 255 / 31,
						((uwPixel >> 5) & 0x3F) * 255 / 63, (uwPixel & 0x1F) * 255 / 31));
				}
			}
			return bmpImage;
		}

		/// <summary>
		/// Reads a .cbr menu file into this window. False when the file is not a menu file or
		/// one of its records is short or fails its CRC.
		/// </summary>
		unsafe private bool bLoadCBRFile(string szFileName)
		{
			int i;
			ushort uwVersion;
			string szModel = "";
			tagCBRHEADERINFO stHeader;
			_MC_CONFIGURATION stConfig;
			_MC_CONFIGURATION_V1 stConfigV1;
			_MC_CONFIGURATION_V2 stConfigV2;
			_MC_ASI_RECIPE stRecipe;
			_MC_CATEGORY stCategory;
			short[] arswLists = new short[64 + 8];
			System.IO.BinaryReader brFile = null;

			vInitializeCBRFile();
			try
			{
				brFile = new System.IO.BinaryReader(System.IO.File.OpenRead(szFileName));

				if (!Module1.bReadDataRecord((byte*)&stHeader, (ushort)sizeof(tagCBRHEADERINFO), brFile, true))
					return false;
				for (i = 0; i < 4; i++)
				{
					if (stHeader.ubFileId[i] != (byte)"ECBR"[i])
						return false;
				}
				uwVersion = Module1.usEndianSwap(stHeader.uwVersion);
				for (i = 0; i < 32 && stHeader.ubOvenModel[i] != 0; i++)
					szModel += (char)stHeader.ubOvenModel[i];
				clsOven.OvenModel = szModel;
				if ("eikon e2s star" == clsOven.OvenModel)
					arclsCBRCategories = new MC_CATEGORY[72];

				if (1 == uwVersion)
				{
					if (!Module1.bReadDataRecord((byte*)&stConfigV1, (ushort)sizeof(_MC_CONFIGURATION_V1), brFile, true))
						return false;
					vGetEmbeddedConfig_V1(&stConfigV1, clsOven);
				}
				else if (2 == uwVersion || CBR_FILE_VERSION == uwVersion)
				{
					if (!Module1.bReadDataRecord((byte*)&stConfigV2, (ushort)sizeof(_MC_CONFIGURATION_V2), brFile, true))
						return false;
					vGetEmbeddedConfig_V2(&stConfigV2, clsOven);
					if (CBR_FILE_VERSION == uwVersion)
					{
						if (!Module1.bReadDataRecord((byte*)&stConfig, (ushort)sizeof(_MC_CONFIGURATION), brFile, true))
							return false;
						vGetEmbeddedConfig(&stConfig, clsOven);
					}
				}
				else
					return false;

				// Icons 0 and 1 are part of the file as well, so the defaults are replaced.
				clsCBRMembersCount.NumIcons = (short)Module1.usEndianSwap(stHeader.uwNumIcons);
				if (clsCBRMembersCount.NumIcons > 256 || clsCBRMembersCount.NumIcons < 2)
					return false;
				for (i = 0; i < clsCBRMembersCount.NumIcons; i++)
				{
					arimgCBRIcons[i] = bmpReadImageRecord(43, 43, brFile);
					if (arimgCBRIcons[i] == null)
						return false;
				}
				if (stHeader.ubScreenSaver != 0)
				{
					clsOven.bmpScreenSaver = bmpReadImageRecord(123, 57, brFile);
					if (clsOven.bmpScreenSaver == null)
						return false;
				}

				// Recipes are stored in their display order.
				clsCBRMembersCount.NumRecipes = (short)Module1.usEndianSwap(stHeader.uwNumRecipes);
				if (clsCBRMembersCount.NumRecipes > 1024)
					return false;
				for (i = 0; i < clsCBRMembersCount.NumRecipes; i++)
				{
					if (!Module1.bReadDataRecord((byte*)&stRecipe, (ushort)sizeof(_MC_ASI_RECIPE), brFile, true))
						return false;
					arclsCBRRecipes[i] = new MC_RECIPE();
					vGetAsiRecipe(arclsCBRRecipes[i], &stRecipe);
					arswRecipeOrder[i] = (short)i;
				}

				clsCBRMembersCount.NumCategories = (sbyte)Module1.usEndianSwap(stHeader.uwNumCategories);
				if (clsCBRMembersCount.NumCategories < 0 || clsCBRMembersCount.NumCategories > arclsCBRCategories.Length)
					return false;
				for (i = 0; i < clsCBRMembersCount.NumCategories; i++)
				{
					if (!Module1.bReadDataRecord((byte*)&stCategory, (ushort)sizeof(_MC_CATEGORY), brFile, true))
						return false;
					arclsCBRCategories[i] = new MC_CATEGORY();
					vGetEmbeddedCategory(arclsCBRCategories[i], &stCategory);
				}

				// Press&go (64) and the main groups of the e2s star (8), big-endian.
				fixed (short* pswLists = arswLists)
				{
					if (!Module1.bReadDataRecord((byte*)pswLists, (ushort)(arswLists.Length * 2), brFile, true))
						return false;
				}
				for (i = 0; i < 64; i++)
					arswCBRPressNGo[i] = (short)Module1.usEndianSwap((ushort)arswLists[i]);
				for (i = 0; i < 8; i++)
					arswMainGroupOrder[i] = (short)Module1.usEndianSwap((ushort)arswLists[64 + i]);
			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				if (brFile != null)
					brFile.Close();
			}
			return true;
		}

		/// <summary>
		/// Writes this window's menu to a .cbr file: header, oven configuration, icons, screen
		/// saver, recipes in display order, categories, press&go and main groups, each a record
		/// with its CRC16.
		/// </summary>
		unsafe public bool bSaveCBRFile(string szFileName)
		{
			int i;
			bool bSaved = true;
			tagCBRHEADERINFO stHeader = default(tagCBRHEADERINFO);
			_MC_CONFIGURATION stConfig = default(_MC_CONFIGURATION);
			_MC_CONFIGURATION_V2 stConfigV2 = default(_MC_CONFIGURATION_V2);
			_MC_ASI_RECIPE stRecipe;
			_MC_CATEGORY stCategory;
			short[] arswLists = new short[64 + 8];
			System.IO.BinaryWriter bwFile = null;

			for (i = 0; i < 4; i++)
				stHeader.ubFileId[i] = (byte)"ECBR"[i];
			stHeader.uwVersion = Module1.usEndianSwap(CBR_FILE_VERSION);
			for (i = 0; i < clsOven.OvenModel.Length && i < 31; i++)
				stHeader.ubOvenModel[i] = (byte)clsOven.OvenModel[i];
			stHeader.uwNumIcons = Module1.usEndianSwap((ushort)clsCBRMembersCount.NumIcons);
			stHeader.uwNumCategories = Module1.usEndianSwap((ushort)clsCBRMembersCount.NumCategories);
			stHeader.uwNumRecipes = Module1.usEndianSwap((ushort)clsCBRMembersCount.NumRecipes);
			stHeader.ubScreenSaver = (byte)(clsOven.bmpScreenSaver != null ? 1 : 0);

			vSetEmbeddedConfig_V2(&stConfigV2, clsOven);
			vSetEmbeddedConfig(&stConfig, clsOven);

			for (i = 0; i < 64; i++)
				arswLists[i] = (short)Module1.usEndianSwap((ushort)arswCBRPressNGo[i]);
			for (i = 0; i < 8; i++)
				arswLists[64 + i] = (short)Module1.usEndianSwap((ushort)arswMainGroupOrder[i]);

			try
			{
				bwFile = new System.IO.BinaryWriter(System.IO.File.Create(szFileName));

				bSaved = Module1.bWriteDataRecord((byte*)&stHeader, (ushort)sizeof(tagCBRHEADERINFO), bwFile, true) &&
					Module1.bWriteDataRecord((byte*)&stConfigV2, (ushort)sizeof(_MC_CONFIGURATION_V2), bwFile, true) &&
					Module1.bWriteDataRecord((byte*)&stConfig, (ushort)sizeof(_MC_CONFIGURATION), bwFile, true);
				for (i = 0; bSaved && i < clsCBRMembersCount.NumIcons; i++)
					bSaved = bWriteImageRecord(arimgCBRIcons[i], 43, 43, bwFile);
				if (bSaved && clsOven.bmpScreenSaver != null)
					bSaved = bWriteImageRecord(clsOven.bmpScreenSaver, 123, 57, bwFile);
				for (i = 0; bSaved && i < clsCBRMembersCount.NumRecipes; i++)
				{
					vSetAsiRecipe(arclsCBRRecipes[arswRecipeOrder[i]], &stRecipe);
					bSaved = Module1.bWriteDataRecord((byte*)&stRecipe, (ushort)sizeof(_MC_ASI_RECIPE), bwFile, true);
				}
				for (i = 0; bSaved && i < clsCBRMembersCount.NumCategories; i++)
				{
					vSetEmbeddedCategory(arclsCBRCategories[i], &stCategory);
					bSaved = Module1.bWriteDataRecord((byte*)&stCategory, (ushort)sizeof(_MC_CATEGORY), bwFile, true);
				}
				if (bSaved)
				{
					fixed (short* pswLists = arswLists)
						bSaved = Module1.bWriteDataRecord((byte*)pswLists, (ushort)(arswLists.Length * 2), bwFile, true);
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message);
				bSaved = false;
			}
			finally
			{
				if (bwFile != null)
					bwFile.Close();
			}
			return bSaved;
		}
	}
}
