/*
 * Shows the caller's icons as tiles in a modal dialog and translates its captions from a language
 * database. The constructor copies the bitmaps into the image list up to the first null, builds
 * the database path next to the executable, then reads the OK, Cancel and title captions by
 * control name and closes the connection. OK is enabled only while an item is selected, and a
 * double-click on a selection closes the dialog with OK. If construction throws, the form disposes
 * itself before the exception leaves the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace MenuConnect {
    /* ***********************************************
     * Name: ES_frmGetCBRIcon
     * Description: This form lets the user pick one of the menu's icons;
     *              the caller reads the selected item of lstViewIcons (its index is the icon index)
     * ********************************************* */
    public class ES_frmGetCBRIcon : System.Windows.Forms.Form {
        /// <summary>
        /// Public so the caller can read the selection; each item's image index equals its row, so
        /// the selected row is the icon index.
        /// </summary>
        public System.Windows.Forms.ListView lstViewIcons;
        private System.Windows.Forms.ImageList lstCBRIcons;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The caller's array itself, not a copy; the icons are read from it only while the list is
        /// built.
        /// </summary>
        Bitmap[] arimgCBRIcons;
        string szApplicationPath;
        string szLanguage;

        OleDbConnection OLEDBConnection;
        OleDbCommand OLEDBCommand;
        OleDbDataReader OLEDBReader;

        /// <summary>
        /// bInitialized is set only after every step succeeds, so the finally block disposes the
        /// form only when construction failed.
        /// </summary>
        public ES_frmGetCBRIcon(Bitmap[] _arimgCBRIcons, string szViewLanguage) {
            bool bInitialized = false;
            try {
                InitializeComponent();

                arimgCBRIcons = _arimgCBRIcons;
                this.szLanguage = szViewLanguage;

                vInitialization();
                bInitialized = true;
            }
            finally {
                if(!bInitialized) {
                    base.Dispose( true );
                }
            }
        }

        /// <summary>
        /// components owns the image list; the finally block makes sure the base form is disposed
        /// even if releasing the components throws.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                try {
                    if( components != null ) {
                        components.Dispose();
                    }
                }
                finally {
                    base.Dispose( disposing );
                }
            }
            else {
                base.Dispose( disposing );
            }
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lstViewIcons = new System.Windows.Forms.ListView();
            this.lstCBRIcons = new System.Windows.Forms.ImageList(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstViewIcons
            // 
            this.lstViewIcons.BackColor = System.Drawing.Color.White;
            this.lstViewIcons.HideSelection = false;
            this.lstViewIcons.LargeImageList = this.lstCBRIcons;
            this.lstViewIcons.Location = new System.Drawing.Point(12, 12);
            this.lstViewIcons.MultiSelect = false;
            this.lstViewIcons.Name = "lstViewIcons";
            this.lstViewIcons.Size = new System.Drawing.Size(460, 300);
            this.lstViewIcons.TabIndex = 0;
            this.lstViewIcons.TileSize = new System.Drawing.Size(74, 71);
            this.lstViewIcons.UseCompatibleStateImageBehavior = false;
            this.lstViewIcons.View = System.Windows.Forms.View.Tile;
            this.lstViewIcons.SelectedIndexChanged += new System.EventHandler(this.lstViewIcons_SelectedIndexChanged);
            this.lstViewIcons.DoubleClick += new System.EventHandler(this.lstViewIcons_DoubleClick);
            // 
            // lstCBRIcons
            // 
            this.lstCBRIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstCBRIcons.ImageSize = new System.Drawing.Size(43, 43);
            this.lstCBRIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(306, 322);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 32);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(392, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ES_frmGetCBRIcon
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 366);
            this.Controls.Add(this.lstViewIcons);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ES_frmGetCBRIcon";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Icon";
            this.ResumeLayout(false);
        }

        private void vInitialization() {
            int nIndex;

            // The icons are packed from index 0, so the list row of an icon is its index.
            lstViewIcons.BeginUpdate();
            // Stops at the end of the array or at the first null, whichever comes first, so any
            // icon after a null slot is not listed.
            for(nIndex = 0; nIndex < arimgCBRIcons.Length && arimgCBRIcons[nIndex] != null; nIndex++) {
                lstCBRIcons.Images.Add( (Image)arimgCBRIcons[nIndex] );
                lstViewIcons.Items.Add( "", nIndex );
            }
            lstViewIcons.EndUpdate();

            szApplicationPath = Application.ExecutablePath;
            // Cuts the executable's file name and keeps the trailing backslash; for example,
            // X\Y\app.exe becomes X\Y\.
            nIndex = szApplicationPath.LastIndexOf( '\\' );
            szApplicationPath = szApplicationPath.Remove( nIndex + 1 );

            OLEDBConnection = new OleDbConnection();
            OLEDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = "
                                                + szApplicationPath + "ES\\AppDatabase\\ES_Language.mdb";
            // Needs the connection string set above, since vSetLanguage opens the connection
            // itself.
            vSetLanguage();
        }

        private void vSetLanguage() {
            string szStrTemp = null;

            // A failed open is only reported; the lookups below then fail and each caption falls
            // back to its control name.
            try {
                OLEDBConnection.Open();
            }
            catch (Exception OLEDBExcep) {
                MessageBox.Show( OLEDBExcep.Message );
            }

            btnOK.Text = szGetText( szLanguage, btnOK.Name );
            btnCancel.Text = szGetText( szLanguage, btnCancel.Name );
            // The title is read while the connection is open but is assigned only after the
            // connection is closed.
            szStrTemp = szGetText( szLanguage, this.Name );

            // Each lookup replaces OLEDBReader, so only the reader from the last lookup is closed
            // here, before the connection.
            if((OLEDBReader != null) && !OLEDBReader.IsClosed) {
                OLEDBReader.Close();
            }
            OLEDBConnection.Close();

            this.Text = szStrTemp;
        }

        /// <summary>
        /// Reads the translation from the table named by the language, using the row whose ObjectId
        /// is "15:" plus the control name. Any failure, such as a missing table, a closed
        /// connection or no matching row (GetString then throws), returns szTextId itself.
        /// </summary>
        private string szGetText(string szLanguage, string szTextId) {
            string szGetTextMsg = null;

            try {
                // Doubling "]" keeps the language name a single bracketed table name; the id is
                // passed as a positional "?" parameter.
                OLEDBCommand = new OleDbCommand("SELECT textTranslation FROM [" + szLanguage.Replace("]", "]]") + "] WHERE ("
                                                + "ObjectId" + "= ?)", OLEDBConnection);
                OLEDBCommand.Parameters.AddWithValue("@ObjectId", "15:" + szTextId);
                OLEDBReader = OLEDBCommand.ExecuteReader();
                OLEDBReader.Read();
                szGetTextMsg = OLEDBReader.GetString( 0 );
            }
            catch {
                szGetTextMsg = szTextId;
            }
            return szGetTextMsg;
        }

        private void lstViewIcons_SelectedIndexChanged(object sender, EventArgs e) {
            // Keeps OK disabled while nothing is selected, so the dialog cannot return OK without
            // a selection.
            btnOK.Enabled = (lstViewIcons.SelectedItems.Count > 0);
        }

        private void lstViewIcons_DoubleClick(object sender, EventArgs e) {
            // A double-click on empty space leaves the dialog open.
            if(lstViewIcons.SelectedItems.Count > 0) {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
