/*
 * Handlers and helpers for a form that edits one recipe, always the entry
 * arstCBRRecipes[nRecipeIndex], which is changed in place as the user edits. The recipe holds 16
 * mixin combinations (nProgramIndex picks one from lstMixinPrograms). Each combination holds four
 * cup programs (tabPrograms picks one), and each cup program holds four mixin quantity strings.
 * Flavors, mixins and cups are stored by id, and the helpers turn ids into indexes into
 * arstCBRFlavors, arstCBRMixins and arstCBRCups and back, passing the 255 and 254 markers through.
 * The current combination is saved before nProgramIndex changes and before Save validates. Save
 * closes with OK only after every check passes, and Cancel copies stRecoveryRecipe back field by
 * field.
 */
using System.Drawing;
using System.Windows.Forms;


namespace MenuConnect
{
    public partial class ES_frmEditRecipe : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sorts the bytes in place in ascending order with a bubble sort: each pass swaps adjacent
        /// out-of-order pairs, and one pass per element is enough. Example: {3,1,2} becomes {1,3,2}
        /// and then {1,2,3} in the first pass, and later passes change nothing. An empty or
        /// one-element array is left as it is.
        /// </summary>
        private void vSortAsc(byte[] arucValues)
        {
            for (int nPass = 0; nPass < arucValues.Length; nPass++)
            {
                // Stops at Length - 1 so that i + 1 is always a valid index.
                for (int i = 0; i < arucValues.Length - 1; i++)
                {
                    if (arucValues[i] > arucValues[i + 1])
                    {
                        byte ucTemp = arucValues[i + 1];
                        arucValues[i + 1] = arucValues[i];
                        arucValues[i] = ucTemp;
                    }
                }
            }
        }

        /// <summary>
        /// Moves mixin quantities to follow a new mixin order. pucOldMixins must point to at least
        /// four ids, the slot order before the change, and SelectedMixins must already hold the new
        /// order. Each old slot's quantities, for all 16 combinations and 4 cups, move to the slot
        /// where the same id now sits. Example: old {5,7,255,255} and new {7,5,9,255} send slot 0
        /// to slot 1 and slot 1 to slot 0. Slots 2 and 3 end up null because nothing maps into
        /// them.
        /// </summary>
        private unsafe void vShiftMixinsValues(byte* pucOldMixins)
        {
            // A separate buffer is needed: writing straight into MixinQty would overwrite values
            // that later old slots still have to read. Entries never written stay null and are
            // copied back as null.
            string[,,] arszShiftedQty = new string[16, 4, 4];
            for (int nOldIndex = 0; nOldIndex < 4; nOldIndex++)
            {
                // The 255 and 254 markers are not real mixins, so there are no quantities to carry
                // over.
                if (255 == pucOldMixins[nOldIndex] || 254 == pucOldMixins[nOldIndex])
                {
                    continue;
                }
                int nNewIndex = -1;
                for (int i = 0; i < 4; i++)
                {
                    if (arstCBRRecipes[nRecipeIndex].SelectedMixins[i] == pucOldMixins[nOldIndex])
                    {
                        nNewIndex = i;
                        break;
                    }
                }
                // The old mixin is no longer selected, so its quantities are dropped.
                if (0 > nNewIndex)
                {
                    continue;
                }
                for (int nCombination = 0; nCombination < 16; nCombination++)
                {
                    for (int nCup = 0; nCup < 4; nCup++)
                    {
                        arszShiftedQty[nCombination, nCup, nNewIndex] = arstCBRRecipes[nRecipeIndex].Program[nCombination].Program[nCup].MixinQty[nOldIndex];
                    }
                }
            }
            for (int nCombination = 0; nCombination < 16; nCombination++)
            {
                for (int nCup = 0; nCup < 4; nCup++)
                {
                    for (int nMixin = 0; nMixin < 4; nMixin++)
                    {
                        arstCBRRecipes[nRecipeIndex].Program[nCombination].Program[nCup].MixinQty[nMixin] = arszShiftedQty[nCombination, nCup, nMixin];
                    }
                }
            }
        }

        /// <summary>
        /// Turns a flavor table index into its stored id. The markers 255 and 254 are returned
        /// unchanged instead of being used as indexes.
        /// </summary>
        private byte ucGetFlavorId(int nIndex)
        {
            if (255 == nIndex)
            {
                return 255;
            }
            if (254 == nIndex)
            {
                return 254;
            }
            return arstCBRFlavors[nIndex].Id;
        }

        /// <summary>
        /// Reverse of ucGetFlavorId: a linear search for the first non-null flavor with this id.
        /// 255 and 254 are returned unchanged. When no entry matches, the result is 0.
        /// </summary>
        private byte ucGetFlavorIndex(byte ucFlavorId)
        {
            if (255 == ucFlavorId)
            {
                return 255;
            }
            if (254 == ucFlavorId)
            {
                return 254;
            }
            byte ucIndex = 0;
            for (int i = 0; i < arstCBRFlavors.Length; i++)
            {
                if (arstCBRFlavors[i] != null && arstCBRFlavors[i].Id == ucFlavorId)
                {
                    ucIndex = (byte)i;
                    break;
                }
            }
            return ucIndex;
        }

        /// <summary>
        /// Recomputes the UI state for the current cup tab from the four mixin combo boxes, where
        /// index 1 means the mixin in that slot is included. It rebuilds the combination's list
        /// label from each included mixin's Name[0]. Example: slots 0 and 2 included give "A, C, ",
        /// because only slot 3 is appended without the ", " separator. Any included mixin of Type 2
        /// turns on the mix-profile tabs.
        /// </summary>
        private void vCheckMixStage()
        {
            byte ucMixinIndex;
            bool bHasMixStage = false;
            bool bMixin0 = false;
            bool bMixin1 = false;
            bool bMixin2 = false;
            bool bMixin3 = false;
            string szProgramName = "";
            // Slot 0 of the combo boxes matches SelectedMixins[0], so the id is turned into a
            // table index before its Type and Name are read.
            if (1 == comMixin0.SelectedIndex)
            {
                ucMixinIndex = ucGetMixinIndex(arstCBRRecipes[nRecipeIndex].SelectedMixins[0]);
                if (2 == arstCBRMixins[ucMixinIndex].Type)
                {
                    bHasMixStage = true;
                }
                bMixin0 = true;
                szProgramName = szProgramName + arstCBRMixins[ucMixinIndex].Name[0] + ", ";
            }
            if (1 == comMixin1.SelectedIndex)
            {
                ucMixinIndex = ucGetMixinIndex(arstCBRRecipes[nRecipeIndex].SelectedMixins[1]);
                if (2 == arstCBRMixins[ucMixinIndex].Type)
                {
                    bHasMixStage = true;
                }
                bMixin1 = true;
                szProgramName = szProgramName + arstCBRMixins[ucMixinIndex].Name[0] + ", ";
            }
            if (1 == comMixin2.SelectedIndex)
            {
                ucMixinIndex = ucGetMixinIndex(arstCBRRecipes[nRecipeIndex].SelectedMixins[2]);
                if (2 == arstCBRMixins[ucMixinIndex].Type)
                {
                    bHasMixStage = true;
                }
                bMixin2 = true;
                szProgramName = szProgramName + arstCBRMixins[ucMixinIndex].Name[0] + ", ";
            }
            if (1 == comMixin3.SelectedIndex)
            {
                ucMixinIndex = ucGetMixinIndex(arstCBRRecipes[nRecipeIndex].SelectedMixins[3]);
                if (2 == arstCBRMixins[ucMixinIndex].Type)
                {
                    bHasMixStage = true;
                }
                bMixin3 = true;
                szProgramName = szProgramName + arstCBRMixins[ucMixinIndex].Name[0];
            }
            // Guards against nProgramIndex pointing past the list's items, for example while the
            // list is still being filled.
            if (lstMixinPrograms.Items.Count > nProgramIndex)
            {
                if (bMixin0 || bMixin1 || bMixin2 || bMixin3)
                {
                    lstMixinPrograms.Items[nProgramIndex].Text = szProgramName;
                }
                else
                {
                    lstMixinPrograms.Items[nProgramIndex].Text = "None";
                }
            }
            // All four cup tabs share one mix-profile state because the included mixins are the
            // same for every cup in a combination.
            tabP0MixProfile.Enabled = bHasMixStage;
            tabP1MixProfile.Enabled = bHasMixStage;
            tabP2MixProfile.Enabled = bHasMixStage;
            tabP3MixProfile.Enabled = bHasMixStage;
            lblMixin0Qty.Enabled = bMixin0;
            txtMixin0Qty.Enabled = bMixin0;
            // A quantity box for a mixin that is not included is emptied as well as disabled, so
            // no leftover value stays with it.
            if (!bMixin0)
            {
                txtMixin0Qty.Text = "";
            }
            lblMixin1Qty.Enabled = bMixin1;
            txtMixin1Qty.Enabled = bMixin1;
            if (!bMixin1)
            {
                txtMixin1Qty.Text = "";
            }
            lblMixin2Qty.Enabled = bMixin2;
            txtMixin2Qty.Enabled = bMixin2;
            if (!bMixin2)
            {
                txtMixin2Qty.Text = "";
            }
            lblMixin3Qty.Enabled = bMixin3;
            txtMixin3Qty.Enabled = bMixin3;
            if (!bMixin3)
            {
                txtMixin3Qty.Text = "";
            }
        }

        /// <summary>
        /// Turns a mixin table index into its id. Only 255 is passed through as a marker here.
        /// </summary>
        private byte ucGetMixinId(int nIndex)
        {
            if (nIndex == 255)
            {
                return 255;
            }
            return arstCBRMixins[nIndex].Id;
        }

        /// <summary>
        /// Reverse of ucGetMixinId by linear search. Unlike ucGetFlavorIndex, both 254 and 255
        /// become 255. When no entry matches, the result is 0.
        /// </summary>
        private byte ucGetMixinIndex(byte ucMixinId)
        {
            if (ucMixinId == 255 || ucMixinId == 254)
            {
                return 255;
            }
            byte ucIndex = 0;
            for (int i = 0; i < arstCBRMixins.Length; i++)
            {
                if (arstCBRMixins[i] != null && arstCBRMixins[i].Id == ucMixinId)
                {
                    ucIndex = (byte)i;
                    break;
                }
            }
            return ucIndex;
        }

        /// <summary>
        /// Turns a cup table index into its id, passing 255 through.
        /// </summary>
        private byte ucGetCupId(int nIndex)
        {
            if (nIndex == 255)
            {
                return 255;
            }
            return arstCBRCups[nIndex].Id;
        }

        /// <summary>
        /// Finds the index of the first non-null cup with this id, passing 255 through. When no
        /// entry matches, the result is 0.
        /// </summary>
        private byte ucGetCupIndex(byte ucCupId)
        {
            if (ucCupId == 255)
            {
                return 255;
            }
            byte ucIndex = 0;
            for (int i = 0; i < arstCBRCups.Length; i++)
            {
                if (arstCBRCups[i] != null && arstCBRCups[i].Id == ucCupId)
                {
                    ucIndex = (byte)i;
                    break;
                }
            }
            return ucIndex;
        }

        /// <summary>
        /// Switches the edited mixin combination. The save must come first because
        /// vSaveMixinProgram writes into the combination still named by the old nProgramIndex. When
        /// the selection has just been cleared, the data is saved but the index and loaded values
        /// stay as they were.
        /// </summary>
        private void vMixinProgramIndexChanged()
        {
            vSaveMixinProgram(nProgramIndex);
            if (lstMixinPrograms.SelectedItems.Count > 0)
            {
                nProgramIndex = lstMixinPrograms.SelectedItems[0].Index;
                vLoadMixinProgram(nProgramIndex);
                vLoadMixinCombinations();
            }
        }

        /// <summary>
        /// Picks the smallest cup id from 0 to 7 that none of the first NumCups cups uses. Example:
        /// ids {0,1,3} give 2. When all eight ids are taken, the loop runs out on candidate 7 and
        /// returns it.
        /// </summary>
        private byte ucGetNewCupId()
        {
            byte ucNewId = 0;
            for (int nCandidate = 0; nCandidate < 8; nCandidate++)
            {
                ucNewId = (byte)nCandidate;
                int nCup;
                for (nCup = 0; nCup < stCBRMenuCounts.NumCups; nCup++)
                {
                    if (ucNewId == arstCBRCups[nCup].Id)
                    {
                        break;
                    }
                }
                // The inner loop ran to the end without a break, so this candidate is free.
                if (nCup >= stCBRMenuCounts.NumCups)
                {
                    break;
                }
            }
            return ucNewId;
        }

        /// <summary>
        /// Sets the lowest allowed ice pause from the slowest selected flavor. It takes the largest
        /// FlavorDelay among the three flavor ids, skipping the 255 and 254 markers, and rounds it
        /// up to a multiple of 10. That value becomes the Minimum of all four cup ice-pause
        /// controls, and any stored IcePause below it in the 16 combinations is raised to it.
        /// </summary>
        private void vVerifyIcePauseDelay()
        {
            int nMaxDelay = 0;
            for (int i = 0; i < 3; i++)
            {
                if (255 != arucFlavors[i] && 254 != arucFlavors[i])
                {
                    byte ucFlavorIndex = ucGetFlavorIndex(arucFlavors[i]);
                    if (nMaxDelay < arstCBRFlavors[ucFlavorIndex].FlavorDelay)
                    {
                        nMaxDelay = arstCBRFlavors[ucFlavorIndex].FlavorDelay;
                    }
                }
            }
            // Rounds up to the next multiple of 10. Example: 23 gives 23 - 3 + 10 = 30, and 30
            // stays 30. With no flavors selected the minimum stays 0.
            if (nMaxDelay % 10 != 0)
            {
                nMaxDelay = nMaxDelay - nMaxDelay % 10 + 10;
            }
            nudP0IcePause.Minimum = nMaxDelay;
            nudP1IcePause.Minimum = nMaxDelay;
            nudP2IcePause.Minimum = nMaxDelay;
            nudP3IcePause.Minimum = nMaxDelay;
            for (int nCombination = 0; nCombination < 16; nCombination++)
            {
                for (int nCup = 0; nCup < 4; nCup++)
                {
                    if (arstCBRRecipes[nRecipeIndex].Program[nCombination].Program[nCup].IcePause < nMaxDelay)
                    {
                        arstCBRRecipes[nRecipeIndex].Program[nCombination].Program[nCup].IcePause = (byte)nMaxDelay;
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user choose an icon in a modal picker. The position of the selected row is used
        /// directly as the index into arimgCBRIcons, so the picker must list the icons in that same
        /// order. Cancelling or closing with nothing selected changes nothing.
        /// </summary>
        private void btnNewImage_Click(object sender, System.EventArgs e)
        {
            ES_frmGetCBRIcon frmIcon = new ES_frmGetCBRIcon(arimgCBRIcons, szLanguage);
            if (frmIcon.ShowDialog() == DialogResult.OK && frmIcon.lstViewIcons.SelectedItems.Count > 0)
            {
                short nIconIndex = (short)frmIcon.lstViewIcons.SelectedItems[0].Index;
                picRecipeImage.Image = (System.Drawing.Image)arimgCBRIcons[nIconIndex];
                arstCBRRecipes[nRecipeIndex].IconIndex = nIconIndex;
            }
        }

        /// <summary>
        /// Handles the edit shortcuts itself and marks each one handled, so the text box does not
        /// run its own version as well. Paste is the only one with a check.
        /// </summary>
        private void txtRecipeName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                txtRecipeName.SelectAll();
                e.SuppressKeyPress = true;
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                txtRecipeName.Copy();
                e.SuppressKeyPress = true;
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                txtRecipeName.Cut();
                e.SuppressKeyPress = true;
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                // Pastes only when every clipboard character, apart from backspace, CR and LF, can
                // be drawn by the current display language's font. Otherwise the paste is dropped
                // without a message, and the key is suppressed either way.
                bool bAllMapped = true;
                string szClipboard = Clipboard.GetText();
                for (int i = 0; i < szClipboard.Length; i++)
                {
                    if (szClipboard[i] == '\b' || szClipboard[i] == '\r' || szClipboard[i] == '\n')
                    {
                        continue;
                    }
                    if (!Module1.bIsCharMapped(szClipboard[i], stCBRConfig.Fonts[nDispLangIndex].Language))
                    {
                        bAllMapped = false;
                        break;
                    }
                }
                if (bAllMapped)
                {
                    txtRecipeName.Paste();
                }
                e.SuppressKeyPress = true;
            }
            else if (e.Control && e.KeyCode == Keys.Z)
            {
                txtRecipeName.Undo();
                e.SuppressKeyPress = true;
            }
            // Marks Enter as handled once the name already has two or more lines; the name may
            // span at most two lines.
            if (e.KeyValue == 13 && txtRecipeName.Lines.Length >= 2)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rejects typed characters the current language's font cannot show. Backspace and Enter
        /// are always let through so the user can delete text and break the line.
        /// </summary>
        private void txtRecipeName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b' && e.KeyChar != '\r'
                && !Module1.bIsCharMapped(e.KeyChar, stCBRConfig.Fonts[nDispLangIndex].Language))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enforces the name layout after every change: at most two lines, each at most 7
        /// characters for Korean and 10 otherwise. Text that breaks a rule is replaced with
        /// szNameOldValue, the last accepted text, and the caret moves to the end. Accepted text
        /// becomes the new szNameOldValue and is stored as the recipe name for the displayed
        /// language.
        /// </summary>
        private void txtRecipeName_TextChanged(object sender, System.EventArgs e)
        {
            int nMaxLineLength;
            if ("Korean" == stCBRConfig.Fonts[nDispLangIndex].Language)
            {
                nMaxLineLength = 7;
            }
            else
            {
                nMaxLineLength = 10;
            }
            if (txtRecipeName.Lines.Length > 0 && txtRecipeName.Lines[0] != null)
            {
                // A first line two or more characters over the limit is always rejected. Example,
                // for a limit of 10: a first line of 12 characters is reverted.
                if (txtRecipeName.Lines[0].Length > nMaxLineLength + 1)
                {
                    ((TextBox)txtRecipeName).Text = szNameOldValue;
                    txtRecipeName.SelectionStart = ((TextBox)txtRecipeName).Text.Length;
                }
                else if (txtRecipeName.Lines[0].Length == nMaxLineLength + 1)
                {
                    char[] arcFirstLine = txtRecipeName.Lines[0].ToCharArray();
                    if (arcFirstLine[nMaxLineLength - 1] != '\r')
                    {
                        ((TextBox)txtRecipeName).Text = szNameOldValue;
                        txtRecipeName.SelectionStart = ((TextBox)txtRecipeName).Text.Length;
                    }
                }
            }
            // The second line gets the plain limit, with no extra character allowed.
            if (txtRecipeName.Lines.Length > 1 && txtRecipeName.Lines[1] != null && txtRecipeName.Lines[1].Length > nMaxLineLength)
            {
                ((TextBox)txtRecipeName).Text = szNameOldValue;
                txtRecipeName.SelectionStart = ((TextBox)txtRecipeName).Text.Length;
            }
            if (txtRecipeName.Lines.Length > 2)
            {
                ((TextBox)txtRecipeName).Text = szNameOldValue;
                txtRecipeName.SelectionStart = ((TextBox)txtRecipeName).Text.Length;
            }
            else
            {
                // Rechecks each character, skipping line feeds, because text can change without
                // going through KeyPress. On the first unmapped character, the name stored for
                // this language is put back.
                string szText = txtRecipeName.szGetText();
                for (int i = 0; i < szText.Length; i++)
                {
                    if (szText[i] == '\n')
                    {
                        continue;
                    }
                    if (!Module1.bIsCharMapped(szText[i], stCBRConfig.Fonts[nDispLangIndex].Language))
                    {
                        txtRecipeName.vSetText(arstCBRRecipes[nRecipeIndex].Name[nDispLangIndex]);
                        break;
                    }
                }
                szNameOldValue = ((TextBox)txtRecipeName).Text;
                arstCBRRecipes[nRecipeIndex].Name[nDispLangIndex] = txtRecipeName.szGetText();
            }
        }

        /// <summary>
        /// Commits the recipe only after all checks pass, in this order: mixin combinations are
        /// unique, an icon is set, every language has a name, and no other recipe has the same name
        /// in any language. Each failure shows a localized message, with an English fallback when
        /// the lookup returns null, and leaves the form open.
        /// </summary>
        private void btnSaveRecipe_Click(object sender, System.EventArgs e)
        {
            string szMessage = null;
            // Saves the combination on screen first, so the duplicate check sees the latest edits.
            vSaveMixinProgram(nProgramIndex);
            if (bIsMixinsCombDuplicated())
            {
                szMessage = Module1.szEsGetMessageText("MSG_MIXIN_COMB_DUPLICATED", szLanguage, szApplicationPath);
                if (szMessage == null)
                {
                    szMessage = "Duplicated mixin combination";
                }
                MessageBox.Show(szMessage);
                return;
            }
            // IconIndex -1 means no icon has been chosen.
            if (arstCBRRecipes[nRecipeIndex].IconIndex == -1)
            {
                szMessage = Module1.szEsGetMessageText("MSG_ICON_NOT_SET", szLanguage, szApplicationPath);
                if (szMessage == null)
                {
                    szMessage = "Icon is not selected";
                }
                MessageBox.Show(szMessage);
                return;
            }
            for (int nLang = 0; nLang < stCBRConfig.LanguageCount; nLang++)
            {
                if (arstCBRRecipes[nRecipeIndex].Name[nLang] == null || arstCBRRecipes[nRecipeIndex].Name[nLang].Length <= 0)
                {
                    szMessage = Module1.szEsGetMessageText("MSG_NAME_IS_EMPTY", szLanguage, szApplicationPath);
                    if (szMessage == null)
                    {
                        szMessage = "Name is Empty in ";
                    }
                    MessageBox.Show(szMessage + stCBRConfig.Fonts[nLang].LanguageName);
                    return;
                }
            }
            // Scans all 256 recipe slots, skipping empty ones and this recipe itself. A match in
            // any single language is enough to refuse the save.
            for (int nRecipe = 0; nRecipe < 256; nRecipe++)
            {
                if (arstCBRRecipes[nRecipe] == null || nRecipeIndex == nRecipe)
                {
                    continue;
                }
                for (int nLang = 0; nLang < stCBRConfig.LanguageCount; nLang++)
                {
                    if (arstCBRRecipes[nRecipeIndex].Name[nLang] == arstCBRRecipes[nRecipe].Name[nLang])
                    {
                        szMessage = Module1.szEsGetMessageText("MSG_NAME_IS_DUPLICATED", szLanguage, szApplicationPath);
                        if (szMessage == null)
                        {
                            szMessage = "Name is duplicated in ";
                        }
                        MessageBox.Show(szMessage + stCBRConfig.Fonts[nLang].LanguageName);
                        return;
                    }
                }
            }
            // Setting DialogResult closes a form shown modally and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Undoes all edits by copying each field of stRecoveryRecipe back into the live recipe.
        /// This covers the three flavors, the icon, four names, four selected mixins and, for all
        /// 16 combinations, the mixin flags and every field of the four cup programs. Any field
        /// added to a cup program must also be added here, or Cancel will leave its edits in place.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < 3; i++)
            {
                arstCBRRecipes[nRecipeIndex].Flavors[i] = stRecoveryRecipe.Flavors[i];
            }
            arstCBRRecipes[nRecipeIndex].IconIndex = stRecoveryRecipe.IconIndex;
            for (int i = 0; i < 4; i++)
            {
                arstCBRRecipes[nRecipeIndex].Name[i] = stRecoveryRecipe.Name[i];
            }
            for (int i = 0; i < 4; i++)
            {
                arstCBRRecipes[nRecipeIndex].SelectedMixins[i] = stRecoveryRecipe.SelectedMixins[i];
            }
            for (int g = 0; g < 16; g++)
            {
                for (int p = 0; p < 4; p++)
                {
                    arstCBRRecipes[nRecipeIndex].Program[g].Mixins[p] = stRecoveryRecipe.Program[g].Mixins[p];
                }
                for (int p = 0; p < 4; p++)
                {
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].CupSize = stRecoveryRecipe.Program[g].Program[p].CupSize;
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].FlavorQty[0] = stRecoveryRecipe.Program[g].Program[p].FlavorQty[0];
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].FlavorQty[1] = stRecoveryRecipe.Program[g].Program[p].FlavorQty[1];
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].FlavorQty[2] = stRecoveryRecipe.Program[g].Program[p].FlavorQty[2];
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].WaterQty = stRecoveryRecipe.Program[g].Program[p].WaterQty;
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].IceQty = stRecoveryRecipe.Program[g].Program[p].IceQty;
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].MixinQty[0] = stRecoveryRecipe.Program[g].Program[p].MixinQty[0];
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].MixinQty[1] = stRecoveryRecipe.Program[g].Program[p].MixinQty[1];
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].MixinQty[2] = stRecoveryRecipe.Program[g].Program[p].MixinQty[2];
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].MixinQty[3] = stRecoveryRecipe.Program[g].Program[p].MixinQty[3];
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].BlendPF.RpmT2B = stRecoveryRecipe.Program[g].Program[p].BlendPF.RpmT2B;
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].BlendPF.Speed = stRecoveryRecipe.Program[g].Program[p].BlendPF.Speed;
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].BlendPF.DwellB = stRecoveryRecipe.Program[g].Program[p].BlendPF.DwellB;
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].BlendPF.MixM = stRecoveryRecipe.Program[g].Program[p].BlendPF.MixM;
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].BlendPF.DwellM = stRecoveryRecipe.Program[g].Program[p].BlendPF.DwellM;
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].BlendPF.RepeatCount = stRecoveryRecipe.Program[g].Program[p].BlendPF.RepeatCount;
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].ExtendedBlendPF = stRecoveryRecipe.Program[g].Program[p].ExtendedBlendPF;
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].MixPF.RpmT2B = stRecoveryRecipe.Program[g].Program[p].MixPF.RpmT2B;
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].MixPF.Speed = stRecoveryRecipe.Program[g].Program[p].MixPF.Speed;
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].MixPF.DwellB = stRecoveryRecipe.Program[g].Program[p].MixPF.DwellB;
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].MixPF.MixM = stRecoveryRecipe.Program[g].Program[p].MixPF.MixM;
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].MixPF.DwellM = stRecoveryRecipe.Program[g].Program[p].MixPF.DwellM;
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].MixPF.RepeatCount = stRecoveryRecipe.Program[g].Program[p].MixPF.RepeatCount;
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].ExtendedMixPF = stRecoveryRecipe.Program[g].Program[p].ExtendedMixPF;
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].hasBlendProfile = stRecoveryRecipe.Program[g].Program[p].hasBlendProfile;
                    arstCBRRecipes[nRecipeIndex].Program[g].Program[p].IcePause = stRecoveryRecipe.Program[g].Program[p].IcePause;
                }
            }
        }

        /// <summary>
        /// Each mixin combo box recomputes the mix stage both when its selection changes and when
        /// it is validated.
        /// </summary>
        private void comMixin0_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            vCheckMixStage();
        }

        private void comMixin0_Validated(object sender, System.EventArgs e)
        {
            vCheckMixStage();
        }

        private void comMixin1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            vCheckMixStage();
        }

        private void comMixin1_Validated(object sender, System.EventArgs e)
        {
            vCheckMixStage();
        }

        private void comMixin2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            vCheckMixStage();
        }

        private void comMixin2_Validated(object sender, System.EventArgs e)
        {
            vCheckMixStage();
        }

        private void comMixin3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            vCheckMixStage();
        }

        private void comMixin3_Validated(object sender, System.EventArgs e)
        {
            vCheckMixStage();
        }

        /// <summary>
        /// Quantity input accepts digits, space, backspace and at most one '/', so a fraction such
        /// as "1/2" can be typed. A second '/' and every other character are rejected.
        /// </summary>
        private void txtMixin0Qty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar <= '9' && e.KeyChar >= '0' || (e.KeyChar == ' ' || e.KeyChar == '\b'))
            {
            }
            else
            {
                if (e.KeyChar == '/')
                {
                    if (txtMixin0Qty.Text.Contains("/"))
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        private void txtMixin1Qty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar <= '9' && e.KeyChar >= '0' || (e.KeyChar == ' ' || e.KeyChar == '\b'))
            {
            }
            else
            {
                if (e.KeyChar == '/')
                {
                    if (txtMixin1Qty.Text.Contains("/"))
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        private void txtMixin2Qty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar <= '9' && e.KeyChar >= '0' || (e.KeyChar == ' ' || e.KeyChar == '\b'))
            {
            }
            else
            {
                if (e.KeyChar == '/')
                {
                    if (txtMixin2Qty.Text.Contains("/"))
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        private void txtMixin3Qty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar <= '9' && e.KeyChar >= '0' || (e.KeyChar == ' ' || e.KeyChar == '\b'))
            {
            }
            else
            {
                if (e.KeyChar == '/')
                {
                    if (txtMixin3Qty.Text.Contains("/"))
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Any selected row is deselected at once, so this list only shows data. The event that
        /// fires on deselection finds no selected rows and stops.
        /// </summary>
        private void lstViewFlavors_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (lstViewFlavors.SelectedItems.Count > 0)
            {
                lstViewFlavors.SelectedItems[0].Selected = false;
            }
        }

        private void lstViewMixins_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (lstViewMixins.SelectedItems.Count > 0)
            {
                lstViewMixins.SelectedItems[0].Selected = false;
            }
        }

        private void lstViewCups_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (lstViewCups.SelectedItems.Count > 0)
            {
                lstViewCups.SelectedItems[0].Selected = false;
            }
        }

        /// <summary>
        /// Keeps the four blend check boxes in step. Setting another box's Checked to a new value
        /// raises its CheckedChanged, which changes the rest and writes its own cup's
        /// hasBlendProfile. Example, when these handlers are attached to their boxes: unchecking P0
        /// sets P1, which sets P2, which sets P3, and each handler stores 0 for its own cup. The
        /// same value later causes no further events, so the chain ends there.
        /// </summary>
        private void cbP0EnableBlend_CheckedChanged(object sender, System.EventArgs e)
        {
            cbP1EnableBlend.Checked = cbP0EnableBlend.Checked;
            cbP2EnableBlend.Checked = cbP0EnableBlend.Checked;
            cbP3EnableBlend.Checked = cbP0EnableBlend.Checked;
            arstCBRRecipes[nRecipeIndex].Program[nProgramIndex].Program[0].hasBlendProfile = (byte)(cbP0EnableBlend.Checked ? 1 : 0);
            tabP0BlendProfile.Enabled = cbP0EnableBlend.Checked;
        }

        private void cbP1EnableBlend_CheckedChanged(object sender, System.EventArgs e)
        {
            cbP0EnableBlend.Checked = cbP1EnableBlend.Checked;
            cbP2EnableBlend.Checked = cbP1EnableBlend.Checked;
            cbP3EnableBlend.Checked = cbP1EnableBlend.Checked;
            arstCBRRecipes[nRecipeIndex].Program[nProgramIndex].Program[1].hasBlendProfile = (byte)(cbP1EnableBlend.Checked ? 1 : 0);
            tabP1BlendProfile.Enabled = cbP1EnableBlend.Checked;
        }

        private void cbP2EnableBlend_CheckedChanged(object sender, System.EventArgs e)
        {
            cbP0EnableBlend.Checked = cbP2EnableBlend.Checked;
            cbP1EnableBlend.Checked = cbP2EnableBlend.Checked;
            cbP3EnableBlend.Checked = cbP2EnableBlend.Checked;
            arstCBRRecipes[nRecipeIndex].Program[nProgramIndex].Program[2].hasBlendProfile = (byte)(cbP2EnableBlend.Checked ? 1 : 0);
            tabP2BlendProfile.Enabled = cbP2EnableBlend.Checked;
        }

        private void cbP3EnableBlend_CheckedChanged(object sender, System.EventArgs e)
        {
            cbP0EnableBlend.Checked = cbP3EnableBlend.Checked;
            cbP1EnableBlend.Checked = cbP3EnableBlend.Checked;
            cbP2EnableBlend.Checked = cbP3EnableBlend.Checked;
            arstCBRRecipes[nRecipeIndex].Program[nProgramIndex].Program[3].hasBlendProfile = (byte)(cbP3EnableBlend.Checked ? 1 : 0);
            tabP3BlendProfile.Enabled = cbP3EnableBlend.Checked;
        }

        private void btnNextLang_Click(object sender, System.EventArgs e)
        {
            // Does nothing at the last configured language, so nDispLangIndex stays within 0 to
            // LanguageCount - 1.
            if (nDispLangIndex >= stCBRConfig.LanguageCount - 1)
            {
            }
            else
            {
                nDispLangIndex = nDispLangIndex + 1;
                txtLanguageName.Text = stCBRConfig.Fonts[nDispLangIndex].LanguageName;
                // Shows this language's stored name; the name box's TextChanged rules then apply
                // to it.
                txtRecipeName.vSetText(arstCBRRecipes[nRecipeIndex].Name[nDispLangIndex]);
            }
        }

        private void btnPrevLang_Click(object sender, System.EventArgs e)
        {
            // Does nothing at language 0.
            if (nDispLangIndex <= 0)
            {
            }
            else
            {
                nDispLangIndex = nDispLangIndex - 1;
                txtLanguageName.Text = stCBRConfig.Fonts[nDispLangIndex].LanguageName;
                txtRecipeName.vSetText(arstCBRRecipes[nRecipeIndex].Name[nDispLangIndex]);
            }
        }

        /// <summary>
        /// Buffers quantity text per cup tab and mixin slot, so switching tabs does not lose what
        /// was typed.
        /// </summary>
        private void txtMixin0Qty_TextChanged(object sender, System.EventArgs e)
        {
            arszMixinQty[tabPrograms.SelectedIndex, 0] = txtMixin0Qty.Text;
        }

        private void txtMixin1Qty_TextChanged(object sender, System.EventArgs e)
        {
            arszMixinQty[tabPrograms.SelectedIndex, 1] = txtMixin1Qty.Text;
        }

        private void txtMixin2Qty_TextChanged(object sender, System.EventArgs e)
        {
            arszMixinQty[tabPrograms.SelectedIndex, 2] = txtMixin2Qty.Text;
        }

        private void txtMixin3Qty_TextChanged(object sender, System.EventArgs e)
        {
            arszMixinQty[tabPrograms.SelectedIndex, 3] = txtMixin3Qty.Text;
        }

        /// <summary>
        /// Loads the new cup tab's four buffered quantities into the boxes. vCheckMixStage runs
        /// last so that boxes for mixins not included are disabled and emptied again.
        /// </summary>
        private void tabPrograms_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            txtMixin0Qty.Text = arszMixinQty[tabPrograms.SelectedIndex, 0];
            txtMixin1Qty.Text = arszMixinQty[tabPrograms.SelectedIndex, 1];
            txtMixin2Qty.Text = arszMixinQty[tabPrograms.SelectedIndex, 2];
            txtMixin3Qty.Text = arszMixinQty[tabPrograms.SelectedIndex, 3];
            vCheckMixStage();
        }

        /// <summary>
        /// Selection changes in the combination list go through vMixinProgramIndexChanged, which
        /// saves the current combination before loading the next.
        /// </summary>
        private void lstMixinPrograms_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            vMixinProgramIndexChanged();
        }
    }
}
