/*
 * Shows the About dialog of the smoothie editor, with its version label, OK button and title
 * translated from the language database. The constructor builds the controls, then vInitialization
 * locates the database beside the executable, and vSetLanguage opens it, fetches each text through
 * szGetText and closes it again. A text that cannot be found falls back to the name of its
 * control.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace MenuConnect {
    /* ***********************************************
     * Name: ES_frmAbout
     * Description: Help > About of the smoothie editor: program name and version
     * ********************************************* */
    public class ES_frmAbout : System.Windows.Forms.Form {
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Button btnOK;
        private System.ComponentModel.IContainer components = null;

        string szApplicationPath;
        string szLanguage;

        OleDbConnection OLEDBConnection;
        OleDbCommand OLEDBCommand;
        OleDbDataReader OLEDBReader;

        /// <summary>
        /// If building the controls or reading the texts throws, the form is disposed before the
        /// exception leaves the constructor.
        /// </summary>
        public ES_frmAbout(string szViewLanguage) {
            bool bInitialized = false;
            try {
                InitializeComponent();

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

        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            this.lblProductName = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProductName
            // 
            this.lblProductName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductName.Location = new System.Drawing.Point(12, 20);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(300, 24);
            this.lblProductName.TabIndex = 0;
            this.lblProductName.Text = "Smoothie MenuConnect";
            this.lblProductName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(12, 54);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(300, 20);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "Version";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(122, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 32);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // ES_frmAbout
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(324, 134);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ES_frmAbout";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }

        private void vInitialization() {
            int nIndex;

            szApplicationPath = Application.ExecutablePath;
            // Cuts the path after its last backslash, so a program at C:\App\X.exe yields C:\App\,
            // the folder under which ES\AppDatabase is expected.
            nIndex = szApplicationPath.LastIndexOf( '\\' );
            szApplicationPath = szApplicationPath.Remove( nIndex + 1 );

            OLEDBConnection = new OleDbConnection();
            OLEDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = "
                                                + szApplicationPath + "ES\\AppDatabase\\ES_Language.mdb";
            vSetLanguage();
        }

        private void vSetLanguage() {
            string szStrTemp = null;

            try {
                // A failed open is only reported; every lookup below then fails as well and falls
                // back to its control name.
                OLEDBConnection.Open();
            }
            catch (Exception OLEDBExcep) {
                MessageBox.Show( OLEDBExcep.Message );
            }

            // The version the splash screen shows for the smoothie editor.
            lblVersion.Text = szGetText( szLanguage, lblVersion.Name ) + " " + "0.0.64";
            btnOK.Text = szGetText( szLanguage, btnOK.Name );
            szStrTemp = szGetText( szLanguage, this.Name );

            if((OLEDBReader != null) && !OLEDBReader.IsClosed) {
                OLEDBReader.Close();
            }
            OLEDBConnection.Close();

            this.Text = szStrTemp;
        }

        private string szGetText(string szLanguage, string szTextId) {
            string szGetTextMsg = null;

            try {
                // Each language is a table named by szLanguage, with any ']' doubled so the name
                // stays inside its brackets; rows are keyed by "1:" plus the control name.
                OLEDBCommand = new OleDbCommand("SELECT textTranslation FROM [" + szLanguage.Replace("]", "]]") + "] WHERE ("
                                                + "ObjectId" + "= ?)", OLEDBConnection);
                OLEDBCommand.Parameters.AddWithValue("@ObjectId", "1:" + szTextId);
                OLEDBReader = OLEDBCommand.ExecuteReader();
                // With no matching row Read returns false and GetString throws, which the catch
                // turns into the id itself.
                OLEDBReader.Read();
                szGetTextMsg = OLEDBReader.GetString( 0 );
            }
            catch {
                szGetTextMsg = szTextId;
            }
            return szGetTextMsg;
        }
    }
}
