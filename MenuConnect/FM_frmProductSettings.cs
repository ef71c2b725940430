/*
 * Drives the product set-up window. It holds six product menus and a shared library of 40
 * products. The grid shows the selected menu's 20 button names, and a column of value labels shows
 * the library product behind the selected button. Clicking a value label lays one of three editors
 * over it: a text box, a number spinner, or a minute/second panel. Each editor's Leave handler
 * checks the entry and writes product values straight into the library product at nProductIndex.
 * Saving copies the library products into each named menu, writes the .cbr text file and then the
 * library file; opening a file merges its products back into the library. bIsFileModified, set by
 * edits and by the combo change handlers, decides when a save is offered, and the UI text is
 * looked up per control name in a language database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Management;
using System.Windows.Forms;

namespace MenuConnect
{
    public partial class FM_frmProductSettings : Form
    {
        /// <summary>
        /// Index into stMenuLibrary.Products of the product assigned to the selected button, set by
        /// vLoadProduct. A negative value means the selected button has no library product. Every
        /// product value editor writes through this index, so it must match the row that is
        /// highlighted in the grid.
        /// </summary>
        private int nProductIndex;
        /// <summary>
        /// Slot, 0 to 5, of the menu in arstProductMenu that the grid, the menu name label and the
        /// vat combo currently show.
        /// </summary>
        private int nMenuIndex = 0;
        /// <summary>
        /// Spinner value captured when nudEditValue gains focus; Escape puts it back.
        /// </summary>
        private int nPrevValue = 0;  
        /// <summary>
        /// Tells which of txtMinute and txtSecond the shared nudMinuteSecond spinner currently
        /// drives. The Enter handlers of the two boxes set one flag and clear the other, and the
        /// spinner handlers read them to choose the box and its wrap limit.
        /// </summary>
        private bool bMinuteFocused = false;              
        private bool bSecondFocused = false;
        private bool bNonNumberEntered = false;
        /// <summary>
        /// Set by edits and by the change handlers of the vat and controller combos. It is checked
        /// before New, Open and closing, to offer a save, and it is cleared after a successful save
        /// or load.
        /// </summary>
        private bool bIsFileModified = false;
        /// <summary>
        /// Null until a file is opened or saved under a name; bSaveFile treats null as a request to
        /// ask for a name.
        /// </summary>
        private string szFileName = null;
        /// <summary>
        /// Text of the minute or second box at the moment it gained focus, restored when Escape is
        /// pressed.
        /// </summary>
        private string szPrevValue = null;
        /// <summary>
        /// Six menu slots. A slot with an empty MenuName counts as free for vAddNewMenu, and it is
        /// skipped when library products are copied into the menus at save time.
        /// </summary>
        private FM_PRODUCT_MENU[] arstProductMenu = null;
        /// <summary>
        /// Library of 40 products indexed by product id. The value editors change it directly, and
        /// its products reach the menus only when the file is saved.
        /// </summary>
        private FM_PRODUCT_MENU stMenuLibrary = null;
        /// <summary>
        /// Holds the controller type, mirrored by the index of icbControllerType and written as the
        /// configuration line of the .cbr file.
        /// </summary>
        private FM_FRYER_CONFIG stConfiguration = null;
        /// <summary>
        /// Culture-style code such as "en-US". It selects the column of the language table and is
        /// passed to Module1 for message texts and character checks.
        /// </summary>
        private string szLanguage;
        /// <summary>
        /// Folder of the executable, kept with its trailing backslash so relative paths can be
        /// appended.
        /// </summary>
        private string szApplicationPath;
        /// <summary>
        /// Title text before the " - filename" suffix; vSetLanguage replaces it with the translated
        /// title.
        /// </summary>
        private string szFormTitle;
        /// <summary>
        /// Scratch text shared by the time editors. It holds the "mm:ss" text that is being split
        /// or built.
        /// </summary>
        private string szTemp;
        /// <summary>
        /// Connection to the language database, opened and closed within vSetLanguage. szGetText
        /// stores each command and reader it creates in the two fields that follow.
        /// </summary>
        OleDbConnection LanguageDBConnection = null;
        OleDbCommand OLEDBCommand = null;
        OleDbDataReader OLEDBReader = null; 

        public FM_frmProductSettings()
        {
            // Must run before vInitialize, which fills these controls and whose combo selections
            // raise their change handlers.
            InitializeComponent();

            vInitialize();
        }

        //functions
        ////////////////////

        private void vInitialize()
        {
            int nIndex;

            // The language database is expected under FM\AppDatabase next to the executable; the
            // trailing backslash of the folder is kept so relative paths can be appended.
            LanguageDBConnection = new OleDbConnection();
            szApplicationPath = Application.ExecutablePath;
            // Remove keeps everything up to and including the last backslash, so a path ending in
            // \MenuConnect.exe keeps only its folder.
            nIndex = szApplicationPath.LastIndexOf('\\');
            szApplicationPath = szApplicationPath.Remove(nIndex + 1);
            LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + szApplicationPath + "FM\\AppDatabase\\FM_Language.mdb";

            // The last language chosen, English when none was saved yet.
            szLanguage = Module1.szAppMenuReadLanguage();
            // A null result means no language has been saved yet.
            if (null == szLanguage)
            {
                szLanguage = "en-US";
            }
            // Kept before vSetLanguage can replace it, so a failed database open still leaves the
            // designer title in place.
            szFormTitle = this.Text;

            //controller types, in FM_CONTROLLER_TYPES order
            icbControllerType.Items.Add("S4U531");
            // The item order fixes the meaning of the index: 0 is S4U531 and 1 is S4U417, and the
            // index is stored as the controller type.
            icbControllerType.Items.Add("S4U417");

            //vat numbers, stored 1-based in UiPosId
            for (nIndex = 1; nIndex <= 4; nIndex = nIndex + 1)
            {
                // Items "1" to "4", so the combo index is always UiPosId minus 1.
                comVats.Items.Add(Convert.ToString(nIndex));
            }

            //product buttons
            dgvMenuItems.Rows.Add(20);
            // Twenty rows are created once and reused for every menu. The first column gets "1.-"
            // to "20.-", and vLoadProductsMenu fills the second column.
            for (nIndex = 0; nIndex < 20; nIndex = nIndex + 1)
            {
                dgvMenuItems.Rows[nIndex].Cells[0].Value = Convert.ToString(nIndex + 1) + ".-";
            }

            txtMinute.Text = "00";
            txtSecond.Text = "00";
            txtMinute.MaxLength = 2;
            txtSecond.MaxLength = 2;

            // The library must be there before the menus look products up in it.
            stMenuLibrary = new FM_PRODUCT_MENU();
            // Reads the library file, or builds the built-in library if that read fails.
            // vCbrFileInit then creates six empty menus and loads menu 0 into the controls, which
            // needs the library already in place.
            vReadProductLibrary();
            vCbrFileInit();

            // Selecting the language runs vSetLanguage through the combo's handler.
            comSelection.Items.Add("en-US");
            comSelection.Items.Add("es-MX");
            // A saved language that is not in the list gives IndexOf -1, which Math.Max turns into
            // 0, so "en-US" is used. Moving SelectedIndex away from -1 raises the change handler,
            // so vSetLanguage also runs here and saves the choice.
            comSelection.SelectedIndex = Math.Max(0, comSelection.Items.IndexOf(szLanguage));

            this.Text = szFormTitle + " - ";
            // The combo changes made by vCbrFileInit set the flag through their handlers. It is
            // cleared here so a freshly opened window does not ask to save.
            bIsFileModified = false;
        }

        private void vAbout()
        {
            FM_frmAbout objAboutForm = null;

            objAboutForm = new FM_frmAbout();
            objAboutForm.ShowDialog();
        }

        private void vEditSementedCooking()
        {
            FM_frmSegmentedCooking objSegmentedCooking = null;

            // The dialog receives the same library, current menu and configuration objects this
            // form uses, so its changes show here after the reload below.
            objSegmentedCooking = new FM_frmSegmentedCooking(szLanguage, stMenuLibrary, arstProductMenu[nMenuIndex], 
                                                            stConfiguration, false);
            // Only OK refreshes the form. Button 0 is reloaded, the menu fields are redrawn and
            // the first row is selected, so the value column matches the highlighted row.
            if (DialogResult.OK == objSegmentedCooking.ShowDialog())
            {
                vLoadProduct(0);
                vLoadProductsMenu();
                bIsFileModified = true;
                dgvMenuItems.Rows[0].Cells[0].Selected = true;
                dgvMenuItems.Focus();
            }
        }

        private void vEditMenuItemlib()
        {
            FM_frmMenuItemlib objLibMenu = null;

            // The library dialog works on the current menu and the shared library objects.
            objLibMenu = new FM_frmMenuItemlib(szLanguage, arstProductMenu[nMenuIndex], stMenuLibrary, stConfiguration);
            objLibMenu.ShowDialog();

            // The result is read from the dialog's bIsMenuSaved field rather than from a dialog
            // result. When it is set, the form reloads and selects the first row as after
            // segmented cooking.
            if (objLibMenu.bIsMenuSaved)
            {
                vLoadProduct(0);
                vLoadProductsMenu();
                bIsFileModified = true;
                dgvMenuItems.Rows[0].Cells[0].Selected = true;
                dgvMenuItems.Focus();
            }
        }

        /// <summary>
        /// nOrder is a button position from 0 to 19 in the current menu. Its button assignment is a
        /// library product id, and a fresh menu holds 255 in each position. The Module1 lookup
        /// turns that id into an index into stMenuLibrary.Products, which is kept in nProductIndex.
        /// </summary>
        private void vLoadProduct(int nOrder)
        {
            nProductIndex = Module1.nFmGetProductIndex(stMenuLibrary, arstProductMenu[nMenuIndex].ButtonAssignments[nOrder]);

            // A negative index blanks all value labels, and txtEditWindow_Click then opens no
            // product editor for them.
            if (0 > nProductIndex)
            {
                txtNewItemName.Text = "";
                txtCookTemp.Text = "";
                txtCookTime.Text = "";
                txtShakeTime.Text = "";
                txtSensitivity.Text = "";
                txtHoldTime.Text = "";
                txtFilterPromptProduct.Text = "";
                txtInstantOnTime.Text = "";
            }
            else
            {
                // Only the first cooking segment and the first alert are shown. Module1 turns the
                // times into text, which the time editors later split at ':' into minutes and
                // seconds.
                txtNewItemName.Text = stMenuLibrary.Products[nProductIndex].LongName;
                txtCookTemp.Text = Convert.ToString(stMenuLibrary.Products[nProductIndex].Segments[0].CookTemp);
                txtCookTime.Text = Module1.szFmGetTimeString((ushort)stMenuLibrary.Products[nProductIndex].Segments[0].CookTime);
                txtShakeTime.Text = Module1.szFmGetTimeString((ushort)stMenuLibrary.Products[nProductIndex].Alerts[0].Time);
                txtSensitivity.Text = Convert.ToString(stMenuLibrary.Products[nProductIndex].Segments[0].Sensitivity);
                txtHoldTime.Text = Module1.szFmGetTimeString(stMenuLibrary.Products[nProductIndex].HoldTime);
                txtFilterPromptProduct.Text = Convert.ToString(stMenuLibrary.Products[nProductIndex].FilterThreshold);
                txtInstantOnTime.Text = Convert.ToString(stMenuLibrary.Products[nProductIndex].InstantOnTime);
            }
        }

        /// <summary>
        /// Refreshes the menu-level controls from arstProductMenu[nMenuIndex]. Setting
        /// icbControllerType.SelectedIndex raises its change handler, which resizes the grid for
        /// the controller and marks the file modified.
        /// </summary>
        private void vLoadProductsMenu()
        {
            //select controller
            icbControllerType.SelectedIndex = stConfiguration.ControllerType;

            //load the new name
            txtNewMenuName.Text = arstProductMenu[nMenuIndex].MenuName;

            //load the menu position id
            if ((comVats.Items.Count > (arstProductMenu[nMenuIndex].UiPosId - 1)) && (0 != arstProductMenu[nMenuIndex].UiPosId))
            {
                // UiPosId is 1-based, and 0 or a value past the four vats falls back to vat 1. For
                // example, UiPosId 3 gives index 2, while UiPosId 7 fails the test 4 > 6 and gives
                // index 0. Either assignment raises comVats_SelectedIndexChanged, which writes the
                // chosen value back into UiPosId.
                comVats.SelectedIndex = arstProductMenu[nMenuIndex].UiPosId - 1;
            }
            else
            {
                comVats.SelectedIndex = 0;
            }

            //fill in the product button names
            for(int i = 0; i < 20; i = i + 1)
            {
                // All 20 names are loaded, including those in rows hidden for a 12-button
                // controller.
                dgvMenuItems.Rows[i].Cells[1].Value = arstProductMenu[nMenuIndex].ButtonNames[i];
            }
 
            // Icons reflect every slot's name, not only the current one.
            vUpdateMenuIcons();
        }

        private void vNewFile()
        {
            DialogResult objDialogResult;

            if (true == bIsFileModified)
            {
                // Yes saves first and stops if that save fails or is cancelled. No discards the
                // changes. Cancel keeps the current work untouched.
                objDialogResult = MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_SAVE_FILE", szLanguage, szApplicationPath), 
                                                    "", MessageBoxButtons.YesNoCancel);
                
                if (DialogResult.Cancel == objDialogResult)
                {
                    return;
                }
                else if (DialogResult.Yes == objDialogResult)
                {
                    if (false == bSaveFile())
                    {
                        return;
                    }
                }
            }

            // Replaces all six menus and the configuration; the library is kept as it is.
            vCbrFileInit();
            szFileName = null;
            this.Text = szFormTitle + " - " ;
            bIsFileModified = false;
        }

        /// <summary>
        /// Resets the menus to an empty file: six unnamed menus of 40 template products each, with
        /// no button assigned, and the S4U531 controller. It finishes by showing menu 0, which
        /// raises the combo handlers, so callers clear bIsFileModified afterwards.
        /// </summary>
        unsafe private void vCbrFileInit()
        {
            // Template product from Module1, copied into each of the 240 menu product slots (6
            // menus times 40).
            _FM_COBRA_PRODUCT* pstProduct = Module1.pstFmGetDefaultProduct();

            // A new configuration object is created on each reset, so bReadCbrFile can keep the
            // old one for a rollback.
            stConfiguration = new FM_FRYER_CONFIG();

            //Init configuration
            stConfiguration.ControllerType = (byte)FM_CONTROLLER_TYPES.FM_CONTROLLER_S4U531;

            //Init the product lib
            arstProductMenu = new FM_PRODUCT_MENU[6];

            for(int i = 0; i < 6; i = i + 1)
            {
                //create member structures
                arstProductMenu[i] = new FM_PRODUCT_MENU();
                
                //init structures  memebers
                arstProductMenu[i].MenuName = "";
                // New menus sit on vat 1, and NvmBlockTag is given the fixed value 6.
                arstProductMenu[i].UiPosId = 1;
                arstProductMenu[i].NvmBlockTag = 6;
                arstProductMenu[i].Products = new FM_PRODUCT[40];
                for(int j = 0; j < 40; j = j + 1)
                {
                    arstProductMenu[i].Products[j] = new FM_PRODUCT();
                    Module1.vFmCopyToAppProduct(arstProductMenu[i].Products[j], pstProduct);
                }
                arstProductMenu[i].AlertNames = new string[2];
                for(int j = 0; j < 2; j = j + 1)
                {
                    arstProductMenu[i].AlertNames[j] = "";
                }
                // Each menu carries two alert names.
                arstProductMenu[i].AlertNames[0] = "SHAKE";
                arstProductMenu[i].AlertNames[1] = "STIR";
                // Every button assignment starts at 255 and every button name starts empty.
                arstProductMenu[i].ButtonAssignments = new byte[20];
                for(int j = 0; j < 20; j = j + 1)
                {
                    arstProductMenu[i].ButtonAssignments[j] = 255;
                }
                arstProductMenu[i].ButtonNames = new string[20];
                for(int j = 0; j < 20; j = j + 1)
                {
                    arstProductMenu[i].ButtonNames[j] = "";
                }
                
            }

            // Menu 0 is shown after each reset.
            nMenuIndex = 0;
            vLoadProduct(0);
            vLoadProductsMenu();
        }

        /// <summary>
        /// Returns true when the window may drop its data: nothing is modified, the user chose No,
        /// or the save succeeded. It returns false on Cancel or a failed save, and callers stop in
        /// that case.
        /// </summary>
        private bool bSaveBeforeClosing()
        {
            DialogResult objDialogResult;

            if (true == bIsFileModified)
            {
                objDialogResult = MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_SAVE_FILE", szLanguage, szApplicationPath), 
                                                    "", MessageBoxButtons.YesNoCancel);
                
                if (DialogResult.Cancel == objDialogResult)
                {
                    return  false;
                }
                else if (DialogResult.Yes == objDialogResult)
                {
                    if (false == bSaveFile())
                    {
                        return  false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Relabels the form from the language table, one lookup per control name, while the
        /// connection is open. The chosen language is saved only after a successful open.
        /// </summary>
        private void vSetLanguage()
        {
            string szID ;
            Exception objException = null;
            szID = null;
            
            if ("" == szLanguage)
            {
                return;
            }

            try
            {
                // If the open fails, a message is shown and the labels, the title and the saved
                // language stay as they were.
                LanguageDBConnection.Open();
            }
            catch(Exception ex)
            {
                objException = ex;
                MessageBox.Show(objException.Message);
                return;
            }
            
            if (szLanguage.Contains("-"))
            {
                // Remove drops only the hyphen, so "en-US" becomes "enUS" and "es-MX" becomes
                // "esMX"; that is the column szGetText selects.
                szID = szLanguage.Remove(szLanguage.IndexOf('-'), 1);
            }
            else
            {
                szID = szLanguage;
            }
            
            // The new title is used the next time New, Open or Save As rebuild this.Text.
            szFormTitle = szGetText(szID, this.Name);
            lblController.Text = szGetText(szID, lblController.Name);
            lblCookTime.Text = szGetText(szID, lblCookTime.Name);
            lblHoldTime.Text = szGetText(szID, lblHoldTime.Name);
            lblInstantOnTime.Text = szGetText(szID, lblInstantOnTime.Name); 
            lblLanguage.Text = szGetText(szID, lblLanguage.Name);
            lblMenuItemLib.Text = szGetText(szID, lblMenuItemLib.Name);
            lblNewItemName.Text = szGetText(szID, lblNewItemName.Name); 
            btnPrintMenuStrip.Text = szGetText(szID, btnPrintMenuStrip.Name);
            icbControllerType.Text = szGetText(szID, icbControllerType.Name); 
            lblProductButtons.Text = szGetText(szID, lblProductButtons.Name);
            lblSegmentedCooking.Text = szGetText(szID, lblSegmentedCooking.Name);
            lblSetpointTemp.Text = szGetText(szID, lblSetpointTemp.Name);
            lblSettings.Text = szGetText(szID, lblSettings.Name);
            lblShakeTime.Text = szGetText(szID, lblShakeTime.Name);
            lblSensitivity.Text = szGetText(szID, lblSensitivity.Name);
            lblVatNumber.Text = szGetText(szID, lblVatNumber.Name);
            lblFilterPromptProduct.Text = szGetText(szID, lblFilterPromptProduct.Name);

            //Main menu
            msiAbout.Text = szGetText(szID, msiAbout.Name);
            msiExit.Text = szGetText(szID, msiExit.Name);
            msiFile.Text = szGetText(szID, msiFile.Name);
            msiHelp.Text = szGetText(szID, msiHelp.Name);
            msiNew.Text = szGetText(szID, msiNew.Name);
            msiOpen.Text = szGetText(szID, msiOpen.Name);
            msiSave.Text = szGetText(szID, msiSave.Name);
            msiSaveAs.Text = szGetText(szID, msiSaveAs.Name);
            msMain.Text = szGetText(szID, msMain.Name);

            //Multimenu strings
            lblExistingMenu.Text = szGetText(szID, lblExistingMenu.Name);
            lblNewMenuName.Text = szGetText(szID, lblNewMenuName.Name);
            btnBrowseMenu.Text = szGetText(szID, btnBrowseMenu.Name);
            btnNewMenu.Text = szGetText(szID, btnNewMenu.Name);
            
            // Only the reader from the last szGetText call is still referenced here, and it is
            // closed before the connection.
            if (null != OLEDBReader)
            {
                if (true != OLEDBReader.IsClosed)
                {
                    OLEDBReader.Close();
                }
            }
            LanguageDBConnection.Close();
            // Saved through Module1 so that the next start picks this language.
            Module1.bAppMenuSaveLanguage(szLanguage);
        }

        /// <summary>
        /// Fits the grid to the controller type. Index 1 (S4U417) shows 12 buttons and any other
        /// index shows 20. For example, 12 rows at the 20-pixel row template give 240 pixels, so
        /// the grid height drops from 403 to 243.
        /// </summary>
        private void vCheckControllerType()
        {
            int i;
            Size objBoxSize;
            
            if(1 != icbControllerType.SelectedIndex )
            {
                for(i = 12; i < 20; i = i + 1)
                {
                    dgvMenuItems.Rows[i].Visible = true;
                }
                objBoxSize = new Size(275, 403);
                this.dgvMenuItems.Size = objBoxSize;
            }
            else
            {
                for(i = 12; i < 20; i = i + 1)
                {
                    dgvMenuItems.Rows[i].Visible = false;
                }
                // Also takes 160 pixels off the controller combo's height each time this branch
                // runs.
                icbControllerType.Height = icbControllerType.Height - 160;
                objBoxSize = new Size(275, 243);
                this.dgvMenuItems.Size = objBoxSize;
            }

            // Row 0 is selected so the value column follows a visible row.
            dgvMenuItems.Rows[0].Selected = true;
        }

        /// <summary>
        /// The first parameter shadows the szLanguage field and holds the column id, such as
        /// "enUS". The method returns that column's text for the row whose ObjectId is "4:" plus
        /// the control name, for example "4:lblCookTime".
        /// </summary>
        private string szGetText(string szLanguage, string szTextId)
        {
            string szTempText = null;
          
            try
            {
                // The language id becomes a bracketed column name with any "]" doubled, so it
                // cannot close the bracket early. The object id is passed as a parameter.
                OLEDBCommand = new OleDbCommand("SELECT [" + szLanguage.Replace("]", "]]") + "] FROM " + "UI_Languages" +
                                                " WHERE (" + "ObjectId" + "= ?)", LanguageDBConnection);
                OLEDBCommand.Parameters.AddWithValue("@ObjectId", "4:" + szTextId);
                OLEDBReader = OLEDBCommand.ExecuteReader();
                // When no row matches, GetString throws, and the catch returns the control name,
                // so an untranslated control shows its own name.
                OLEDBReader.Read();
                szTempText = OLEDBReader.GetString(0);
            }
            catch(Exception)
            {
                // Any failure, including a null column value, falls back to szTextId.
                szTempText = szTextId;
            }

            return szTempText;
        }

        /// <summary>
        /// Opens the browse dialog over all six menus and, on OK, makes the chosen one current.
        /// </summary>
        private void vOpenExistingMenu()
        {
            FM_frmBrowseMenu objBrowseMenu = null;

            objBrowseMenu = new FM_frmBrowseMenu(szLanguage, arstProductMenu);

            if (DialogResult.OK == objBrowseMenu.ShowDialog())
            {
                // The selected position in the browse dialog's list is used directly as the slot
                // index into the arstProductMenu array that the dialog was given.
                nMenuIndex = objBrowseMenu.lstViewMenus.SelectedItems[0].Index;
                // Row 0 is selected before loading, so vLoadProduct(0) matches the highlighted
                // row.
                dgvMenuItems.Rows[0].Selected = true;
                vLoadProductsMenu();
                vLoadProduct(0); 
            }
        }

        /// <summary>
        /// Switches to the first free menu slot. It refuses when the menu name label is empty or
        /// when all six slots are named.
        /// </summary>
        private void vAddNewMenu()
        {
            int i;
            int nMenuId = -1;

            if (0 == txtNewMenuName.Text.Length)
            {
                MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_MENU_NAME_IS_EMPTY", szLanguage, szApplicationPath));
                return;
            }

            // The first free slot is the first one with an empty name. Names are set only through
            // txtEditValue2_Leave, which ignores empty text.
            for (i = 0; i < 6; i = i + 1)
            {
                if (0 == arstProductMenu[i].MenuName.Length)
                {
                    nMenuId = i;
                    break;
                }
            }

            // With all six slots named, a limit message is shown and nothing changes.
            if (-1 == nMenuId)
            {
                MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_MAX_NUMBER_MENU_LIMIT", szLanguage, szApplicationPath));
                return;
            }
            else
            {
                nMenuIndex = nMenuId;
                dgvMenuItems.Rows[0].Selected = true;
                vLoadProductsMenu();
                vLoadProduct(0);
            }
        }

        /// <summary>
        /// Prints the current menu's 20 button names on custom strip paper. Only controller type 0,
        /// the S4U531 default, gets past the check below; any other type returns before the print
        /// dialog appears.
        /// </summary>
        private void vPrintMenuStrips()
        {
            PaperSize objPaperSize = null;
            byte bControllerType = stConfiguration.ControllerType;
            
            if (0 != bControllerType)
            {
                return;
            }
            
            if (DialogResult.OK == dlgPrintMenuStrips.ShowDialog())
            {
                // PaperSize takes hundredths of an inch. The sizes are rounded to two decimals of
                // an inch and then multiplied by 100, giving a strip of about 1.9 by 5.4 inches.
                objPaperSize = new PaperSize("Dalvobex", 
                                             (int) (Math.Round(1.897f, 2) * 100),
                                             (int) (Math.Round(5.355f, 2) * 100));

                // Custom kind, so the printer uses the given width and height.
                objPaperSize.RawKind = (int)PaperKind.Custom;

                objPrintDocument.DefaultPageSettings.PaperSize = objPaperSize;

                if (FM_CONTROLLER_TYPES.FM_CONTROLLER_S4U531 == (FM_CONTROLLER_TYPES)bControllerType)
                {
                    // Four pages of five rows cover the 20 buttons.
                    Module1.nPageCount = 4;
                }
                else
                {
                    return;
                }

                // The page counter lives in Module1 and must be reset before each print, because
                // vPrintPage advances it.
                Module1.nPageIndex = 0;
                objPrintDocument.Print();
            }
        }

        /// <summary>
        /// Draws one strip page of five name rows in inches and leaves HasMorePages set until
        /// Module1.nPageCount pages have been printed.
        /// </summary>
        private void vPrintPage(PrintPageEventArgs e)
        {
            float fOffsetHeight;
            int nIndex;
            Pen objLinePen = null;
            string szProductName;
            StringFormat objStringFormat = null;
            int nProductId;

            // Pen width is in page units, which are set to inches below.
            objLinePen = new Pen(Color.Black, 0.01f);
            objStringFormat = new StringFormat();
            objStringFormat.Alignment = StringAlignment.Near;
            objStringFormat.LineAlignment = StringAlignment.Center;
            System.Drawing.Font objFont = new Font("Mistral", 20, FontStyle.Bold);
            e.Graphics.PageUnit = GraphicsUnit.Inch;
            fOffsetHeight = 0.275f;
            for (nIndex = 0; nIndex < 5; nIndex = nIndex + 1)
            {
                fOffsetHeight = (float)( 0.75f * nIndex);
                e.Graphics.DrawLine(objLinePen, 0, fOffsetHeight, e.PageSettings.PaperSize.Width, fOffsetHeight);
                fOffsetHeight = (float)( 0.75f * nIndex + .275f);
                // Page p, row n prints button p*5+n, so page 3, row 4 is button 19, the last one.
                nProductId = Module1.nPageIndex * 5 + nIndex;
                if (null != arstProductMenu[nMenuIndex].ButtonNames[nProductId])
                {
                    // Text is placed in points: Mono's printer pages take text positions in
                    // points whatever the page unit.
                    e.Graphics.PageUnit = GraphicsUnit.Point;
                    // fOffsetHeight * 72 turns inches into points at 72 per inch, so 1.775 inches
                    // becomes 127.8 points. The unit is switched back so the next line is drawn in
                    // inches.
                    e.Graphics.DrawString(arstProductMenu[nMenuIndex].ButtonNames[nProductId], objFont,
                                          Brushes.Black, 0f, fOffsetHeight * 72, objStringFormat);
                    e.Graphics.PageUnit = GraphicsUnit.Inch;
                }
                fOffsetHeight = (float)( 0.75f * nIndex + .550f);
                e.Graphics.DrawLine(objLinePen, 0, fOffsetHeight, e.PageSettings.PaperSize.Width, fOffsetHeight);
            }

            // A dashed line below the five rows, at 4.586 inches.
            fOffsetHeight = 4.586f;
            objLinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            e.Graphics.DrawLine(objLinePen, 0, fOffsetHeight, e.PageSettings.PaperSize.Width, fOffsetHeight);

            // HasMorePages keeps PrintPage firing until the count set in vPrintMenuStrips is
            // reached; a count of 4 prints pages 0 to 3.
            Module1.nPageIndex = Module1.nPageIndex + 1;

            if (Module1.nPageIndex < Module1.nPageCount)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Each slot has its own icon, pbMenu0 to pbMenu5. An icon is shown only while its slot has
        /// a name, and that name becomes the icon's balloon tooltip.
        /// </summary>
        private void vUpdateMenuIcons()
        {
            if (false == string.IsNullOrEmpty(arstProductMenu[0].MenuName))
            {
                pbMenu0.Visible = true;
                toolTipMenuName.SetToolTip(pbMenu0, arstProductMenu[0].MenuName);
            }
            else
            {
                pbMenu0.Visible = false;
            }

            if (false == string.IsNullOrEmpty(arstProductMenu[1].MenuName))
            {
                pbMenu1.Visible = true;
                toolTipMenuName.SetToolTip(pbMenu1, arstProductMenu[1].MenuName);
            }
            else
            {
                pbMenu1.Visible = false;
            }

            if (false == string.IsNullOrEmpty(arstProductMenu[2].MenuName))
            {
                pbMenu2.Visible = true;
                toolTipMenuName.SetToolTip(pbMenu2, arstProductMenu[2].MenuName);
            }
            else
            {
                pbMenu2.Visible = false;
            }

            if (false == string.IsNullOrEmpty(arstProductMenu[3].MenuName))
            {
                pbMenu3.Visible = true;
                toolTipMenuName.SetToolTip(pbMenu3, arstProductMenu[3].MenuName);
            }
            else
            {
                pbMenu3.Visible = false;
            }

            if (false == string.IsNullOrEmpty(arstProductMenu[4].MenuName))
            {
                pbMenu4.Visible = true;
                toolTipMenuName.SetToolTip(pbMenu4, arstProductMenu[4].MenuName);
            }
            else
            {
                pbMenu4.Visible = false;
            }

            if (false == string.IsNullOrEmpty(arstProductMenu[5].MenuName))
            {
                pbMenu5.Visible = true;
                toolTipMenuName.SetToolTip(pbMenu5, arstProductMenu[5].MenuName);
            }
            else
            {
                pbMenu5.Visible = false;
            }
        }

        /// <summary>
        /// Builds the library from tables in Module1: 40 names and 40 products, each with its
        /// button assignment and product id equal to its slot.
        /// </summary>
        unsafe private void vLoadDefaultLibrary()
        {
            
            byte bAssignedId;
            char* pszProductLibButtonNames;
            _FM_COBRA_PRODUCT * pstCobraProduct;
            
            // The button names are fixed 17-character records in a char buffer. new string(char*)
            // reads each record up to its terminating null character, and id 3 starts at char
            // offset 51.
            pszProductLibButtonNames = Module1.pszFmGetProductLibButtonNames();
            pstCobraProduct = Module1.pstFmGetProductLibProducts();
            
            // Replaces the library object with a new one.
            stMenuLibrary = new FM_PRODUCT_MENU();
            stMenuLibrary.ButtonNames = new string[40];
            stMenuLibrary.ButtonAssignments = new byte[40];
            for (bAssignedId = 0; bAssignedId < 40; bAssignedId = (byte)(bAssignedId + 1))
            {
                stMenuLibrary.ButtonNames[bAssignedId] = new string((char*)pszProductLibButtonNames + 
                                                                     bAssignedId * 17);
                stMenuLibrary.ButtonAssignments[bAssignedId] = bAssignedId;
            }

            stMenuLibrary.Products = new FM_PRODUCT[40];
            for (bAssignedId = 0; bAssignedId < 40; bAssignedId = (byte)(bAssignedId + 1))
            {
                stMenuLibrary.Products[bAssignedId] = new FM_PRODUCT();
                // The product records lie back to back, so id n begins n times
                // sizeof(_FM_COBRA_PRODUCT) bytes from the start.
                Module1.vFmCopyToAppProduct(stMenuLibrary.Products[bAssignedId], 
                                            (_FM_COBRA_PRODUCT*)((IntPtr)pstCobraProduct + (bAssignedId * sizeof(_FM_COBRA_PRODUCT))));
                stMenuLibrary.Products[bAssignedId].ProdId = bAssignedId;
            }
        }

        private void vReadProductLibrary()
        {
            byte bIndex;

            // Module1 fills the library from its file. When that fails, the built-in library
            // replaces it.
            if (false == Module1.bAppMenuFileRead(stMenuLibrary))
            {
                vLoadDefaultLibrary();
            }
            else
            {
                //update prodId and ButAssignmnent
                for (bIndex = 0; bIndex < 40; bIndex = (byte)(bIndex + 1))
                {
                    // A library read from its file is renumbered so slot i has assignment i and
                    // product id i. bReadCbrFile relies on this when it merges products by id.
                    stMenuLibrary.ButtonAssignments[bIndex] = bIndex;
                    stMenuLibrary.Products[bIndex].ProdId = bIndex;
                }
            }
        }

        private void vSaveProductLibrary()
        {
            if (false == Module1.bAppMenuFileWrite(stMenuLibrary))
            {
                // A failed library write only shows a message, and bSaveFile still reports
                // success.
                MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_SAVE_PRODUCT_LIBRARY_FAILED", szLanguage, szApplicationPath));
            }
        }

        /// <summary>
        /// Runs just before a .cbr write, so each named menu carries the current library products.
        /// </summary>
        unsafe private void vCopyProductLibToMenuFile()
        {
            int nIndex;
            byte bMenuIndex;

            for (bMenuIndex = 0; bMenuIndex < 6; bMenuIndex = (byte)(bMenuIndex + 1))
            {
                // Unnamed menus keep their template products.
                if (false == string.IsNullOrEmpty(arstProductMenu[bMenuIndex].MenuName))
                {
                    for (nIndex = 0; nIndex < 40; nIndex = nIndex + 1)
                    {
                            // The first argument is the destination: each named menu receives a
                            // copy of all 40 library products in library order.
                            Module1.vFmCopyAppProduct(arstProductMenu[bMenuIndex].Products[nIndex],
                                                      stMenuLibrary.Products[nIndex]);
                     }   
                }
            }
        }

        private void vOpenFile()
        {
            bool bWasModified;

            // Unsaved work is dealt with first, and Cancel or a failed save aborts the open.
            if (false == bSaveBeforeClosing())
            {
                return;
            }

            if (DialogResult.OK == dlgOpenFile.ShowDialog())
            {
                // Loading the menus into the controls raises their change handlers.
                bWasModified = bIsFileModified;
                // bReadCbrFile restores the previous menus itself on failure, so only the flag
                // needs restoring here.
                if (false == bReadCbrFile(dlgOpenFile.FileName))
                {
                    bIsFileModified = bWasModified;
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_FILE_READ_ERROR", szLanguage, szApplicationPath));
                    return;
                }
                szFileName = dlgOpenFile.FileName;
                // The title shows only the file name, not its folder.
                this.Text = szFormTitle + " - " + System.IO.Path.GetFileName(szFileName);
                bIsFileModified = false;
            }
        }

        /// <summary>
        /// Returns true only when both the .cbr file and its name are settled. A named file is
        /// written directly, and the library file follows only after a successful .cbr write.
        /// </summary>
        private bool bSaveFile()
        {
            // A file without a name is saved through Save As; it succeeded when the file is no
            // longer modified.
            if (null == szFileName)
            {
                // Save As calls back into bSaveFile once it has a name. A cancelled dialog or a
                // failed write leaves bIsFileModified true, so the return value below is false.
                vSaveFileAs();
                return (false == bIsFileModified);
            }

            if (false == bWriteCbrFile(szFileName))
            {
                MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_FILE_WRITE_ERROR", szLanguage, szApplicationPath));
                return false;
            }
            vSaveProductLibrary();
            bIsFileModified = false;
            return true;
        }

        private void vSaveFileAs()
        {
            // Kept so a failed write does not leave the form pointing at a file that was never
            // written.
            string szOldFileName = szFileName;

            if (DialogResult.OK == dlgSaveFile.ShowDialog())
            {
                szFileName = dlgSaveFile.FileName;
                if (false == bSaveFile())
                {
                    szFileName = szOldFileName;
                    return;
                }
                this.Text = szFormTitle + " - " + System.IO.Path.GetFileName(szFileName);
            }
        }

        // Writes the .cbr text: the header line, the configuration line ({30="controller type"})
        // and one line per menu, its product data followed by its names.
        unsafe private bool bWriteCbrFile(string szFile)
        {
            _FM_COBRA_CBR_HEADER stHeader;
            System.IO.StreamWriter objWriter = null;

            stHeader.vmfw = 0x0100;
            stHeader.cbrv = 0x0100;
            stHeader.cvrv = 0x0100;

            // The named menus carry the library products the buttons refer to.
            vCopyProductLibToMenuFile();

            try
            {
                // The false argument overwrites any existing file.
                objWriter = new System.IO.StreamWriter(szFile, false);
                objWriter.WriteLine(Module1.szFmAppCbrWriteHeader(&stHeader));
                // The configuration block uses id 30 and the controller type as decimal text, so
                // type 1 is written as {30="1"}. That is the exact form the pattern in
                // bReadCbrFile accepts.
                objWriter.WriteLine(Module1.szFmAppCbrBuildDataBlock(Convert.ToString(stConfiguration.ControllerType), 30, -1, -1));
                for (int i = 0; i < 6; i = i + 1)
                {
                    // All six menus are written, named or not, which gives eight lines in all;
                    // bReadCbrFile demands exactly that count.
                    objWriter.WriteLine(Module1.szFmAppCbrWriteProductMenu(arstProductMenu[i]) + Module1.szFmAppCbrWriteMenuNames(arstProductMenu[i]));
                }
                objWriter.Close();
            }
            catch (Exception)
            {
                // The writer is closed on failure too, and bSaveFile shows the error message.
                if (null != objWriter)
                {
                    objWriter.Close();
                }
                return false;
            }
            return true;
        }

        // Reads a file written by bWriteCbrFile. The products it holds replace the library
        // products with the same id. A file that cannot be read leaves the open menus as they were.
        private bool bReadCbrFile(string szFile)
        {
            string[] arszLines;
            System.Text.RegularExpressions.Match objConfig;
            // Kept so the catch can put back the menus and configuration that vCbrFileInit is
            // about to replace.
            FM_PRODUCT_MENU[] arstOldProductMenu = arstProductMenu;
            FM_FRYER_CONFIG stOldConfiguration = stConfiguration;

            // Fresh menus receive the parsed data, and the library is not touched until every line
            // has parsed.
            vCbrFileInit();
            try
            {
                arszLines = System.IO.File.ReadAllLines(szFile);
                objConfig = System.Text.RegularExpressions.Regex.Match(arszLines[1], "^\\{30=\"(\\d+)\"\\}$");
                // The header line must split into six space-separated fields.
                if ((8 != arszLines.Length) || (6 != arszLines[0].Split(' ').Length) || (false == objConfig.Success))
                {
                    throw new FormatException();
                }
                // Convert.ToByte throws for values above 255, such as "300", which also fails the
                // read. Values from 0 to 255 go on to the range check.
                stConfiguration.ControllerType = Convert.ToByte(objConfig.Groups[1].Value);
                // Types above S4U417, the last item of icbControllerType, are rejected, so the
                // later SelectedIndex assignment stays in range.
                if ((byte)FM_CONTROLLER_TYPES.FM_CONTROLLER_S4U417 < stConfiguration.ControllerType)
                {
                    throw new FormatException();
                }
                for (int i = 0; i < 6; i = i + 1)
                {
                    if (false == Module1.bFmAppCbrReadProductMenu(arszLines[i + 2], arstProductMenu[i]))
                    {
                        throw new FormatException();
                    }
                }
            }
            catch (Exception)
            {
                // The rollback shows menu 0 of the restored set.
                arstProductMenu = arstOldProductMenu;
                stConfiguration = stOldConfiguration;
                nMenuIndex = 0;
                vLoadProduct(0);
                vLoadProductsMenu();
                return false;
            }

            for (int i = 0; i < 6; i = i + 1)
            {
                for (int j = 0; j < 40; j = j + 1)
                {
                    // Products with an id of 40 or more are left out of the merge. Each of the
                    // others overwrites the library product with the same id, and a later menu
                    // wins when two menus hold the same id.
                    if (40 > arstProductMenu[i].Products[j].ProdId)
                    {
                        Module1.vFmCopyAppProduct(stMenuLibrary.Products[arstProductMenu[i].Products[j].ProdId], arstProductMenu[i].Products[j]);
                    }
                }
            }
            // The loaded file is shown from menu 0 and button 0.
            nMenuIndex = 0;
            vLoadProduct(0);
            vLoadProductsMenu();
            return true;
        }
        
        //EventHandlers
        /////////////////////

        private void msiAbout_Click(object sender, EventArgs e)
        {
            vAbout();
        }

        private void msiNew_Click(object sender, EventArgs e)
        {
            vNewFile();
        }

        private void msiOpen_Click(object sender, EventArgs e)
        {
            vOpenFile();
        }

        private void msiSave_Click(object sender, EventArgs e)
        {
            // The result is not needed here, because failures have already been shown.
            bSaveFile();
        }

        private void msiSaveAs_Click(object sender, EventArgs e)
        {
            vSaveFileAs();
        }

        private void msiExit_Click(object sender, EventArgs e)
        {
            // Application.Exit raises FormClosing on open forms, so the save prompt still runs.
            Application.Exit();
        }

        /// <summary>
        /// Shared Paint handler for all bordered labels. It draws a solid black border over the
        /// label's DisplayRectangle.
        /// </summary>
        private void lblSettings_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rect;
            Color borderColor = Color.Black;

            rect = ((Label)sender).DisplayRectangle;
            ControlPaint.DrawBorder(e.Graphics, rect, borderColor, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Opens txtEditValue over the name cell of the selected row, so a button name can be typed
        /// in place.
        /// </summary>
        private void dgvMenuItems_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Point location;
            location = new Point();

            // With no selected row there is nothing to edit.
            if (0 == dgvMenuItems.SelectedRows.Count)
            {
                return;
            }

            // X skips the number column, and Y steps down by row 0's height per row. With 20-pixel
            // rows, row 3 gives Y = 218 + 2 + 60 = 280.
            location.X = dgvMenuItems.Location.X + dgvMenuItems.Columns[0].Width;
            location.Y = dgvMenuItems.Location.Y + 2 + (dgvMenuItems.Rows[0].Height * dgvMenuItems.SelectedCells[0].RowIndex); 
            txtEditValue.Text = Convert.ToString(dgvMenuItems.SelectedRows[0].Cells[1].Value);
            txtEditValue.Location = location;
            txtEditValue.MaxLength = 16;
            txtEditValue.Visible = true;
            // Focus is needed so that Leave, which stores the name, fires when the user moves
            // away.
            txtEditValue.Focus();
        }

        private void txtEditValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter hides the box and focuses the grid, which makes txtEditValue_Leave store the
            // name.
            if (Convert.ToChar(System.Windows.Forms.Keys.Enter) == e.KeyChar)
            {
                txtEditValue.Visible = false; 
                dgvMenuItems.Focus();
                e.Handled = true;
            }
            else
            {
                // Only characters that Module1 reports as mapped for the current language are
                // accepted.
                if (false == Module1.bFmAppIsCharMapped(szLanguage, e.KeyChar))
                {
                    //Block all char we cannot display
                    e.Handled = true;
                }
            }
        }

        private void txtEditValue_Leave(object sender, EventArgs e)
        {
            // The selected row is the button position. The name goes into both the grid cell and
            // ButtonNames at that position, and an empty name is accepted here.
            int nIndex = dgvMenuItems.SelectedCells[0].RowIndex;

            dgvMenuItems.SelectedRows[0].Cells[1].Value = txtEditValue.Text;
            arstProductMenu[nMenuIndex].ButtonNames[nIndex] = txtEditValue.Text;
            txtEditValue.Visible = false;
            bIsFileModified = true;
        }

        private void txtEditWindow_Click(object sender, EventArgs e)
        {
            string[] arstrSplit = null;

            // The menu name can be edited even when the selected button has no product.
            if (txtNewMenuName.Name == ((Label)sender).Name)
            {
                txtEditValue2.Location = new Point(txtNewMenuName.Location.X, txtNewMenuName.Location.Y + 1);
                txtEditValue2.Size = new Size(txtNewMenuName.Width, txtEditValue2.Size.Height);
                txtEditValue2.Text = txtNewMenuName.Text;
                txtEditValue2.Tag = txtNewMenuName.Name;
                txtEditValue2.MaxLength = 16;
                txtEditValue2.CharacterCasing = CharacterCasing.Normal;
                txtEditValue2.Visible = true;
                txtEditValue2.Focus();
            }
            else if (-1 != nProductIndex)
            {
                // Product fields open an editor only when nProductIndex is not -1.
                if (txtNewItemName.Name == ((Label)sender).Name)
                {
                    txtEditValue2.Location = new Point(txtNewItemName.Location.X, txtNewItemName.Location.Y + 1);
                    txtEditValue2.Size = new Size(txtNewItemName.Width, txtEditValue2.Size.Height);
                    txtEditValue2.Text = txtNewItemName.Text;
                    txtEditValue2.Tag = txtNewItemName.Name;
                    // Product names are limited to 8 upper-case characters, while menu names allow
                    // 16 in mixed case.
                    txtEditValue2.MaxLength = 8;
                    txtEditValue2.CharacterCasing = CharacterCasing.Upper;
                    txtEditValue2.Visible = true;
                    txtEditValue2.Focus();
                }
                else if (txtCookTemp.Name == ((Label)sender).Name)
                {   
                    // The four numeric fields share nudEditValue, placed one pixel below the
                    // label. Empty or non-numeric label text starts the spinner at its minimum.
                    nudEditValue.Location = new Point(txtCookTemp.Location.X, txtCookTemp.Location.Y + 1);

                    if (txtCookTemp.Text.Length > 0)
                    {
                        try
                        {
                            nudEditValue.Value = Convert.ToDecimal(txtCookTemp.Text);
                        }
                        catch (Exception)
                        {
                            nudEditValue.Value = nudEditValue.Minimum;
                        }
                    }
                    else
                    {
                        nudEditValue.Value = nudEditValue.Minimum;
                    }
                    // The Tag records which field is being edited, and nudEditValue_Leave decides
                    // on it.
                    nudEditValue.Tag = txtCookTemp.Name;
                    nudEditValue.Visible = true;
                    nudEditValue.Focus();
                } 
                else if (txtCookTime.Name == ((Label)sender).Name)
                {
                    try
                    {
                        if ("" != txtCookTime.Text)
                        {
                            szTemp = txtCookTime.Text;
                        }
                        else
                        {
                            szTemp = "00:00";
                        }
                    }
                    catch (Exception)
                    {
                        szTemp = "00:00";
                    }

                    pEditTime.Location = new Point(txtCookTime.Location.X, txtCookTime.Location.Y + 1);
                    // The time label is split at ':' into minutes and seconds; an empty label is
                    // treated as "00:00".
                    arstrSplit = szTemp.Split(':');
                    txtMinute.Text = arstrSplit[0];
                    txtSecond.Text = arstrSplit[1];
                    pEditTime.Tag = txtCookTime.Name;
                    pEditTime.Visible = true;
                    // The minute box gains focus after the panel, so its Enter handler seeds the
                    // spinner. SelectAll lets the first typed digit replace the old value.
                    pEditTime.Focus();
                    txtMinute.Focus();
                    txtMinute.SelectAll();
                }
                else if (txtShakeTime.Name == ((Label)sender).Name)
                {
                    try
                    {
                        if ("" != txtShakeTime.Text)
                        {
                            szTemp = txtShakeTime.Text;
                        }
                        else
                        {
                            szTemp = "00:00";
                        }
                    }
                    catch (Exception)
                    {
                        szTemp = "00:00";
                    }

                    pEditTime.Location = new Point(txtShakeTime.Location.X, txtShakeTime.Location.Y + 1);
                    arstrSplit = szTemp.Split(':');
                    txtMinute.Text = arstrSplit[0];
                    txtSecond.Text = arstrSplit[1];
                    pEditTime.Tag = txtShakeTime.Name;
                    pEditTime.Visible = true;
                    pEditTime.Focus();
                    txtMinute.Focus();
                    txtMinute.SelectAll();
                }
                else if (txtSensitivity.Name == ((Label)sender).Name)
                {
                    nudEditValue.Location = new Point(txtSensitivity.Location.X, txtSensitivity.Location.Y + 1);

                    if (txtSensitivity.Text.Length > 0)
                    {
                        try
                        {
                            nudEditValue.Value = Convert.ToDecimal(txtSensitivity.Text);
                        }
                        catch (Exception)
                        {
                            nudEditValue.Value = nudEditValue.Minimum;
                        }
                    }
                    else
                    {
                        nudEditValue.Value = nudEditValue.Minimum;
                    }

                    nudEditValue.Tag = txtSensitivity.Name;
                    nudEditValue.Visible = true;
                    nudEditValue.Focus();
                }
                else if (txtHoldTime.Name == ((Label)sender).Name)
                {
                    try
                    {
                        if ("" != txtHoldTime.Text)
                        {
                            szTemp = txtHoldTime.Text;
                        }
                        else
                        {
                            szTemp = "00:00";
                        }
                    }
                    catch (Exception)
                    {
                        szTemp = "00:00";
                    }

                    pEditTime.Location = new Point(txtHoldTime.Location.X, txtHoldTime.Location.Y + 1);
                    arstrSplit = szTemp.Split(':');
                    txtMinute.Text = arstrSplit[0];
                    txtSecond.Text = arstrSplit[1];
                    pEditTime.Tag = txtHoldTime.Name;
                    pEditTime.Visible = true;
                    pEditTime.Focus();
                    txtMinute.Focus();
                    txtMinute.SelectAll();
                }
                else if (txtInstantOnTime.Name == ((Label)sender).Name)
                {
                    nudEditValue.Location = new Point(txtInstantOnTime.Location.X, txtInstantOnTime.Location.Y + 1);

                    if (txtInstantOnTime.Text.Length > 0)
                    {
                        try
                        {
                            nudEditValue.Value = Convert.ToDecimal(txtInstantOnTime.Text);
                        }
                        catch (Exception)
                        {
                            nudEditValue.Value = nudEditValue.Minimum;
                        }
                    }
                    else
                    {
                        nudEditValue.Value = nudEditValue.Minimum;
                    }

                    nudEditValue.Tag = txtInstantOnTime.Name;
                    nudEditValue.Visible = true;
                    nudEditValue.Focus();
                }
                else if (txtFilterPromptProduct.Name == ((Label)sender).Name)
                {
                    nudEditValue.Location = new Point(txtFilterPromptProduct.Location.X, txtFilterPromptProduct.Location.Y + 1);

                    if (txtFilterPromptProduct.Text.Length > 0)
                    {
                        try
                        {
                            nudEditValue.Value = Convert.ToDecimal(txtFilterPromptProduct.Text);
                        }
                        catch (Exception)
                        {
                            nudEditValue.Value = nudEditValue.Minimum;
                        }
                    }
                    else
                    {
                        nudEditValue.Value = nudEditValue.Minimum;
                    }

                    nudEditValue.Tag = txtFilterPromptProduct.Name;
                    nudEditValue.Visible = true;
                    nudEditValue.Focus();
                }
            }
        }

        /// <summary>
        /// Calls Focus on the clicked value label while an editor is open, giving that editor the
        /// chance to leave and store its value before Click opens the next one.
        /// </summary>
        private void txtEditWindow_MouseDown(object sender, MouseEventArgs e)
        {
            if (nudEditValue.Visible || txtEditValue2.Visible || (null != pEditTime))
            {
                ((Label)sender).Focus();
            }
        }

        /// <summary>
        /// Validates the spinner against the limits of the field named in its Tag. A rejected value
        /// shows a message, keeps the editor open with focus, and leaves the library unchanged. An
        /// accepted value updates both the label and the library product.
        /// </summary>
        private void nudEditValue_Leave(object sender, EventArgs e)
        {
            //Configuration limit values
            const int SETPOINT_MIN_VALUE = 180;
            // Accepted ranges: cook temperature 180 to 400 or exactly 0, sensitivity 0 to 9,
            // instant on 0 to 60, filter prompt 0 to 99.
            const int SETPOINT_MAX_VALUE = 400;
            const int SENSITIVITY_MIN_VALUE = 0;
            const int SENSITIVITY_MAX_VALUE = 9;
            const int INSTANTON_MIN_VALUE = 0;
            const int INSTANTON_MAX_VALUE = 60;
            const int FILTERPROMPT_MIN_VALUE = 0;
            const int FILTERPROMPT_MAX_VALUE = 99;
            

            if (nudEditValue.Tag == txtCookTemp.Name)
            {
                if (nudEditValue.Value < SETPOINT_MIN_VALUE)
                {
                    // A cook temperature of 0 is accepted as it is. Anything from 1 to 179 is
                    // rejected and the spinner is reset to 0; for example, 150 shows the low
                    // message and leaves 0 in the open editor.
                    if (nudEditValue.Value != 0)
                    {
                        MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath),
                                    Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), 
                                    MessageBoxButtons.OK); 
                        nudEditValue.Value = 0;
                        nudEditValue.Focus();
                        // Returning keeps the editor visible, so the user has to leave it again
                        // with a valid value.
                        return;
                    }
                }
                
                if (nudEditValue.Value > SETPOINT_MAX_VALUE)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath),
                                    Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), 
                                    MessageBoxButtons.OK);
                    // Above 400, the spinner is set to 400 and keeps focus, so the user sees the
                    // clamped value before leaving again.
                    nudEditValue.Value = SETPOINT_MAX_VALUE;
                    nudEditValue.Focus();
                    return;
                }
                
                txtCookTemp.Text = Convert.ToString(nudEditValue.Value);
                // Written straight into the library product, not into the menu.
                stMenuLibrary.Products[nProductIndex].Segments[0].CookTemp = (short)(nudEditValue.Value);
            }
            else if(nudEditValue.Tag == txtSensitivity.Name)
            {
                if (nudEditValue.Value < SENSITIVITY_MIN_VALUE)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath),
                                    Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), 
                                    MessageBoxButtons.OK);          
                    nudEditValue.Focus();
                    return;
                }

                if (nudEditValue.Value > SENSITIVITY_MAX_VALUE)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath),
                                    Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), 
                                    MessageBoxButtons.OK);
                    // The same pattern applies to the other fields: a value above the limit is
                    // clamped to the maximum and the editor stays open.
                    nudEditValue.Value = SENSITIVITY_MAX_VALUE;
                    nudEditValue.Focus();
                    return;
                }

                txtSensitivity.Text = Convert.ToString(nudEditValue.Value);
                stMenuLibrary.Products[nProductIndex].Segments[0].Sensitivity = (byte)(nudEditValue.Value);
            }
            else if (nudEditValue.Tag == txtInstantOnTime.Name)
            {
                if (nudEditValue.Value < INSTANTON_MIN_VALUE)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath),
                                    Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), 
                                    MessageBoxButtons.OK);     
                    nudEditValue.Focus();
                    return;
                }

                if (nudEditValue.Value > INSTANTON_MAX_VALUE)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath),
                                    Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), 
                                    MessageBoxButtons.OK);
                    // Instant on is stored as a byte, from 0 to 60.
                    nudEditValue.Value = INSTANTON_MAX_VALUE;
                    nudEditValue.Focus();
                    return;
                }
                
                txtInstantOnTime.Text = Convert.ToString(nudEditValue.Value);
                stMenuLibrary.Products[nProductIndex].InstantOnTime = (byte)(nudEditValue.Value);
            }
            else if (nudEditValue.Tag == txtFilterPromptProduct.Name)
            {
                if (nudEditValue.Value < FILTERPROMPT_MIN_VALUE)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath),
                                    Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), 
                                    MessageBoxButtons.OK);     
                    nudEditValue.Focus();
                    return;
                }

                if (nudEditValue.Value > FILTERPROMPT_MAX_VALUE)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath),
                                    Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), 
                                    MessageBoxButtons.OK);
                    // The filter prompt is clamped to 99.
                    nudEditValue.Value = FILTERPROMPT_MAX_VALUE;
                    nudEditValue.Focus();
                    return;
                }

                txtFilterPromptProduct.Text = Convert.ToString(nudEditValue.Value);
                stMenuLibrary.Products[nProductIndex].FilterThreshold = (byte)(nudEditValue.Value);
            }
            // Reached after a valid value, or when the Tag matches none of the four fields.
            nudEditValue.Visible = false; 
            bIsFileModified=true;
        }

        private void txtEditValue2_Leave(object sender, EventArgs e)
        {
            // Empty text leaves both names unchanged, but the file is still marked as modified.
            if ((txtEditValue2.Tag.ToString() == txtNewItemName.Name) && (0 != txtEditValue2.Text.Length))
            {
                int nIndex = dgvMenuItems.SelectedCells[0].RowIndex;
                txtNewItemName.Text = txtEditValue2.Text;
                stMenuLibrary.Products[nProductIndex].LongName = txtNewItemName.Text;
            }
            else if ((txtEditValue2.Tag.ToString() == txtNewMenuName.Name) && (0 != txtEditValue2.Text.Length))
            {
                txtNewMenuName.Text = txtEditValue2.Text;
                // The menu name goes into the current slot, and vUpdateMenuIcons then shows or
                // updates its icon.
                arstProductMenu[nMenuIndex].MenuName = txtEditValue2.Text;
            }
            txtEditValue2.Visible = false; 
            bIsFileModified = true;
            vUpdateMenuIcons();
        }

        private void lblMenuItemLib_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            vEditMenuItemlib();
        }

        private void lblSegmentedCooking_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            vEditSementedCooking();
        }

        private void dgvMenuItems_SelectionChanged(object sender, EventArgs e)
        {
            // The selection can be empty while the grid is being rebuilt, and vLoadProduct needs a
            // row.
            if (0 == dgvMenuItems.SelectedCells.Count)
            {
                return;
            }

            vLoadProduct(dgvMenuItems.SelectedCells[0].RowIndex);
        }

        private void comVats_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 stores UiPosId 1, the 1-based vat number.
            arstProductMenu[nMenuIndex].UiPosId = (byte)(comVats.SelectedIndex + 1);
            bIsFileModified = true;
        }

        private void msMain_MenuActivate(object sender, EventArgs e)
        {
            msMain.Focus();
        }

        private void icbControllerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            bIsFileModified = true;
            // Index 0 stores S4U531 and index 1 stores S4U417, following the order the items were
            // added.
            stConfiguration.ControllerType = (byte)icbControllerType.SelectedIndex;
            vCheckControllerType();
        }

        private void FM_frmProductSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (false == bSaveBeforeClosing())
            {
                // Cancel in the prompt or a failed save keeps the window open.
                e.Cancel = true;
            }
        }

        private void txtEditValue2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToChar(System.Windows.Forms.Keys.Enter) == e.KeyChar)
            {
                // Enter calls Focus on txtCookTemp. The value is stored by the editor's Leave
                // handler, not here.
                txtCookTemp.Focus();
                e.Handled = true;
            }
            else
            {
                if (false == Module1.bFmAppIsCharMapped(szLanguage, e.KeyChar))
                {
                    //Block all char we cannot display
                    e.Handled = true;
                }
            }
        }

        private void dtpEditTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToChar(System.Windows.Forms.Keys.Enter) == e.KeyChar)
            {
                txtCookTemp.Focus();
                e.Handled = true;
            }
        }

        private void nudEditValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToChar(System.Windows.Forms.Keys.Enter) == e.KeyChar)
            {
                txtCookTemp.Focus();
                e.Handled = true;
            }

            if (Convert.ToChar(System.Windows.Forms.Keys.Escape) == e.KeyChar)
            {
                // Escape puts back the value the spinner had when it gained focus, and that value
                // is then checked again by the Leave handler.
                nudEditValue.Value = (decimal)nPrevValue;
                txtCookTemp.Focus();
            }
        }

        private void btnPrintMenuStrip_Click(object sender, EventArgs e)
        {
            vPrintMenuStrips();
        }

        private void objPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            vPrintPage(e);
        }

        private void btnBrowseMenu_Click(object sender, EventArgs e)
        {
            vOpenExistingMenu();
        }

        private void btnNewMenu_Click(object sender, EventArgs e)
        {
            vAddNewMenu();
        }

        private void comSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The item text, "en-US" or "es-MX", becomes the current language.
            szLanguage = comSelection.Text;
            vSetLanguage(); 
        }

        private void nudMinuteSecond_Enter(object sender, EventArgs e)
        {
            int nMin = 0;
            
            // With neither box flagged, the spinner is held at 0.
            if (!bMinuteFocused && !bSecondFocused)
            {
                nudMinuteSecond.Value = (decimal)nMin;
            }
            else if(bMinuteFocused)
            {
                nudMinuteSecond.Value = Convert.ToDecimal(txtMinute.Text);
                szPrevValue = txtMinute.Text;
            }
            else if (bSecondFocused)
            {
                nudMinuteSecond.Value = Convert.ToDecimal(txtSecond.Text);
                szPrevValue = txtSecond.Text;
            }
        }

        private void nudMinuteSecond_ValueChanged(object sender, EventArgs e)
        {
            int nMin = 0;
            int nMax = 99;
            // Values below 10 get a leading zero, so 7 is shown as "07".
            int nValueCheck = 10;
            int nSecondMax = 59;

            szTemp = "";
                      
            if (!bMinuteFocused && !bSecondFocused)
            {
                nudMinuteSecond.Value = (decimal)nMin;
            }

            if (bMinuteFocused)
            {
                // Minutes wrap around: stepping up from 99 gives 100, which becomes 0, and
                // stepping down from 0 gives -1, the designer minimum, which becomes 99. Setting
                // Value here raises ValueChanged again, and that second pass writes the text.
                if (nudMinuteSecond.Value > (decimal)nMax)
                {
                    nudMinuteSecond.Value = (decimal)nMin;
                    
                }
                else if (nudMinuteSecond.Value < (decimal)nMin)
                {
                    nudMinuteSecond.Value = (decimal)nMax;
                }
                else
                {
                    if ((decimal)nValueCheck > nudMinuteSecond.Value)
                    {
                        szTemp = "0";
                    }
                    
                    szTemp = szTemp + Convert.ToString(nudMinuteSecond.Value);
                    txtMinute.Text = szTemp;
                    txtMinute.Focus();
                    txtMinute.SelectAll();
                }
            }

            if(bSecondFocused)
            {
                // Seconds wrap the same way at 59: 60 becomes 0 and -1 becomes 59.
                if (nudMinuteSecond.Value > (decimal)nSecondMax)
                {
                    nudMinuteSecond.Value = (decimal)nMin;
                }
                else if (nudMinuteSecond.Value < (decimal)nMin )
                {
                    nudMinuteSecond.Value = (decimal)nSecondMax;
                }
                else
                {
                    if ((decimal)nValueCheck > nudMinuteSecond.Value)
                    {
                        szTemp = "0";
                    }

                    szTemp = szTemp + Convert.ToString(nudMinuteSecond.Value);
                    txtSecond.Text = szTemp;
                    txtSecond.Focus();
                    txtSecond.SelectAll();
                }
            }
        }

        private void txtMinute_Enter(object sender, EventArgs e)
        {
            bMinuteFocused  = true;
            bSecondFocused = false;
            // Seeding the spinner raises its ValueChanged handler, which rewrites the box with two
            // digits.
            nudMinuteSecond.Value = Convert.ToDecimal(txtMinute.Text);
            szPrevValue = txtMinute.Text;
        }

        private void txtMinute_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToChar(System.Windows.Forms.Keys.Enter) == e.KeyChar)
            { 
                // Enter moves from the minutes box to the seconds box.
                txtSecond.Focus();
                e.Handled = true;
            }

            if (Convert.ToChar(System.Windows.Forms.Keys.Escape) == e.KeyChar)
            {
                txtMinute.Text = szPrevValue;
                txtCookTime.Focus();
            }
            // Only '0' to '9' and Backspace get through; Keys.D0 and Keys.D9 have the character
            // codes of '0' and '9'. Escape is handled above and then also blocked here.
            if (e.KeyChar > Convert.ToChar(System.Windows.Forms.Keys.D9) || 
                e.KeyChar < Convert.ToChar(System.Windows.Forms.Keys.D0))
            {
                if (e.KeyChar != Convert.ToChar(Keys.Back))
                {
                    e.Handled = true;
                }
            }
        }

        private void txtMinute_TextChanged(object sender, EventArgs e)
        {

            // Clearing the box puts "00" back, so the later conversions to numbers see digits.
            if (0 == txtMinute.Text.Length || "" == txtMinute.Text || "  " == txtMinute.Text)
            {
                txtMinute.Text = "00";
            }
            else if (Convert.ToInt32(txtMinute.Text) > 99)
            {
                txtMinute.Text = "00";
                txtMinute.SelectAll();
            }
        }

        private void txtSecond_Enter(object sender, EventArgs e)
        {
            bSecondFocused = true;
            bMinuteFocused = false;
            nudMinuteSecond.Value = Convert.ToDecimal(txtSecond.Text);
            szPrevValue = txtSecond.Text;
        }

        private void txtSecond_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToChar(System.Windows.Forms.Keys.Enter) == e.KeyChar)
            {
                // Enter or Escape in the seconds box moves focus to the cook time or shake time
                // label. The hold time field has no target here.
                if (pEditTime.Tag == txtCookTime.Name)
                {
                    txtCookTime.Focus();
                }
                else if(pEditTime.Tag == txtShakeTime.Name)
                {
                    txtShakeTime.Focus();
                }
                e.Handled = true;
            }

            if (Convert.ToChar(System.Windows.Forms.Keys.Escape) == e.KeyChar)
            {
                txtSecond.Text = szPrevValue;
                if (pEditTime.Tag == txtCookTime.Name)
                {
                    txtCookTime.Focus();
                }
                else if(pEditTime.Tag == txtShakeTime.Name)
                {
                    txtShakeTime.Focus();
                }
            }
            if (e.KeyChar > Convert.ToChar(System.Windows.Forms.Keys.D9) || 
                e.KeyChar < Convert.ToChar(System.Windows.Forms.Keys.D0))
            {
                if (e.KeyChar != Convert.ToChar(Keys.Back))
                {
                    e.Handled = true;
                }
            }
        }

        private void txtSecond_TextChanged(object sender, EventArgs e)
        {
            if (0 == txtSecond.Text.Length || "" == txtSecond.Text || "  " == txtSecond.Text)
            {
                txtSecond.Text = "00";
            }
            else if (Convert.ToInt32(txtSecond.Text) > 59)
            {
                txtSecond.Text = "00";
                txtSecond.SelectAll();
            }
        }

        /// <summary>
        /// Builds the "mm:ss" text from the two boxes and checks the total seconds against the
        /// limit of the field named in the panel's Tag. An accepted value updates the label and the
        /// library product. A rejected value resets the boxes to the maximum and leaves the panel
        /// open.
        /// </summary>
        private void pEditTime_Leave(object sender, EventArgs e)
        {
            const int MAX_COOK_TIME_M = 99;
            const int MAX_COOK_TIME_S = 59;
            const int MAX_EXCHANGE_TIME_M = 1;
            const int MAX_EXCHANGE_TIME_S = 0;
            const int MAX_DELAY_TIME_M = 99;
            const int MAX_DELAY_TIME_S = 0;
            // The limits in seconds are 99*60+59 = 5999 for cook time, 1*60 = 60 for hold time and
            // 99*60 = 5940 for shake time.
            const int COOKTIME_MAX_VALUE = (MAX_COOK_TIME_M * 60) + MAX_COOK_TIME_S;
            const int HOLDTIME_MAX_VALUE = (MAX_EXCHANGE_TIME_M * 60) + MAX_EXCHANGE_TIME_S;
            const int SHAKETIME_MAX_VALUE = (MAX_DELAY_TIME_M * 60) + MAX_DELAY_TIME_S;
            int nTempTime;
            szTemp = "";

            // Total seconds; for example, 12:30 gives 750.
            nTempTime = (Convert.ToInt32(txtMinute.Text) * 60) + Convert.ToInt32(txtSecond.Text);

            //Adding 0 to Minutes
            if (txtMinute.Text.Length < 2)
            {
                // Pads each part to two digits, so minutes "5" and seconds "7" give "05:07".
                szTemp = szTemp + "0";
            }

            szTemp = szTemp + txtMinute.Text + ":";

            if (txtSecond.Text.Length <2)
            {
                szTemp = szTemp + "0";
            }

            szTemp = szTemp + txtSecond.Text;


            if (pEditTime.Tag == txtCookTime.Name)
            {
                // For example, a hold time of 01:30 is 90 seconds, over 60, so the boxes reset to
                // "1" and "00" and the panel stays open.
                if (((int)COOKTIME_MAX_VALUE) < nTempTime)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath),
                                    Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), 
                                    MessageBoxButtons.OK); 
                    txtMinute.Focus();
                    txtMinute.Text = Convert.ToString(MAX_COOK_TIME_M);
                    
                    if (Convert.ToString(MAX_COOK_TIME_S).Length == 1)
                    {
                        txtSecond.Text = "0" + Convert.ToString(MAX_COOK_TIME_S);
                    }
                    else
                    {
                        txtSecond.Text = Convert.ToString(MAX_COOK_TIME_S);
                    }
                    return;
                }
                txtCookTime.Text = szTemp;
                // Module1 turns the text back into a time value, which is stored in the first
                // segment.
                stMenuLibrary.Products[nProductIndex].Segments[0].CookTime = (short)(Module1.uwFmGetTimeValue(txtCookTime.Text));
                
            }

            if(pEditTime.Tag == txtHoldTime.Name)
            {
                if (((int)HOLDTIME_MAX_VALUE) < nTempTime)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath),
                                    Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), 
                                    MessageBoxButtons.OK); 
                    txtMinute.Focus();
                    txtMinute.Text = Convert.ToString(MAX_EXCHANGE_TIME_M);
                    
                    if (Convert.ToString(MAX_EXCHANGE_TIME_S).Length == 1)
                    {
                        txtSecond.Text = "0" + Convert.ToString(MAX_EXCHANGE_TIME_S);
                    }
                    else
                    {
                        txtSecond.Text = Convert.ToString(MAX_EXCHANGE_TIME_S);
                    }
                    return;
                }
                txtHoldTime.Text = szTemp;
                // The hold time is stored as a byte.
                stMenuLibrary.Products[nProductIndex].HoldTime = (byte)(Module1.uwFmGetTimeValue(txtHoldTime.Text));
                
            }
            else if(pEditTime.Tag == txtShakeTime.Name)
            {
                if (((int) SHAKETIME_MAX_VALUE) < nTempTime)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath),
                                    Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), 
                                    MessageBoxButtons.OK); 
                    txtMinute.Focus();
                    txtMinute.Text = Convert.ToString(MAX_DELAY_TIME_M);
                    
                    if (Convert.ToString(MAX_DELAY_TIME_S).Length == 1)
                    {
                        txtSecond.Text = "0" + Convert.ToString(MAX_DELAY_TIME_S);
                    }
                    else
                    {
                        txtSecond.Text = Convert.ToString(MAX_DELAY_TIME_S);
                    }
                    return;
                }
                txtShakeTime.Text = szTemp;
                stMenuLibrary.Products[nProductIndex].Alerts[0].Time = (short)(Module1.uwFmGetTimeValue(txtShakeTime.Text));
            }
            // The panel is hidden only once a value has been accepted.
            pEditTime.Visible = false;
        }

        private void nudEditValue_Enter(object sender, EventArgs e)
        {
            // Remembered so that Escape can restore it.
            nPrevValue = (int)nudEditValue.Value;
        }

        private void pbMenuIcon_MouseEnter(object sender, EventArgs e)
        {

        }
    }
}
