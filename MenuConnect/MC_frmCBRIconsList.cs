/*
 * Lets the user pick icons from an on-disk icon library and add them to, or remove them from, an
 * in-memory icon table that the caller passes in along with its recipes, categories and counts.
 * Construction reads localized captions from a language database, rescales every control by the
 * desktop scale factors, loads the library file list from an order file, and fills both list views
 * six icons per page. Add appends a 43x43 copy of the selected library icon unless an equal one is
 * already present. Remove deletes the selected table entry only when no category or recipe points
 * at it, shifts later entries down and renumbers the stored icon indexes. Because the arrays are
 * the caller's own objects, these edits are visible to the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace MenuConnect
{
    public class MC_frmCBRIconsList : Form
    {
        //**********************************************************************
        //Variable definition:
        //**********************************************************************         
        //Private Variables
        //---------------------------------------------------------------------- 
        private string szLanguage;             //Last used language 
        private string szFormTitle;            //localized current frame's title
        private string szApplicationPath;      //the path where the application exe file resids in.
        private string szDataPath;             //the path where the Fenvinix Ovens data stores in,
                                               // check the enviroment veriables.
        private OleDbConnection LanguageDBConnection;
        private OleDbDataReader OLEDBReader;
        private OleDbCommand OLEDBCommand;

        /// <summary>
        /// The caller's icon table: slots 0 to NumIcons-1 are in use, and Add and Remove write
        /// straight into this array.
        /// </summary>
        private Bitmap[] arimgCBRIcons;         // an array of icons

        /// <summary>
        /// NumIcons is the number of used icon slots; NumCategories bounds the category scan in
        /// btnRemove_Click.
        /// </summary>
        private MC_MENU_COUNT clsCBRMembersCount;
        /// <summary>
        /// Recipes and categories are only read, and their IconIndex values renumbered, so removing
        /// an icon never leaves them pointing at the wrong image.
        /// </summary>
        private MC_RECIPE[] arclsCBRRecipes;
        private MC_CATEGORY[] arclsCBRCategories;
        private MC_OVEN_CONFIGURATION clsOven;

        private int nRepoIconsPageIndex;    //the current page index - app lib icons
        private int nIconsPageIndex;        //the current page index - cbr icons
        private int nLibIconsCount;         //the count of icons in the Icons lib
        /// <summary>
        /// Library icon file names in order-file order; only the first nLibIconsCount entries are
        /// valid, and the array holds at most 256 names.
        /// </summary>
        private string[] arszLibIcons;
        /// <summary>
        /// Stores the caller's objects before vInitialization, because the view updates read the
        /// icon table and its count.
        /// </summary>
        public MC_frmCBRIconsList(
            string szViewLanguage,
            Bitmap[] _arimgCBRIcons,
            MC_OVEN_CONFIGURATION _clsOven,
            MC_MENU_COUNT _clsCBRMembersCount,
            MC_RECIPE[] _arclsCBRRecipes,
            MC_CATEGORY[] _arclsCBRCategories)
        {
            // Stays false if any step throws, so the finally block disposes the half-built form
            // while the exception still reaches the caller.
            bool bInitialized = false;
            try
            {
                InitializeComponent();
                arimgCBRIcons = _arimgCBRIcons;
                clsCBRMembersCount = _clsCBRMembersCount;
                arclsCBRRecipes = _arclsCBRRecipes;
                arclsCBRCategories = _arclsCBRCategories;
                clsOven = _clsOven;
                szLanguage = szViewLanguage;
                vInitialization();
                bInitialized = true;
            }
            finally
            {
                if (!bInitialized)
                {
                    this.Dispose();
                }
            }
        }

        /// <summary>
        /// Initialization tasks
        /// </summary>
        private void vInitialization()
        {
            LanguageDBConnection = new OleDbConnection();

            // Removing everything after the last backslash of the executable path leaves its
            // folder with a trailing separator, e.g. "dir\app.exe" becomes "dir\".
            szApplicationPath = Application.ExecutablePath; //Save path
            int nSlashPos = szApplicationPath.LastIndexOf('\\');
            szApplicationPath = szApplicationPath.Remove(nSlashPos + 1);
            // Library icons and the order file live under a fixed subfolder of the user's local
            // application data folder.
            szDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Fenvinix\\";

            // The language database sits in a subfolder beside the executable and is opened only
            // during vSetLanguage.
            LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " +
                                                     szApplicationPath +
                                                     "MC\\AppDatabase\\MC_Language.mdb";
            // Order matters: captions first, then scaling so that the image lists have their final
            // sizes, then the library file list, which sets nLibIconsCount before the library view
            // reads it.
            vSetLanguage();
            vUiDpiScale();

            arszLibIcons = new string[256];
            vLoadLibraryIcons();
            vUpdateViewAppListIcons();
            vUpdateViewCBRIcons();
            // Without visual styles the white design-time backgrounds are replaced by the system
            // control color.
            if (!System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsSupported)
            {
                //no pictures used in the form, default.            
                            //All controls use transparent color, set the form background to system control color.
                this.BackColor = System.Drawing.SystemColors.Control;
                btnAdd.BackColor = System.Drawing.SystemColors.Control;
                btnCancel.BackColor = System.Drawing.SystemColors.Control;
                btnRemove.BackColor = System.Drawing.SystemColors.Control;
                btnAppPageDown.BackColor = System.Drawing.SystemColors.Control;
                btnAppPageUp.BackColor = System.Drawing.SystemColors.Control;
                btnCbrPageDown.BackColor = System.Drawing.SystemColors.Control;
                btnCbrPageUp.BackColor = System.Drawing.SystemColors.Control;
                tabpCBRIcons.BackColor = System.Drawing.SystemColors.Control;
                tabpIconsLib.BackColor = System.Drawing.SystemColors.Control;               
            }            
        }

        /// <summary>
        /// Query database and return the matching rows
        /// </summary>
        /// <param name="szLanguage">Language</param>
        /// <param name="szTextId">Text ID</param>
        /// <returns>The row of data matching the query</returns>
        private string szGetText(string szLanguage, string szTextId)
        {
            // On any failure (closed connection, unknown language column, no matching row) the
            // text id itself is returned, so a caption is never empty.
            string szOutput;
            try
            {
                string connectionString;
                // The language name is used as a column name, so any "]" is doubled to keep it
                // inside the bracketed identifier; the object id is passed as a positional "?"
                // parameter.
                connectionString = "SELECT " +
                                    "[" + szLanguage.Replace("]", "]]") + "]" +
                                    " FROM " +
                                    "UI_Languages" +
                                    " WHERE     (" +
                                    "ObjectId" +
                                    "= ?)";
                OLEDBCommand = new OleDbCommand(connectionString, LanguageDBConnection);
                // Ids are looked up with the prefix "11:", e.g. "tabpCBRIcons" is queried as
                // "11:tabpCBRIcons".
                OLEDBCommand.Parameters.AddWithValue("@ObjectId", "11:" + szTextId);
                OLEDBReader = OLEDBCommand.ExecuteReader();
                // If Read finds no row, GetString throws and the catch returns the text id.
                OLEDBReader.Read();
                szOutput = OLEDBReader.GetString(0);
            }
            catch (Exception)
            {
                szOutput = szTextId;
            }
            return szOutput;
        }

        /// <summary>
        /// Query the database for language texts
        /// </summary>
        private void vSetLanguage()
        {
            Exception exception = null;
            try
            {
                // An open failure is only reported; the szGetText calls below then fall back to
                // plain control names.
                LanguageDBConnection.Open();
            }
            catch (Exception ex)
            {
                exception = ex;
                MessageBox.Show(exception.Message);
            }

            //Form title
            szFormTitle = szGetText(szLanguage, this.Name);
            //**********************************************************************
            //Tap pages title
            //**********************************************************************            
            tabpCBRIcons.Text = szGetText(szLanguage, tabpCBRIcons.Name);
            tabpIconsLib.Text = szGetText(szLanguage, tabpIconsLib.Name);

            // Each szGetText call replaces OLEDBReader, so only the last reader is closed here,
            // before the connection itself.
            if ((OLEDBReader != null) && (!OLEDBReader.IsClosed))
            {
                OLEDBReader.Close();
            }
            LanguageDBConnection.Close();

            // The window title joins the oven model and the localized form title.
            this.Text = clsOven.OvenModel + " - " + szFormTitle;
        }

        /// <summary>
        /// update app's list of all icons.
        /// </summary>
        private void vUpdateViewAppListIcons()
        {
            int i;
            // Page n shows library entries n*6 to n*6+5; e.g. page 2 starts at entry 12.
            int nAppIconsListIndex = nRepoIconsPageIndex * 6;
            Exception exception = null;
            Bitmap imgBitmap = null;

            // The image list and items are rebuilt from scratch, so each list holds only the
            // current page; item i uses image i.
            lstAppIcons.Images.Clear();
            lstViewAppIcons.Items.Clear();
            lstViewAppIcons.BeginUpdate();
            for (i = 0; i < 6; i++)
            {
                // A short last page stops at the library count, e.g. 14 icons leave 2 items on
                // page 2.
                if (nAppIconsListIndex + i >= nLibIconsCount)
                {
                    break;
                }
                try
                {
                    // Separators are converted so the same relative path works where the separator
                    // is not a backslash.
                    imgBitmap = new Bitmap((szDataPath +
                                   @"MC\IconsLib\" +
                                   arszLibIcons[nAppIconsListIndex + i]).Replace('\\', Path.DirectorySeparatorChar));
                    // Library files are shrunk to 43x43 before being added, matching the size of
                    // icons stored by btnAdd_Click.
                    lstAppIcons.Images.Add(Module1.imgResizeImage(imgBitmap, 43, 43));
                    lstViewAppIcons.Items.Add("", i);

                }
                catch (Exception ex)
                {
                    // A file that fails to load is reported and skipped; the loop goes on with the
                    // next entry.
                    exception = ex;
                    MessageBox.Show(exception.Message);
                }
            }
            lstViewAppIcons.EndUpdate();
        }

        /// <summary>
        /// Shows six entries of the caller's icon table, starting at nIconsPageIndex*6 and stopping
        /// at NumIcons; the bitmaps are added as they are, without resizing.
        /// </summary>
        private void vUpdateViewCBRIcons()
        {
            int i;
            int nCBRIconsListIndex = nIconsPageIndex * 6;

            lstCBRIcons.Images.Clear();
            lstViewCBRIcons.Items.Clear();
            lstViewCBRIcons.BeginUpdate();
            for (i = 0; i < 6; i++)
            {
                if (nCBRIconsListIndex + i >= clsCBRMembersCount.NumIcons)
                {
                    break;
                }
                lstCBRIcons.Images.Add(arimgCBRIcons[nCBRIconsListIndex + i]);
                lstViewCBRIcons.Items.Add("", i);
            }
            lstViewCBRIcons.EndUpdate();
        }

        private void vLoadLibraryIcons()
        {   
            // Reads the order file into arszLibIcons and sets nLibIconsCount to the number of
            // entries whose file exists in the icon folder.
            StreamReader IconsOrdersIniFile = null;
            int nIconIndex = 0;
            MC_frmAppDatabase fm = null;
            // When the icon folder is missing, an MC_frmAppDatabase instance is created and its
            // vLoadLibraryIcons called before the order file is read.
            if (!Directory.Exists(szDataPath + @"MC\IconsLib\"))
            //if directory not exists, recover/upgrade data.
            {
                //use rebuild        
                fm = new MC_frmAppDatabase(szLanguage, true);
                fm.vLoadLibraryIcons();
            }
            try
            {
             //read the ini file after rebuid
                IconsOrdersIniFile = new StreamReader(szDataPath + @"MC\IconsOrders.ini");
                // Each line is a file name; the index advances only when that file exists, so a
                // missing entry is overwritten by the next line, e.g. lines a, b (missing), c give
                // [0]=a, [1]=c and a count of 2.
                while (!IconsOrdersIniFile.EndOfStream)
                {
                    arszLibIcons[nIconIndex] = IconsOrdersIniFile.ReadLine();
                    if (File.Exists(szDataPath + @"MC\IconsLib\" + arszLibIcons[nIconIndex]))
                    {
                        nIconIndex++;
                    }
                }
                if (IconsOrdersIniFile != null)
                {
                    IconsOrdersIniFile.Close();
                }
                // Reached only when the whole file was read; after any exception the count keeps
                // its earlier value, 0 at construction, and the library page stays empty.
                nLibIconsCount = nIconIndex;
            }
            catch (Exception)
            {
                if (IconsOrdersIniFile != null)
                {
                    IconsOrdersIniFile.Close();
                }
            }
        }

        /// <summary>
        /// Multiplies the size and location of each control, button image, column width, tab header
        /// size and image list size by the horizontal and vertical factors; casting to int
        /// truncates, e.g. a 52-pixel button at factor 1.25 becomes 65.
        /// </summary>
        private void vUiDpiScale()
        {
            //**********************************************************************
            //scale, Scaling basis is 96dpi (1024*768)
            //**********************************************************************

            //Scale the from render resolution to desktop resolution
            float hScale = Module1.fGetHorizontalScale();
            float vScale = Module1.fGetVerticalScale();
            Size tempSize = new Size();
            Point tempPoint = new Point();

            tempSize.Width = (int)((float)(this.Size.Width) * hScale);
            tempSize.Height = (int)((float)(this.Size.Height) * vScale);
            this.Size = tempSize;

            //----------------------------------------------------------------------
            //Buttons:
            //----------------------------------------------------------------------
            //Button btnAdd:
            tempSize.Width = (int)((float)(this.btnAdd.Size.Width) * hScale);
            tempSize.Height = (int)((float)(this.btnAdd.Size.Height) * vScale);
            this.btnAdd.Size = tempSize;
            //scale background image            
            tempSize.Width = (int)((float)(this.btnAdd.BackgroundImage.Width) * hScale);
            tempSize.Height = (int)((float)(this.btnAdd.BackgroundImage.Height) * vScale);
            this.btnAdd.BackgroundImage = Module1.imgResizeImage(this.btnAdd.BackgroundImage,
                                                                 tempSize.Width, 
                                                                 tempSize.Height);
            // Locations are scaled as well as sizes so that the gaps between controls grow at the
            // same rate.
            tempPoint.X = (int)((float)(this.btnAdd.Location.X) * hScale);
            tempPoint.Y = (int)((float)(this.btnAdd.Location.Y) * vScale);
            this.btnAdd.Location = tempPoint;
            
            tempSize.Width = (int)((float)(this.btnAppPageDown.Size.Width) * hScale);
            tempSize.Height = (int)((float)(this.btnAppPageDown.Size.Height) * vScale);
            this.btnAppPageDown.Size = tempSize;
            //scale background image            
            tempSize.Width = (int)((float)(this.btnAppPageDown.BackgroundImage.Width) * hScale);
            tempSize.Height = (int)((float)(this.btnAppPageDown.BackgroundImage.Height) * vScale);
            this.btnAppPageDown.BackgroundImage = Module1.imgResizeImage(this.btnAppPageDown.BackgroundImage,
                                                                 tempSize.Width, tempSize.Height); 
            
            tempPoint.X = (int)((float)(this.btnAppPageDown.Location.X) * hScale);
            tempPoint.Y = (int)((float)(this.btnAppPageDown.Location.Y) * vScale);
            this.btnAppPageDown.Location = tempPoint;
            
            tempSize.Width = (int)((float)(this.btnAppPageUp.Size.Width) * hScale);
            tempSize.Height = (int)((float)(this.btnAppPageUp.Size.Height) * vScale);
            this.btnAppPageUp.Size = tempSize;
            //scale background image            
            tempSize.Width = (int)((float)(this.btnAppPageUp.BackgroundImage.Width) * hScale);
            tempSize.Height = (int)((float)(this.btnAppPageUp.BackgroundImage.Height) * vScale);
            this.btnAppPageUp.BackgroundImage = Module1.imgResizeImage(this.btnAppPageUp.BackgroundImage,
                                                                 tempSize.Width, tempSize.Height);             
            tempPoint.X = (int)((float)(this.btnAppPageUp.Location.X) * hScale);
            tempPoint.Y = (int)((float)(this.btnAppPageUp.Location.Y) * vScale);
            this.btnAppPageUp.Location = tempPoint;
            
            tempSize.Width = (int)((float)(this.btnCancel.Size.Width) * hScale);
            tempSize.Height = (int)((float)(this.btnCancel.Size.Height) * vScale);
            this.btnCancel.Size = tempSize;
            //scale background image            
            tempSize.Width = (int)((float)(this.btnCancel.BackgroundImage.Width) * hScale);
            tempSize.Height = (int)((float)(this.btnCancel.BackgroundImage.Height) * vScale);
            this.btnCancel.BackgroundImage = Module1.imgResizeImage(this.btnCancel.BackgroundImage,
                                                                 tempSize.Width, tempSize.Height);            
            tempPoint.X = (int)((float)(this.btnCancel.Location.X) * hScale);
            tempPoint.Y = (int)((float)(this.btnCancel.Location.Y) * vScale);
            this.btnCancel.Location = tempPoint;
            
            tempSize.Width = (int)((float)(this.btnCbrPageDown.Size.Width) * hScale);
            tempSize.Height = (int)((float)(this.btnCbrPageDown.Size.Height) * vScale);
            this.btnCbrPageDown.Size = tempSize;
            //scale background image            
            tempSize.Width = (int)((float)(this.btnCbrPageDown.BackgroundImage.Width) * hScale);
            tempSize.Height = (int)((float)(this.btnCbrPageDown.BackgroundImage.Height) * vScale);
            this.btnCbrPageDown.BackgroundImage = Module1.imgResizeImage(this.btnCbrPageDown.BackgroundImage,
                                                                 tempSize.Width, tempSize.Height);            
            tempPoint.X = (int)((float)(this.btnCbrPageDown.Location.X) * hScale);
            tempPoint.Y = (int)((float)(this.btnCbrPageDown.Location.Y) * vScale);
            this.btnCbrPageDown.Location = tempPoint;
            
            tempSize.Width = (int)((float)(this.btnCbrPageUp.Size.Width) * hScale);
            tempSize.Height = (int)((float)(this.btnCbrPageUp.Size.Height) * vScale);
            this.btnCbrPageUp.Size = tempSize;
            //scale background image            
            tempSize.Width = (int)((float)(this.btnCbrPageUp.BackgroundImage.Width) * hScale);
            tempSize.Height = (int)((float)(this.btnCbrPageUp.BackgroundImage.Height) * vScale);
            this.btnCbrPageUp.BackgroundImage = Module1.imgResizeImage(this.btnCbrPageUp.BackgroundImage,
            tempSize.Width, tempSize.Height); 
            
            tempPoint.X = (int)((float)(this.btnCbrPageUp.Location.X) * hScale);
            tempPoint.Y = (int)((float)(this.btnCbrPageUp.Location.Y) * vScale);
            this.btnCbrPageUp.Location = tempPoint;
            
            tempSize.Width = (int)((float)(this.btnRemove.Size.Width) * hScale);
            tempSize.Height = (int)((float)(this.btnRemove.Size.Height) * vScale);
            this.btnRemove.Size = tempSize;
            //scale background image            
            tempSize.Width = (int)((float)(this.btnRemove.BackgroundImage.Width) * hScale);
            tempSize.Height = (int)((float)(this.btnRemove.BackgroundImage.Height) * vScale);
            this.btnRemove.BackgroundImage = Module1.imgResizeImage(this.btnRemove.BackgroundImage,
                                                                 tempSize.Width, tempSize.Height);             
            
            tempPoint.X = (int)((float)(this.btnRemove.Location.X) * hScale);
            tempPoint.Y = (int)((float)(this.btnRemove.Location.Y) * vScale);
            this.btnRemove.Location = tempPoint;
            //----------------------------------------------------------------------
            //ListView
            //----------------------------------------------------------------------             
            tempSize.Width = (int)((float)(this.lstViewAppIcons.Size.Width) * hScale);
            tempSize.Height = (int)((float)(this.lstViewAppIcons.Size.Height) * vScale);
            this.lstViewAppIcons.Size = tempSize;
            // The single header-less column is widened with the list so rows still fill the full
            // width.
            this.lstViewAppIcons.Columns[0].Width = (int)((float)(this.lstViewAppIcons.Columns[0].Width) * hScale);            
            tempPoint.X = (int)((float)(this.lstViewAppIcons.Location.X) * hScale);
            tempPoint.Y = (int)((float)(this.lstViewAppIcons.Location.Y) * vScale);
            this.lstViewAppIcons.Location = tempPoint;
            
            tempSize.Width = (int)((float)(this.lstViewCBRIcons.Size.Width) * hScale);
            tempSize.Height = (int)((float)(this.lstViewCBRIcons.Size.Height) * vScale);
            this.lstViewCBRIcons.Size = tempSize;
            this.lstViewCBRIcons.Columns[0].Width = (int)((float)(this.lstViewCBRIcons.Columns[0].Width) * hScale);
            tempPoint.X = (int)((float)(this.lstViewCBRIcons.Location.X) * hScale);
            tempPoint.Y = (int)((float)(this.lstViewCBRIcons.Location.Y) * vScale);
            this.lstViewCBRIcons.Location = tempPoint;
            //----------------------------------------------------------------------
            //TabControl
            //---------------------------------------------------------------------- 
            tempSize.Width = (int)((float)(this.tabCBRIcons.Size.Width) * hScale);
            tempSize.Height = (int)((float)(this.tabCBRIcons.Size.Height) * vScale);
            this.tabCBRIcons.Size = tempSize;
            // Tab header sizes are scaled so the scaled tab images below still fit in the headers.
            tempSize.Width = (int)((float)(this.tabCBRIcons.ItemSize.Width) * hScale);
            tempSize.Height = (int)((float)(this.tabCBRIcons.ItemSize.Height) * vScale);
            this.tabCBRIcons.ItemSize = tempSize;
            tempPoint.X = (int)((float)(this.tabCBRIcons.Location.X) * hScale);
            tempPoint.Y = (int)((float)(this.tabCBRIcons.Location.Y) * vScale);
            this.tabCBRIcons.Location = tempPoint;

            tempSize.Width = (int)((float)(this.tabIconsLib.Size.Width) * hScale);
            tempSize.Height = (int)((float)(this.tabIconsLib.Size.Height) * vScale);
            this.tabIconsLib.Size = tempSize;
            tempSize.Width = (int)((float)(this.tabIconsLib.ItemSize.Width) * hScale);
            tempSize.Height = (int)((float)(this.tabIconsLib.ItemSize.Height) * vScale);
            this.tabIconsLib.ItemSize = tempSize;
            tempPoint.X = (int)((float)(this.tabIconsLib.Location.X) * hScale);
            tempPoint.Y = (int)((float)(this.tabIconsLib.Location.Y) * vScale);
            this.tabIconsLib.Location = tempPoint;

            //----------------------------------------------------------------------
            //Icon lists
            //---------------------------------------------------------------------- 
            tempSize.Width = (int)((float)(this.lstAppIcons.ImageSize.Width) * hScale);
            tempSize.Height = (int)((float)(this.lstAppIcons.ImageSize.Height) * vScale);
            this.lstAppIcons.ImageSize = tempSize;

            tempSize.Width = (int)((float)(this.lstCBRIcons.ImageSize.Width) * hScale);
            tempSize.Height = (int)((float)(this.lstCBRIcons.ImageSize.Height) * vScale);
            this.lstCBRIcons.ImageSize = tempSize;

            tempSize.Width = (int)((float)(this.lstTapPageIcons.ImageSize.Width) * hScale);
            tempSize.Height = (int)((float)(this.lstTapPageIcons.ImageSize.Height) * vScale);
            this.lstTapPageIcons.ImageSize = tempSize;

            // The tab image list is filled from resized copies of the design-time buffer list, so
            // the tab picture matches the scaled header size.
            for (int i = 0; i < this.lstTapPageIconsBuff.Images.Count; i++)
            {
                this.lstTapPageIcons.Images.Add(Module1.imgResizeImage(
                                                this.lstTapPageIconsBuff.Images[i],
                                                tempSize.Width, tempSize.Height));
            }            
            // Tab images are reassigned once the tab image list actually holds images.
            tabCBRIcons.TabPages[0].ImageIndex = 0;
            tabIconsLib.TabPages[0].ImageIndex = 0;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Image imgNewImage = null;
            string szMsg = null;
            Bitmap imgBitmap = null;
            int nNumIcons;//icon count before adding a new icon to the array
            Exception exception = null;
            string FullPath = null;
            // With nothing selected in the library list the click does nothing.
            if( 0 >= lstViewAppIcons.SelectedItems.Count)
            {
                
            }
            else
            {
                // The table takes at most 256 icons; if no localized message is found, the English
                // text is shown.
                if ((clsCBRMembersCount.NumIcons >= 256))
                {
                    szMsg = Module1.szGetMessageText("MSG_ICONS_REPO_FULL",
                                                      szLanguage,
                                                      szApplicationPath);
                    if (szMsg == null) { szMsg = "Icons repository is full"; }
                    MessageBox.Show(szMsg);
                    return;
                }

                // The selected row is mapped back to its library entry through the page offset,
                // e.g. row 3 on page 2 is entry 15.
                FullPath = szDataPath + @"MC\IconsLib\"
                           + arszLibIcons[nRepoIconsPageIndex * 6 + lstViewAppIcons.SelectedItems[0].Index];
                try
                {   
                    // The file is loaded, shrunk to 43x43 and copied into a new Bitmap, which is
                    // the object stored in the table.
                    imgNewImage = Image.FromFile(FullPath.Replace('\\', Path.DirectorySeparatorChar));
                    imgNewImage = Module1.imgResizeImage(imgNewImage, 43, 43);
                    imgBitmap = new Bitmap(imgNewImage);
                }
                catch (Exception ex)
                {
                    exception = ex;
                    MessageBox.Show(exception.Message);
                    return;
                }
                //If this icon already exists, nothing to add:
                if (Module1.swIsIconExist(imgBitmap, arimgCBRIcons) >= 0)
                {
                    return;
                }
                
               // The new icon goes into the first free slot, after which the count grows by one.
               nNumIcons = clsCBRMembersCount.NumIcons;
               arimgCBRIcons[nNumIcons] = imgBitmap;
               clsCBRMembersCount.NumIcons++;
               // Jumps to the page holding the new icon: a new count of 7 gives 7/6 = page 1,
               // while a count of 6 is a full page 0, so 6/6-1 = 0.
               if ((clsCBRMembersCount.NumIcons % 6) != 0)
               {
                   nIconsPageIndex = clsCBRMembersCount.NumIcons / 6;
               }
               else
               {
                   nIconsPageIndex = clsCBRMembersCount.NumIcons / 6 - 1;
               }
               vUpdateViewCBRIcons();
               // The pre-add count modulo 6 is the new icon's row on that page, e.g. slot 6 is row
               // 0 of page 1.
               lstViewCBRIcons.Items[nNumIcons % 6].Selected = true;
               lstViewCBRIcons.Focus();

               // Focus has moved to the table list, so only Remove stays available.
               btnAdd.Enabled = false;
               btnRemove.Enabled = true;           
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            int i, j;
            string szMsg = null;

            if (0 >= lstViewCBRIcons.SelectedItems.Count)
            {   
            }
            else
            {
                // j is the absolute table index of the selected row, e.g. row 2 on page 1 is slot
                // 8.
                j = lstViewCBRIcons.SelectedItems[0].Index + nIconsPageIndex * 6;
                
                // Slots 0 and 1 can never be removed.
                if (0 == j || 1 == j)
                {
                    return;
                }

                // An icon still referenced by a category is kept and a message is shown.
                for (i = 0; i < clsCBRMembersCount.NumCategories; i++)
                {
                    
                    if (j == arclsCBRCategories[i].IconIndex)
                    {
                        szMsg = Module1.szGetMessageText("MSG_ICON_IS_USED",
                                                          szLanguage,
                                                          szApplicationPath);
                        if (szMsg == null) { szMsg = "Icon is used"; }
                        MessageBox.Show(szMsg);
                        return;
                    }
                }
                // The recipe scan covers a fixed 1024 slots and skips empty (null) ones.
                for (i = 0; i < 1024; i++)
                {
                    if (arclsCBRRecipes[i] != null && j == arclsCBRRecipes[i].IconIndex)
                    {
                        szMsg = Module1.szGetMessageText("MSG_ICON_IS_USED",
                                                          szLanguage,
                                                          szApplicationPath);
                        if (szMsg == null) { szMsg = "Icon is used"; }
                        MessageBox.Show(szMsg);
                        return;
                    }
                }

                // Later entries move down by one so the table stays without gaps.
                for (i = j; i < clsCBRMembersCount.NumIcons - 1; i++)
                {
                    arimgCBRIcons[i] = arimgCBRIcons[i + 1];
                }

                clsCBRMembersCount.NumIcons--;
                // After the count drops, the old last slot holds a duplicate reference and is
                // cleared.
                arimgCBRIcons[clsCBRMembersCount.NumIcons] = null;

                // Any stored index above the removed slot is decremented so it keeps pointing at
                // the same image after the shift; no index can equal j, because the scans above
                // returned first.
                for (i = 0; i < arclsCBRRecipes.Length; i++)
                {
                    if (arclsCBRRecipes[i] != null && arclsCBRRecipes[i].IconIndex > j)
                        arclsCBRRecipes[i].IconIndex--;
                }

                for (i = 0; i < arclsCBRCategories.Length; i++)
                {
                    if (arclsCBRCategories[i] != null && arclsCBRCategories[i].IconIndex > j)
                        arclsCBRCategories[i].IconIndex--;
                }

                // If the removed entry was the only one on the last page, the view steps back a
                // page: with 7 icons, removing slot 6 leaves 6, and 6 % 6 == 0 moves to page 0.
                if ((j == clsCBRMembersCount.NumIcons) && (j != 0) && (j % 6 == 0))
                {
                    nIconsPageIndex--;
                }

                vUpdateViewCBRIcons();

                // The refreshed list has no selection, so both buttons are disabled until the user
                // picks again.
                btnAdd.Enabled = false;
                btnRemove.Enabled = false;
            }
        }

        private void lstViewAppIcons_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Add is offered only for a library selection and Remove only for a table selection
            // (see lstViewCBRIcons_SelectedIndexChanged).
            if (0 < lstViewAppIcons.SelectedItems.Count)
            {
                btnAdd.Enabled = true;
                btnRemove.Enabled = false;
            }
            else
            {
                btnAdd.Enabled = false;
                btnRemove.Enabled = false;
            }
        }

        private void lstViewCBRIcons_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (0 < lstViewCBRIcons.SelectedItems.Count)
            {
                btnAdd.Enabled = false;
                btnRemove.Enabled = true;
            }
            else
            {
                btnAdd.Enabled = false;
                btnRemove.Enabled = false;
            }
        }

        private void lstViewAppIcons_Enter(object sender, EventArgs e)
        {
            // Entering one list clears the selection in the other, so at most one list has a
            // selected row and the button states follow that list.
            if (0 < lstViewCBRIcons.SelectedItems.Count)
                lstViewCBRIcons.SelectedItems[0].Selected = false;
        }

        private void lstViewCBRIcons_Enter(object sender, EventArgs e)
        {
            if (0 < lstViewAppIcons.SelectedItems.Count)
                lstViewAppIcons.SelectedItems[0].Selected = false;
        }

        /// <summary>
        /// there's 6 icons per page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCbrPageDown_Click(object sender, EventArgs e)
        {
            // Moves forward only while the next page would start below the icon count; with 12
            // icons, page 1 is the last, since 2*6 < 12 is false.
            if ((nIconsPageIndex + 1) * 6 < clsCBRMembersCount.NumIcons)
            {
                nIconsPageIndex++;
                vUpdateViewCBRIcons();
            }
        }

        private void btnCbrPageUp_Click(object sender, EventArgs e)
        {
            // Page 0 is the lower bound.
            if (nIconsPageIndex != 0)
            {
                nIconsPageIndex--;
                vUpdateViewCBRIcons();
            }
        }

        private void btnAppPageDown_Click(object sender, EventArgs e)
        {
            // Same bound as the table pages, using the library count.
            if ((nRepoIconsPageIndex + 1) * 6 < nLibIconsCount)
            {
                nRepoIconsPageIndex++;
                vUpdateViewAppListIcons();
            }
        }

        private void btnAppPageUp_Click(object sender, EventArgs e)
        {
            if (nRepoIconsPageIndex != 0)
            {
                nRepoIconsPageIndex--;
                vUpdateViewAppListIcons();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the form does not dispose the
            // caller's bitmaps or arrays.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls at their design size, which vUiDpiScale then multiplies; Add and
        /// Remove start disabled, and the cancel button's DialogResult plus the form's CancelButton
        /// let Esc close the dialog with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MC_frmCBRIconsList));
            this.lstCBRIcons = new System.Windows.Forms.ImageList(this.components);
            this.lstAppIcons = new System.Windows.Forms.ImageList(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.lstTapPageIcons = new System.Windows.Forms.ImageList(this.components);
            this.btnAppPageUp = new System.Windows.Forms.Button();
            this.btnAppPageDown = new System.Windows.Forms.Button();
            this.btnCbrPageUp = new System.Windows.Forms.Button();
            this.btnCbrPageDown = new System.Windows.Forms.Button();
            this.lstViewAppIcons = new System.Windows.Forms.ListView();
            this.items = new System.Windows.Forms.ColumnHeader();
            this.lstViewCBRIcons = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.tabIconsLib = new System.Windows.Forms.TabControl();
            this.tabpIconsLib = new System.Windows.Forms.TabPage();
            this.tabCBRIcons = new System.Windows.Forms.TabControl();
            this.tabpCBRIcons = new System.Windows.Forms.TabPage();
            this.lstTapPageIconsBuff = new System.Windows.Forms.ImageList(this.components);
            this.tabIconsLib.SuspendLayout();
            this.tabpIconsLib.SuspendLayout();
            this.tabCBRIcons.SuspendLayout();
            this.tabpCBRIcons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstCBRIcons
            // 
            this.lstCBRIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstCBRIcons.ImageSize = new System.Drawing.Size(43, 43);
            this.lstCBRIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lstAppIcons
            // 
            this.lstAppIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstAppIcons.ImageSize = new System.Drawing.Size(43, 43);
            this.lstAppIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 377);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(56, 42);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // lstTapPageIcons
            // 
            this.lstTapPageIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.lstTapPageIcons.ImageSize = new System.Drawing.Size(53, 53);
            this.lstTapPageIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnAppPageUp
            // 
            this.btnAppPageUp.BackColor = System.Drawing.Color.White;
            this.btnAppPageUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAppPageUp.BackgroundImage")));
            this.btnAppPageUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAppPageUp.Location = new System.Drawing.Point(226, 16);
            this.btnAppPageUp.Name = "btnAppPageUp";
            this.btnAppPageUp.Size = new System.Drawing.Size(52, 65);
            this.btnAppPageUp.TabIndex = 1;
            this.btnAppPageUp.UseVisualStyleBackColor = false;
            this.btnAppPageUp.Click += new System.EventHandler(this.btnAppPageUp_Click);
            // 
            // btnAppPageDown
            // 
            this.btnAppPageDown.BackColor = System.Drawing.Color.White;
            this.btnAppPageDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAppPageDown.BackgroundImage")));
            this.btnAppPageDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAppPageDown.Location = new System.Drawing.Point(226, 219);
            this.btnAppPageDown.Name = "btnAppPageDown";
            this.btnAppPageDown.Size = new System.Drawing.Size(52, 65);
            this.btnAppPageDown.TabIndex = 2;
            this.btnAppPageDown.UseVisualStyleBackColor = false;
            this.btnAppPageDown.Click += new System.EventHandler(this.btnAppPageDown_Click);
            // 
            // btnCbrPageUp
            // 
            this.btnCbrPageUp.BackColor = System.Drawing.Color.White;
            this.btnCbrPageUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCbrPageUp.BackgroundImage")));
            this.btnCbrPageUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCbrPageUp.Location = new System.Drawing.Point(226, 16);
            this.btnCbrPageUp.Name = "btnCbrPageUp";
            this.btnCbrPageUp.Size = new System.Drawing.Size(52, 65);
            this.btnCbrPageUp.TabIndex = 1;
            this.btnCbrPageUp.UseVisualStyleBackColor = false;
            this.btnCbrPageUp.Click += new System.EventHandler(this.btnCbrPageUp_Click);
            // 
            // btnCbrPageDown
            // 
            this.btnCbrPageDown.BackColor = System.Drawing.Color.White;
            this.btnCbrPageDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCbrPageDown.BackgroundImage")));
            this.btnCbrPageDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCbrPageDown.Location = new System.Drawing.Point(226, 219);
            this.btnCbrPageDown.Name = "btnCbrPageDown";
            this.btnCbrPageDown.Size = new System.Drawing.Size(52, 65);
            this.btnCbrPageDown.TabIndex = 2;
            this.btnCbrPageDown.UseVisualStyleBackColor = false;
            this.btnCbrPageDown.Click += new System.EventHandler(this.btnCbrPageDown_Click);
            // 
            // lstViewAppIcons
            // 
            this.lstViewAppIcons.BackColor = System.Drawing.Color.White;
            this.lstViewAppIcons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstViewAppIcons.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.items});
            this.lstViewAppIcons.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewAppIcons.FullRowSelect = true;
            this.lstViewAppIcons.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewAppIcons.HideSelection = false;
            this.lstViewAppIcons.Location = new System.Drawing.Point(6, 16);
            this.lstViewAppIcons.MultiSelect = false;
            this.lstViewAppIcons.Name = "lstViewAppIcons";
            this.lstViewAppIcons.Scrollable = false;
            this.lstViewAppIcons.ShowGroups = false;
            this.lstViewAppIcons.Size = new System.Drawing.Size(215, 268);
            this.lstViewAppIcons.SmallImageList = this.lstAppIcons;
            this.lstViewAppIcons.TabIndex = 0;
            this.lstViewAppIcons.TileSize = new System.Drawing.Size(218, 50);
            this.lstViewAppIcons.UseCompatibleStateImageBehavior = false;
            this.lstViewAppIcons.View = System.Windows.Forms.View.Details;
            this.lstViewAppIcons.SelectedIndexChanged += new System.EventHandler(this.lstViewAppIcons_SelectedIndexChanged);
            this.lstViewAppIcons.Enter += new System.EventHandler(this.lstViewAppIcons_Enter);
            // 
            // items
            // 
            this.items.Width = 212;
            // 
            // lstViewCBRIcons
            // 
            this.lstViewCBRIcons.BackColor = System.Drawing.Color.White;
            this.lstViewCBRIcons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstViewCBRIcons.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lstViewCBRIcons.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewCBRIcons.FullRowSelect = true;
            this.lstViewCBRIcons.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewCBRIcons.HideSelection = false;
            this.lstViewCBRIcons.Location = new System.Drawing.Point(6, 16);
            this.lstViewCBRIcons.MultiSelect = false;
            this.lstViewCBRIcons.Name = "lstViewCBRIcons";
            this.lstViewCBRIcons.Scrollable = false;
            this.lstViewCBRIcons.ShowGroups = false;
            this.lstViewCBRIcons.Size = new System.Drawing.Size(215, 268);
            this.lstViewCBRIcons.SmallImageList = this.lstCBRIcons;
            this.lstViewCBRIcons.TabIndex = 0;
            this.lstViewCBRIcons.TileSize = new System.Drawing.Size(218, 50);
            this.lstViewCBRIcons.UseCompatibleStateImageBehavior = false;
            this.lstViewCBRIcons.View = System.Windows.Forms.View.Details;
            this.lstViewCBRIcons.SelectedIndexChanged += new System.EventHandler(this.lstViewCBRIcons_SelectedIndexChanged);
            this.lstViewCBRIcons.Enter += new System.EventHandler(this.lstViewCBRIcons_Enter);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 212;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.White;
            this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAdd.Enabled = false;
            this.btnAdd.Location = new System.Drawing.Point(298, 156);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(52, 52);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.White;
            this.btnRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRemove.BackgroundImage")));
            this.btnRemove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(298, 224);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(52, 52);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // tabIconsLib
            // 
            this.tabIconsLib.Controls.Add(this.tabpIconsLib);
            this.tabIconsLib.ImageList = this.lstTapPageIcons;
            this.tabIconsLib.ItemSize = new System.Drawing.Size(78, 63);
            this.tabIconsLib.Location = new System.Drawing.Point(356, 0);
            this.tabIconsLib.Name = "tabIconsLib";
            this.tabIconsLib.SelectedIndex = 0;
            this.tabIconsLib.Size = new System.Drawing.Size(292, 371);
            this.tabIconsLib.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabIconsLib.TabIndex = 3;
            this.tabIconsLib.Tag = "";
            // 
            // tabpIconsLib
            // 
            this.tabpIconsLib.BackColor = System.Drawing.Color.White;
            this.tabpIconsLib.Controls.Add(this.btnAppPageUp);
            this.tabpIconsLib.Controls.Add(this.lstViewAppIcons);
            this.tabpIconsLib.Controls.Add(this.btnAppPageDown);
            this.tabpIconsLib.ImageIndex = 0;
            this.tabpIconsLib.Location = new System.Drawing.Point(4, 67);
            this.tabpIconsLib.Name = "tabpIconsLib";
            this.tabpIconsLib.Padding = new System.Windows.Forms.Padding(3);
            this.tabpIconsLib.Size = new System.Drawing.Size(284, 300);
            this.tabpIconsLib.TabIndex = 0;
            // 
            // tabCBRIcons
            // 
            this.tabCBRIcons.Controls.Add(this.tabpCBRIcons);
            this.tabCBRIcons.ImageList = this.lstTapPageIcons;
            this.tabCBRIcons.ItemSize = new System.Drawing.Size(78, 63);
            this.tabCBRIcons.Location = new System.Drawing.Point(0, 0);
            this.tabCBRIcons.Name = "tabCBRIcons";
            this.tabCBRIcons.SelectedIndex = 0;
            this.tabCBRIcons.Size = new System.Drawing.Size(292, 371);
            this.tabCBRIcons.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabCBRIcons.TabIndex = 0;
            this.tabCBRIcons.Tag = "";
            // 
            // tabpCBRIcons
            // 
            this.tabpCBRIcons.BackColor = System.Drawing.Color.White;
            this.tabpCBRIcons.Controls.Add(this.btnCbrPageUp);
            this.tabpCBRIcons.Controls.Add(this.lstViewCBRIcons);
            this.tabpCBRIcons.Controls.Add(this.btnCbrPageDown);
            this.tabpCBRIcons.ImageIndex = 0;
            this.tabpCBRIcons.Location = new System.Drawing.Point(4, 67);
            this.tabpCBRIcons.Name = "tabpCBRIcons";
            this.tabpCBRIcons.Padding = new System.Windows.Forms.Padding(3);
            this.tabpCBRIcons.Size = new System.Drawing.Size(284, 300);
            this.tabpCBRIcons.TabIndex = 0;
            // 
            // lstTapPageIconsBuff
            // 
            this.lstTapPageIconsBuff.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstTapPageIconsBuff.ImageStream")));
            this.lstTapPageIconsBuff.TransparentColor = System.Drawing.Color.Transparent;
            this.lstTapPageIconsBuff.Images.SetKeyName(0, "Picture.png");
            // 
            // MC_frmCBRIconsList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(647, 431);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.tabCBRIcons);
            this.Controls.Add(this.tabIconsLib);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MC_frmCBRIconsList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "11";
            this.Text = "CBR Icons List";
            this.tabIconsLib.ResumeLayout(false);
            this.tabpIconsLib.ResumeLayout(false);
            this.tabCBRIcons.ResumeLayout(false);
            this.tabpCBRIcons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Each list view draws its rows from one image list: lstViewCBRIcons from lstCBRIcons,
        /// lstViewAppIcons from lstAppIcons.
        /// </summary>
        private System.Windows.Forms.ListView lstViewCBRIcons;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ListView lstViewAppIcons;
        private System.Windows.Forms.ColumnHeader items;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// These two image lists hold only the current page's images and are cleared on every page
        /// change.
        /// </summary>
        private System.Windows.Forms.ImageList lstAppIcons;
        private System.Windows.Forms.ImageList lstCBRIcons;
        private System.Windows.Forms.ImageList lstTapPageIcons;
        private System.Windows.Forms.Button btnAppPageUp;
        private System.Windows.Forms.Button btnAppPageDown;
        private System.Windows.Forms.Button btnCbrPageUp;
        private System.Windows.Forms.Button btnCbrPageDown;
        private System.Windows.Forms.TabControl tabIconsLib;
        private System.Windows.Forms.TabPage tabpIconsLib;
        private System.Windows.Forms.TabControl tabCBRIcons;
        private System.Windows.Forms.TabPage tabpCBRIcons;
        /// <summary>
        /// Keeps the design-time tab picture so lstTapPageIcons can be filled with copies resized
        /// to the scaled size.
        /// </summary>
        private System.Windows.Forms.ImageList lstTapPageIconsBuff;
        private System.ComponentModel.IContainer components = null;
    }
}
