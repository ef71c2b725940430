/*
 * Lets the user choose up to four display languages for an oven configuration, pick which of them
 * is current, and toggle the globe option, writing the choices back into the shared
 * MC_OVEN_CONFIGURATION object. The constructor builds the controls, then vInitialization reads
 * the language list and localized captions from an Access database next to the executable, marks
 * the oven's languages in the checked list, and scales the layout by the display factors from
 * Module1. ItemCheck enforces the one-to-four limit and warns about adding or dropping languages.
 * SelectedIndexChanged rebuilds the oven's Fonts slots and radio buttons from the checked items.
 * The Cancel button's click copies the current language and globe flag into the oven and closes
 * with OK.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Text.RegularExpressions;

namespace MenuConnect
{
    /// <summary>
    /// The caller must keep the MC_OVEN_CONFIGURATION passed in, because language edits are written
    /// straight into it while the dialog is open.
    /// </summary>
    public class MC_frmEditOvenLanguages : Form
    {
        private ImageGroupBox gbLanguage;
        public System.Windows.Forms.CheckedListBox lstLanguages;
        private System.Windows.Forms.Label lblDisplayLanguage;
        private System.Windows.Forms.RadioButton rbLanguage2;
        private System.Windows.Forms.RadioButton rbLanguage4;
        private System.Windows.Forms.RadioButton rbLanguage1;
        private System.Windows.Forms.RadioButton rbLanguage3;
        private System.Windows.Forms.ImageList lstAppIcons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ImageList lstAppIconsBuff;
        private System.Windows.Forms.Label lblGlobeEnable;
        private System.Windows.Forms.CheckBox cbGlobeEnable;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// When true, the add/remove language warnings in lstLanguages_ItemCheck are skipped.
        /// </summary>
        bool bIsNewFile = false ;

        string szLanguage = null;
        string szApplicationPath = null;
        
        MC_OVEN_CONFIGURATION clsOven = null;

        /// <summary>
        /// Parallel arrays of at most 18 entries: index k holds a language column name and its
        /// display name. They are filled from index 0 with no gaps, so index k in both arrays is
        /// also item k of lstLanguages.
        /// </summary>
        String[] arszLanguages = new string[18];
        String[] arszLanguagesNames = new string[18];
        /// <summary>
        /// Snapshot of the four Fonts[].Language values at open time. It stays null until
        /// vInitialization has finished loading the check marks, so ItemCheck raises no warnings
        /// during that load.
        /// </summary>
        String[] arszOldLanguages = null;
                
        /// <summary>
        /// One connection and one command/reader pair are reused by every query. Each new query
        /// replaces the previous OLEDBCommand and OLEDBReader.
        /// </summary>
        OleDbConnection LanguageDBConnection = new OleDbConnection();
        OleDbCommand OLEDBCommand = null;
        OleDbDataReader OLEDBReader = null;


        /// <summary>
        /// szViewLanguage is the column name used for UI captions. _bIsNewFile turns off the
        /// warnings about existing recipe and group names.
        /// </summary>
        public MC_frmEditOvenLanguages( String szViewLanguage, MC_OVEN_CONFIGURATION _clsOven, bool _bIsNewFile )
        {
            try
            {
                InitializeComponent();
                szLanguage = szViewLanguage;
                clsOven = _clsOven;
                bIsNewFile = _bIsNewFile;
                
                vInitialization();
            }
            catch( Exception _e )
            {
                // Disposes the half-built form before rethrowing, so the caller receives the
                // original exception and no window is left undisposed.
                this.Dispose();
                throw;
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the controls at their unscaled pixel sizes. vInitialization later shrinks the
        /// layout for some oven models and scales it for DPI, in that order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( MC_frmEditOvenLanguages ) );
            this.lstAppIcons = new System.Windows.Forms.ImageList( this.components );
            this.btnCancel = new System.Windows.Forms.Button();
            this.lstAppIconsBuff = new System.Windows.Forms.ImageList( this.components );
            this.gbLanguage = new ImageGroupBox();
            this.lstLanguages = new System.Windows.Forms.CheckedListBox();
            this.lblDisplayLanguage = new System.Windows.Forms.Label();
            this.rbLanguage2 = new System.Windows.Forms.RadioButton();
            this.rbLanguage4 = new System.Windows.Forms.RadioButton();
            this.rbLanguage1 = new System.Windows.Forms.RadioButton();
            this.rbLanguage3 = new System.Windows.Forms.RadioButton();
            this.lblGlobeEnable = new System.Windows.Forms.Label();
            this.cbGlobeEnable = new System.Windows.Forms.CheckBox();
            this.gbLanguage.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstAppIcons
            // 
            this.lstAppIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.lstAppIcons.ImageSize = new System.Drawing.Size( 32, 32 );
            this.lstAppIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "btnCancel.BackgroundImage" ) ) );
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point( 12, 224 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 56, 42 );
            this.btnCancel.TabIndex = 1;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
            // 
            // lstAppIconsBuff
            // 
            this.lstAppIconsBuff.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "lstAppIconsBuff.ImageStream" ) ) );
            this.lstAppIconsBuff.TransparentColor = System.Drawing.Color.Transparent;
            this.lstAppIconsBuff.Images.SetKeyName( 0, "SmallLanguage.png" );
            // 
            // gbLanguage
            // 
            this.gbLanguage.Controls.Add( this.cbGlobeEnable );
            this.gbLanguage.Controls.Add( this.lblGlobeEnable );
            this.gbLanguage.Controls.Add( this.lstLanguages );
            this.gbLanguage.Controls.Add( this.lblDisplayLanguage );
            this.gbLanguage.Controls.Add( this.rbLanguage2 );
            this.gbLanguage.Controls.Add( this.rbLanguage4 );
            this.gbLanguage.Controls.Add( this.rbLanguage1 );
            this.gbLanguage.Controls.Add( this.rbLanguage3 );
            this.gbLanguage.Image = null;
            this.gbLanguage.Location = new System.Drawing.Point( 12, 12 );
            this.gbLanguage.Name = "gbLanguage";
            this.gbLanguage.Size = new System.Drawing.Size( 432, 206 );
            this.gbLanguage.TabIndex = 0;
            this.gbLanguage.TabStop = false;
            this.gbLanguage.Text = "Language";
            // 
            // lstLanguages
            // 
            this.lstLanguages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstLanguages.CheckOnClick = true;
            this.lstLanguages.ColumnWidth = 100;
            this.lstLanguages.FormattingEnabled = true;
            this.lstLanguages.IntegralHeight = false;
            this.lstLanguages.Location = new System.Drawing.Point( 78, 35 );
            this.lstLanguages.MultiColumn = true;
            this.lstLanguages.Name = "lstLanguages";
            this.lstLanguages.Size = new System.Drawing.Size( 302, 92 );
            this.lstLanguages.TabIndex = 0;
            this.lstLanguages.UseTabStops = false;
            this.lstLanguages.SelectedIndexChanged += new System.EventHandler( this.lstLanguages_SelectedIndexChanged );
            // 
            // lblDisplayLanguage
            // 
            this.lblDisplayLanguage.AutoSize = true;
            this.lblDisplayLanguage.BackColor = System.Drawing.Color.Transparent;
            this.lblDisplayLanguage.Location = new System.Drawing.Point( 6, 131 );
            this.lblDisplayLanguage.Name = "lblDisplayLanguage";
            this.lblDisplayLanguage.Size = new System.Drawing.Size( 131, 13 );
            this.lblDisplayLanguage.TabIndex = 5;
            this.lblDisplayLanguage.Text = "Current Display Language";
            // 
            // rbLanguage2
            // 
            this.rbLanguage2.AutoSize = true;
            this.rbLanguage2.BackColor = System.Drawing.Color.Transparent;
            this.rbLanguage2.Location = new System.Drawing.Point( 114, 147 );
            this.rbLanguage2.Name = "rbLanguage2";
            this.rbLanguage2.Size = new System.Drawing.Size( 70, 17 );
            this.rbLanguage2.TabIndex = 2;
            this.rbLanguage2.Text = "ESPANOL";
            this.rbLanguage2.UseVisualStyleBackColor = false;
            // 
            // rbLanguage4
            // 
            this.rbLanguage4.AutoSize = true;
            this.rbLanguage4.BackColor = System.Drawing.Color.Transparent;
            this.rbLanguage4.Location = new System.Drawing.Point( 338, 147 );
            this.rbLanguage4.Name = "rbLanguage4";
            this.rbLanguage4.Size = new System.Drawing.Size( 76, 17 );
            this.rbLanguage4.TabIndex = 4;
            this.rbLanguage4.Text = "FRANCAIS";
            this.rbLanguage4.UseVisualStyleBackColor = false;
            // 
            // rbLanguage1
            // 
            this.rbLanguage1.AutoSize = true;
            this.rbLanguage1.BackColor = System.Drawing.Color.Transparent;
            this.rbLanguage1.Checked = true;
            this.rbLanguage1.Location = new System.Drawing.Point( 6, 147 );
            this.rbLanguage1.Name = "rbLanguage1";
            this.rbLanguage1.Size = new System.Drawing.Size( 67, 17 );
            this.rbLanguage1.TabIndex = 1;
            this.rbLanguage1.TabStop = true;
            this.rbLanguage1.Text = "ENGLISH";
            this.rbLanguage1.UseVisualStyleBackColor = false;
            // 
            // rbLanguage3
            // 
            this.rbLanguage3.AutoSize = true;
            this.rbLanguage3.BackColor = System.Drawing.Color.Transparent;
            this.rbLanguage3.Location = new System.Drawing.Point( 221, 147 );
            this.rbLanguage3.Name = "rbLanguage3";
            this.rbLanguage3.Size = new System.Drawing.Size( 85, 17 );
            this.rbLanguage3.TabIndex = 3;
            this.rbLanguage3.Text = "PORTUGUES";
            this.rbLanguage3.UseVisualStyleBackColor = false;
            // 
            // lblGlobeEnable
            // 
            this.lblGlobeEnable.AutoSize = true;
            this.lblGlobeEnable.BackColor = System.Drawing.Color.Transparent;
            this.lblGlobeEnable.Location = new System.Drawing.Point( 6, 167 );
            this.lblGlobeEnable.Name = "lblGlobeEnable";
            this.lblGlobeEnable.Size = new System.Drawing.Size( 83, 13 );
            this.lblGlobeEnable.TabIndex = 6;
            this.lblGlobeEnable.Text = "Hot Swap Globe";
            // 
            // cbGlobeEnable
            // 
            this.cbGlobeEnable.AutoSize = true;
            this.cbGlobeEnable.Location = new System.Drawing.Point( 6, 183 );
            this.cbGlobeEnable.Name = "cbGlobeEnable";
            this.cbGlobeEnable.Size = new System.Drawing.Size( 70, 17 );
            this.cbGlobeEnable.TabIndex = 7;
            this.cbGlobeEnable.Text = "ENABLED";
            this.cbGlobeEnable.UseVisualStyleBackColor = true;
            // 
            // MC_frmEditOvenLanguages
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size( 456, 278 );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.gbLanguage );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MC_frmEditOvenLanguages";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MC_frmEditOvenLanguages";
            this.gbLanguage.ResumeLayout( false );
            this.gbLanguage.PerformLayout();
            this.ResumeLayout( false );
        }
     

        /***********************************************************************
        /	vInitialization
        / 
        /  Common initialization function
        */
        private void vInitialization()
        {
            int i;

            szApplicationPath = Application.ExecutablePath;
            // Cuts the executable path after its last backslash, keeping the folder with its
            // trailing separator. For example, "...\dir\app.exe" becomes "...\dir\", so the
            // database path below can be appended directly.
            i = szApplicationPath.LastIndexOf(Convert.ToChar("\\" ));
            szApplicationPath = szApplicationPath.Remove(( i + 1 ));

            LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                "Data Source = " + szApplicationPath + "MC\\AppDatabase\\MC_Language.mdb";

            // Must run before the list is filled, because it loads arszLanguages and
            // arszLanguagesNames from the database.
            vSetLanguage();

            for( i = 0; i < arszLanguages.Length; i++ )
            {
                if( arszLanguages[i] != null )
                {
                    lstLanguages.Items.Add(arszLanguagesNames[i] );
                }
            }

            // vLoadOvenFonts checks list items by their index in arszLanguages. This lines up only
            // because items were just added in the same order.
            vLoadOvenFonts();

            if( clsOven.EnableGlobe )
            {
                cbGlobeEnable.Checked = true;
            }
            else
            {
                cbGlobeEnable.Checked = false;
            }

            // Takes the snapshot after vLoadOvenFonts, so the check marks set during loading see a
            // null array and show no warnings.
            arszOldLanguages = new string[4];

            for( i = 0; i < 4; i++ )
            {
                arszOldLanguages[i] = clsOven.Fonts[i].Language;
            }

            if( false == VisualStyleRenderer.IsSupported )
            {
                BackColor = System.Drawing.SystemColors.Control;
                btnCancel.BackColor = System.Drawing.SystemColors.Control;
                gbLanguage.BackColor = System.Drawing.SystemColors.Control;
                lstLanguages.BackColor = System.Drawing.SystemColors.Control;
            }

            // Any model not in this list hides the globe option. The group box and form then lose
            // 36 pixels of height, and the button moves up the same amount. This happens before
            // vUiDpiScale, so the scaling applies to the reduced sizes.
            if( "eikon e3" != clsOven.OvenModel && "eikon e4" != clsOven.OvenModel &&
                "eikon e4s" != clsOven.OvenModel && "eikon e5" != clsOven.OvenModel &&
                "eikon e2s" != clsOven.OvenModel && "eikon e2s star" != clsOven.OvenModel &&
                "eikon e1s" != clsOven.OvenModel )
            {
                cbGlobeEnable.Visible = false;
                lblGlobeEnable.Visible = false;
                gbLanguage.Height -= 36;
                Height -= 36;
                System.Drawing.Point PointloVar;
                PointloVar = btnCancel.Location;
                btnCancel.Location = new System.Drawing.Point( PointloVar.X, PointloVar.Y - 36);
            }


            vUiDpiScale();

            // lstAppIcons gets its images only inside vUiDpiScale, so this line must stay after
            // that call.
            gbLanguage.imgImage = lstAppIcons.Images[0];
        }

        /**********************************************************************
        /  vSetLanguage
        / 
        / Description:
        / 
        / It sets up a language.
        /              
        **********************************************************************/
        private void vSetLanguage()
        {
            int i;
            Exception OpenDBE = null;
            Exception ReadLanguageList = null;

            string szFormText = null;

           

            /* Load from data base */
            try
            {
                // If the open fails, only a message is shown. The caption lookups below then throw
                // inside szGetText and fall back to the control names.
                LanguageDBConnection.Open();
            }
            catch (Exception e)
            {
                OpenDBE = e;
                MessageBox.Show(OpenDBE.Message);
            }

            szFormText = szGetText(szLanguage, this.Name);

            lblDisplayLanguage.Text = szGetText(szLanguage, lblDisplayLanguage.Name);
            lblGlobeEnable.Text = szGetText(szLanguage, lblGlobeEnable.Name);

            gbLanguage.Text = szGetText(szLanguage, gbLanguage.Name);
            cbGlobeEnable.Text = szGetText(szLanguage, cbGlobeEnable.Name);

            // The title is the oven model followed by the localized form caption, for example
            // "eikon e4 - " plus the text found for this form's Name.
            this.Text = clsOven.OvenModel + " - " + szFormText;


            /* Get Languages */
            try
            {
                // Reads the single row keyed "0:LanguagesNames". The first column is skipped. Each
                // later column's name becomes a language code and its cell becomes the display
                // name, so field i goes to array slot i-1.
                OLEDBCommand = new OleDbCommand("SELECT * FROM " + "UI_Languages" + " where " + "ObjectId" + " = '" + "0:LanguagesNames" + "'", LanguageDBConnection);
                OLEDBReader = OLEDBCommand.ExecuteReader();
                OLEDBReader.Read();

                // A table with more than 19 columns overruns the 18-slot arrays. The resulting
                // exception is caught below and shown in a message box, and the slots filled
                // before it are kept.
                for (i = 1 ; i < OLEDBReader.FieldCount ; i++)
                {
                    arszLanguages[i-1] = OLEDBReader.GetName(i);
                    arszLanguagesNames[i - 1] = OLEDBReader.GetString(i);
                }
            }
            catch (Exception e)
            {
                ReadLanguageList = e;
                MessageBox.Show(ReadLanguageList.Message);
            }

            // Closes the reader only if one was created and is still open, then closes the
            // connection. Both happen whether or not the queries succeeded.
            if ((OLEDBReader != null) && (OLEDBReader.IsClosed == false))
            {
                OLEDBReader.Close();
            }

            LanguageDBConnection.Close();
        }

        /**********************************************************************
        /  szGetText
        / 
        / Description: get specific text to currently set language
        / 
        / Gets a display string for the chose language.
        / 
        /              
        **********************************************************************/
        private string szGetText(string szLanguage, string szTextId)
        {
            string szReturnValue = null;

            try
            {
                // The language is put into the SQL text as a column name, so it must be letters,
                // digits or underscores only. Any other value returns the text id unchanged.
                if (!Regex.IsMatch(szLanguage, "^\\w+$"))
                {
                    return szTextId;
                }

                OLEDBCommand = new OleDbCommand("SELECT " + szLanguage + " FROM " + "UI_Languages" + " WHERE (" + "ObjectId" + "= ?)", LanguageDBConnection);
                // Caption rows are keyed "12:" plus the control name, for example "12:gbLanguage".
                // The key is passed as a parameter rather than placed in the SQL text.
                OLEDBCommand.Parameters.AddWithValue("@ObjectId", "12:" + szTextId);

                OLEDBReader = OLEDBCommand.ExecuteReader();
                OLEDBReader.Read();
                // If no row matches, Read returns false and GetString throws. A null cell also
                // makes GetString throw. In both cases the catch returns the text id.
                szReturnValue = OLEDBReader.GetString(0);
            }
            catch (Exception e)
            {
                szReturnValue = szTextId;
            }

            return szReturnValue;
        }

        
        /**********************************************************************
        /  vLoadOvenFonts
        / 
        /  Purpose: loads fonts
        /
        **********************************************************************/
        private void vLoadOvenFonts()
        {
            int i;

            /* Since we cant do array of registers, form cant be created in the Designer Dll.
             * Workaround it this way*/
            RadioButton[] Languages = null;
            // Puts the four fixed radio buttons into an array, so a Fonts slot index can select
            // its button.
            Languages = new RadioButton[4];
            Languages[0] = rbLanguage1;
            Languages[1] = rbLanguage2;
            Languages[2] = rbLanguage3;
            Languages[3] = rbLanguage4;


            // The handler is attached here, after the list has been filled, so adding items fires
            // no ItemCheck.
            lstLanguages.ItemCheck += new ItemCheckEventHandler(this.lstLanguages_ItemCheck); 

            for ( i = 0; i < Languages.Length; i++)
            {
                    Languages[i].Visible = false;
            }
        
            // Shows one radio button per configured language, up to LanguageCount. This needs
            // LanguageCount to be no more than 4 and Fonts to have that many entries.
            for( i = 0; i < clsOven.LanguageCount; i++ )
            {
                Languages[i].Text = clsOven.Fonts[i].LanguageName;
                Languages[i].Visible = true;

                if( clsOven.CurrentLanguage == i )
                {
                    Languages[i].Checked = true;
                }
                
                // Checks the list item whose code matches this slot's language. A code not found
                // in arszLanguages leaves every item unchanged.
                for ( int x = 0 ; x < arszLanguages.Length; x++ )
                {
                    if( clsOven.Fonts[i].Language == arszLanguages[x])
                    {
                        lstLanguages.SetItemChecked(x, true);
                        break;
                    }
                }
             }
        }

        /**********************************************************************
        /  vUiDpiScale
        / 
        / Description:
        / 
        / scales UI for diplay dpi
        / 
        **********************************************************************/
        private void vUiDpiScale()
        {
            float fHorzSize, fVertSize;
            Size cSizeBuf = new Size();
            Point cPointBuf = new Point();

            fHorzSize = Module1.fGetHorizontalScale();
            fVertSize = Module1.fGetVerticalScale();

            /* Resize Form */
            cSizeBuf.Width = (int)(Convert.ToSingle(Size.Width) * (double)fHorzSize);
            cSizeBuf.Height = (int)( Convert.ToSingle( Size.Height ) * (double)fVertSize );
            Size = cSizeBuf;

            cSizeBuf.Width = (int)( Convert.ToSingle( btnCancel.Size.Width) * (double)fHorzSize );
            cSizeBuf.Height = (int)(Convert.ToSingle(btnCancel.Size.Height) * (double)fVertSize);
            btnCancel.Size = cSizeBuf;
            
            // Scale the bitmap
            cSizeBuf.Width = (int)( Convert.ToSingle( btnCancel.BackgroundImage.Width ) * (double)fHorzSize );
            cSizeBuf.Height = (int)( Convert.ToSingle( btnCancel.BackgroundImage.Height ) * (double)fVertSize );
            btnCancel.BackgroundImage = Module1.imgResizeImage( btnCancel.BackgroundImage, cSizeBuf.Width, cSizeBuf.Height );
            
            cPointBuf.X = (int)(Convert.ToSingle(btnCancel.Location.X) * (double)fHorzSize);
            cPointBuf.Y = (int)(Convert.ToSingle(btnCancel.Location.Y) * (double)fVertSize);
            btnCancel.Location = cPointBuf;
            
            cSizeBuf.Width = (int)( Convert.ToSingle( gbLanguage.Size.Width ) * (double)fHorzSize );
            cSizeBuf.Height = (int)( Convert.ToSingle( gbLanguage.Size.Height ) * (double)fVertSize );
            gbLanguage.Size = cSizeBuf;
            
            cPointBuf.X = (int)(Convert.ToSingle(gbLanguage.Location.X) * (double)fHorzSize);
            cPointBuf.Y = (int)(Convert.ToSingle(gbLanguage.Location.Y) * (double)fVertSize);
            gbLanguage.Location = cPointBuf;
            
            cPointBuf.X = (int)( Convert.ToSingle( rbLanguage1.Location.X ) * (double)fHorzSize );
            cPointBuf.Y = (int)( Convert.ToSingle( rbLanguage1.Location.Y ) * (double)fVertSize );
            rbLanguage1.Location = cPointBuf;
            
            cPointBuf.X = (int)( Convert.ToSingle( rbLanguage2.Location.X ) * (double)fHorzSize );
            cPointBuf.Y = (int)( Convert.ToSingle( rbLanguage2.Location.Y ) * (double)fVertSize );
            rbLanguage2.Location = cPointBuf;
            
            cPointBuf.X = (int)( Convert.ToSingle( rbLanguage3.Location.X ) * (double)fHorzSize );
            cPointBuf.Y = (int)( Convert.ToSingle( rbLanguage3.Location.Y ) * (double)fVertSize );
            rbLanguage3.Location = cPointBuf;
            
            cPointBuf.X = (int)( Convert.ToSingle( rbLanguage4.Location.X ) * (double)fHorzSize );
            cPointBuf.Y = (int)( Convert.ToSingle( rbLanguage4.Location.Y ) * (double)fVertSize );
            rbLanguage4.Location = cPointBuf;
            
            cPointBuf.X = (int)( Convert.ToSingle( lblDisplayLanguage.Location.X ) * (double)fHorzSize );
            cPointBuf.Y = (int)( Convert.ToSingle( lblDisplayLanguage.Location.Y ) * (double)fVertSize );
            lblDisplayLanguage.Location = cPointBuf;
            
            cPointBuf.X = (int)( Convert.ToSingle( lblGlobeEnable.Location.X ) * (double)fHorzSize );
            cPointBuf.Y = (int)( Convert.ToSingle( lblGlobeEnable.Location.Y ) * (double)fVertSize );
            lblGlobeEnable.Location = cPointBuf;
            
            cPointBuf.X = (int)( Convert.ToSingle( cbGlobeEnable.Location.X ) * (double)fHorzSize );
            cPointBuf.Y = (int)( Convert.ToSingle( cbGlobeEnable.Location.Y ) * (double)fVertSize );
            cbGlobeEnable.Location = cPointBuf;
            
            cSizeBuf.Width = (int)( Convert.ToSingle( lstLanguages.Size.Width ) * (double)fHorzSize );
            cSizeBuf.Height = (int)( Convert.ToSingle( lstLanguages.Size.Height ) * (double)fVertSize );
            lstLanguages.Size = cSizeBuf;
            
            lstLanguages.ColumnWidth = (int)( Convert.ToSingle( lstLanguages.ColumnWidth ) * (double)fHorzSize );
            
            cPointBuf.X = (int)( Convert.ToSingle( lstLanguages.Location.X ) * (double)fHorzSize );
            cPointBuf.Y = (int)( Convert.ToSingle( lstLanguages.Location.Y ) * (double)fVertSize );
            lstLanguages.Location = cPointBuf;   

            
            cSizeBuf.Width = (int)( Convert.ToSingle( this.lstAppIcons.ImageSize.Width ) * (double)fHorzSize );
            cSizeBuf.Height = (int)( Convert.ToSingle( this.lstAppIcons.ImageSize.Height ) * (double)fVertSize );
            lstAppIcons.ImageSize = cSizeBuf;
            
            int i;
            for( i = 0; i < lstAppIconsBuff.Images.Count; ++i )
            {
                lstAppIcons.Images.Add( Module1.imgResizeImage( lstAppIconsBuff.Images[i], cSizeBuf.Width, cSizeBuf.Height ) );
            }
        }
        
        #region Events

        /**********************************************************************
        /  lstLanguages_ItemCheck
        / 
        /  Description: Event for the change of language
        **********************************************************************/
        void lstLanguages_ItemCheck(object sender, ItemCheckEventArgs e)
        {

            string szMessageText = null;


            // CheckedItems still shows the state before this change. Checking a fifth item while
            // four are checked is undone, and the method returns with no warning.
            if (CheckState.Checked == e.NewValue)
            {
                if (lstLanguages.CheckedItems.Count >= 4)
                {
                    e.NewValue = CheckState.Unchecked;

                    return;
                }

            }
            else if (CheckState.Unchecked == e.NewValue)
            {
                // Unchecking the only checked item (count 1, so 1 - 1 = 0) is forced back to
                // Checked. The code below then treats it as a check of a language that is already
                // present.
                if ((lstLanguages.CheckedItems.Count - 1) <= 0)
                {
                    e.NewValue = CheckState.Checked;
                }
            }


            if (null == arszOldLanguages)
            {
                return;
            }

            if (!bIsNewFile)
            {
                int i;

                // Warns when a language is added that was not among the four at open time. The
                // message comes from Module1, with the English fallback when that returns null,
                // and "XXXX" is replaced by the display name.
                if (CheckState.Checked == e.NewValue)
                {
                    for (i = 0; i < 4; i++)
                    {
                        if (arszLanguages[e.Index] == arszOldLanguages[i])
                        {
                            break;
                        }
                    }

                    if (i >= 4) /* Not Found IN oldlaguages */
                    {
                        szMessageText = Module1.szGetMessageText("MSG_ADD_LANG_WARNING", szLanguage, szApplicationPath);
                        if (null == szMessageText)
                        {
                            szMessageText = "Recipes/Groups names in XXXX Will be blank";
                        }

                        szMessageText = szMessageText.Replace("XXXX", arszLanguagesNames[e.Index]);

                        MessageBox.Show(szMessageText);
                    }

                }
                else if (CheckState.Unchecked == e.NewValue)
                {
                    // Warns when a language that was present at open time is unchecked. Unchecking
                    // a language added in this session gives no warning.
                    for (i = 0; i < 4; i++)
                    {
                        if (arszLanguages[e.Index] == arszOldLanguages[i])
                        {
                            break;
                        }
                    }

                    if (i < 4) /* Found IN oldlaguages */
                    {
                        szMessageText = Module1.szGetMessageText("MSG_REM_LANG_WARNING", szLanguage, szApplicationPath);
                        if (null == szMessageText)
                        {
                            szMessageText = "Recipes/Group names in XXXX will be removed, these names are not retrievable!";
                        }

                        szMessageText = szMessageText.Replace("XXXX", arszLanguagesNames[e.Index]);

                        MessageBox.Show(szMessageText);
                    }
                }
            }
        }

        /**********************************************************************
        /  lstLanguages_SelectedIndexChanged
        / 
        /  Description: Eventfor the change of language selection
        **********************************************************************/
        private void lstLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only when an item is selected. The selection is cleared at the end, so clicking
            // the same item again raises this event again.
            if (lstLanguages.SelectedItems.Count > 0)
            {
                /* Clear Language List */
                clsOven.LanguageCount = 0;
                // Clears all four Fonts slots and the count first, so unchecked languages leave no
                // old entries behind.
                for (int i = 0; i < 4; i++)
                {
                    clsOven.Fonts[i].Language = null;
                    clsOven.Fonts[i].LanguageName = null;
                }

                /* Set the new Language Configuration */
                for( int i = 0; i < this.lstLanguages.CheckedItems.Count; i++ )
                {
                    // Finds the list position of each checked item so the parallel arrays can be
                    // indexed. Slots are filled in list order: if the second and fifth items are
                    // checked, Fonts[0] gets item 1, Fonts[1] gets item 4, and LanguageCount
                    // becomes 2.
                    for (int j = 0; j < this.lstLanguages.Items.Count; j++)
                    {
                        if (lstLanguages.CheckedItems[i] == lstLanguages.Items[j])
                        {
                            clsOven.Fonts[i].Language = this.arszLanguages[j];
                            clsOven.Fonts[i].LanguageName = this.arszLanguagesNames[j];
                            // The font table index comes from Module1 using the language code, and
                            // is narrowed to sbyte.
                            clsOven.Fonts[i].FontTableIndex = (sbyte)Module1.ucMcGetBtsFontIndex( this.arszLanguages[j] );
                            clsOven.LanguageCount++;
                            break;
                        }
                    }
                }

                /* Remove Languages */
                rbLanguage4.Visible = false;
                // Buttons 2 to 4 are hidden first and then re-shown by the fall-through below.
                // Button 1 always stays visible.
                rbLanguage3.Visible = false;
                rbLanguage2.Visible = false;
                // The flag ends up true only if one of the buttons that stays visible is checked.
                // If the checked button was hidden, the flag stays false, and the selection goes
                // back to the first language.
                bool bCurrentLanguageRemoved = false;
                // Each case labels one button and falls through to the lower ones, so a count of 3
                // updates buttons 3, 2 and 1. A count of 0 matches no case.
                switch (clsOven.LanguageCount)
                {
                    case 4:
                        rbLanguage4.Text = clsOven.Fonts[3].LanguageName;
                        rbLanguage4.Visible = true;
                        if (rbLanguage4.Checked) bCurrentLanguageRemoved = true;

                        goto case 3;

                    case 3:
                        rbLanguage3.Text = clsOven.Fonts[2].LanguageName;
                        rbLanguage3.Visible = true;
                        if (rbLanguage3.Checked) bCurrentLanguageRemoved = true;

                        goto case 2;

                    case 2:
                        rbLanguage2.Text = clsOven.Fonts[1].LanguageName;
                        rbLanguage2.Visible = true;
                        if (rbLanguage2.Checked) bCurrentLanguageRemoved = true;

                        goto case 1;

                    case 1:
                        rbLanguage1.Text = clsOven.Fonts[0].LanguageName;
                        rbLanguage1.Visible = true;
                        if (rbLanguage1.Checked) bCurrentLanguageRemoved = true;
                        break;
                }

                if (false == bCurrentLanguageRemoved)
                {
                    rbLanguage1.Checked = true;
                    clsOven.CurrentLanguage = 0;
                }

                // Clears the selection after the update, so clicking the same item again fires
                // this handler again.
                lstLanguages.SetSelected(lstLanguages.SelectedIndex, false);
            }
        }

        /**********************************************************************
        /  btnCancel_Click
        / 
        /  Description: Updates the selected language and pressing changes
        **********************************************************************/
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Maps the checked button to slots 0 to 3. If no button is checked, CurrentLanguage
            // keeps its previous value.
            if (rbLanguage1.Checked)
            {
                clsOven.CurrentLanguage = 0;
            }
            else if (rbLanguage2.Checked)
            {
                clsOven.CurrentLanguage = 1;
            }
            else if (rbLanguage3.Checked)
            {
                clsOven.CurrentLanguage = 2;
            }
            else if (rbLanguage4.Checked)
            {
                clsOven.CurrentLanguage = 3;
            }

            if (cbGlobeEnable.Checked)
            {
                clsOven.EnableGlobe = true;
            }
            else
            {
                clsOven.EnableGlobe = false;
            }

            // The result is set to OK here, so the caller receives OK and the choices made in this
            // dialog are kept.
            this.DialogResult = DialogResult.OK;
            return;
        }
        #endregion

    }
}
