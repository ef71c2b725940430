#region using directives
using System;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
#endregion

namespace MenuConnect
{
    partial class MC_frmCBRFile 
    {
        /// <summary>
        /// Main Form Component Initializations.  This routine will initialize all components.
        /// </summary>
        private void vInitialization()
        {
            // Removing from just past the last backslash keeps the folder with its trailing
            // separator. "C:\App\x.exe" becomes "C:\App\", ready for appending relative paths.
            szApplicationPath = Application.ExecutablePath;
            int ucLastCharacter = szApplicationPath.LastIndexOf('\\');
            szApplicationPath = szApplicationPath.Remove(ucLastCharacter + 1);

            szDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Fenvinix\\";

            // The connections are only built here. Queries need them opened first.
            LanguageDBConnection = new System.Data.OleDb.OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + szApplicationPath + "MC\\AppDatabase\\MC_Language.mdb");
            OvensDBConnection = new System.Data.OleDb.OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + szApplicationPath + "MC\\AppDatabase\\MC_Ovens.mdb");

            clsOven = new MC_OVEN_CONFIGURATION();

            // With a file name, bOpenFile decides bOvenInitialized. Otherwise it is not set here,
            // so the views further down are filled only if it was set elsewhere.
            if (null != szCBRFileName)
            {
                if (bOpenFile())
                {
                    bOvenInitialized = true;
                }
                else
                {
                    bOvenInitialized = false;
                }
            }
            else
            {
                vInitializeCBRFile();
                vOvenConfiguration(true);
                if ("eikon e2s star" == clsOven.OvenModel)
                {
                    // Replaces the array made by vInitializeCBRFile with 72 slots. This must come
                    // after that call, or the call would replace it again.
                    arclsCBRCategories = null;
                    arclsCBRCategories = new MC_CATEGORY[72];
                }
            }

            //
            // Initialization
            //
            bDragOver = false;
            nPressNGoPageIndex = 0;
            nCategoriesPageIndex = 0;
            nRecipesPageIndex = 0;

            if (VisualStyleRenderer.IsSupported == false)
            {
                this.BackColor = SystemColors.Control;
                btnAddIcon.BackColor = SystemColors.Control;
                btnCBRDeleteCategory.BackColor = SystemColors.Control;
                btnCBRDeleteIcon.BackColor = SystemColors.Control;
                btnCBRDeleteRecipe.BackColor = SystemColors.Control;
                btnCBREditCategory.BackColor = SystemColors.Control;
                btnCBREditRecipe.BackColor = SystemColors.Control;
                btnCBRIconsEditList.BackColor = SystemColors.Control;
                btnCBRNewCategory.BackColor = SystemColors.Control;
                btnCBRNewRecipe.BackColor = SystemColors.Control;
                btnCBRPressNGoEditList.BackColor = SystemColors.Control;
                btnMoveDown.BackColor = SystemColors.Control;
                btnMoveUp.BackColor = SystemColors.Control;
                btnOvenConfig.BackColor = SystemColors.Control;
                btnPageDown.BackColor = SystemColors.Control;
                btnPageUp.BackColor = SystemColors.Control;
                btnPrintCategories.BackColor = SystemColors.Control;
                btnPrintPressNGo.BackColor = SystemColors.Control;
                btnPrintRecipes.BackColor = SystemColors.Control;
                tabCBRCategories.BackColor = SystemColors.Control;
                tabCBRFile.BackColor = SystemColors.Control;
                tabCBRIcons.BackColor = SystemColors.Control;
                tabCBRPressNGo.BackColor = SystemColors.Control;
                tabCBRRecipes.BackColor = SystemColors.Control;
            }
            // Only these models and the e3 change the page sizes and layout. Any other model keeps
            // the current values. Pages start at page * nItemsPerPage, so page 2 at 8 per page
            // starts at item 16.
            if (("eikon e4" == clsOven.OvenModel) || ("eikon e4s" == clsOven.OvenModel) || ("eikon e5" == clsOven.OvenModel) || ("eikon e2" == clsOven.OvenModel) || ("eikon e6" == clsOven.OvenModel) || ("eikon e2s" == clsOven.OvenModel) || ("eikon e2s star" == clsOven.OvenModel) || ("eikon e1s" == clsOven.OvenModel) )
            {
                nItemsPerPage = 8;
                nItemsPerLine = 4;
                nIconsPerPage = 18;
                lstViewCBRPressNGo.Size = new Size(388, 201);
                lstViewCBRCategories.Size = new Size(388, 201);
                lstViewCBRRecipes.Size = new Size(388,201);
                lstViewCBRIcons.Size = new Size(388,201);
                btnMoveDown.Location = new Point(12, 210);
                btnPageDown.Location = new Point(486, 210);
                btnOvenConfig.Location = new Point(486, 292);
                btnCBRPressNGoEditList.Location = new Point(8, 213);
                btnCBREditCategory.Location = new Point(8, 213);
                btnCBRNewCategory.Location = new Point(84, 213);
                btnCBRDeleteCategory.Location = new Point(160, 213);
                btnCBREditRecipe.Location = new Point(8, 213);
                btnCBRNewRecipe.Location = new Point(84, 213);
                btnCBRDeleteRecipe.Location = new Point(160, 213);
                btnCBRIconsEditList.Location = new Point(8, 213);
                btnAddIcon.Location = new Point(250, 213);
                btnCBRDeleteIcon.Location = new Point(326, 213);
                btnPrintCategories.Location = new Point(326, 213);
                btnPrintPressNGo.Location = new Point(326, 213);
                btnPrintRecipes.Location = new Point(326, 213);
                tabCBRFile.Size = new Size(414, 331);
                lstViewCBRIcons.TileSize = new Size(64, 64);
                Size = new Size(556, 381);
            }
            else if ("eikon e3" == clsOven.OvenModel)
            {
                nItemsPerPage = 9;
                nItemsPerLine = 3;
                nIconsPerPage = 25;
                lstViewCBRPressNGo.Size = new Size(294, 292);
                lstViewCBRCategories.Size = new Size(294, 292);
                lstViewCBRRecipes.Size = new Size(294, 292);
                lstViewCBRIcons.Size = new Size(294, 292);
                btnPageUp.Location = new Point(394, 76);
                btnPageDown.Location = new Point(394, 302);
                btnOvenConfig.Location = new Point(394, 383);
                btnAddIcon.Location = new Point(156, 304);
                btnCBRDeleteIcon.Location = new Point(232, 304);
                btnPrintCategories.Location = new Point(236, 304);
                btnPrintPressNGo.Location = new Point(236, 304);
                btnPrintRecipes.Location = new Point(236, 304);
                tabCBRFile.Size = new Size(320, 422);
                lstViewCBRIcons.TileSize = new Size(58, 58);
                Size = new Size(464, 472);
            }            

            if (bOvenInitialized)
            {
                // Called after the per-model sizes and locations are assigned. Earlier, those
                // assignments would replace whatever it sets.
                vUiDpiScale();
                // Tab order follows the Add order. Index 0 is Press N Go only when ServeMode is 0,
                // otherwise Categories.
                tabCBRFile.TabPages.Clear();

                if (0 == clsOven.ServeMode)
                {
                    tabCBRFile.TabPages.Add(tabCBRPressNGo);
                }

                tabCBRFile.TabPages.Add(tabCBRCategories);
                tabCBRFile.TabPages.Add(tabCBRRecipes);
                tabCBRFile.TabPages.Add(tabCBRIcons);

                tabCBRFile.SelectedIndex = 0;

                vUpdateViewCBRIcons();
                vUpdateViewCBRRecipes();
                if ("eikon e2s star" == clsOven.OvenModel)
                {
                    vUpdateViewCBRCategoriesE2SStar();
                }
                else
                {
                    vUpdateViewCBRCategories();
                }
                vUpdateViewCBRPressNGo();
            }

            if (null != szCBRFileName)
            {
                // LastIndexOf gives -1 when there is no backslash, so pos + 1 is 0 and the whole
                // name is shown.
                int pos = szCBRFileName.LastIndexOf('\\');
                Text = clsOven.OvenModel + " - " + szCBRFileName.Substring(pos + 1);
            }
            else
            {
                Text = clsOven.OvenModel + " - ";
            }            
        }

        /// <summary>
        /// Set the view language to the given parameter string
        /// </summary>
        /// <param name="szViewLanguage">Language string</param>
        public void vSetLanguage( string szViewLanguage ) 
        {
            szLanguage = szViewLanguage;
        }

        /// <summary>
        /// Get the text from the Data Base based on the input parameters
        /// </summary>
        /// <param name="szLanguage">Language string</param>
        /// <param name="szTextId">Text ID to search in the database</param>
        /// <returns>Query answer or the text ID it self in case does not exist in the database</returns>
        private string szGetText(string szLanguage, string szTextId)
        {
            string szText;
            System.Data.OleDb.OleDbDataReader reader = null;
            szText = null;

            try
            {
                // ']' is removed so the language cannot close the bracketed column name. The id is
                // passed as a parameter prefixed with "16:".
                OLEDBCommand = new System.Data.OleDb.OleDbCommand("SELECT [" + szLanguage.Replace("]", "") + "] FROM UI_Languages WHERE     (ObjectId= ?)",
                                    LanguageDBConnection);
                OLEDBCommand.Parameters.AddWithValue("@ObjectId", "16:" + szTextId);
                reader = OLEDBCommand.ExecuteReader();
                reader.Read();
                szText = (string)reader.GetString(0);
            }
            catch ( Exception )
            {
                szText = szTextId;
            }
            return szText;
        }

        /// <summary>
        /// Get the Fonts Language given the table in the DataBase
        /// </summary>
        private void vLoadOvenLanguagesNames()
        {
            System.Data.OleDb.OleDbDataReader reader;
            int i, j;
            Exception err = null;
            string szField = null;

            reader = null;

            try
            {
                // This method opens and closes the connection itself. On failure it shows the
                // message and returns with nothing loaded.
                LanguageDBConnection.Open();
            }
            catch ( Exception exc )
            {
                err = exc;
                MessageBox.Show(err.Message);
                return;
            }

            try
            {
                OLEDBCommand = new System.Data.OleDb.OleDbCommand("SELECT * FROM UI_Languages where ObjectId = '0:LanguagesNames'", LanguageDBConnection);

                reader = OLEDBCommand.ExecuteReader();
                reader.Read();

                j = 0;
                // Column 0 is skipped. j moves to the next font only on a match, so font languages
                // must follow the table's column order. A font whose column comes earlier than the
                // previous font's is never named.
                for (i = 1; i < reader.FieldCount; i++)
                {
                    szField = reader.GetName(i);
                    if (reader.GetName(i) == clsOven.Fonts[j].Language)
                    {
                        clsOven.Fonts[j].LanguageName = (string)reader.GetString(i);
                        j++;
                    }
                }
            }
            catch ( Exception )
            {
            }
        
            if (null != reader)
            {
                if (!reader.IsClosed)
                {
                    reader.Close();
                }
            }

            LanguageDBConnection.Close();
        }

        /// <summary>
        /// Code to load oven configuration from the CBR (Menu Key 2) file
        /// </summary>
        /// <param name="arucMenuKey2File">Array with the full MenuKey2 file data</param>
        /// <returns>TRUE, if the configuration was loaded; FALSE, if not.</returns>
        private bool bLoadMenuKey2File( byte[] arucMenuKey2File)
        {
            int i, j, k;
            int nEntries = 0, nMaxRecipes = 0, nMaxCategories = 0, m = 0, nPressNGoEntries= 0;
            int[] rgnRecipeFiles = null;
            int a;
            byte ucOven;
            string stBuffer;
            short swTemp;
            ushort swChecksum;

            stBuffer = null;

            vInitializeCBRFile();
            rgnRecipeFiles = new int[500];

           swChecksum = 0;

            i = 0;
            while (i <= 559)
            {
                // Additive checksum: each byte times its own offset, summed in int and cut to 16
                // bits, so it wraps modulo 65536. For example, byte 0x02 at offset 3 adds 6. The
                // four ranges cover 0-559, 612-614, 624-29625 and 31505-31506.
                swChecksum = (ushort)(swChecksum + (arucMenuKey2File[i] * i));
                i++;
            }
            i = 612;
            while (i <= 614)
            {
                swChecksum = (ushort)(swChecksum + (arucMenuKey2File[i] * i));
                i++;
            }
            i = 624;
            while (i <= 29625)
            {
                swChecksum = (ushort)(swChecksum + (arucMenuKey2File[i] * i));
                i++;
            }
            i = 31505;
            while (i <= 31506)
            {
                swChecksum = (ushort)(swChecksum + (arucMenuKey2File[i] * i));
                i++;
            }

            // Save the CRC
            ushort swCRC = (ushort) (arucMenuKey2File[608] * 0x1000 + arucMenuKey2File[608 + 1] * 0x0100 + arucMenuKey2File[608 + 2] * 0x0010 + arucMenuKey2File[608 + 3]);

            // The byte array must reach at least offset 31513, or indexing throws. 0xFF, an
            // unprogrammed byte, is read as type 0.
            ucOven = arucMenuKey2File[31510];
            if (0xFF == ucOven)
            {
                ucOven = 0;
            }

            if ((2 == ucOven) || (1 == ucOven) || (0 == ucOven))
            {
                clsOven.OvenModel = "eikon e4";
            }
            else if (3 == ucOven)
            {
                clsOven.OvenModel = "eikon e5";
            }
            else
            {
                MessageBox.Show("Oven Type not supproted");
            }
            
            // Runs after OvenModel is chosen and before the per-type fields below, so those
            // assignments are the last ones made to their fields.
            Module1.vLoadOvenParameters(clsOven);

            nEntries = 561;
            stBuffer = "";
            i = 0;
            // nEntries advances only when a byte is kept. The first 0 or 0xFF therefore ends the
            // name, and the remaining iterations reread that same byte.
            while (i < 20)
            {
                if ((0 != arucMenuKey2File[nEntries]) &&
                    (0xFF != arucMenuKey2File[nEntries]))
                {
                    char ucWord = (char)arucMenuKey2File[nEntries];
                    string szTemp = Convert.ToString( ucWord );

                    stBuffer += szTemp;
                    nEntries++;
                }
                i++;
            }

            clsOven.szConfigName = Module1.szCorrectNameFormat(stBuffer, false);

            // Type 1 settings live at 31504 onward: unit (1 means TempUnit false), manual (0 means
            // ManualMode true), two skipped bytes, then language (1 Spanish, anything else
            // English).
            nEntries = 31504;
            if( 1 == ucOven )
            {
                // Get the parameters from the default byte contiguous array
                byte TempUnit;
                TempUnit = arucMenuKey2File[nEntries++];
                if (TempUnit == 1)
                {
                    clsOven.TempUnit = false;
                }
                else
                {
                    clsOven.TempUnit = true;
                }

                byte Manual;
                Manual = arucMenuKey2File[nEntries++];
                if (Manual == 0)
                {
                    clsOven.ManualMode = true;
                }
                else
                {
                    clsOven.ManualMode = false;
                }

                nEntries++;

                clsOven.VolumeControl = 50;
	            nEntries++;
	            
                byte Language;
                Language = arucMenuKey2File[nEntries++];
                if (Language == 0)
                {
                    clsOven.Fonts[0].Language = "English";
                }
                else if (Language == 1)
                {
                    clsOven.Fonts[0].Language = "Spanish";
                }
                else
                {
                    clsOven.Fonts[0].Language = "English";
                }
            	
                // Only font 0 keeps a language, so it is the only one vLoadOvenLanguagesNames can
                // match.
                clsOven.Fonts[1].Language = null;
                clsOven.Fonts[2].Language = null;
                clsOven.Fonts[3].Language = null;
                vLoadOvenLanguagesNames();
                clsOven.LanguageCount = 1;
                    
                clsOven.TempBand = 900;
            }
            else if( 0 == ucOven )
            {
                // Get the parameters from the default byte contiguous array
                if (arucMenuKey2File[nEntries] == 1)
                {
                    clsOven.TempUnit = false;
                }
                else
                {
                    clsOven.TempUnit = true;
                }

                nEntries++;
                if (arucMenuKey2File[nEntries] == 0)
                {
                    clsOven.ManualMode = true;
                }
                else
                {
                    clsOven.ManualMode = false;
                }
            	
                nEntries++;
                nEntries++;
            	
                clsOven.VolumeControl = 50;
                nEntries++;
                if (arucMenuKey2File[nEntries] == 0)//Language
                {
                    clsOven.Fonts[0].Language = "English";
                }
                else if (arucMenuKey2File[nEntries] == 1)
                {
                    clsOven.Fonts[0].Language = "Spanish";
                }
                else
                {
                    clsOven.Fonts[0].Language = "English";
                }
            	
                nEntries++;
                clsOven.Fonts[1].Language = null;
                clsOven.Fonts[2].Language = null;
                clsOven.Fonts[3].Language = null;
                vLoadOvenLanguagesNames();
                clsOven.LanguageCount = 1;
                clsOven.TempBand = 900;
            }
            else if( 2 == ucOven )
            {
                MessageBox.Show("DEATHSTAR NOT SUPPORTED YET.");
                return false;
            }
            else if( 3 == ucOven )
            {
                clsOven.TempUnit = false;
                clsOven.VolumeControl = 50;
                clsOven.Fonts[0].Language = "Spanish";
                clsOven.Fonts[1].Language = null;
                clsOven.Fonts[2].Language = null;
                clsOven.Fonts[3].Language = null;
                vLoadOvenLanguagesNames();
                clsOven.LanguageCount = 1;
                clsOven.TempBand = 900;
            }
            
            // Quick Key Temeratures
            if ((1 != ucOven) ||
                (0x01 != arucMenuKey2File[31513]))
            {
                // IQC Quick Key Temperature
                nEntries = 624;
                swTemp = (short)(arucMenuKey2File[nEntries] << 8);
                nEntries++;
                swTemp |= (arucMenuKey2File[nEntries]);
                nEntries++;
                // Both branches store through a Fahrenheit conversion. TempUnit only chooses
                // whether the ADC value goes through Celsius first.
                if (!clsOven.TempUnit)
                {
                    swTemp = Module1.swConvertADCToCelsius(swTemp);
                    clsOven.OvenPreheat.Settings[0] = (short) Module1.nLibUtilConvertToFahrenheit(swTemp);
                }
                else
                {
                    clsOven.OvenPreheat.Settings[0] = Module1.swConvertADCToFahrenheit(swTemp);
                }
            }
            else if ((1 == ucOven) &&
                (0x01 == arucMenuKey2File[31513]))
            {
                // SERVE Quick Key Temperatures
                for (i = 0; i < 4; i++)
                {
                    // Get Temp
                    nEntries = (i * (16 + 16 + 16 + 2 + 2 + 6)) + 16403;
                    swTemp = (short)(arucMenuKey2File[nEntries] << 8);
                    nEntries++;
                    swTemp = (short)(swTemp | arucMenuKey2File[nEntries]);
                    nEntries++;
                    // 0xFFFF marks an unused slot. The continue also skips the name, so
                    // Settings[i] and Label[i, 0] keep their earlier values.
                    if (unchecked((short)0xFFFF) == swTemp)
                    {
                        continue;
                    }

                    if (!clsOven.TempUnit)
                    {
                        clsOven.OvenPreheat.Settings[i] = (short) Module1.nLibUtilConvertToFahrenheit(Module1.swConvertADCToCelsius(swTemp));
                    }
                    else
                    {
                        clsOven.OvenPreheat.Settings[i] = Module1.swConvertADCToFahrenheit(swTemp);
                    }
                    // Get the Name
                    nEntries = nEntries + 32 + 4;
                    stBuffer = "";
                    j = 0;
                    while (j < 20)
                    {
                        char ucWord = (char)arucMenuKey2File[nEntries];
                        nEntries++;
                        stBuffer = stBuffer + (char)ucWord;
                        j++;
                    }
                    clsOven.OvenPreheat.Label[i, 0] = Module1.szCorrectNameFormat(stBuffer, false);
                }
            }
            
            if( 1 == ucOven )
            {
                nMaxRecipes = 256;
                nMaxCategories = 6;
                nPressNGoEntries = 16;
            }
            else if( 0 == ucOven )
            {
                nMaxRecipes = 500;
                nMaxCategories = 6;
                nPressNGoEntries = 0;
            }
            else if( 2 == ucOven )
            {
                nMaxRecipes = 500;
                nMaxCategories = 6;
                nPressNGoEntries = 0;
            }
            else if( 3 == ucOven )
            {
                nMaxRecipes = 55;
                nMaxCategories = 1;
                nPressNGoEntries = 0;
            }
            
            // Recipe records start at 626, right after the 2-byte quick key temperature at 624.
            // With 6 stages a record is 2 + 6*4 + 12 + 20 = 58 bytes. 500 records end at 29625,
            // the last checksummed byte. 256 records end at 15473, just before the 15474 block.
            nEntries = 626;
            m = 0;
            i = 0;
            // i is the slot in the file and m the packed index. An all-space name leaves m
            // unchanged, so the next slot overwrites the same entry. rgnRecipeFiles[m] keeps the
            // file slot of each kept recipe.
            while (i < nMaxRecipes)
            {
                arclsCBRRecipes[m] = new MC_RECIPE();
                arclsCBRRecipes[m].IconIndex = 0;

                // One big-endian temperature per recipe is applied to every stage. Bytes 0x01,
                // 0x2C read as 300 before ADC conversion.
                swTemp = (short)(arucMenuKey2File[nEntries] << 8);
                nEntries++;
                swTemp = (short)(swTemp | arucMenuKey2File[nEntries]);
                nEntries++;
                for (j = 0; j < nMaxCategories; j++)
                {
                    if (!clsOven.TempUnit)
                    {
                        arclsCBRRecipes[m].Stage[j].Temp = (short) Module1.nLibUtilConvertToFahrenheit(Module1.swConvertADCToCelsius(swTemp));
                    }
                    else
                    {
                        arclsCBRRecipes[m].Stage[j].Temp = Module1.swConvertADCToFahrenheit(swTemp);
                    }
                    // Get the Time
                    arclsCBRRecipes[m].Stage[j].Time = (short)(arucMenuKey2File[nEntries] << 8);
                    nEntries++;
                    arclsCBRRecipes[m].Stage[j].Time = (short)(arclsCBRRecipes[m].Stage[j].Time | arucMenuKey2File[nEntries]);
                    nEntries++;
                    
                    arclsCBRRecipes[m].Stage[j].Microwave = (sbyte)arucMenuKey2File[nEntries];
                    nEntries++;

                    arclsCBRRecipes[m].Stage[j].FanSpeed = (sbyte)arucMenuKey2File[nEntries];
                    nEntries++;
                    // Time is a signed short, so values of 0x8000 and above are negative and count
                    // as empty stages. An empty stage has its temperature, microwave and fan
                    // zeroed.
                    if (arclsCBRRecipes[m].Stage[j].Time > 0)
                    {
                        arclsCBRRecipes[m].StageCount = (sbyte)(arclsCBRRecipes[m].StageCount + 1);
                    }
                    else
                    {
                        arclsCBRRecipes[m].Stage[j].Temp = 0;
                        arclsCBRRecipes[m].Stage[j].Microwave = 0;
                        arclsCBRRecipes[m].Stage[j].FanSpeed = 0;
                    }
                }
                nEntries = nEntries + 12;
                stBuffer = "";
                a = 0;
                while (a < 20)
                {
                    char ucWord = (char)arucMenuKey2File[nEntries];
                    nEntries++;
                    stBuffer = stBuffer + (char)ucWord;
                    a++;
                }
                // Names keep all 20 raw bytes, so only exactly 20 spaces mark an empty slot. A
                // name padded with 0 or 0xFF counts as used.
                if (stBuffer != "                    ")
                {
                    arclsCBRRecipes[m].Name[0] = Module1.szCorrectNameFormat(stBuffer, true);
                    arswRecipeOrder[m] = (short)m;
                    rgnRecipeFiles[m] = i;
                    m++;
                }
                else
                {
                    arclsCBRRecipes[m] = null;
                }
                        
                i++;
            }
            clsCBRMembersCount.NumRecipes = (short)m;
            
            // Only type 1 has entries here: 16 records of 58 bytes from 15474, each with its
            // 20-byte name 38 bytes in. They end at 16402, where the serve quick keys at 16403
            // begin.
            nEntries = 15474;
            m = 0;
            i = 0;
            while (i < nPressNGoEntries)
            {
                arclsCBRCategories[m] = new MC_CATEGORY();
                arclsCBRCategories[m].IconIndex = 0;
                nEntries = nEntries + 38;
            	
                stBuffer = "";
                a = 0;
                while (a < 20)
                {
                    char ucWord = (char)arucMenuKey2File[nEntries];
                    nEntries++;
                    stBuffer = stBuffer + (char)ucWord;
                    a++;
                }
                if (stBuffer != "                    ")
                {
                    arclsCBRCategories[m].Name[0] = Module1.szCorrectNameFormat(stBuffer, true);
                    k = 0;
                    // Category i collects the recipes whose file slot lies in [i*16, (i+1)*16).
                    // Category 2 gets slots 32-47. Empty category slots are packed out the same
                    // way as recipes.
                    for (j = 0; j < nMaxRecipes; j++)
                    {
                        if (((null != arclsCBRRecipes[j])) &&
                            (rgnRecipeFiles[j] >= (i * 16)) &&
                            (rgnRecipeFiles[j] < ((i + 1) * 16)))
                        {
                            arclsCBRCategories[m].RecipesIndex[k] = swGetRecipeOrder((short)j);
                            arclsCBRCategories[m].ItemsCounts = (short)(arclsCBRCategories[m].ItemsCounts + 1);
                            k = k + 1;
                        }
                    }
                    m++;
                }
                else
                {
                    arclsCBRCategories[m] = null;
                }
                        
                i++;
            }

            clsCBRMembersCount.NumCategories = (sbyte)m;
            return true;
        }        

        /// <summary>
        /// Returns the first position in a Press N Go array with no recipe associated with it
        /// </summary>
        /// <param name="arswBuffer">Array that contains Press N Go information</param>
        /// <returns>First position in a Press N Go array with no recipe associated with it</returns>
        private short swItemsCount( short [] arswBuffer )
        {
            int i;
            short swItemsCount = 0;
            // Counts the leading non-negative entries and stops at the first negative one. An
            // empty array or a leading negative gives 0.
            for (i = 0; i < arswBuffer.Length; i++)
            {
                if (arswBuffer[i] >= 0)
                {
                    swItemsCount = (short)(swItemsCount + 1);
                }
                else
                {
                    break;
                }
            }
            return swItemsCount;
        }

        /// <summary>
        /// Code to update the view to show all recipes
        /// </summary>
        private void vUpdateViewCBRRecipes()
        {
            int i, nItemsIndex;
            string szRecipe = null;
            int nImageNumber;
            Size size;
            size = new Size();

            lstViewCBRRecipes.BeginUpdate();
            lstCBRRecipesIcons.Images.Clear();
            lstViewCBRRecipes.Items.Clear();

            nItemsIndex = nRecipesPageIndex * nItemsPerPage;

            // Tiles are 43 pixels scaled per axis. At a scale of 1.5 that is (int)64.5 = 64.
            size.Width = (int)(43 * Module1.fGetHorizontalScale());
            size.Height = (int)(43 * Module1.fGetVerticalScale());

            // Image i is added in the same pass as item i, and the image list was cleared first,
            // so item i shows its own image.
            for (i = 0; i < nItemsPerPage; i++)
            {
                if ((nItemsIndex + i) >= clsCBRMembersCount.NumRecipes)
                {
                    break;
                }
                // Recipes are reached through arswRecipeOrder, while categories below are indexed
                // directly.
                nImageNumber = arclsCBRRecipes[arswRecipeOrder[nItemsIndex + i]].IconIndex;

                lstCBRRecipesIcons.Images.Add(Module1.imgMergeButton(Module1.imgResizeImage(arimgCBRIcons[nImageNumber], size.Width, size.Height), new Bitmap(lstAppIcons.Images[0])));
                szRecipe = arclsCBRRecipes[arswRecipeOrder[nItemsIndex + i]].Name[clsOven.CurrentLanguage];
                lstViewCBRRecipes.Items.Add((string)null, i);
                lstViewCBRRecipes.DisplayText[i] = szRecipe;
            }
            lstViewCBRRecipes.EndUpdate();

            // Clearing the items drops the selection, so selection-based buttons are disabled
            // while this tab is shown.
            if (tabCBRFile.SelectedTab == tabCBRRecipes)
            {
                btnMoveDown.Enabled = false;
                btnMoveUp.Enabled = false;
                btnCBREditRecipe.Enabled = false;
                btnCBRDeleteRecipe.Enabled = false;
            }
        }

        /// <summary>
        /// Code to update CBR icons view
        /// </summary>
        private void vUpdateViewCBRIcons()
        {
            int i, nItemsIndex;
            Exception err = null;
            Size size;
            size = new Size();
           
            lstViewCBRIcons.BeginUpdate();
            lstViewCBRIcons.Items.Clear();
            lstCBRIcons.Images.Clear();

            nItemsIndex = nIconPageIndex * nIconsPerPage;

            size.Width = (int)(43 * Module1.fGetHorizontalScale());
            size.Height = (int)(43 * Module1.fGetVerticalScale());

            try
            {
                for (i = 0; i < nIconsPerPage; i++)
                {
                    if ((nItemsIndex + i) >= clsCBRMembersCount.NumIcons)
                    {
                        break;
                    }
                    // The first missing icon ends the page even when NumIcons is larger.
                    if (null != arimgCBRIcons[nItemsIndex + i])
                    {
                        lstCBRIcons.Images.Add(Module1.imgResizeImage(arimgCBRIcons[nItemsIndex + i], size.Width, size.Height));
                        lstViewCBRIcons.Items.Add("", i);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                err = exc;
                MessageBox.Show(err.Message);
            }
            // Reached even after an exception, so BeginUpdate is always paired.
            lstViewCBRIcons.EndUpdate();

            if (tabCBRFile.SelectedTab == tabCBRIcons)
            {
                btnCBRDeleteIcon.Enabled = false;
            }
        }
        
        /// <summary>
        /// Code to update the view to show all categories
        /// </summary>
        private void vUpdateViewCBRCategories()
        {
            int i, nItemsIndex;
            int nImageNumber;
            Size size;
            size = new Size();

            lstViewCBRCategories.BeginUpdate();
            lstViewCBRCategories.Items.Clear();
            lstCBRCategoriesIcons.Images.Clear();

            nItemsIndex = nCategoriesPageIndex * nItemsPerPage;

            size.Width = (int)(43 * Module1.fGetHorizontalScale());
            size.Height = (int)(43 * Module1.fGetVerticalScale());

            for (i = 0; i < nItemsPerPage; i++)
            {
                if ((nItemsIndex + i) >= clsCBRMembersCount.NumCategories)
                {
                    break;
                }
                nImageNumber = arclsCBRCategories[i + nItemsIndex].IconIndex;
                
                lstCBRCategoriesIcons.Images.Add(Module1.imgMergeButton(Module1.imgResizeImage(arimgCBRIcons[nImageNumber], size.Width, size.Height), new Bitmap(lstAppIcons.Images[0])));
                lstViewCBRCategories.Items.Add("", i);
                lstViewCBRCategories.DisplayText[i] = arclsCBRCategories[i + nItemsIndex].Name[clsOven.CurrentLanguage];
            }
            lstViewCBRCategories.EndUpdate();

            if (tabCBRFile.SelectedTab == tabCBRCategories)
            {
                btnMoveDown.Enabled = false;
                btnMoveUp.Enabled = false;
                btnCBREditCategory.Enabled = false;
                btnCBRDeleteCategory.Enabled = false;
            }
        }

        /// <summary>
        /// Code to update the view to show all Press N Go
        /// </summary>
        private void vUpdateViewCBRPressNGo()
        {
            int i, nItemsIndex;
            short swStart;
            short nRecipe;
            int nImageNumber;
            Size size;
            size = new Size();

            // Only leading valid entries are shown, since the count stops at the first -1.
            swStart = swItemsCount(arswCBRPressNGo);

            lstViewCBRPressNGo.BeginUpdate();
            lstCBRPressNGoIcons.Images.Clear();
            lstViewCBRPressNGo.Items.Clear();

            nItemsIndex = nPressNGoPageIndex * nItemsPerPage;

            size.Width = (int)(43 * Module1.fGetHorizontalScale());
            size.Height = (int)(43 * Module1.fGetVerticalScale());

            for (i = 0; i < nItemsPerPage; i++)
            {
                if ((nItemsIndex + i) >= swStart)
                {
                    break;
                }

                nRecipe = arswCBRPressNGo[nItemsIndex + i];
                short order = arswRecipeOrder[nRecipe];
                if (null != arclsCBRRecipes[order])
                {
                    nImageNumber = arclsCBRRecipes[order].IconIndex;
                    lstCBRPressNGoIcons.Images.Add(Module1.imgMergeButton(Module1.imgResizeImage(arimgCBRIcons[nImageNumber], size.Width, size.Height), new Bitmap(lstAppIcons.Images[0])));
                    lstViewCBRPressNGo.Items.Add("", i);
                    lstViewCBRPressNGo.DisplayText[i] = arclsCBRRecipes[order].Name[clsOven.CurrentLanguage];
                }
                else
                {
                    // Invalid Data
                    arswCBRPressNGo[nItemsIndex + i] = -1;
                }
            }
            lstViewCBRPressNGo.EndUpdate();

            if (tabCBRFile.SelectedTab == tabCBRPressNGo)
            {
                btnMoveDown.Enabled = false;
                btnMoveUp.Enabled = false;
            }
        }
    }
}
