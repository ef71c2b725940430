/*
 * Edits and stores the menu kept in ES_frmMain's shared arrays and counts. The delete helpers
 * refuse while any recipe refers to the item's Id; otherwise they shift the later entries down and
 * decrement the matching count in stCBRMenuCounts. vModifyLanguageChanges moves every name array
 * into the new language slots. bLoadCBRFile and bSaveCBRFile read and write the same fixed
 * sequence of records through Module1's record helpers. The record layouts and name slot sizes
 * switch on SmoothieUiType, and the helpers below convert names, categories, recipes, profiles and
 * icons between records and objects, byte-swapping multi-byte values with usEndianSwap in both
 * directions.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace MenuConnect
{
    public partial class ES_frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Deletes flavor nIndex unless a recipe uses it; later flavors move down one slot.
        /// </summary>
        private bool bDeleteFlavor(int nIndex)
        {
            string szMsg = null;
            int i;

            // Recipes store flavor Ids, not array positions, so all three flavor slots of every
            // non-null recipe are compared with the flavor's Id.
            for (i = 0; i < (int)RECIPE_DEFS.NUM_RECIPES; i++)
            {
                if ((arstCBRRecipes[i] != null)
                    && ((arstCBRRecipes[i].Flavors[0] == arstCBRFlavors[nIndex].Id)
                        || (arstCBRRecipes[i].Flavors[1] == arstCBRFlavors[nIndex].Id)
                        || (arstCBRRecipes[i].Flavors[2] == arstCBRFlavors[nIndex].Id)))
                {
                    // The message text is looked up by key for the current language; a null result
                    // falls back to the English text.
                    szMsg = Module1.szEsGetMessageText("MSG_FLAVOR_USED", szLanguage, szApplicationPath);
                    if (szMsg == null) szMsg = "Flavor is used in a recipe";
                    MessageBox.Show(szMsg);
                    return false;
                }
            }

            // With an array length of 4 and nIndex 1, slots 2 and 3 move to 1 and 2, and the loop
            // ends with i at 3, which is then nulled. Ids are not renumbered, so the references
            // recipes hold to later flavors stay valid.
            for (i = nIndex; i < (arstCBRFlavors.Length - 1); i++)
            {
                arstCBRFlavors[i] = arstCBRFlavors[i + 1];
            }
            arstCBRFlavors[i] = null;
            // The caller must pass an nIndex below NumFlavors; the count is decremented without a
            // check.
            stCBRMenuCounts.NumFlavors--;
            return true;
        }

        /// <summary>
        /// Deletes mixin nIndex unless a program of a recipe uses it; later mixins move down one slot.
        /// </summary>
        private bool bDeleteMixin(int nIndex)
        {
            string szMsg = null;
            int i, j, k;

            for (i = 0; i < (int)RECIPE_DEFS.NUM_RECIPES; i++)
            {
                if (arstCBRRecipes[i] == null) continue;
                // A recipe has 16 program groups with 4 mixin slots each. The same k also checks
                // the recipe's 4 selected mixins, so either kind of use blocks the delete.
                for (j = 0; j < 16; j++)
                {
                    for (k = 0; k < 4; k++)
                    {
                        if ((arstCBRRecipes[i].Program[j].Mixins[k] == arstCBRMixins[nIndex].Id)
                            || (arstCBRRecipes[i].SelectedMixins[k] == arstCBRMixins[nIndex].Id))
                        {
                            szMsg = Module1.szEsGetMessageText("MSG_MIXIN_USED", szLanguage, szApplicationPath);
                            if (szMsg == null) szMsg = "Mixin is used in a recipe";
                            MessageBox.Show(szMsg);
                            return false;
                        }
                    }
                }
            }

            // Shifts the same way as bDeleteFlavor, and mixin Ids are likewise kept.
            for (i = nIndex; i < (arstCBRMixins.Length - 1); i++)
            {
                arstCBRMixins[i] = arstCBRMixins[i + 1];
            }
            arstCBRMixins[i] = null;
            stCBRMenuCounts.NumMixins--;
            return true;
        }

        /// <summary>
        /// Deletes cup nIndex unless a program of a recipe uses it. Later cups, and the blend and
        /// mix profiles kept per cup slot, move down one slot; the cup's own profiles go with it.
        /// </summary>
        private bool bDeleteCup(int nIndex)
        {
            string szMsg = null;
            int i, j, k;

            for (i = 0; i < (int)RECIPE_DEFS.NUM_RECIPES; i++)
            {
                if (arstCBRRecipes[i] == null) continue;
                for (j = 0; j < 16; j++)
                {
                    for (k = 0; k < 4; k++)
                    {
                        // Each of the 16 groups has 4 program entries, and every entry names its
                        // cup by Id in CupSize.
                        if (arstCBRRecipes[i].Program[j].Program[k].CupSize == arstCBRCups[nIndex].Id)
                        {
                            szMsg = Module1.szEsGetMessageText("MSG_CUP_USED", szLanguage, szApplicationPath);
                            if (szMsg == null) szMsg = "Cup is used in a recipe";
                            MessageBox.Show(szMsg);
                            return false;
                        }
                    }
                }
            }

            // The blend and mix profile rows (10 per row) are indexed by cup slot, so they move
            // together with the cups and each row stays aligned with its cup.
            for (i = nIndex; i < (arstCBRCups.Length - 1); i++)
            {
                arstCBRCups[i] = arstCBRCups[i + 1];
                for (j = 0; j < 10; j++)
                {
                    arstCBRBlendProfiles[i, j] = arstCBRBlendProfiles[i + 1, j];
                    arstCBRMixProfiles[i, j] = arstCBRMixProfiles[i + 1, j];
                }
            }
            // After the loop, i is the last slot, so the last cup and its two profile rows are
            // cleared.
            arstCBRCups[i] = null;
            for (j = 0; j < 10; j++)
            {
                arstCBRBlendProfiles[i, j] = null;
                arstCBRMixProfiles[i, j] = null;
            }
            stCBRMenuCounts.NumCups--;
            return true;
        }

        /// <summary>
        /// After the configuration dialog: every name list (one name per language slot) follows
        /// its language to the language's new slot. A language that was not enabled before gets
        /// blank names; the names of a language no longer enabled are dropped.
        /// </summary>
        private void vModifyLanguageChanges(string[] szOldFonts)
        {
            int i;

            // The category, flavor, mixin and cup lists are walked only up to their counts;
            // recipes are walked over every slot with a null check.
            for (i = 0; i < stCBRMenuCounts.NumSuperCategories; i++)
            {
                arstCBRSuperCategories[i].Name = arszMoveLanguageNames(arstCBRSuperCategories[i].Name, szOldFonts);
            }
            for (i = 0; i < stCBRMenuCounts.NumSubCategories; i++)
            {
                arstCBRSubCategories[i].Name = arszMoveLanguageNames(arstCBRSubCategories[i].Name, szOldFonts);
            }
            for (i = 0; i < (int)RECIPE_DEFS.NUM_RECIPES; i++)
            {
                if (arstCBRRecipes[i] != null)
                {
                    arstCBRRecipes[i].Name = arszMoveLanguageNames(arstCBRRecipes[i].Name, szOldFonts);
                }
            }
            for (i = 0; i < stCBRMenuCounts.NumFlavors; i++)
            {
                arstCBRFlavors[i].Name = arszMoveLanguageNames(arstCBRFlavors[i].Name, szOldFonts);
            }
            for (i = 0; i < stCBRMenuCounts.NumMixins; i++)
            {
                arstCBRMixins[i].Name = arszMoveLanguageNames(arstCBRMixins[i].Name, szOldFonts);
                // Mixin units are kept per language slot just like names, so they are moved the
                // same way.
                arstCBRMixins[i].Units = arszMoveLanguageNames(arstCBRMixins[i].Units, szOldFonts);
            }
            for (i = 0; i < stCBRMenuCounts.NumCups; i++)
            {
                arstCBRCups[i].Name = arszMoveLanguageNames(arstCBRCups[i].Name, szOldFonts);
            }
        }

        /// <summary>
        /// For each new slot whose language is set, copies the name from the old slot whose
        /// language in szOldFonts matches. For example, old {English, French, null, null} and new
        /// {French, English, German, null} give {old[1], old[0], null, null}. A language with no
        /// old slot, and an unset slot, get null. szOldFonts must have four entries.
        /// </summary>
        private string[] arszMoveLanguageNames(string[] arszNames, string[] szOldFonts)
        {
            string[] arszNewNames = new string[4];

            for (int i = 0; i < 4; i++)
            {
                if (stCBRConfig.Fonts[i].Language == null) continue;
                for (int j = 0; j < 4; j++)
                {
                    if (stCBRConfig.Fonts[i].Language == szOldFonts[j])
                    {
                        arszNewNames[i] = arszNames[j];
                        break;
                    }
                }
            }
            return arszNewNames;
        }

        /// <summary>
        /// The version written to every saved file; the loader accepts versions 0 to 4.
        /// </summary>
        private const ushort ES_CBR_FILE_VERSION = 4;

        /// <summary>
        /// Reads a .cbr menu file (see bSaveCBRFile). Files of versions 0 to 3 carry an older
        /// configuration record. False when the file is not a menu file or a record is short or
        /// fails its CRC.
        /// </summary>
        private unsafe bool bLoadCBRFile(string szFileName)
        {
            int i, j;
            ushort uwVersion;
            bool bMidRes;
            tagES_CBRHEADERINFO stHeader = default(tagES_CBRHEADERINFO);
            _CONFIGURATION stConfig = default(_CONFIGURATION);
            _MRUI_CONFIGURATION stMruiConfig = default(_MRUI_CONFIGURATION);
            _CONFIGURATION_V0 stConfigV0 = default(_CONFIGURATION_V0);
            _CONFIGURATION_V1 stConfigV1 = default(_CONFIGURATION_V1);
            _CONFIGURATION_V2 stConfigV2 = default(_CONFIGURATION_V2);
            _CONFIGURATION_V3 stConfigV3 = default(_CONFIGURATION_V3);
            _ES_CLEANING_VALUES stCleaning = default(_ES_CLEANING_VALUES);
            _ES_CATEGORY_ITEMS stItems = default(_ES_CATEGORY_ITEMS);
            _ES_RECIPE_VALUES stRecipeValues = default(_ES_RECIPE_VALUES);
            _ES_CUP_VALUES stCupValues = default(_ES_CUP_VALUES);
            _ES_EXTENDED_PROFILE stProfile = default(_ES_EXTENDED_PROFILE);
            byte[] arubRecord = new byte[sizeof(_MRUI_RECIPE)];
            BinaryReader brFile = null;

            bCBRFileInitialize(false);
            // Counts are incremented as each record is stored, so a load that fails partway
            // returns false with the records read so far already stored and counted.
            try
            {
                brFile = new BinaryReader(File.OpenRead(szFileName));
                // The header comes first, and its four id bytes must equal the characters of
                // "SCBR".
                if (!Module1.bReadDataRecord((byte*)&stHeader, (ushort)sizeof(tagES_CBRHEADERINFO), brFile, true)) return false;
                for (i = 0; i < 4; i++)
                {
                    if (stHeader.ubFileId[i] != (byte)"SCBR"[i]) return false;
                }
                // Only UI types 0 and 1 are accepted; type 1 selects the mid-res record layouts
                // and slot sizes used throughout the rest of the load.
                if (stHeader.ubSmoothieUiType > 1) return false;
                stCBRConfig.SmoothieUiType = (sbyte)stHeader.ubSmoothieUiType;
                bMidRes = (1 == stCBRConfig.SmoothieUiType);

                // The version is stored swapped by bSaveCBRFile, so it is swapped back before it
                // is compared.
                uwVersion = Module1.usEndianSwap(stHeader.uwVersion);
                // Versions 0 to 3 each have their own configuration record and converter, and none
                // of them depends on the UI type. In version 4 the record layout follows the UI
                // type, and any other version fails.
                if (0 == uwVersion)
                {
                    if (!Module1.bReadDataRecord((byte*)&stConfigV0, (ushort)sizeof(_CONFIGURATION_V0), brFile, true)) return false;
                    vGetEmbeddedConfig_V0(&stConfigV0, stCBRConfig);
                }
                else if (1 == uwVersion)
                {
                    if (!Module1.bReadDataRecord((byte*)&stConfigV1, (ushort)sizeof(_CONFIGURATION_V1), brFile, true)) return false;
                    vGetEmbeddedConfig_V1(&stConfigV1, stCBRConfig);
                }
                else if (2 == uwVersion)
                {
                    if (!Module1.bReadDataRecord((byte*)&stConfigV2, (ushort)sizeof(_CONFIGURATION_V2), brFile, true)) return false;
                    vGetEmbeddedConfig_V2(&stConfigV2, stCBRConfig);
                }
                else if (3 == uwVersion)
                {
                    if (!Module1.bReadDataRecord((byte*)&stConfigV3, (ushort)sizeof(_CONFIGURATION_V3), brFile, true)) return false;
                    vGetEmbeddedConfig_V3(&stConfigV3, stCBRConfig);
                }
                else if ((ES_CBR_FILE_VERSION == uwVersion) && bMidRes)
                {
                    if (!Module1.bReadDataRecord((byte*)&stMruiConfig, (ushort)sizeof(_MRUI_CONFIGURATION), brFile, true)) return false;
                    vGetEmbeddedConfig(&stMruiConfig, stCBRConfig);
                }
                else if (ES_CBR_FILE_VERSION == uwVersion)
                {
                    if (!Module1.bReadDataRecord((byte*)&stConfig, (ushort)sizeof(_CONFIGURATION), brFile, true)) return false;
                    vGetEmbeddedConfig(&stConfig, stCBRConfig);
                }
                else return false;
                // Names are kept in four language slots, and arszGetEmbeddedNames reads
                // LanguageCount of them, so a count outside 1 to 4 is rejected.
                if ((stCBRConfig.LanguageCount < 1) || (stCBRConfig.LanguageCount > 4)) return false;

                if (!Module1.bReadDataRecord((byte*)&stCleaning, (ushort)sizeof(_ES_CLEANING_VALUES), brFile, true)) return false;
                stCBRConfig.CleaningOptions.ClothColor = stCleaning.ubClothColor;
                stCBRConfig.CleaningOptions.CleaningTools = stCleaning.ubCleaningTools;
                stCBRConfig.CleaningOptions.PersonalProtection = stCleaning.ubPersonalProtection;
                // Any nonzero byte reads as true, which matches the 0 or 1 written by
                // bSaveCBRFile.
                stCBRConfig.CleaningOptions.PostCleaningCalibration = (0 != stCleaning.ubPostCleaningCalibration);
                stCBRConfig.CleaningOptions.PostSanitationRinse = (0 != stCleaning.ubPostSanitationRinse);
                stCBRConfig.CleaningOptions.WaterSavingEnabled = (0 != stCleaning.ubWaterSavingEnabled);
                stCBRConfig.CleaningOptions.UShapedRinseNozzle = (0 != stCleaning.ubUShapedRinseNozzle);

                // These limits are checked before any item is read: at most 8 super and 8 sub
                // categories, 256 recipes, 32 flavors, 32 mixins and 8 cups. The recipe count is a
                // swapped 16-bit value, while the other counts are single bytes.
                if ((stHeader.ubNumSuperCategories > 8) || (stHeader.ubNumSubCategories > 8) || (Module1.usEndianSwap(stHeader.uwNumRecipes) > 256)
                    || (stHeader.ubNumFlavors > 32) || (stHeader.ubNumMixins > 32) || (stHeader.ubNumCups > 8)) return false;

                for (i = 0; i < stHeader.ubNumIcons; i++)
                {
                    // Icons are square, 86 pixels on a side for mid-res and 43 for low-res; a null
                    // result means the record could not be read.
                    arimgCBRIcons[i] = bmpReadIconRecord(bMidRes ? 86 : 43, brFile);
                    if (arimgCBRIcons[i] == null) return false;
                    stCBRMenuCounts.NumIcons++;
                }

                // One buffer, sized as a mid-res recipe, is pinned and reused for every display
                // record. Each read fills only the size of its own record type.
                fixed (byte* pubRecord = arubRecord)
                {
                    // Super and sub categories form a single sequence. With 3 super and 2 sub
                    // categories, i = 3 and 4 become sub categories 0 and 1.
                    for (i = 0; i < stHeader.ubNumSuperCategories + stHeader.ubNumSubCategories; i++)
                    {
                        if (!Module1.bReadDataRecord(pubRecord, (ushort)(bMidRes ? sizeof(_MRUI_CATEGORY) : sizeof(_CATEGORY)), brFile, true)
                            || !Module1.bReadDataRecord((byte*)&stItems, (ushort)sizeof(_ES_CATEGORY_ITEMS), brFile, true)) return false;
                        if (i < stHeader.ubNumSuperCategories)
                        {
                            arstCBRSuperCategories[i] = stGetEmbeddedCategory(pubRecord, &stItems);
                            stCBRMenuCounts.NumSuperCategories++;
                        }
                        else
                        {
                            arstCBRSubCategories[i - stHeader.ubNumSuperCategories] = stGetEmbeddedCategory(pubRecord, &stItems);
                            stCBRMenuCounts.NumSubCategories++;
                        }
                    }

                    // Recipes are stored in their display order.
                    for (i = 0; i < Module1.usEndianSwap(stHeader.uwNumRecipes); i++)
                    {
                        if (!Module1.bReadDataRecord(pubRecord, (ushort)(bMidRes ? sizeof(_MRUI_RECIPE) : sizeof(_RECIPE)), brFile, true)
                            || !Module1.bReadDataRecord((byte*)&stRecipeValues, (ushort)sizeof(_ES_RECIPE_VALUES), brFile, true)) return false;
                        arstCBRRecipes[i] = new ES_RECIPE();
                        vGetEmbeddedRecipe(pubRecord, &stRecipeValues, arstCBRRecipes[i]);
                        // Because recipes are saved in display order, the order table read back is
                        // the identity.
                        arswRecipeOrder[i] = (short)i;
                        stCBRMenuCounts.NumRecipes++;
                    }

                    for (i = 0; i < stHeader.ubNumFlavors; i++)
                    {
                        if (!Module1.bReadDataRecord(pubRecord, (ushort)(bMidRes ? sizeof(_MRUI_FLAVOR) : sizeof(_FLAVOR)), brFile, true)) return false;
                        // j is the offset just after the Id byte, the icon byte and the four name
                        // slots: 2 + 4*22 = 90 for low-res, and 2 + 4*44 = 178 for mid-res.
                        j = 2 + 4 * (bMidRes ? 44 : 22);
                        arstCBRFlavors[i] = new ES_FLAVOR();
                        arstCBRFlavors[i].Id = pubRecord[0];
                        arstCBRFlavors[i].IconIndex = pubRecord[1];
                        arstCBRFlavors[i].Name = arszGetEmbeddedNames(pubRecord + 2, bMidRes ? 44 : 22);
                        arstCBRFlavors[i].ProductLife = pubRecord[j];
                        arstCBRFlavors[i].FlavorDelay = pubRecord[j + 1];
                        // InitialWeight is a swapped 16-bit value at byte j+6 of the record.
                        arstCBRFlavors[i].InitialWeight = Module1.usEndianSwap(*(ushort*)(pubRecord + j + 6));
                        stCBRMenuCounts.NumFlavors++;
                    }

                    for (i = 0; i < stHeader.ubNumMixins; i++)
                    {
                        if (!Module1.bReadDataRecord(pubRecord, (ushort)(bMidRes ? sizeof(_MRUI_MIXIN) : sizeof(_MIXIN)), brFile, true)) return false;
                        j = 2 + 4 * (bMidRes ? 44 : 22);
                        arstCBRMixins[i] = new ES_MIXIN();
                        arstCBRMixins[i].Id = pubRecord[0];
                        arstCBRMixins[i].IconIndex = pubRecord[1];
                        arstCBRMixins[i].Name = arszGetEmbeddedNames(pubRecord + 2, bMidRes ? 44 : 22);
                        arstCBRMixins[i].Type = pubRecord[j];
                        // The units follow the type byte as four 21-byte slots, and the slot size
                        // is the same for both UI types.
                        arstCBRMixins[i].Units = arszGetEmbeddedNames(pubRecord + j + 1, 21);
                        stCBRMenuCounts.NumMixins++;
                    }

                    for (i = 0; i < stHeader.ubNumCups; i++)
                    {
                        if (!Module1.bReadDataRecord(pubRecord, (ushort)(bMidRes ? sizeof(_MRUI_CUPS) : sizeof(_CUPS)), brFile, true)
                            || !Module1.bReadDataRecord((byte*)&stCupValues, (ushort)sizeof(_ES_CUP_VALUES), brFile, true)) return false;
                        arstCBRCups[i] = new ES_CUPS();
                        arstCBRCups[i].Id = pubRecord[0];
                        arstCBRCups[i].IconIndex = pubRecord[1];
                        arstCBRCups[i].Name = arszGetEmbeddedNames(pubRecord + 2, bMidRes ? 44 : 22);
                        // Volume is a swapped 16-bit value; height is a single byte.
                        arstCBRCups[i].Volume = Module1.usEndianSwap(stCupValues.uwVolume);
                        arstCBRCups[i].Height = stCupValues.ubHeight;
                        stCBRMenuCounts.NumCups++;
                    }
                }

                // The profiles come as 16 groups: i from 0 to 7 are the blend profiles of cup slot
                // i, and 8 to 15 are the mix profiles of cup slot i-8. Each group's count comes
                // from the header, and a count above 10 fails because a row holds only 10
                // profiles.
                for (i = 0; i < 16; i++)
                {
                    for (j = 0; j < ((i < 8) ? stHeader.ubNumBlendProfiles[i] : stHeader.ubNumMixProfiles[i - 8]); j++)
                    {
                        if ((j >= 10) || !Module1.bReadDataRecord((byte*)&stProfile, (ushort)sizeof(_ES_EXTENDED_PROFILE), brFile, true)) return false;
                        if (i < 8) arstCBRBlendProfiles[i, j] = stGetEmbeddedProfile(&stProfile);
                        else arstCBRMixProfiles[i - 8, j] = stGetEmbeddedProfile(&stProfile);
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (brFile != null) brFile.Close();
            }
            return true;
        }

        /// <summary>
        /// Writes the menu to a .cbr file, each record with its CRC16: the header, the display's
        /// configuration record and the cleaning values, the icons (32-bit ARGB), the super and
        /// sub categories each with its items, the recipes in display order each with its
        /// program values, the flavours, the mixins, the cups each with its size, and the
        /// extended blend and mix profiles of each cup slot. Categories, recipes, flavours,
        /// mixins and cups are the display's records made by the vEsCopyTo* packers; the records
        /// added to them keep what those hold only in the display's units or not at all.
        /// </summary>
        private unsafe bool bSaveCBRFile(string szFileName)
        {
            int i, j, k;
            bool bSaved = true;
            bool bMidRes = (1 == stCBRConfig.SmoothieUiType);
            tagES_CBRHEADERINFO stHeader = default(tagES_CBRHEADERINFO);
            _CONFIGURATION stConfig = default(_CONFIGURATION);
            _MRUI_CONFIGURATION stMruiConfig = default(_MRUI_CONFIGURATION);
            _ES_CLEANING_VALUES stCleaning = default(_ES_CLEANING_VALUES);
            _ES_CATEGORY_ITEMS stItems = default(_ES_CATEGORY_ITEMS);
            _ES_RECIPE_VALUES stRecipeValues = default(_ES_RECIPE_VALUES);
            _ES_CUP_VALUES stCupValues = default(_ES_CUP_VALUES);
            _ES_EXTENDED_PROFILE stProfile = default(_ES_EXTENDED_PROFILE);
            ES_CATEGORY stCategory;
            ES_RECIPE stRecipe;
            ES_PROGRAM stProgram;
            byte[] arubRecord = new byte[sizeof(_MRUI_RECIPE)];
            BinaryWriter bwFile = null;

            // The header's byte counts are copied as they are; only the version and the recipe
            // count are 16-bit values and are swapped.
            for (i = 0; i < 4; i++) stHeader.ubFileId[i] = (byte)"SCBR"[i];
            stHeader.uwVersion = Module1.usEndianSwap(ES_CBR_FILE_VERSION);
            stHeader.ubSmoothieUiType = (byte)stCBRConfig.SmoothieUiType;
            stHeader.ubNumIcons = stCBRMenuCounts.NumIcons;
            stHeader.ubNumSuperCategories = stCBRMenuCounts.NumSuperCategories;
            stHeader.ubNumSubCategories = stCBRMenuCounts.NumSubCategories;
            stHeader.uwNumRecipes = Module1.usEndianSwap((ushort)stCBRMenuCounts.NumRecipes);
            stHeader.ubNumFlavors = stCBRMenuCounts.NumFlavors;
            stHeader.ubNumMixins = stCBRMenuCounts.NumMixins;
            stHeader.ubNumCups = stCBRMenuCounts.NumCups;
            for (i = 0; i < 8; i++)
            {
                // Each count is the number of leading non-null entries in a row of 10. A row
                // holding entries 0, 1 and 3 gives a count of 2, and entry 3 is not written.
                for (j = 0; (j < 10) && (arstCBRBlendProfiles[i, j] != null); j++) { }
                stHeader.ubNumBlendProfiles[i] = (byte)j;
                for (j = 0; (j < 10) && (arstCBRMixProfiles[i, j] != null); j++) { }
                stHeader.ubNumMixProfiles[i] = (byte)j;
            }

            // The configuration layout chosen here matches the two version-4 branches of
            // bLoadCBRFile.
            if (bMidRes) vSetEmbeddedConfig(&stMruiConfig, stCBRConfig);
            else vSetEmbeddedConfig(&stConfig, stCBRConfig);
            stCleaning.ubClothColor = stCBRConfig.CleaningOptions.ClothColor;
            stCleaning.ubCleaningTools = stCBRConfig.CleaningOptions.CleaningTools;
            stCleaning.ubPersonalProtection = stCBRConfig.CleaningOptions.PersonalProtection;
            stCleaning.ubPostCleaningCalibration = (byte)(stCBRConfig.CleaningOptions.PostCleaningCalibration ? 1 : 0);
            stCleaning.ubPostSanitationRinse = (byte)(stCBRConfig.CleaningOptions.PostSanitationRinse ? 1 : 0);
            stCleaning.ubWaterSavingEnabled = (byte)(stCBRConfig.CleaningOptions.WaterSavingEnabled ? 1 : 0);
            stCleaning.ubUShapedRinseNozzle = (byte)(stCBRConfig.CleaningOptions.UShapedRinseNozzle ? 1 : 0);

            try
            {
                bwFile = new BinaryWriter(File.Create(szFileName));
                // The && chain stops writing at the first failed record. Every loop below also
                // tests bSaved, so after a failure nothing more is written.
                bSaved = Module1.bWriteDataRecord((byte*)&stHeader, (ushort)sizeof(tagES_CBRHEADERINFO), bwFile, true)
                    && (bMidRes ? Module1.bWriteDataRecord((byte*)&stMruiConfig, (ushort)sizeof(_MRUI_CONFIGURATION), bwFile, true)
                                : Module1.bWriteDataRecord((byte*)&stConfig, (ushort)sizeof(_CONFIGURATION), bwFile, true))
                    && Module1.bWriteDataRecord((byte*)&stCleaning, (ushort)sizeof(_ES_CLEANING_VALUES), bwFile, true);

                for (i = 0; bSaved && (i < stCBRMenuCounts.NumIcons); i++)
                {
                    // An icon that is not already nSide square is resized before it is written.
                    bSaved = bWriteIconRecord(arimgCBRIcons[i], bMidRes ? 86 : 43, bwFile);
                }

                fixed (byte* pubRecord = arubRecord)
                {
                    for (i = 0; bSaved && (i < stCBRMenuCounts.NumSuperCategories + stCBRMenuCounts.NumSubCategories); i++)
                    {
                        // Categories are written as one sequence, super categories before sub
                        // categories, which matches the index split in the loader.
                        stCategory = (i < stCBRMenuCounts.NumSuperCategories) ? arstCBRSuperCategories[i] : arstCBRSubCategories[i - stCBRMenuCounts.NumSuperCategories];
                        stItems.swItemsCounts = (short)Module1.usEndianSwap((ushort)stCategory.ItemsCounts);
                        for (j = 0; j < 32; j++) stItems.swItemsIndex[j] = (short)Module1.usEndianSwap((ushort)stCategory.ItemsIndex[j]);
                        if (bMidRes) Module1.vEsCopyToMidResUiCategory((_MRUI_CATEGORY*)pubRecord, stCategory, stCBRConfig);
                        else Module1.vEsCopyToLowResUiCategory((_CATEGORY*)pubRecord, stCategory, stCBRConfig);
                        bSaved = Module1.bWriteDataRecord(pubRecord, (ushort)(bMidRes ? sizeof(_MRUI_CATEGORY) : sizeof(_CATEGORY)), bwFile, true)
                            && Module1.bWriteDataRecord((byte*)&stItems, (ushort)sizeof(_ES_CATEGORY_ITEMS), bwFile, true);
                    }

                    for (i = 0; bSaved && (i < stCBRMenuCounts.NumRecipes); i++)
                    {
                        // Recipes are written in the order given by arswRecipeOrder, so the file's
                        // recipe i is the i-th recipe shown, and the loader rebuilds that order as
                        // the identity.
                        stRecipe = arstCBRRecipes[arswRecipeOrder[i]];
                        // Cleared for recipes so that any byte the packer does not set is zero
                        // instead of being left over from an earlier record.
                        Array.Clear(arubRecord, 0, arubRecord.Length);
                        if (bMidRes) Module1.vEsCopyToMidResUiRecipe((_MRUI_RECIPE*)pubRecord, stRecipe, stCBRConfig);
                        else Module1.vEsCopyToLowResUiRecipe((_RECIPE*)pubRecord, stRecipe, stCBRConfig);
                        for (j = 0; j < 4; j++) stRecipeValues.ubSelectedMixins[j] = stRecipe.SelectedMixins[j];
                        // The 64 program values are 16 groups of 4 entries: j/4 is the group and
                        // j%4 is the entry. For example, j = 13 gives group 3, entry 1.
                        // vGetEmbeddedRecipe reads them back at i*4+j.
                        for (j = 0; j < 64; j++)
                        {
                            stProgram = stRecipe.Program[j / 4].Program[j % 4];
                            for (k = 0; k < 3; k++) stRecipeValues.Program[j].uwFlavorQty[k] = Module1.usEndianSwap(stProgram.FlavorQty[k]);
                            stRecipeValues.Program[j].uwWaterQty = Module1.usEndianSwap(stProgram.WaterQty);
                            stRecipeValues.Program[j].uwIceQty = Module1.usEndianSwap(stProgram.IceQty);
                            stRecipeValues.Program[j].ubIcePause = stProgram.IcePause;
                            stRecipeValues.Program[j].ubHasBlendProfile = stProgram.hasBlendProfile;
                            // Each basic profile is stored as 6 bytes in the fixed order used by
                            // vSetProfileBytes.
                            vSetProfileBytes(stRecipeValues.Program[j].ubBlendPF, stProgram.BlendPF);
                            vSetProfileBytes(stRecipeValues.Program[j].ubMixPF, stProgram.MixPF);
                            stRecipeValues.Program[j].swExtendedBlendPF = (short)Module1.usEndianSwap((ushort)stProgram.ExtendedBlendPF);
                            stRecipeValues.Program[j].swExtendedMixPF = (short)Module1.usEndianSwap((ushort)stProgram.ExtendedMixPF);
                        }
                        bSaved = Module1.bWriteDataRecord(pubRecord, (ushort)(bMidRes ? sizeof(_MRUI_RECIPE) : sizeof(_RECIPE)), bwFile, true)
                            && Module1.bWriteDataRecord((byte*)&stRecipeValues, (ushort)sizeof(_ES_RECIPE_VALUES), bwFile, true);
                    }

                    for (i = 0; bSaved && (i < stCBRMenuCounts.NumFlavors); i++)
                    {
                        if (bMidRes) Module1.vEsCopyToMidResUiFlavor((_MRUI_FLAVOR*)pubRecord, arstCBRFlavors[i], stCBRConfig);
                        else Module1.vEsCopyToLowResUiFlavor((_FLAVOR*)pubRecord, arstCBRFlavors[i], stCBRConfig);
                        bSaved = Module1.bWriteDataRecord(pubRecord, (ushort)(bMidRes ? sizeof(_MRUI_FLAVOR) : sizeof(_FLAVOR)), bwFile, true);
                    }

                    for (i = 0; bSaved && (i < stCBRMenuCounts.NumMixins); i++)
                    {
                        if (bMidRes) Module1.vEsCopyToMidResUiMixin((_MRUI_MIXIN*)pubRecord, arstCBRMixins[i], stCBRConfig);
                        else Module1.vEsCopyToLowResUiMixin((_MIXIN*)pubRecord, arstCBRMixins[i], stCBRConfig);
                        bSaved = Module1.bWriteDataRecord(pubRecord, (ushort)(bMidRes ? sizeof(_MRUI_MIXIN) : sizeof(_MIXIN)), bwFile, true);
                    }

                    for (i = 0; bSaved && (i < stCBRMenuCounts.NumCups); i++)
                    {
                        if (bMidRes) Module1.vEsCopyToMidResUiCup((_MRUI_CUPS*)pubRecord, arstCBRCups[i], stCBRConfig);
                        else Module1.vEsCopyToLowResUiCup((_CUPS*)pubRecord, arstCBRCups[i], stCBRConfig);
                        stCupValues.uwVolume = Module1.usEndianSwap(arstCBRCups[i].Volume);
                        stCupValues.ubHeight = arstCBRCups[i].Height;
                        bSaved = Module1.bWriteDataRecord(pubRecord, (ushort)(bMidRes ? sizeof(_MRUI_CUPS) : sizeof(_CUPS)), bwFile, true)
                            && Module1.bWriteDataRecord((byte*)&stCupValues, (ushort)sizeof(_ES_CUP_VALUES), bwFile, true);
                    }
                }

                // The profiles are written in the same group order and with the same header counts
                // that bLoadCBRFile reads them back with.
                for (i = 0; bSaved && (i < 16); i++)
                {
                    for (j = 0; bSaved && (j < ((i < 8) ? stHeader.ubNumBlendProfiles[i] : stHeader.ubNumMixProfiles[i - 8])); j++)
                    {
                        vSetEmbeddedProfile(&stProfile, (i < 8) ? arstCBRBlendProfiles[i, j] : arstCBRMixProfiles[i - 8, j]);
                        bSaved = Module1.bWriteDataRecord((byte*)&stProfile, (ushort)sizeof(_ES_EXTENDED_PROFILE), bwFile, true);
                    }
                }
            }
            catch (Exception)
            {
                // A file already created by File.Create stays on disk holding the records written
                // before the failure.
                bSaved = false;
            }
            finally
            {
                if (bwFile != null) bwFile.Close();
            }
            return bSaved;
        }

        /// <summary>
        /// The four names (or units) of a record, read in the coding the packers wrote them in;
        /// the slots of languages not enabled stay null.
        /// </summary>
        private unsafe string[] arszGetEmbeddedNames(byte* pubNames, int nSlotSize)
        {
            string[] arszNames = new string[4];

            // Slot i starts at i*nSlotSize; for a low-res slot size of 22, slot 2 starts at byte
            // 44. Mid-res names are read as UTF-8, and low-res names are decoded according to the
            // slot's language.
            for (int i = 0; i < stCBRConfig.LanguageCount; i++)
            {
                if (1 == stCBRConfig.SmoothieUiType) arszNames[i] = Module1.convertUtf8ToUnicode((sbyte*)(pubNames + i * nSlotSize));
                else arszNames[i] = Module1.szGetBTSString(pubNames + i * nSlotSize, stCBRConfig.Fonts[i].Language);
            }
            return arszNames;
        }

        /// <summary>
        /// A category record has no Id byte: byte 0 is the icon index and the names start at byte
        /// 1. The item count and the 32 item indices come from the separate items record and are
        /// swapped back.
        /// </summary>
        private unsafe ES_CATEGORY stGetEmbeddedCategory(byte* pubCategory, _ES_CATEGORY_ITEMS* pstItems)
        {
            ES_CATEGORY stCategory = new ES_CATEGORY();

            stCategory.IconIndex = pubCategory[0];
            stCategory.Name = arszGetEmbeddedNames(pubCategory + 1, (1 == stCBRConfig.SmoothieUiType) ? 44 : 22);
            stCategory.ItemsCounts = (short)Module1.usEndianSwap((ushort)pstItems->swItemsCounts);
            stCategory.ItemsIndex = new short[32];
            for (int i = 0; i < 32; i++) stCategory.ItemsIndex[i] = (short)Module1.usEndianSwap((ushort)pstItems->swItemsIndex[i]);
            return stCategory;
        }

        /// <summary>
        /// Fills a recipe from its display record (flavours, icon, names, mixins, cup ids and
        /// mixin quantities) and its program values.
        /// </summary>
        private unsafe void vGetEmbeddedRecipe(byte* pubRecipe, _ES_RECIPE_VALUES* pstValues, ES_RECIPE stRecipe)
        {
            int i, j, k;
            bool bMidRes = (1 == stCBRConfig.SmoothieUiType);
            byte* pubProgram;
            // Holds one 6-byte quantity field plus a terminating zero, so it can be decoded as a
            // string.
            byte* pubQty = stackalloc byte[7];
            ES_PROGRAM stProgram;
            _ES_PROGRAM_VALUES* pstProgram;

            // The recipe is reset first, and the fields below then fill it from the records.
            vInitializeRecipe(stRecipe);
            // Bytes 0 to 2 hold the flavor Ids, byte 3 the icon index, and the four name slots
            // start at byte 4.
            for (i = 0; i < 3; i++) stRecipe.Flavors[i] = pubRecipe[i];
            stRecipe.IconIndex = pubRecipe[3];
            stRecipe.Name = arszGetEmbeddedNames(pubRecipe + 4, bMidRes ? 44 : 22);
            for (i = 0; i < 4; i++) stRecipe.SelectedMixins[i] = pstValues->ubSelectedMixins[i];
            for (i = 0; i < 16; i++)
            {
                // The program blocks start just after the names, at 4 + 4*22 = 92 for low-res or 4
                // + 4*44 = 180 for mid-res, and each block is 176 bytes. Low-res block 2 therefore
                // starts at 92 + 352 = 444.
                pubProgram = pubRecipe + (bMidRes ? 180 : 92) + i * 176;
                for (j = 0; j < 4; j++)
                {
                    // A block's first 4 bytes are its mixin Ids. Then come 4 entries of 43 bytes
                    // each (4 + 4*43 = 176); each entry starts with its cup Id, and the mixin
                    // quantities start 6 bytes after that.
                    stRecipe.Program[i].Mixins[j] = pubProgram[j];
                    stProgram = stRecipe.Program[i].Program[j];
                    pstProgram = pstValues->Program + (i * 4 + j);
                    stProgram.CupSize = pubProgram[j * 43 + 4];
                    // The quantity fields of the mixins are 6 bytes with no terminator.
                    for (k = 0; k < 4; k++)
                    {
                        // For entry j = 1 and quantity k = 2, the field covers block bytes 43 + 4
                        // + 6 + 12 = 65 to 70.
                        for (int n = 0; n < 6; n++) pubQty[n] = pubProgram[j * 43 + 4 + 6 + k * 6 + n];
                        pubQty[6] = 0;
                        // The quantities are decoded with the English setting, whatever the
                        // recipe's languages are.
                        stProgram.MixinQty[k] = Module1.szGetBTSString(pubQty, "English");
                    }
                    // These values come from the separate program-values record at index i*4+j,
                    // the order in which bSaveCBRFile wrote them.
                    for (k = 0; k < 3; k++) stProgram.FlavorQty[k] = Module1.usEndianSwap(pstProgram->uwFlavorQty[k]);
                    stProgram.WaterQty = Module1.usEndianSwap(pstProgram->uwWaterQty);
                    stProgram.IceQty = Module1.usEndianSwap(pstProgram->uwIceQty);
                    stProgram.IcePause = pstProgram->ubIcePause;
                    stProgram.hasBlendProfile = pstProgram->ubHasBlendProfile;
                    vGetProfileBytes(pstProgram->ubBlendPF, stProgram.BlendPF);
                    vGetProfileBytes(pstProgram->ubMixPF, stProgram.MixPF);
                    stProgram.ExtendedBlendPF = (short)Module1.usEndianSwap((ushort)pstProgram->swExtendedBlendPF);
                    stProgram.ExtendedMixPF = (short)Module1.usEndianSwap((ushort)pstProgram->swExtendedMixPF);
                }
            }
        }

        private unsafe void vSetProfileBytes(byte* pubProfile, ES_BLEND_PROFILE stProfile)
        {
            // This six-byte order must stay the same as the one read back by vGetProfileBytes.
            pubProfile[0] = stProfile.RpmT2B;
            pubProfile[1] = stProfile.Speed;
            pubProfile[2] = stProfile.DwellB;
            pubProfile[3] = stProfile.MixM;
            pubProfile[4] = stProfile.DwellM;
            pubProfile[5] = stProfile.RepeatCount;
        }

        private unsafe void vGetProfileBytes(byte* pubProfile, ES_BLEND_PROFILE stProfile)
        {
            // Fills the profile object that is passed in; it does not create a new one.
            stProfile.RpmT2B = pubProfile[0];
            stProfile.Speed = pubProfile[1];
            stProfile.DwellB = pubProfile[2];
            stProfile.MixM = pubProfile[3];
            stProfile.DwellM = pubProfile[4];
            stProfile.RepeatCount = pubProfile[5];
        }

        private unsafe void vSetEmbeddedProfile(_ES_EXTENDED_PROFILE* pstProfile, ES_EXTENDED_BLEND_PROFILE stProfile)
        {
            int i;
            // A null name is stored as an empty string.
            string szName = Module1.convertUnicodeToUtf8((stProfile.name == null) ? "" : stProfile.name);

            *pstProfile = default(_ES_EXTENDED_PROFILE);
            pstProfile->ubId = stProfile.Id;
            pstProfile->ubCupId = stProfile.cupId;
            pstProfile->ubStepsCount = stProfile.stepsCount;
            // Each char of the converted string is stored as one byte, and at most 43 of them are
            // copied.
            for (i = 0; (i < szName.Length) && (i < 43); i++) pstProfile->ubName[i] = (byte)szName[i];
            // There are 21 steps of 7 bytes each: position, period and dwell are swapped 16-bit
            // values at offsets 0, 2 and 4, and speed is at offset 6. Step 3, for example, covers
            // bytes 21 to 27.
            for (i = 0; i < 21; i++)
            {
                if (stProfile.steps[i] == null) continue;
                *(ushort*)(pstProfile->ubStep + i * 7) = Module1.usEndianSwap(stProfile.steps[i].position);
                *(ushort*)(pstProfile->ubStep + i * 7 + 2) = Module1.usEndianSwap(stProfile.steps[i].period);
                *(ushort*)(pstProfile->ubStep + i * 7 + 4) = Module1.usEndianSwap(stProfile.steps[i].dwell);
                pstProfile->ubStep[i * 7 + 6] = stProfile.steps[i].speed;
            }
        }

        private unsafe ES_EXTENDED_BLEND_PROFILE stGetEmbeddedProfile(_ES_EXTENDED_PROFILE* pstProfile)
        {
            ES_EXTENDED_BLEND_PROFILE stProfile = new ES_EXTENDED_BLEND_PROFILE();

            stProfile.Id = pstProfile->ubId;
            stProfile.cupId = pstProfile->ubCupId;
            stProfile.stepsCount = pstProfile->ubStepsCount;
            stProfile.name = Module1.convertUtf8ToUnicode((sbyte*)pstProfile->ubName);
            // All 21 steps are created, including the all-zero ones, so a loaded profile never has
            // a null step.
            stProfile.steps = new ES_EXTENDED_BLEND_STEP[21];
            for (int i = 0; i < 21; i++)
            {
                stProfile.steps[i] = new ES_EXTENDED_BLEND_STEP();
                stProfile.steps[i].position = Module1.usEndianSwap(*(ushort*)(pstProfile->ubStep + i * 7));
                stProfile.steps[i].period = Module1.usEndianSwap(*(ushort*)(pstProfile->ubStep + i * 7 + 2));
                stProfile.steps[i].dwell = Module1.usEndianSwap(*(ushort*)(pstProfile->ubStep + i * 7 + 4));
                stProfile.steps[i].speed = pstProfile->ubStep[i * 7 + 6];
            }
            return stProfile;
        }

        /// <summary>
        /// An icon as one record of nSide x nSide 32-bit ARGB pixels.
        /// </summary>
        private unsafe bool bWriteIconRecord(Bitmap bmpIcon, int nSide, BinaryWriter bwFile)
        {
            // The pixels are locked as 32-bit ARGB, 4 bytes per pixel with no row padding, so the
            // record is nSide*nSide*4 bytes: 7396 for 43 pixels and 29584 for 86, both of which
            // fit the ushort length.
            Bitmap bmpSized = ((bmpIcon.Width == nSide) && (bmpIcon.Height == nSide)) ? bmpIcon : (Bitmap)Module1.imgResizeImage(bmpIcon, nSide, nSide);
            BitmapData stData = bmpSized.LockBits(new Rectangle(0, 0, nSide, nSide), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

            try
            {
                return Module1.bWriteDataRecord((byte*)stData.Scan0, (ushort)(nSide * nSide * 4), bwFile, true);
            }
            finally
            {
                // Unlocking in the finally block releases the bits even if the write throws.
                bmpSized.UnlockBits(stData);
            }
        }

        private unsafe Bitmap bmpReadIconRecord(int nSide, BinaryReader brFile)
        {
            bool bRead;
            // The record is read straight into the locked pixels of a new bitmap, in the same ARGB
            // layout that bWriteIconRecord writes.
            Bitmap bmpIcon = new Bitmap(nSide, nSide, PixelFormat.Format32bppArgb);
            BitmapData stData = bmpIcon.LockBits(new Rectangle(0, 0, nSide, nSide), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);

            bRead = Module1.bReadDataRecord((byte*)stData.Scan0, (ushort)(nSide * nSide * 4), brFile, true);
            bmpIcon.UnlockBits(stData);
            // A failed read returns null, which bLoadCBRFile treats as a failed load.
            return bRead ? bmpIcon : null;
        }
    }
}
