/*
 * Copies configuration records read from the embedded device into the editor's configuration
 * object, with one reader per record layout, and drives the main form's menu views built from that
 * configuration. The readers take a pointer to a record and write units, languages and, in the
 * later layouts, rinse time and cleaning-option bits into stCBRConfig. vSetMainTabPageView
 * rebuilds the tab pages from stCBRConfig.SmoothieUiType, so vChangeBicUiType stores the new type
 * before calling it. Blend and mix profiles live in the cup-by-slot arrays arstCBRBlendProfiles
 * and arstCBRMixProfiles, with up to 8 cups and 10 slots each. The add, copy, edit and delete
 * methods change those arrays and then call vUpdateBlendMixProfiles, which rebuilds the per-cup
 * lists from them.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Management;

namespace MenuConnect
{
    public partial class ES_frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reader for the full record layout: it copies the units flag, the current language and
        /// the languages, then the rinse time and four cleaning settings. The 16-bit fields
        /// tOptions and nZone2CleaningOption go through Module1.usEndianSwap before they are used.
        /// Each flag is set to either true or false, so a call overwrites every value left by an
        /// earlier read.
        /// </summary>
        private unsafe void vGetEmbeddedConfig(_CONFIGURATION* stConfig_m, ES_CONFIGURATION stCBRConfig)
        {
            stCBRConfig.UnitsIsEnglish = (0 != *(byte*)(&(*(stConfig_m)).bUnitsIsEnglish));
            stCBRConfig.CurrentLanguage = *(sbyte*)(&(*(stConfig_m)).bCurrentLanguage);
            stCBRConfig.LanguageCount = *(sbyte*)(&(*(stConfig_m)).bLanguageCount);
            // LanguageCount is used as read, with no clamping as in the V0 reader, so the stored
            // count must not exceed the number of entries in Fonts.
            for (int i = 0; i < stCBRConfig.LanguageCount; i++)
            {
                stCBRConfig.Fonts[i].Language = Module1.szGetBicLanguage((_BIC_LANGUAGES)(*(sbyte*)(&(*((*(stConfig_m)).tLanguage + i))._cLanguage)));
                stCBRConfig.Fonts[i].LanguageName = Module1.szGetLanguageName(stCBRConfig.Fonts[i].Language);
            }
            stCBRConfig.RinseTime = *(sbyte*)(&(*(stConfig_m)).cRinseTime);

            // A flag counts as set only when every bit of its mask is present in the swapped
            // options word, because the masked value is compared with the whole mask.
            if ((Module1.usEndianSwap((ushort)*(short*)(&(*(stConfig_m)).tOptions)) & (ushort)_BIC_CLEANING_OPTIONS.BIC_DRAIN_CLEANING) == (ushort)_BIC_CLEANING_OPTIONS.BIC_DRAIN_CLEANING)
            {
                stCBRConfig.CleaningOptions.DrainCleaning = true;
            }
            else
            {
                stCBRConfig.CleaningOptions.DrainCleaning = false;
            }

            if ((Module1.usEndianSwap((ushort)*(short*)(&(*(stConfig_m)).tOptions)) & (ushort)_BIC_CLEANING_OPTIONS.BIC_U_SHAPIED_RINSE_NOZZLE) == (ushort)_BIC_CLEANING_OPTIONS.BIC_U_SHAPIED_RINSE_NOZZLE)
            {
                stCBRConfig.CleaningOptions.UShapedRinseNozzle = true;
            }
            else
            {
                stCBRConfig.CleaningOptions.UShapedRinseNozzle = false;
            }

            if ((Module1.usEndianSwap((ushort)*(short*)(&(*(stConfig_m)).tOptions)) & (ushort)_BIC_CLEANING_OPTIONS.BIC_NOZAL_CLEANING) == (ushort)_BIC_CLEANING_OPTIONS.BIC_NOZAL_CLEANING)
            {
                stCBRConfig.CleaningOptions.WhipCreamDoorEnabled = true;
            }
            else
            {
                stCBRConfig.CleaningOptions.WhipCreamDoorEnabled = false;
            }

            // Zone 1 is kept as a number, 1 or 0, rather than a bool, matching the 1/0 test
            // vChangeBicUiType uses to pick its radio buttons.
            if ((Module1.usEndianSwap((ushort)*(short*)(&(*(stConfig_m)).tOptions)) & (ushort)_BIC_CLEANING_OPTIONS.BIC_ENHANCED_ZONE1) == (ushort)_BIC_CLEANING_OPTIONS.BIC_ENHANCED_ZONE1)
            {
                stCBRConfig.zone1CleaningOption = 1;
            }
            else
            {
                stCBRConfig.zone1CleaningOption = 0;
            }
            // Zone 2 is copied as the whole swapped value, not as a bit, and vChangeBicUiType
            // treats only the value 1 as enhanced.
            stCBRConfig.zone2CleaningOption = (short)Module1.usEndianSwap((ushort)*(short*)(&(*(stConfig_m)).nZone2CleaningOption));
        }

        /// <summary>
        /// Reader for the oldest layout, which holds languages as text entries instead of language
        /// codes. It is the only reader here that clamps the language count and the current
        /// language before using them.
        /// </summary>
        private unsafe void vGetEmbeddedConfig_V0(_CONFIGURATION_V0* stConfig_m, ES_CONFIGURATION stCBRConfig)
        {
            stCBRConfig.UnitsIsEnglish = (0 != *(byte*)(&(*(stConfig_m)).bUnitsIsEnglish));
            stCBRConfig.CurrentLanguage = *(sbyte*)(&(*(stConfig_m)).bCurrentLanguage);
            stCBRConfig.LanguageCount = *(sbyte*)(&(*(stConfig_m)).bLanguageCount);
            // A count outside 1 to 4 becomes 1, so a stored 0 or 7 yields one language. This check
            // runs first so the current-language check below compares against the corrected count.
            if ((stCBRConfig.LanguageCount < 1) || (stCBRConfig.LanguageCount > 4))
            {
                stCBRConfig.LanguageCount = 1;
            }
            // A current language that is negative, or not below the count, falls back to 0. For
            // example, 2 with a count of 1 becomes 0.
            if ((stCBRConfig.CurrentLanguage < 0) || (stCBRConfig.CurrentLanguage >= stCBRConfig.LanguageCount))
            {
                stCBRConfig.CurrentLanguage = 0;
            }

            for (int i = 0; i < stCBRConfig.LanguageCount; i++)
            {
                // Entry i starts i*4*6 elements into tszLanguage, so entry 2 starts 48 elements
                // in. The same address is passed to both helper calls.
                stCBRConfig.Fonts[i].Language = Module1.szGetEmbeddedLanguage((*(stConfig_m)).tszLanguage + (i * 4 * 6));
                stCBRConfig.Fonts[i].LanguageName = Module1.szGetBTSString((*(stConfig_m)).tszLanguage + (i * 4 * 6), stCBRConfig.Fonts[i].Language);
            }
        }

        /// <summary>
        /// Reader for layout V1, which carries only the units flag, the current language and the
        /// language codes. Rinse time and cleaning options are left untouched on stCBRConfig.
        /// </summary>
        private unsafe void vGetEmbeddedConfig_V1(_CONFIGURATION_V1* stConfig_m, ES_CONFIGURATION stCBRConfig)
        {
            stCBRConfig.UnitsIsEnglish = (0 != *(byte*)(&(*(stConfig_m)).bUnitsIsEnglish));
            stCBRConfig.CurrentLanguage = *(sbyte*)(&(*(stConfig_m)).bCurrentLanguage);
            stCBRConfig.LanguageCount = *(sbyte*)(&(*(stConfig_m)).bLanguageCount);
            for (int i = 0; i < stCBRConfig.LanguageCount; i++)
            {
                stCBRConfig.Fonts[i].Language = Module1.szGetBicLanguage((_BIC_LANGUAGES)(*(sbyte*)(&(*((*(stConfig_m)).tLanguage + i))._cLanguage)));
                stCBRConfig.Fonts[i].LanguageName = Module1.szGetLanguageName(stCBRConfig.Fonts[i].Language);
            }
        }

        /// <summary>
        /// Reader for layout V2, which adds the rinse time and the drain-cleaning bit of the
        /// swapped options word to the V1 fields.
        /// </summary>
        private unsafe void vGetEmbeddedConfig_V2(_CONFIGURATION_V2* stConfig_m, ES_CONFIGURATION stCBRConfig)
        {
            stCBRConfig.UnitsIsEnglish = (0 != *(byte*)(&(*(stConfig_m)).bUnitsIsEnglish));
            stCBRConfig.CurrentLanguage = *(sbyte*)(&(*(stConfig_m)).bCurrentLanguage);
            stCBRConfig.LanguageCount = *(sbyte*)(&(*(stConfig_m)).bLanguageCount);
            for (int i = 0; i < stCBRConfig.LanguageCount; i++)
            {
                stCBRConfig.Fonts[i].Language = Module1.szGetBicLanguage((_BIC_LANGUAGES)(*(sbyte*)(&(*((*(stConfig_m)).tLanguage + i))._cLanguage)));
                stCBRConfig.Fonts[i].LanguageName = Module1.szGetLanguageName(stCBRConfig.Fonts[i].Language);
            }
            stCBRConfig.RinseTime = *(sbyte*)(&(*(stConfig_m)).cRinseTime);

            if ((Module1.usEndianSwap((ushort)*(short*)(&(*(stConfig_m)).tOptions)) & (ushort)_BIC_CLEANING_OPTIONS.BIC_DRAIN_CLEANING) == (ushort)_BIC_CLEANING_OPTIONS.BIC_DRAIN_CLEANING)
            {
                stCBRConfig.CleaningOptions.DrainCleaning = true;
            }
            else
            {
                stCBRConfig.CleaningOptions.DrainCleaning = false;
            }
        }

        /// <summary>
        /// Reader for layout V3, which adds the U-shaped rinse nozzle and whip-cream door bits to
        /// V2. It does not read the zone cleaning options, so those stay as they were.
        /// </summary>
        private unsafe void vGetEmbeddedConfig_V3(_CONFIGURATION_V3* stConfig_m, ES_CONFIGURATION stCBRConfig)
        {
            stCBRConfig.UnitsIsEnglish = (0 != *(byte*)(&(*(stConfig_m)).bUnitsIsEnglish));
            stCBRConfig.CurrentLanguage = *(sbyte*)(&(*(stConfig_m)).bCurrentLanguage);
            stCBRConfig.LanguageCount = *(sbyte*)(&(*(stConfig_m)).bLanguageCount);
            for (int i = 0; i < stCBRConfig.LanguageCount; i++)
            {
                stCBRConfig.Fonts[i].Language = Module1.szGetBicLanguage((_BIC_LANGUAGES)(*(sbyte*)(&(*((*(stConfig_m)).tLanguage + i))._cLanguage)));
                stCBRConfig.Fonts[i].LanguageName = Module1.szGetLanguageName(stCBRConfig.Fonts[i].Language);
            }
            stCBRConfig.RinseTime = *(sbyte*)(&(*(stConfig_m)).cRinseTime);

            if ((Module1.usEndianSwap((ushort)*(short*)(&(*(stConfig_m)).tOptions)) & (ushort)_BIC_CLEANING_OPTIONS.BIC_DRAIN_CLEANING) == (ushort)_BIC_CLEANING_OPTIONS.BIC_DRAIN_CLEANING)
            {
                stCBRConfig.CleaningOptions.DrainCleaning = true;
            }
            else
            {
                stCBRConfig.CleaningOptions.DrainCleaning = false;
            }

            if ((Module1.usEndianSwap((ushort)*(short*)(&(*(stConfig_m)).tOptions)) & (ushort)_BIC_CLEANING_OPTIONS.BIC_U_SHAPIED_RINSE_NOZZLE) == (ushort)_BIC_CLEANING_OPTIONS.BIC_U_SHAPIED_RINSE_NOZZLE)
            {
                stCBRConfig.CleaningOptions.UShapedRinseNozzle = true;
            }
            else
            {
                stCBRConfig.CleaningOptions.UShapedRinseNozzle = false;
            }

            if ((Module1.usEndianSwap((ushort)*(short*)(&(*(stConfig_m)).tOptions)) & (ushort)_BIC_CLEANING_OPTIONS.BIC_NOZAL_CLEANING) == (ushort)_BIC_CLEANING_OPTIONS.BIC_NOZAL_CLEANING)
            {
                stCBRConfig.CleaningOptions.WhipCreamDoorEnabled = true;
            }
            else
            {
                stCBRConfig.CleaningOptions.WhipCreamDoorEnabled = false;
            }
        }

        /// <summary>
        /// Opens the configuration dialog on stCBRConfig. Only on OK does it apply language changes
        /// and redraw the six menu lists. On cancel nothing is refreshed.
        /// </summary>
        private void vSmoothieConfiguration()
        {
            ES_frmConfig frmCBRConfig = null;
            frmCBRConfig = new ES_frmConfig(this.stCBRConfig, this.szLanguage);
            string[] szFont = null;
            szFont = new string[4];
            // The four font languages are captured before the dialog is shown, so szFont holds the
            // languages as they were before any edit. The loop always reads four entries, so Fonts
            // must have at least four.
            for (int i = 0; i < 4; i++)
            {
                szFont[i] = stCBRConfig.Fonts[i].Language;
            }
            if (DialogResult.OK == frmCBRConfig.ShowDialog())
            {
                // Language changes are applied before the list views are redrawn, so the redraw
                // shows the updated names.
                vModifyLanguageChanges(szFont);
                vUpdateCBRSuperCatView();
                vUpdateCBRSubCatView();
                vUpdateCBRRecipesView();
                vUpdateCBRFlavorsView();
                vUpdateCBRMixinsView();
                vUpdateCBRCupsView();
            }
        }

        private void vViewTutorial()
        {
            System.Diagnostics.Process prTutorial = null;
            Exception caught = null;
            prTutorial = new System.Diagnostics.Process();
            // The path is built with backslashes. On Mono they are turned into slashes and the
            // path is wrapped in quotes, so a space in "Teltalin Tutorial.pdf" stays one argument
            // to xdg-open.
            try
            {
                // Opens the tutorial in the application associated with it. Any failure, such as a
                // missing file or no viewer, is shown as a message box instead of being raised.
                // Mono hands a document that is not a program to no viewer: the desktop's opener is asked instead.
                if (Type.GetType("Mono.Runtime") != null)
                    System.Diagnostics.Process.Start("xdg-open", "\"" + (szApplicationPath + "ES\\Teltalin Tutorial.pdf").Replace('\\', '/') + "\"");
                else
                    System.Diagnostics.Process.Start(szApplicationPath + "ES\\Teltalin Tutorial.pdf");
            }
            catch (Exception e)
            {
                caught = e;
                MessageBox.Show(caught.Message);
            }
        }

        /// <summary>
        /// Makes sure that every recipe using the flavor at nFlavorIndex has an ice pause at least
        /// as long as that flavor's delay. Pauses that are too short are raised to the delay,
        /// rounded up to a multiple of 10. Pauses are never lowered.
        /// </summary>
        private void vReEvaluateIcePauseDelay(int nFlavorIndex)
        {
            ES_RECIPE stRecipe = null;
            ES_FLAVOR stFlavor = null;
            stFlavor = arstCBRFlavors[nFlavorIndex];
            // All 256 recipe slots are scanned and empty ones are skipped, so recipes do not need
            // to be packed at the start of the array.
            for (int i = 0; i < 256; i++)
            {
                if (null != arstCBRRecipes[i])
                {
                    stRecipe = arstCBRRecipes[i];
                    // Only the first three flavor slots of a recipe are compared with the flavor's
                    // Id.
                    if ((stFlavor.Id == stRecipe.Flavors[0])
                        || (stFlavor.Id == stRecipe.Flavors[1])
                        || (stFlavor.Id == stRecipe.Flavors[2]))
                    {
                        for (int j = 0; j < 16; j++)
                        {
                            for (int k = 0; k < 4; k++)
                            {
                                // A CupSize of 255 ends the entries of a program, so the entries
                                // after it are not checked.
                                if (255 == stRecipe.Program[j].Program[k].CupSize)
                                {
                                    break;
                                }
                                // The comparison uses the unrounded delay. A pause of 25 against a
                                // delay of 23 is left at 25, even though it is not a multiple of
                                // 10.
                                if (stRecipe.Program[j].Program[k].IcePause < stFlavor.FlavorDelay)
                                {
                                    int nDelay = stFlavor.FlavorDelay;
                                    // Rounding up to the next multiple of 10: a delay of 23 gives
                                    // 23 - 3 + 10 = 30. A delay of 30 stays 30.
                                    if (nDelay % 10 != 0)
                                    {
                                        nDelay = nDelay - (nDelay % 10) + 10;
                                    }
                                    stRecipe.Program[j].Program[k].IcePause = (byte)nDelay;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user pick the target unit type and the zone 1 and zone 2 cleaning modes. Only
        /// on OK does it store them, resize the icons and rebuild the tab pages.
        /// </summary>
        private void vChangeBicUiType()
        {
            ES_frmSelectTargetBIC frmSelectTargetBIC=null;
            frmSelectTargetBIC = new ES_frmSelectTargetBIC(szLanguage);
            // The list is preselected by using SmoothieUiType as an item index, so the stored type
            // must be a valid index into lstBICTypes.
            frmSelectTargetBIC.lstBICTypes.Items[stCBRConfig.SmoothieUiType].Selected = true;
            // Zone values of 1 select Enhanced, and any other value selects Standard.
            if (stCBRConfig.zone2CleaningOption == 1)
            {
                frmSelectTargetBIC.rbEnhanced.Checked = true;
            }
            else
            {
                frmSelectTargetBIC.rbStandard.Checked = true;
            }
            if (stCBRConfig.zone1CleaningOption == 1)
            {
                frmSelectTargetBIC.rbZ1Enhanced.Checked = true;
            }
            else
            {
                frmSelectTargetBIC.rbZ1Standard.Checked = true;
            }

            // On cancel the type, the zone options and the icons all stay as they were.
            if (frmSelectTargetBIC.ShowDialog() != DialogResult.OK)
            {
            }
            else
            {
                // Reading SelectedItems[0] needs an item to be selected when OK is pressed.
                stCBRConfig.SmoothieUiType =(sbyte) frmSelectTargetBIC.lstBICTypes.SelectedItems[0].Index;
                vSetFormHeaderText();
                // Icons are resized from their current bitmaps to 43x43 for type 0 and to 86x86
                // for any other type. Each switch therefore rescales the image that the previous
                // switch produced.
                for (int i = 0; i < this.stCBRMenuCounts.NumIcons; i++)
                {
                    if (0 == stCBRConfig.SmoothieUiType)
                    {
                        this.arimgCBRIcons[i] = (Bitmap)Module1.imgResizeImage(this.arimgCBRIcons[i], 43, 43);
                    }
                    else
                    {
                        this.arimgCBRIcons[i] = (Bitmap)Module1.imgResizeImage(this.arimgCBRIcons[i], 86, 86);
                    }
                }
                // The new type has to be stored before this call, because the page rebuild reads
                // SmoothieUiType to decide whether to show the profile page.
                vSetMainTabPageView();
                if (frmSelectTargetBIC.rbEnhanced.Checked)
                {
                    stCBRConfig.zone2CleaningOption = 1;
                }
                else
                {
                    stCBRConfig.zone2CleaningOption = 0;
                }
                if (frmSelectTargetBIC.rbZ1Enhanced.Checked)
                {
                    stCBRConfig.zone1CleaningOption = 1;
                }
                else
                {
                    stCBRConfig.zone1CleaningOption = 0;
                }
            }
        }

        private void vSetMainTabPageView()
        {
            // The pages are cleared and added again so their order stays fixed and the profile
            // page can be inserted after the recipes. The active control leaves the pages first:
            // Mono's TabControl fails when the page holding it is removed.
            if (tabCBRFile.Contains(this.ActiveControl)) this.ActiveControl = btnCBRConfiguration;
            tabCBRFile.TabPages.Clear();

            tabCBRFile.TabPages.Add(tabCBRSuperCategories);
            tabCBRFile.TabPages.Add(tabCBRSubCategories);
            tabCBRFile.TabPages.Add(tabCBRRecipes);

            // The blend and mix profile page appears only for type 1, and it sits between the
            // recipes and flavors pages.
            if (1 == stCBRConfig.SmoothieUiType)
            {
                tabCBRFile.TabPages.Add(tabCBRBlendMixProfiles);
                vUpdateBlendMixProfiles();
            }

            tabCBRFile.TabPages.Add(tabCBRFlavors);
            tabCBRFile.TabPages.Add(tabCBRMixins);
            tabCBRFile.TabPages.Add(tabCBRCups);
            tabCBRFile.TabPages.Add(tabCBRIcons);

            // vUpdateBlendMixProfiles is in this refresh list whatever the type is, so the profile
            // controls are rebuilt even when their page is not shown.
            vUpdateCBRSuperCatView();
            vUpdateCBRSubCatView();
            vUpdateCBRRecipesView();
            vUpdateBlendMixProfiles();
            vUpdateCBRFlavorsView();
            vUpdateCBRMixinsView();
            vUpdateCBRCupsView();
            vUpdateCBRIconsView();
        }

        /// <summary>
        /// Rebuilds the blend and mix profile tabs, one tab per cup, listing each cup's profile
        /// names from the profile arrays. When there are no cups, it disables the tabs and all the
        /// profile buttons instead.
        /// </summary>
        private void vUpdateBlendMixProfiles()
        {
            int cup = 0;
            int i = 0;
            // The selected tab indexes are saved before the pages are cleared, because clearing
            // resets the selection. They are restored at the end.
            int nBlendTabIndex = tabBlendProfiles.SelectedIndex;
            int nMixTabIndex = tabMixProfiles.SelectedIndex;
            ES_EXTENDED_BLEND_PROFILE extProfile = null;

            if (tabBlendProfiles.Contains(this.ActiveControl) || tabMixProfiles.Contains(this.ActiveControl)) this.ActiveControl = btnCBRConfiguration;
            tabBlendProfiles.TabPages.Clear();
            tabMixProfiles.TabPages.Clear();
            if (stCBRMenuCounts.NumCups > 0)
            {
                tabBlendProfiles.Enabled = true;
                tabMixProfiles.Enabled = true;
                btnAddBlendPofile.Enabled = true;
                btnEditBlendPofile.Enabled = true;
                btnDeleteBlendPofile.Enabled = true;
                btnAddMixPofile.Enabled = true;
                btnEditMixPofile.Enabled = true;
                btnDeleteMixPofile.Enabled = true;
                btnCopyBlendPofile.Enabled = true;
                btnCopyMixPofile.Enabled = true;

                // One tab per cup is added, up to 8. With NumCups = 3, the tabs for cups 1 to 3
                // are shown, and any cups past 8 get no tab.
                if (stCBRMenuCounts.NumCups >= 1)
                {
                    this.tabBlendProfiles.TabPages.Add(this.tabBlendProfileCup1);
                    this.tabMixProfiles.TabPages.Add(this.tabMixProfileCup1);
                }
                if (stCBRMenuCounts.NumCups >= 2)
                {
                    this.tabBlendProfiles.TabPages.Add(this.tabBlendProfileCup2);
                    this.tabMixProfiles.TabPages.Add(this.tabMixProfileCup2);
                }
                if (stCBRMenuCounts.NumCups >= 3)
                {
                    this.tabBlendProfiles.TabPages.Add(this.tabBlendProfileCup3);
                    this.tabMixProfiles.TabPages.Add(this.tabMixProfileCup3);
                }
                if (stCBRMenuCounts.NumCups >= 4)
                {
                    this.tabBlendProfiles.TabPages.Add(this.tabBlendProfileCup4);
                    this.tabMixProfiles.TabPages.Add(this.tabMixProfileCup4);
                }
                if (stCBRMenuCounts.NumCups >= 5)
                {
                    this.tabBlendProfiles.TabPages.Add(this.tabBlendProfileCup5);
                    this.tabMixProfiles.TabPages.Add(this.tabMixProfileCup5);
                }
                if (stCBRMenuCounts.NumCups >= 6)
                {
                    this.tabBlendProfiles.TabPages.Add(this.tabBlendProfileCup6);
                    this.tabMixProfiles.TabPages.Add(this.tabMixProfileCup6);
                }
                if (stCBRMenuCounts.NumCups >= 7)
                {
                    this.tabBlendProfiles.TabPages.Add(this.tabBlendProfileCup7);
                    this.tabMixProfiles.TabPages.Add(this.tabMixProfileCup7);
                }
                if (stCBRMenuCounts.NumCups >= 8)
                {
                    this.tabBlendProfiles.TabPages.Add(this.tabBlendProfileCup8);
                    this.tabMixProfiles.TabPages.Add(this.tabMixProfileCup8);
                }

                cup = 0;
                // The cup counter follows the tab order, so tab n is labelled with the name of
                // arstCBRCups[n] in the current language and lists profiles from row n.
                foreach (TabPage tabPage in tabBlendProfiles.TabPages)
                {
                    tabPage.Text = arstCBRCups[cup].Name[stCBRConfig.CurrentLanguage];
                    // The foreach casts every control on the page to ListView, so these pages must
                    // hold only ListViews.
                    foreach (ListView lvBlendProfiles in tabPage.Controls)
                    {
                        lvBlendProfiles.BeginUpdate();
                        lvBlendProfiles.Items.Clear();
                        i = 0;
                        extProfile = arstCBRBlendProfiles[cup, 0];
                        // A cup's profiles are read from slot 0 onward until a null slot or 10
                        // entries. Profiles must therefore sit in consecutive slots, which is why
                        // deletion shifts the later ones down.
                        while (extProfile != null)
                        {
                            lvBlendProfiles.Items.Add(extProfile.name);
                            i++;
                            if (i >= 10)
                            {
                                break;
                            }
                            extProfile = arstCBRBlendProfiles[cup, i];
                        }
                        lvBlendProfiles.EndUpdate();
                    }
                    cup++;
                }

                cup = 0;
                foreach (TabPage tabPage2 in tabMixProfiles.TabPages)
                {
                    tabPage2.Text = arstCBRCups[cup].Name[stCBRConfig.CurrentLanguage];
                    foreach (ListView lvMixProfiles in tabPage2.Controls)
                    {
                        lvMixProfiles.BeginUpdate();
                        lvMixProfiles.Items.Clear();
                        i = 0;
                        extProfile = arstCBRMixProfiles[cup, 0];
                        while (extProfile != null)
                        {
                            lvMixProfiles.Items.Add(extProfile.name);
                            i++;
                            if (i >= 10)
                            {
                                break;
                            }
                            extProfile = arstCBRMixProfiles[cup, i];
                        }
                        lvMixProfiles.EndUpdate();
                    }
                    cup++;
                }
            }
            else
            {
                tabBlendProfiles.Enabled = false;
                tabMixProfiles.Enabled = false;
                btnAddBlendPofile.Enabled = false;
                btnEditBlendPofile.Enabled = false;
                btnDeleteBlendPofile.Enabled = false;
                btnAddMixPofile.Enabled = false;
                btnEditMixPofile.Enabled = false;
                btnDeleteMixPofile.Enabled = false;
                btnCopyBlendPofile.Enabled = false;
                btnCopyMixPofile.Enabled = false;
            }
            // An index of -1, meaning no tab was selected before, is not restored.
            if (nBlendTabIndex >= 0)
            {
                tabBlendProfiles.SelectedIndex = nBlendTabIndex;
            }
            if (nMixTabIndex >= 0)
            {
                tabMixProfiles.SelectedIndex = nMixTabIndex;
            }
        }

        /// <summary>
        /// Appends a new, empty blend profile to the selected cup. It gets the lowest Id not used
        /// by any blend profile of any cup, and is kept only if the editor returns OK.
        /// </summary>
        private void vAddBlendProfile()
        {
            int tab_index = 0;
            int i = 0;
            int j = 0;
            int nTemp = 0;
            int nItemCount = 0;
            ListView lstBlendProfile = null;
            Boolean blIdFind = false;
            ES_frmVisualProfileEdit frmCBRVisualProfileEdit = null;
            tab_index = tabBlendProfiles.SelectedIndex;

            lstBlendProfile = (ListView)tabBlendProfiles.SelectedTab.Controls[0];
            if (lstBlendProfile != null)
            {
                nItemCount = lstBlendProfile.Items.Count;
                // A cup holds at most 10 profiles, which matches the 10 slots per row of the
                // array.
                if (nItemCount < 10)
                {
                    nTemp = 0;
                    // The search tries Ids from 0 upward across all 8x10 slots. If Ids 0, 1 and 3
                    // are in use, 0 and 1 are found, 2 is not, and the new profile gets Id 2. The
                    // inner loop ends with j below 10 only on a match.
                    while (!blIdFind)
                    {
                        //nTemp is the Id
                        for (i = 0; i < 8; i++)
                        {
                            for (j = 0; j < 10; j++)
                            {
                                if ((null != arstCBRBlendProfiles[i, j]) && (nTemp == arstCBRBlendProfiles[i, j].Id))
                                {
                                    break;
                                }
                            }
                            //found a profile with this Id
                            if (10 != j)
                            {
                                break;
                            }
                        }
                        //Id not found in above listings
                        if (i >= 8)
                        {
                            blIdFind = true;
                        }
                        else
                        {
                            nTemp++;
                        }
                    }

                    // The new profile goes into slot nItemCount, which is the first free slot,
                    // because the list shows the consecutive profiles from slot 0 onward.
                    arstCBRBlendProfiles[tab_index, nItemCount] = new ES_EXTENDED_BLEND_PROFILE();
                    arstCBRBlendProfiles[tab_index, nItemCount].Id = (byte)nTemp;
                    arstCBRBlendProfiles[tab_index, nItemCount].cupId = arstCBRCups[tab_index].Id;
                    arstCBRBlendProfiles[tab_index, nItemCount].stepsCount = 0;
                    // All 21 step entries are created, so the editor starts with a full set of
                    // blank steps and stepsCount at 0.
                    arstCBRBlendProfiles[tab_index, nItemCount].steps = new ES_EXTENDED_BLEND_STEP[21];
                    for (nTemp = 0; nTemp < 21; nTemp++)
                    {
                        arstCBRBlendProfiles[tab_index, nItemCount].steps[nTemp] = new ES_EXTENDED_BLEND_STEP();
                    }
                    frmCBRVisualProfileEdit = new ES_frmVisualProfileEdit(arstCBRBlendProfiles[tab_index, nItemCount], arstCBRCups[tab_index], stCBRConfig, szLanguage);
                    // On cancel the slot is set back to null, which removes the profile and leaves
                    // the list unchanged.
                    if (frmCBRVisualProfileEdit.ShowDialog() == DialogResult.OK)
                    {
                        vUpdateBlendMixProfiles();
                    }
                    else
                    {
                        arstCBRBlendProfiles[tab_index, nItemCount] = null;
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new blend profile in the same cup from the selected one. It copies the step
        /// count, the cup Id and the steps, gives it a fresh Id found the same way as in
        /// vAddBlendProfile, and keeps it only if the editor returns OK.
        /// </summary>
        private void vCopyBlendProfileToNew()
        {
            int tab_index = 0;
            int i = 0;
            int j = 0;
            int nTemp = 0;
            int nItemCount = 0;
            int nIndex = 0;
            ListView lstBlendProfile = null;
            Boolean blIdFind = false;
            ES_frmVisualProfileEdit frmCBRVisualProfileEdit = null;
            tab_index = tabBlendProfiles.SelectedIndex;

            lstBlendProfile = (ListView)tabBlendProfiles.SelectedTab.Controls[0];
            // A profile has to be selected to serve as the source.
            if ((lstBlendProfile != null) && (lstBlendProfile.SelectedItems.Count > 0))
            {
                nIndex = lstBlendProfile.SelectedItems[0].Index;
                nItemCount = lstBlendProfile.Items.Count;
                if (nItemCount < 10)
                {
                    nTemp = 0;
                    while (!blIdFind)
                    {
                        //nTemp is the Id
                        for (i = 0; i < 8; i++)
                        {
                            for (j = 0; j < 10; j++)
                            {
                                if ((null != arstCBRBlendProfiles[i, j]) && (nTemp == arstCBRBlendProfiles[i, j].Id))
                                {
                                    break;
                                }
                            }
                            //found a profile with this Id
                            if (10 != j)
                            {
                                break;
                            }
                        }
                        //Id not found in above listings
                        if (i >= 8)
                        {
                            blIdFind = true;
                        }
                        else
                        {
                            nTemp++;
                        }
                    }

                    arstCBRBlendProfiles[tab_index, nItemCount] = new ES_EXTENDED_BLEND_PROFILE();
                    arstCBRBlendProfiles[tab_index, nItemCount].Id = (byte)nTemp;
                    // The name and the Id are not copied from the source. Only the step count and
                    // the cup Id carry over.
                    arstCBRBlendProfiles[tab_index, nItemCount].stepsCount = arstCBRBlendProfiles[tab_index, nIndex].stepsCount;
                    arstCBRBlendProfiles[tab_index, nItemCount].cupId = arstCBRBlendProfiles[tab_index, nIndex].cupId;
                    arstCBRBlendProfiles[tab_index, nItemCount].steps = new ES_EXTENDED_BLEND_STEP[21];
                    // Only the first stepsCount steps are created and filled, one field at a time,
                    // so edits to the copy do not touch the source's steps. The rest of the 21
                    // entries are left as the new array holds them.
                    for (nTemp = 0; nTemp < arstCBRBlendProfiles[tab_index, nIndex].stepsCount; nTemp++)
                    {
                        arstCBRBlendProfiles[tab_index, nItemCount].steps[nTemp] = new ES_EXTENDED_BLEND_STEP();
                        arstCBRBlendProfiles[tab_index, nItemCount].steps[nTemp].position = arstCBRBlendProfiles[tab_index, nIndex].steps[nTemp].position;
                        arstCBRBlendProfiles[tab_index, nItemCount].steps[nTemp].period = arstCBRBlendProfiles[tab_index, nIndex].steps[nTemp].period;
                        arstCBRBlendProfiles[tab_index, nItemCount].steps[nTemp].dwell = arstCBRBlendProfiles[tab_index, nIndex].steps[nTemp].dwell;
                        arstCBRBlendProfiles[tab_index, nItemCount].steps[nTemp].speed = arstCBRBlendProfiles[tab_index, nIndex].steps[nTemp].speed;
                    }
                    frmCBRVisualProfileEdit = new ES_frmVisualProfileEdit(arstCBRBlendProfiles[tab_index, nItemCount], arstCBRCups[tab_index], stCBRConfig, szLanguage);
                    if (frmCBRVisualProfileEdit.ShowDialog() == DialogResult.OK)
                    {
                        vUpdateBlendMixProfiles();
                    }
                    else
                    {
                        arstCBRBlendProfiles[tab_index, nItemCount] = null;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the editor on the selected profile object itself, then rebuilds the lists on OK.
        /// </summary>
        private void vEditBlendProfile()
        {
            int tab_index = 0;
            ListView lstBlendProfile = null;
            int nTemp = 0;
            ES_frmVisualProfileEdit frmCBRVisualProfileEdit = null;

            tab_index = tabBlendProfiles.SelectedIndex;

            lstBlendProfile = (ListView)tabBlendProfiles.SelectedTab.Controls[0];
            if ((lstBlendProfile != null) && (lstBlendProfile.SelectedItems.Count > 0))
            {
                // The list row index is used directly as the array slot. This works because
                // vUpdateBlendMixProfiles fills each list in slot order starting at 0.
                nTemp = lstBlendProfile.SelectedIndices[0];
                frmCBRVisualProfileEdit = new ES_frmVisualProfileEdit(arstCBRBlendProfiles[tab_index, nTemp], arstCBRCups[tab_index], stCBRConfig, szLanguage);
                if (frmCBRVisualProfileEdit.ShowDialog() == DialogResult.OK)
                {
                    vUpdateBlendMixProfiles();
                }
            }
        }

        /// <summary>
        /// Deletes the selected blend profile only if no recipe program refers to its Id and the
        /// user confirms. The later profiles of the cup are then shifted down to keep the slots
        /// consecutive.
        /// </summary>
        private void vDeleteBlendProfile()
        {
            int tab_index = 0;
            int i = 0;
            int j = 0;
            ListView lstBlendProfile = null;
            string sMessage = null;
            tab_index = tabBlendProfiles.SelectedIndex;

            lstBlendProfile = (ListView)this.tabBlendProfiles.SelectedTab.Controls[0];
            if ((lstBlendProfile != null) && (lstBlendProfile.SelectedItems.Count > 0))
            {
                int nTemp = lstBlendProfile.SelectedIndices[0];
                // Only recipes 0 to NumRecipes - 1 are checked, and empty slots among them are
                // skipped.
                for (i = 0; i < stCBRMenuCounts.NumRecipes; i++)
                {
                    if (null != arstCBRRecipes[i])
                    {
                        for (j = 0; j < 16; j++)
                        {
                            // A program is checked only when all four of its mixin slots differ
                            // from 255. Programs with any 255 mixin are not tested for the profile
                            // Id.
                            if ((arstCBRRecipes[i].Program[j].Mixins[0] != 255)
                                && (arstCBRRecipes[i].Program[j].Mixins[1] != 255)
                                && (arstCBRRecipes[i].Program[j].Mixins[2] != 255)
                                && (arstCBRRecipes[i].Program[j].Mixins[3] != 255))
                            {
                                for (int k = 0; k < 4; k++)
                                {
                                    if (arstCBRBlendProfiles[tab_index, nTemp].Id == arstCBRRecipes[i].Program[j].Program[k].ExtendedBlendPF)
                                    {
                                        // If the message text cannot be looked up, the English
                                        // text below is shown instead. The method returns without
                                        // deleting.
                                        sMessage = Module1.szEsGetMessageText("MSG_PROFILE_USED", szLanguage, szApplicationPath);
                                        if (sMessage == null)
                                        {
                                            sMessage = "Can not delete profile. Profile is already in use";
                                        }
                                        MessageBox.Show(sMessage);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                sMessage = Module1.szEsGetMessageText("MSG_DELETE_PROFILE", szLanguage, szApplicationPath);
                if (sMessage == null)
                {
                    sMessage = "Delete profile?";
                }
                if (MessageBox.Show(sMessage, "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Later entries move down one slot, and the last one is cleared. With 4
                    // profiles, deleting index 1 copies 2 to 1 and 3 to 2, then nulls 3. Deleting
                    // the last index skips the loop and nulls only that slot.
                    for (i = nTemp; i < lstBlendProfile.Items.Count - 1; i++)
                    {
                        arstCBRBlendProfiles[tab_index, i] = arstCBRBlendProfiles[tab_index, i + 1];
                    }
                    arstCBRBlendProfiles[tab_index, i] = null;
                    vUpdateBlendMixProfiles();
                }
            }
        }

        /// <summary>
        /// Appends a new, empty mix profile to the selected cup, in the same way vAddBlendProfile
        /// does for blend profiles.
        /// </summary>
        private void vAddMixProfile()
        {
            int tab_index = 0;
            int i = 0;
            int j = 0;
            int nTemp = 0;
            int nItemCount = 0;
            ListView lstMixProfile = null;
            Boolean blIdFind = false;
            ES_frmVisualProfileEdit frmCBRVisualProfileEdit = null;
            tab_index = tabMixProfiles.SelectedIndex;

            lstMixProfile = (ListView)tabMixProfiles.SelectedTab.Controls[0];
            if (lstMixProfile != null)
            {
                nItemCount = lstMixProfile.Items.Count;
                if (nItemCount < 10)
                {
                    // Only arstCBRMixProfiles is searched, so mix profile Ids are unique among mix
                    // profiles but may repeat blend profile Ids.
                    nTemp = 0;
                    while (!blIdFind)
                    {
                        //nTemp is the Id
                        for (i = 0; i < 8; i++)
                        {
                            for (j = 0; j < 10; j++)
                            {
                                if ((null != arstCBRMixProfiles[i, j]) && (nTemp == arstCBRMixProfiles[i, j].Id))
                                {
                                    break;
                                }
                            }
                            //found a profile with this Id
                            if (10 != j)
                            {
                                break;
                            }
                        }
                        //Id not found in above listings
                        if (i >= 8)
                        {
                            blIdFind = true;
                        }
                        else
                        {
                            nTemp++;
                        }
                    }
                    // The new entry takes the first free slot of the cup's row. It is removed
                    // again on cancel, the same way as for a new blend profile.
                    arstCBRMixProfiles[tab_index, nItemCount] = new ES_EXTENDED_BLEND_PROFILE();
                    arstCBRMixProfiles[tab_index, nItemCount].Id = (byte)nTemp;
                    arstCBRMixProfiles[tab_index, nItemCount].cupId = arstCBRCups[tab_index].Id;
                    arstCBRMixProfiles[tab_index, nItemCount].stepsCount = 0;
                    arstCBRMixProfiles[tab_index, nItemCount].steps = new ES_EXTENDED_BLEND_STEP[21];
                    for (nTemp = 0; nTemp < 21; nTemp++)
                    {
                        arstCBRMixProfiles[tab_index, nItemCount].steps[nTemp] = new ES_EXTENDED_BLEND_STEP();
                    }
                    frmCBRVisualProfileEdit = new ES_frmVisualProfileEdit(arstCBRMixProfiles[tab_index, nItemCount], arstCBRCups[tab_index], stCBRConfig, szLanguage);
                    if (frmCBRVisualProfileEdit.ShowDialog() == DialogResult.OK)
                    {
                        vUpdateBlendMixProfiles();
                    }
                    else
                    {
                        arstCBRMixProfiles[tab_index, nItemCount] = null;
                    }
                }
            }
        }
    }
}
