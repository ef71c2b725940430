using System;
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

            for (i = 0; i < (int)RECIPE_DEFS.NUM_RECIPES; i++)
            {
                if ((arstCBRRecipes[i] != null)
                    && ((arstCBRRecipes[i].Flavors[0] == arstCBRFlavors[nIndex].Id)
                        || (arstCBRRecipes[i].Flavors[1] == arstCBRFlavors[nIndex].Id)
                        || (arstCBRRecipes[i].Flavors[2] == arstCBRFlavors[nIndex].Id)))
                {
                    szMsg = Module1.szEsGetMessageText("MSG_FLAVOR_USED", szLanguage, szApplicationPath);
                    if (szMsg == null) szMsg = "Flavor is used in a recipe";
                    MessageBox.Show(szMsg);
                    return false;
                }
            }

            for (i = nIndex; i < (arstCBRFlavors.Length - 1); i++)
            {
                arstCBRFlavors[i] = arstCBRFlavors[i + 1];
            }
            arstCBRFlavors[i] = null;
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

            for (i = nIndex; i < (arstCBRCups.Length - 1); i++)
            {
                arstCBRCups[i] = arstCBRCups[i + 1];
                for (j = 0; j < 10; j++)
                {
                    arstCBRBlendProfiles[i, j] = arstCBRBlendProfiles[i + 1, j];
                    arstCBRMixProfiles[i, j] = arstCBRMixProfiles[i + 1, j];
                }
            }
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
                arstCBRMixins[i].Units = arszMoveLanguageNames(arstCBRMixins[i].Units, szOldFonts);
            }
            for (i = 0; i < stCBRMenuCounts.NumCups; i++)
            {
                arstCBRCups[i].Name = arszMoveLanguageNames(arstCBRCups[i].Name, szOldFonts);
            }
        }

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

        private bool bLoadCBRFile(string szFileName)
        {
            throw new NotImplementedException();
        }

        private bool bSaveCBRFile(string szFileName)
        {
            throw new NotImplementedException();
        }
    }
}
