/*
 * Handles the main form's actions for mix profiles, the interface language, CBR files, and super
 * and sub categories. Mix profiles live in arstCBRMixProfiles, a grid indexed by the selected tab
 * of tabMixProfiles and by list position. Each profile action changes that grid and then calls
 * vUpdateBlendMixProfiles to rebuild the lists. File actions share one pattern: offer to save when
 * any menu count is nonzero, then load, save or reinitialize and refresh every CBR view. Category
 * actions fill the next free slot, let an edit dialog change it in place, and count it and add its
 * list item and icon only when the dialog returns OK.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace MenuConnect
{
    public partial class ES_frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Duplicates the selected mix profile of the current tab into the next free slot of that
        /// tab, under a fresh Id, and opens it in the profile editor. The copy is kept only if the
        /// editor returns OK.
        /// </summary>
        private void vCopyMixProfileToNew()
        {
            int tabInd;
            int ind, rInd, cnt, ext, id;
            bool fInd = false;
            ListView myListView = null;

            ES_frmVisualProfileEdit Dialog = null;

            // The tab index doubles as the first index into arstCBRMixProfiles, and the list
            // position as the second, so the list order must match the slot order.
            tabInd = tabMixProfiles.SelectedIndex;
            // Assumes the first control on each profile tab is its ListView.
            myListView = (ListView)tabMixProfiles.SelectedTab.Controls[0];

            if (myListView != null && myListView.SelectedItems.Count > 0)
            {
                ind = myListView.SelectedItems[0].Index;
                cnt = myListView.Items.Count;

                // Each tab holds at most 10 profiles, so slots 0 to 9; with 10 already present
                // nothing is copied.
                if (cnt < 10)
                {
                    // Finds the smallest Id not used by any profile on any of the 8 tabs. The
                    // inner loops stop early when the candidate is found; rInd reaching 8 means no
                    // match, so the candidate is free. Example: if Ids 0, 1 and 3 are in use, 0
                    // and 1 each hit a match and are skipped, and id ends at 2.
                    id = 0;
                    fInd = false;
                    while (!fInd)
                    {
                        for (rInd = 0; rInd < 8; rInd++)
                        {
                            for (ext = 0; ext < 10; ext++)
                                if ((arstCBRMixProfiles[rInd, ext] != null) && (id == arstCBRMixProfiles[rInd, ext].Id)) break;
                            // ext below 10 means the inner loop broke on a match, so the outer
                            // scan stops too and the next candidate is tried.
                            if (ext < 10) break;
                        }
                        if (rInd >= 8) fInd = true;
                        else id++;
                    }

                    // The new profile goes at index cnt, right after the last listed profile,
                    // which keeps the slots packed from the start.
                    arstCBRMixProfiles[tabInd, cnt] = new ES_EXTENDED_BLEND_PROFILE();
                    arstCBRMixProfiles[tabInd, cnt].Id = (byte)(id);
                    arstCBRMixProfiles[tabInd, cnt].stepsCount = arstCBRMixProfiles[tabInd, ind].stepsCount;
                    arstCBRMixProfiles[tabInd, cnt].cupId = arstCBRMixProfiles[tabInd, ind].cupId;
                    // The step array is always allocated with 21 entries; only the first
                    // stepsCount are filled below, and the rest stay null.
                    arstCBRMixProfiles[tabInd, cnt].steps = new ES_EXTENDED_BLEND_STEP[21];

                    // Each step is rebuilt as a new object with its four values copied, so editing
                    // the copy does not change the source profile's steps.
                    for (rInd = 0; rInd < arstCBRMixProfiles[tabInd, ind].stepsCount; rInd++)
                    {
                        arstCBRMixProfiles[tabInd, cnt].steps[rInd] = new ES_EXTENDED_BLEND_STEP();
                        arstCBRMixProfiles[tabInd, cnt].steps[rInd].position = arstCBRMixProfiles[tabInd, ind].steps[rInd].position;
                        arstCBRMixProfiles[tabInd, cnt].steps[rInd].period = arstCBRMixProfiles[tabInd, ind].steps[rInd].period;
                        arstCBRMixProfiles[tabInd, cnt].steps[rInd].dwell = arstCBRMixProfiles[tabInd, ind].steps[rInd].dwell;
                        arstCBRMixProfiles[tabInd, cnt].steps[rInd].speed = arstCBRMixProfiles[tabInd, ind].steps[rInd].speed;
                    }

                    // The editor works on the new profile object directly, together with the tab's
                    // cup entry, the configuration and the language.
                    Dialog = new ES_frmVisualProfileEdit(arstCBRMixProfiles[tabInd, cnt], arstCBRCups[tabInd], stCBRConfig, szLanguage);
                    if (Dialog.ShowDialog() == DialogResult.OK)
                    {
                        // On cancel, the slot is set back to null, so the tab's profile count is
                        // unchanged.
                        vUpdateBlendMixProfiles();
                    }
                    else arstCBRMixProfiles[tabInd, cnt] = null;
                }
            }
        }

        /// <summary>
        /// Opens the selected profile of the current tab in the profile editor, which gets the
        /// stored object itself, and rebuilds the profile lists only when the editor returns OK.
        /// </summary>
        private void vEditMixProfile()
        {
            ListView myListView = null;
            int tabInd;
            ES_frmVisualProfileEdit Dialog = null;

            tabInd = tabMixProfiles.SelectedIndex;
            myListView = (ListView)tabMixProfiles.SelectedTab.Controls[0];

            if (myListView != null && myListView.SelectedItems.Count > 0)
            {
                int ind = myListView.SelectedIndices[0];
                Dialog = new ES_frmVisualProfileEdit(arstCBRMixProfiles[tabInd, ind], arstCBRCups[tabInd], stCBRConfig, szLanguage);
                if (Dialog.ShowDialog() == DialogResult.OK)
                {
                    vUpdateBlendMixProfiles();
                }
            }
        }

        /// <summary>
        /// Deletes the selected profile of the current tab, but refuses while any recipe still
        /// refers to its Id, and asks for confirmation first.
        /// </summary>
        private void vDeleteMixProfile()
        {
            int ind, rInd;
            string szMessage = null;
            ListView myListView = null;
            int tabInd;

            szMessage = null;

            tabInd = tabMixProfiles.SelectedIndex;
            myListView = (ListView)tabMixProfiles.SelectedTab.Controls[0];

            if (myListView != null && myListView.SelectedItems.Count > 0)
            {
                int pInd = myListView.SelectedIndices[0];

                // Scans every recipe and all 16 of its program steps. A step is checked only when
                // none of its four Mixins entries equals 255. For such a step, each of its four
                // ExtendedMixPF values is compared with the profile's Id.
                for (ind = 0; ind < stCBRMenuCounts.NumRecipes; ind++)
                {
                    for (rInd = 0; rInd < 16; rInd++)
                    {
                        if ((arstCBRRecipes[ind] != null) && (arstCBRRecipes[ind].Program[rInd].Mixins[0] != 255) && (arstCBRRecipes[ind].Program[rInd].Mixins[1] != 255) && (arstCBRRecipes[ind].Program[rInd].Mixins[2] != 255) && (arstCBRRecipes[ind].Program[rInd].Mixins[3] != 255))
                        {
                            for (int mixIndex = 0; mixIndex < 4; mixIndex++)
                            {
                                if (arstCBRMixProfiles[tabInd, pInd].Id == arstCBRRecipes[ind].Program[rInd].Program[mixIndex].ExtendedMixPF)
                                {
                                    // Message texts come from Module1 by key, and the English text
                                    // is used when the lookup yields null; the same fallback
                                    // pattern recurs throughout.
                                    szMessage = Module1.szEsGetMessageText("MSG_PROFILE_USED", szLanguage, szApplicationPath);
                                    if (szMessage == null) szMessage = "Can not delete profile. Profile is already in use";
                                    MessageBox.Show(szMessage);
                                    return;
                                }
                            }
                        }
                    }
                }

                szMessage = Module1.szEsGetMessageText("MSG_DELETE_PROFILE", szLanguage, szApplicationPath);
                if (szMessage == null) szMessage = "Delete profile?";
                if (MessageBox.Show(szMessage, "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Closes the gap by shifting each later profile down one slot and nulling the
                    // last one. Example: with 5 profiles and index 1 selected, slots 1 to 3 take
                    // the profiles from 2 to 4, the loop ends with ind at 4, and slot 4 is
                    // cleared.
                    for (ind = pInd; ind < (myListView.Items.Count - 1); ind++)
                    {
                        arstCBRMixProfiles[tabInd, ind] = arstCBRMixProfiles[tabInd, ind + 1];
                    }
                    arstCBRMixProfiles[tabInd, ind] = null;
                    vUpdateBlendMixProfiles();
                }
            }
        }

        /// <summary>
        /// Looks up the translation of one interface text in the language's table through the
        /// shared OLEDB connection, returning szTextId itself whenever no translation can be read.
        /// </summary>
        private string szGetText(string szLanguage, string szTextId)
        {
            string szText = null;

            szText = "";
            // The language name is placed into the SQL text as a bracketed table name, so only
            // letters, digits, underscores and spaces are accepted; anything else, or null,
            // returns the key unchanged.
            if (szLanguage == null || !szLanguage.All(c => char.IsLetterOrDigit(c) || c == '_' || c == ' ')) return szTextId;
            try
            {
                // The key is passed as a parameter and prefixed with "17:"; for example, the key
                // msiExit is looked up as "17:msiExit".
                OLEDBCommand = new OleDbCommand("SELECT textTranslation FROM [" + szLanguage + "] WHERE (" + "ObjectId" + "= ?)", OLEDBConnection);
                OLEDBCommand.Parameters.AddWithValue("@ObjectId", "17:" + szTextId);
                // The reader is stored in the shared OLEDBReader field; vSetLanguage closes the
                // one left open by the last lookup.
                OLEDBReader = OLEDBCommand.ExecuteReader();
                OLEDBReader.Read();
                // When no row matches, Read returns false and GetString throws, which lands in the
                // catch below and falls back to the key.
                szText = OLEDBReader.GetString(0);
            }
            catch (Exception)
            {
                szText = szTextId;
            }

            return szText;
        }

        /// <summary>
        /// Opens the translation database, sets the text of the form and of each listed menu item,
        /// tab and button from its control Name, then closes the reader and the connection.
        /// </summary>
        private void vSetLanguage()
        {
            Exception e = null;
            try
            {
                // If opening fails, the error is shown and the method continues. Each later lookup
                // then throws and falls back, so every control is labelled with its own Name.
                OLEDBConnection.Open();
            }
            catch (Exception ex)
            {
                e = ex;
                System.Windows.Forms.MessageBox.Show(e.Message);
            }

            // Each control's Name is the lookup key, so renaming a control in the designer changes
            // which translation it gets.
            this.Text = szGetText(szLanguage, this.Name);

            msiFile.Text = szGetText(szLanguage, msiFile.Name);
            msiNewCBRFile.Text = szGetText(szLanguage, msiNewCBRFile.Name);
            msiOpenCBRFile.Text = szGetText(szLanguage, msiOpenCBRFile.Name);
            msiSaveCBRFile.Text = szGetText(szLanguage, msiSaveCBRFile.Name);
            msiSaveCBRFileAs.Text = szGetText(szLanguage, msiSaveCBRFileAs.Name);
            msiExit.Text = szGetText(szLanguage, msiExit.Name);

            msiEdit.Text = szGetText(szLanguage, msiEdit.Name);
            msiChangeBICType.Text = szGetText(szLanguage, msiChangeBICType.Name);
            msiView.Text = szGetText(szLanguage, msiView.Name);
            msiSetLanguage.Text = szGetText(szLanguage, msiSetLanguage.Name);

            msiHelp.Text = szGetText(szLanguage, msiHelp.Name);
            msiAbout.Text = szGetText(szLanguage, msiAbout.Name);
            msiTutorial.Text = szGetText(szLanguage, msiTutorial.Name);
            btnCleaningOptions.Text = szGetText(szLanguage, btnCleaningOptions.Name);
            btnCBRConfiguration.Text = szGetText(szLanguage, btnCBRConfiguration.Name);

            tabCBRSuperCategories.Text = szGetText(szLanguage, tabCBRSuperCategories.Name);
            btnCBRDeleteSuperCategory.Text = szGetText(szLanguage, btnCBRDeleteSuperCategory.Name);
            btnCBRAddSuperCategory.Text = szGetText(szLanguage, btnCBRAddSuperCategory.Name);
            btnCBREditSuperCategory.Text = szGetText(szLanguage, btnCBREditSuperCategory.Name);

            tabCBRSubCategories.Text = szGetText(szLanguage, tabCBRSubCategories.Name);
            btnCBRDeleteSubCategory.Text = szGetText(szLanguage, btnCBRDeleteSubCategory.Name);
            btnCBRAddSubCategory.Text = szGetText(szLanguage, btnCBRAddSubCategory.Name);
            btnCBREditSubCategory.Text = szGetText(szLanguage, btnCBREditSubCategory.Name);

            tabCBRRecipes.Text = szGetText(szLanguage, tabCBRRecipes.Name);
            btnCBRDeleteRecipe.Text = szGetText(szLanguage, btnCBRDeleteRecipe.Name);
            btnCBRAddRecipe.Text = szGetText(szLanguage, btnCBRAddRecipe.Name);

            tabCBRBlendMixProfiles.Text = szGetText(szLanguage, tabCBRBlendMixProfiles.Name);
            gbBlendProfiles.Text = szGetText(szLanguage, gbBlendProfiles.Name);
            btnDeleteBlendPofile.Text = szGetText(szLanguage, btnDeleteBlendPofile.Name);
            btnEditBlendPofile.Text = szGetText(szLanguage, btnEditBlendPofile.Name);
            btnAddBlendPofile.Text = szGetText(szLanguage, btnAddBlendPofile.Name);
            btnCopyBlendPofile.Text = szGetText(szLanguage, btnCopyBlendPofile.Name);
            gbMixProfiles.Text = szGetText(szLanguage, gbMixProfiles.Name);
            btnDeleteMixPofile.Text = szGetText(szLanguage, btnDeleteMixPofile.Name);
            btnAddMixPofile.Text = szGetText(szLanguage, btnAddMixPofile.Name);
            btnEditMixPofile.Text = szGetText(szLanguage, btnEditMixPofile.Name);
            btnCopyMixPofile.Text = szGetText(szLanguage, btnCopyMixPofile.Name);

            tabCBRFlavors.Text = szGetText(szLanguage, tabCBRFlavors.Name);
            btnCBRDeleteFlavor.Text = szGetText(szLanguage, btnCBRDeleteFlavor.Name);
            btnCBRAddFlavor.Text = szGetText(szLanguage, btnCBRAddFlavor.Name);

            tabCBRMixins.Text = szGetText(szLanguage, tabCBRMixins.Name);
            btnCBRDeleteMixin.Text = szGetText(szLanguage, btnCBRDeleteMixin.Name);
            btnCBRAddMixin.Text = szGetText(szLanguage, btnCBRAddMixin.Name);

            tabCBRCups.Text = szGetText(szLanguage, tabCBRCups.Name);
            btnCBRDeleteCup.Text = szGetText(szLanguage, btnCBRDeleteCup.Name);
            btnCBRAddCup.Text = szGetText(szLanguage, btnCBRAddCup.Name);

            tabCBRIcons.Text = szGetText(szLanguage, tabCBRIcons.Name);
            btnCBRDeleteIcon.Text = szGetText(szLanguage, btnCBRDeleteIcon.Name);
            btnCBRAddIcon.Text = szGetText(szLanguage, btnCBRAddIcon.Name);

            // Only the last reader opened by szGetText can still be open here; it is closed before
            // the connection.
            if (OLEDBReader != null && !OLEDBReader.IsClosed)  OLEDBReader.Close();
            OLEDBConnection.Close();
        }

        /// <summary>
        /// Writes the current language name as the only line of Language.ini in a folder under the
        /// user's local application data, replacing any earlier content.
        /// </summary>
        private void vSaveLanguageINI()
        {
            StreamWriter oFile;
            Exception eErrorMessage;

            string myPath = null;


            oFile = null;
            eErrorMessage = null;

            myPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Fenvinix\\ES\\";

            try
            {
                // The StreamWriter constructor throws when the folder does not exist; the error is
                // shown and nothing is written.
                oFile = new StreamWriter(myPath + "Language.ini", false);
                oFile.WriteLine(szLanguage);
            }
            catch (Exception e)
            {
                eErrorMessage = e;
                MessageBox.Show(eErrorMessage.Message);
            }

            // Closes the writer only if it was created, which also flushes the written line to the
            // file.
            if (oFile != null) oFile.Close();
        }

        /// <summary>
        /// Starts a new, empty CBR file, first offering to save the current one when it holds any
        /// content.
        /// </summary>
        private void msiNewCBRFile_Click(object sender, EventArgs e)
        {
            string szMessageSave = null;
            DialogResult r;

            dlgSaveFile.Filter = "CBR (*.cbr)|*.cbr";

            if (stCBRMenuCounts != null)
            {
                // The current file counts as having content when any of its seven item counts is
                // above zero; with all zero, or no counts at all, no prompt appears.
                if (stCBRMenuCounts.NumCups > 0 || stCBRMenuCounts.NumFlavors > 0 || stCBRMenuCounts.NumIcons > 0 ||
                    stCBRMenuCounts.NumMixins > 0 || stCBRMenuCounts.NumRecipes > 0 || stCBRMenuCounts.NumSubCategories > 0 ||
                    stCBRMenuCounts.NumSuperCategories > 0)
                {
                    szMessageSave = Module1.szEsGetMessageText("MSG_SAVE_FILE", szLanguage, szApplicationPath);
                    if (szMessageSave == null) szMessageSave = "Save File?";
                    r = MessageBox.Show(szMessageSave, "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                    // Yes saves, asking for a path only when none is known; cancelling that dialog
                    // or a failed save aborts the new file. No goes on without saving, and Cancel
                    // aborts.
                    if (r == DialogResult.Yes)
                    {
                        if (szCBRFileName == null)
                        {
                            if (dlgSaveFile.ShowDialog() == DialogResult.OK) szCBRFileName = dlgSaveFile.FileName;
                            else return;
                        }
                        if (!bSaveCBRFile(szCBRFileName)) return;
                    }
                    if (r == DialogResult.Cancel) return;

                }
            }

            // Clears the path so the next Save asks for one, then reinitializes the data; if that
            // fails, the views are left untouched.
            bNewCBRFile = true;
            szCBRFileName = null;
            if (!bCBRFileInitialize(true)) return;

            vUpdateCBRCupsView();
            vUpdateCBRFlavorsView();
            vUpdateCBRIconsView();
            vUpdateCBRMixinsView();
            vUpdateCBRRecipesView();
            vUpdateCBRSubCatView();
            vUpdateCBRSuperCatView();
            // After every view is refreshed, the first tab is shown and the title bar is updated.
            tabCBRFile.SelectedIndex = 0;

            vSetFormHeaderText();
        }

        /// <summary>
        /// Opens a CBR file after the same save prompt used for a new file. On a load failure, it
        /// resets to empty data but keeps the previous smoothie UI type, and it refreshes every
        /// view either way.
        /// </summary>
        private void msiOpenCBRFile_Click(object sender, EventArgs e)
        {
            string szMessageSave = null;
            bool bError, bFileOpen;
            DialogResult r;

            byte smoothieType;
            int pos;
            string szFileName = null;

            smoothieType = 0;

            dlgSaveFile.Filter = "CBR (*.cbr)|*.cbr";

            // The smoothie UI type is saved before loading because a failed load reinitializes the
            // configuration and it is restored from here.
            if (stCBRConfig != null)
            {
                smoothieType = (byte)stCBRConfig.SmoothieUiType;
            }

            if (stCBRMenuCounts != null)
            {
                if (stCBRMenuCounts.NumCups > 0 || stCBRMenuCounts.NumFlavors > 0 || stCBRMenuCounts.NumIcons > 0 ||
                    stCBRMenuCounts.NumMixins > 0 || stCBRMenuCounts.NumRecipes > 0 || stCBRMenuCounts.NumSubCategories > 0 ||
                    stCBRMenuCounts.NumSuperCategories > 0)
                {
                    szMessageSave = Module1.szEsGetMessageText("MSG_SAVE_FILE", szLanguage, szApplicationPath);
                    if (szMessageSave == null) szMessageSave = "Save File?";
                    r = MessageBox.Show(szMessageSave, "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                    if (r == DialogResult.Yes)
                    {
                        if (szCBRFileName == null)
                        {
                            if (dlgSaveFile.ShowDialog() == DialogResult.OK) szCBRFileName = dlgSaveFile.FileName;
                            else return;
                        }
                        if (!bSaveCBRFile(szCBRFileName)) return;
                    }
                    if (r == DialogResult.Cancel) return;

                }
            }


            dlgOpenFile.Filter = "CBR (*.cbr)|*.cbr";

            if (dlgOpenFile.ShowDialog() != DialogResult.OK) return;

            bError = false;
            // The path is taken before loading so it is known even if the load fails; on failure,
            // it is cleared again below.
            szCBRFileName = dlgOpenFile.FileName;

            if (bLoadCBRFile(szCBRFileName)) bFileOpen = true;
            else bFileOpen = false;

            bError = !bFileOpen;
            if (bError)
            {
                // With false, the data is reset after a bad load; the previous UI type is then
                // written back into the fresh configuration.
                bCBRFileInitialize(false);
                stCBRConfig.SmoothieUiType = (sbyte)smoothieType;
            }

            // Views are refreshed after both success and failure, so they always show what is in
            // memory.
            vSetMainTabPageView();
            vUpdateCBRCupsView();
            vUpdateCBRFlavorsView();
            vUpdateCBRIconsView();
            vUpdateCBRMixinsView();
            vUpdateCBRRecipesView();
            vUpdateCBRSubCatView();
            vUpdateCBRSuperCatView();
            tabCBRFile.SelectedIndex = 0;

            if (bError)
            {
                szMessageSave = Module1.szEsGetMessageText("MSG_FILE_CORRUPTED", szLanguage, szApplicationPath);
                if (szMessageSave == null) szMessageSave = "File is corrupted";
                MessageBox.Show(szMessageSave);
                szCBRFileName = null;
                vSetFormHeaderText();
            }
            else
            {
                // Takes the part of the path after the last backslash; with no backslash, pos is
                // -1 and the whole path is kept.
                pos = szCBRFileName.LastIndexOf('\\');
                szFileName = szCBRFileName.Substring(pos + 1);
                vSetFormHeaderText();
            }
        }

        /// <summary>
        /// Only clears the new-file flag and the file path; the loaded data and the views stay as
        /// they are.
        /// </summary>
        private void msiCloseCBRFile_Click(object sender, EventArgs e)
        {
            bNewCBRFile = false;
            szCBRFileName = null;
        }

        /// <summary>
        /// Saves to the known path, asking for one only when none is set. A cancelled dialog saves
        /// nothing, and a failed save shows a message instead of updating the title.
        /// </summary>
        private void msiSaveCBRFile_Click(object sender, EventArgs e)
        {
            string szMessageSave = null;

            dlgSaveFile.Filter = "CBR (*.cbr)|*.cbr";

            if (szCBRFileName == null)
            {
                // The chosen path is kept even when the save below fails.
                if (dlgSaveFile.ShowDialog() == DialogResult.OK) szCBRFileName = dlgSaveFile.FileName;
                else return;
            }

            if (!bSaveCBRFile(szCBRFileName))
            {
                szMessageSave = Module1.szEsGetMessageText("MSG_FILE_SAVE_FAILED", szLanguage, szApplicationPath);
                if (szMessageSave == null) szMessageSave = "File save failed";
                MessageBox.Show(szMessageSave);
            }
            else
                vSetFormHeaderText();
        }

        /// <summary>
        /// Always asks for a path and saves there. The chosen path replaces the current one before
        /// saving, so it stays even if the save fails.
        /// </summary>
        private void msiSaveCBRFileAs_Click(object sender, EventArgs e)
        {
            string szMessageSave = null;

            dlgSaveFile.Filter = "CBR (*.cbr)|*.cbr";

            if (dlgSaveFile.ShowDialog() == DialogResult.OK) szCBRFileName = dlgSaveFile.FileName;
            else return;


            if (!bSaveCBRFile(szCBRFileName))
            {
                szMessageSave = Module1.szEsGetMessageText("MSG_FILE_SAVE_FAILED", szLanguage, szApplicationPath);
                if (szMessageSave == null) szMessageSave = "File save failed";
                MessageBox.Show(szMessageSave);
            }
            else
                vSetFormHeaderText();
        }

        private void msiExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void msiFormatStick_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds a super category in the next free slot of eight, filling it with empty defaults
        /// before the edit dialog fills it in.
        /// </summary>
        private void btnCBRAddSuperCategory_Click(object sender, EventArgs e)
        {
            int ind, iRow;
            string szMessage = null;
            string szItem;

            ES_frmEditSuperCategory Dialog = null;

            szItem = null;
            // The count is also the index of the first free slot, so at 8 the array is full.
            if (stCBRMenuCounts.NumSuperCategories >= 8)
            {
                szMessage = Module1.szEsGetMessageText("MSG_SUPER_CAT_FULL", szLanguage, szApplicationPath);
                if (szMessage == null) szMessage = "Super categories repository full";
                MessageBox.Show(szMessage);
                return;
            }
            ind = stCBRMenuCounts.NumSuperCategories;

            arstCBRSuperCategories[ind] = new ES_CATEGORY();
            // Four name entries per category, and 32 item slots where -1 marks an empty slot.
            arstCBRSuperCategories[ind].Name = new string[4];
            arstCBRSuperCategories[ind].IconIndex = -1;
            arstCBRSuperCategories[ind].ItemsIndex = new short[32];
            arstCBRSuperCategories[ind].ItemsCounts = 0;
            for (iRow = 0; iRow < 32; iRow++) arstCBRSuperCategories[ind].ItemsIndex[iRow] = -1;

            // The dialog gets the whole arrays and the slot index, and edits the new entry in
            // place.
            Dialog = new ES_frmEditSuperCategory(ind, arstCBRSuperCategories, arstCBRSubCategories, arimgCBRIcons, stCBRMenuCounts, stCBRConfig, szLanguage);
            if (Dialog.ShowDialog() == DialogResult.OK)
            {
                // Only confirmed categories are counted; on cancel the slot goes back to null so
                // the count and the slot stay in step.
                stCBRMenuCounts.NumSuperCategories++;
                int iconIndex = arstCBRSuperCategories[ind].IconIndex;
                // The icon image list is appended in the same order as the categories, so the list
                // item added with image index ind shows this category's icon. This assumes the
                // dialog left IconIndex pointing at a valid icon.
                lstCBRSuperCategoriesIcons.Images.Add(Module1.imgMergeButton(arimgCBRIcons[iconIndex], new Bitmap(lstAppIcons.Images[0])));
                // New list items are labelled with the first name entry.
                szItem = arstCBRSuperCategories[ind].Name[0];
                lstViewCBRSuperCategories.Items.Add(szItem, ind);
                lstViewCBRSuperCategories.Items[ind].Selected = true;
                lstViewCBRSuperCategories.Items[ind].EnsureVisible();
                lstViewCBRSuperCategories.Focus();
            }
            else arstCBRSuperCategories[ind] = null;
        }

        /// <summary>
        /// Edits the single selected super category in place and, on OK, refreshes its icon and
        /// label.
        /// </summary>
        private void btnCBREditSuperCategory_Click(object sender, EventArgs e)
        {
            int ind;
            string szLanguageItem = null;

            ES_frmEditSuperCategory Dialog = null;

            if (lstViewCBRSuperCategories.SelectedItems.Count != 1) return;
            ind = lstViewCBRSuperCategories.SelectedItems[0].Index;


            Dialog = new ES_frmEditSuperCategory(ind, arstCBRSuperCategories, arstCBRSubCategories, arimgCBRIcons, stCBRMenuCounts, stCBRConfig, szLanguage);
            if (Dialog.ShowDialog() == DialogResult.OK)
            {
                int iconIndex = arstCBRSuperCategories[ind].IconIndex;
                // The image is replaced at the same index, so the list item keeps its image index
                // and shows the new icon.
                lstCBRSuperCategoriesIcons.Images[ind] = Module1.imgMergeButton(arimgCBRIcons[iconIndex], new Bitmap(lstAppIcons.Images[0]));
                // Edited items are relabelled with the name in the configuration's current
                // language.
                szLanguageItem = arstCBRSuperCategories[ind].Name[(int)stCBRConfig.CurrentLanguage];
                lstViewCBRSuperCategories.Items[ind].Text = szLanguageItem;
                lstViewCBRSuperCategories.Items[ind].Selected = true;
                lstViewCBRSuperCategories.Items[ind].EnsureVisible();
                lstViewCBRSuperCategories.Focus();
            }
        }

        /// <summary>
        /// Deletes every selected super category after one confirmation.
        /// </summary>
        private void btnCBRDeleteSuperCategory_Click(object sender, EventArgs e)
        {
            int ind;
            string szMessage = null;
            
            int numCat;
            string[] szCatNames = null;

            if (lstViewCBRSuperCategories.SelectedItems.Count <= 0) return;

            szMessage = Module1.szEsGetMessageText("MSG_DELETE_CATEGORY", szLanguage, szApplicationPath);
            if (szMessage == null) szMessage = "Delete selected categories?";
            if (MessageBox.Show(szMessage, "", MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            // Names are gathered into an array first, and the deletions then go by name rather
            // than by list index.
            numCat = lstViewCBRSuperCategories.SelectedItems.Count;
            szCatNames = new string [numCat];
            for (ind = 0; ind < numCat; ind++) szCatNames[ind] = lstViewCBRSuperCategories.Items[lstViewCBRSuperCategories.SelectedItems[ind].Index].Text;
            for (ind = 0; ind < numCat; ind++) vDeleteSuperCat(szCatNames[ind]);
        }

        /// <summary>
        /// Adds a sub category in the next free slot of eight, in the same way as super categories,
        /// but its dialog also gets the recipes and their order.
        /// </summary>
        private void btnCBRAddSubCategory_Click(object sender, EventArgs e)
        {
            int ind, iRow;
            string szMessage = null;
            string szItem;

            ES_frmEditSubCategory Dialog = null;

            szItem = null;

            if (stCBRMenuCounts.NumSubCategories >= 8)
            {
                szMessage = Module1.szEsGetMessageText("MSG_SUB_CAT_FULL", szLanguage, szApplicationPath);
                if (szMessage == null) szMessage = "Sub categories repository full";
                MessageBox.Show(szMessage);
                return;
            }
            // As with super categories, the count is the index of the first free slot.
            ind = stCBRMenuCounts.NumSubCategories;

            arstCBRSubCategories[ind] = new ES_CATEGORY();
            arstCBRSubCategories[ind].Name = new string[4];
            arstCBRSubCategories[ind].IconIndex = -1;
            arstCBRSubCategories[ind].ItemsIndex = new short[32];
            arstCBRSubCategories[ind].ItemsCounts = 0;
            for (iRow = 0; iRow < 32; iRow++) arstCBRSubCategories[ind].ItemsIndex[iRow] = -1;

            Dialog = new ES_frmEditSubCategory(ind, arstCBRSubCategories, arstCBRRecipes, arswRecipeOrder, arimgCBRIcons, stCBRMenuCounts, stCBRConfig, szLanguage);
            if (Dialog.ShowDialog() == DialogResult.OK)
            {
                // On OK, the count grows and an icon and list item are added at index ind; on
                // cancel, the slot is nulled.
                stCBRMenuCounts.NumSubCategories++;
                int iconIndex = arstCBRSubCategories[ind].IconIndex;
                lstCBRSubCategoriesIcons.Images.Add(Module1.imgMergeButton(arimgCBRIcons[iconIndex], new Bitmap(lstAppIcons.Images[0])));
                szItem = arstCBRSubCategories[ind].Name[0];
                lstViewCBRSubCategories.Items.Add(szItem, ind);
                lstViewCBRSubCategories.Items[ind].Selected = true;
                lstViewCBRSubCategories.Items[ind].EnsureVisible();
                lstViewCBRSubCategories.Focus();
            }
            else arstCBRSubCategories[ind] = null;
        }

        /// <summary>
        /// Edits the single selected sub category in place and, on OK, replaces its icon at the
        /// same index and relabels it in the current language.
        /// </summary>
        private void btnCBREditSubCategory_Click(object sender, EventArgs e)
        {
            int ind;
            string szLanguageItem = null;
            ES_frmEditSubCategory Dialog = null;

            if (lstViewCBRSubCategories.SelectedItems.Count != 1) return;
            ind = lstViewCBRSubCategories.SelectedItems[0].Index;

            Dialog = new ES_frmEditSubCategory(ind, arstCBRSubCategories, arstCBRRecipes, arswRecipeOrder, arimgCBRIcons, stCBRMenuCounts, stCBRConfig, szLanguage);
            if (Dialog.ShowDialog() == DialogResult.OK)
            {
                int iconIndex = arstCBRSubCategories[ind].IconIndex;
                lstCBRSubCategoriesIcons.Images[ind] = Module1.imgMergeButton(arimgCBRIcons[iconIndex], new Bitmap(lstAppIcons.Images[0]));
                szLanguageItem = arstCBRSubCategories[ind].Name[(int)stCBRConfig.CurrentLanguage];
                lstViewCBRSubCategories.Items[ind].Text = szLanguageItem;
                lstViewCBRSubCategories.Items[ind].Selected = true;
                lstViewCBRSubCategories.Items[ind].EnsureVisible();
                lstViewCBRSubCategories.Focus();
            }
        }

        /// <summary>
        /// Deletes every selected sub category after one confirmation, collecting the names first
        /// and deleting by name.
        /// </summary>
        private void btnCBRDeleteSubCategory_Click(object sender, EventArgs e)
        {
            int ind;
            string szMessage = null;
            int numCat;
            string[] szCatNames = null;
            
            if (lstViewCBRSubCategories.SelectedItems.Count <= 0) return;

            szMessage = Module1.szEsGetMessageText("MSG_DELETE_CATEGORY", szLanguage, szApplicationPath);
            if (szMessage == null) szMessage = "Delete selected categories?";
            if (MessageBox.Show(szMessage, "", MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            numCat = lstViewCBRSubCategories.SelectedItems.Count;
            szCatNames = new string [numCat];
            for (ind = 0; ind < numCat; ind++) szCatNames[ind] = lstViewCBRSubCategories.Items[lstViewCBRSubCategories.SelectedItems[ind].Index].Text;
            for (ind = 0; ind < numCat; ind++) vDeleteSubCat(szCatNames[ind]);
        }
    }
}
