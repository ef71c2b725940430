/*
 * A modal dialog that lists the UI languages found in an Access database beside the executable and
 * leaves the chosen language identifier in szLanguage. The constructor builds the controls, then
 * vInitialization reads the language columns, has vSetLanguage and szGetText translate the
 * dialog's own captions, fills the list and scales the layout. The connection, command and reader
 * are fields shared by these methods, so each method closes the reader and connection before the
 * next one reopens them. The caller reads szLanguage after the dialog returns OK; on Cancel it
 * still holds the value passed in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;



namespace MenuConnect
{
    public class ES_frmSelectLanguage : Form
    {
        private Button btnCancel;
        private Button btnSelect;
        private ListView lstLanguages;
        private ColumnHeader colLanguages;
       /// <summary>
       /// Starts as the caller's language and is used as the table name for caption lookups; it is
       /// overwritten with a column name from arszLanguages only when a list item is chosen.
       /// </summary>
       public string szLanguage;
       private string szApplicationPath;
       /// <summary>
       /// This array and arszLanguagesNames are parallel and hold at most 25 entries. The fill loop
       /// writes them contiguously from 0, so a list item's index equals its array index, which the
       /// selection handlers rely on.
       /// </summary>
       private string[] arszLanguages;
       private string[] arszLanguagesNames; 
       private OleDbConnection OLEDBConnection;
       private OleDbCommand OLEDBCommand;
       private OleDbDataReader OLEDBReader;
        private Container components;

        public ES_frmSelectLanguage(string szViewLanguage)
        {
            // If InitializeComponent or vInitialization throws, the finally block disposes the
            // half-built form before the exception propagates.
            bool bConstructed = false;
            try
            {
                InitializeComponent();
                szLanguage = szViewLanguage;
                vInitialization();
                bConstructed = true;
            }
            finally
            {
                if (!bConstructed)
                {
                    base.Dispose(true);
                }
            }
        }

        private void InitializeComponent()
        {
            btnCancel = new Button();
            btnSelect = new Button();
            lstLanguages = new ListView();
            colLanguages = new ColumnHeader();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.BackColor = Color.White;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(12, 192);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 28);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnSelect
            // 
            btnSelect.BackColor = Color.White;
            btnSelect.DialogResult = DialogResult.OK;
            btnSelect.Enabled = false;
            btnSelect.Location = new Point(93, 192);
            btnSelect.Name = "btnSelect";
            btnSelect.Size = new Size(75, 28);
            btnSelect.TabIndex = 5;
            btnSelect.Text = "Select";
            btnSelect.UseVisualStyleBackColor = false;
            btnSelect.Click += new EventHandler(btnSelect_Click);
            // 
            // lstLanguages
            // 
            lstLanguages.BackColor = Color.White;
            lstLanguages.Columns.AddRange(new ColumnHeader[] {colLanguages});
            lstLanguages.FullRowSelect = true;
            lstLanguages.HeaderStyle = ColumnHeaderStyle.None;
            lstLanguages.HideSelection = false;
            lstLanguages.Location = new Point(12, 12);
            lstLanguages.MultiSelect = false;
            lstLanguages.Name = "lstLanguages";
            lstLanguages.Size = new Size(156, 174);
            lstLanguages.TabIndex = 3;
            lstLanguages.TileSize = new Size(218, 50);
            lstLanguages.UseCompatibleStateImageBehavior = false;
            lstLanguages.View = View.Details;
            lstLanguages.MouseDoubleClick += new MouseEventHandler(lstLanguages_MouseDoubleClick);
            lstLanguages.SelectedIndexChanged += new EventHandler(lstLanguages_SelectedIndexChanged);
            // 
            // colLanguages
            // 
            colLanguages.Text = "Languages";
            colLanguages.Width = 152;
            // 
            // ES_frmSelectLanguage
            // 
            AcceptButton = btnSelect;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            CancelButton = btnCancel;
            ClientSize = new Size(180, 232);
            Controls.Add(btnCancel);
            Controls.Add(btnSelect);
            Controls.Add(lstLanguages);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ES_frmSelectLanguage";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Select Language";
            ResumeLayout(false);

        }
        private void vInitialization()
        {
            int iSelectedIndex;
            int i;
            Exception Ex = null;

            Bitmap OBitmap = new Bitmap(50, 40);


            arszLanguages = new string[25];
            arszLanguagesNames = new string[25];



            //Open connection to the Application Database
            OLEDBConnection = new OleDbConnection();
            szApplicationPath = Application.ExecutablePath;
            // Cuts the executable's file name but keeps the trailing backslash, so
            // "C:\App\Menu.exe" becomes "C:\App\" and the database path becomes
            // "C:\App\ES\AppDatabase\ES_Language.mdb".
            iSelectedIndex = szApplicationPath.LastIndexOf('\\');
            szApplicationPath = szApplicationPath.Remove(iSelectedIndex + 1);
            OLEDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + szApplicationPath + "ES\\AppDatabase\\ES_Language.mdb";

            try
            {
                // An open failure only shows a message; the query below then fails as well and is
                // caught there.
                OLEDBConnection.Open();
            }
            catch (Exception E)
            {
                Ex = E;
                MessageBox.Show(Ex.Message);
            }


            //Get available languages
            try
            {
                // The row whose ObjectId is "0:LanguagesNames" holds the display names, and its
                // column names serve as language identifiers and as table names for szGetText.
                OLEDBCommand = new OleDbCommand("SELECT * FROM " + "UI_Languages" + " where " + "ObjectId" + " = '" + "0:LanguagesNames" + "'", OLEDBConnection);
                OLEDBReader = OLEDBCommand.ExecuteReader();
                OLEDBReader.Read();

                // Field 0 is skipped, so fields ObjectId, EN, FR give arszLanguages {EN, FR}. A
                // missing row or more than 25 language columns throws into the catch below, and
                // entries already written are kept.
                for (i = 0, iSelectedIndex = 1; iSelectedIndex < OLEDBReader.FieldCount; iSelectedIndex++)
                {
                    arszLanguages[i] = OLEDBReader.GetName(iSelectedIndex);
                    arszLanguagesNames[i] = OLEDBReader.GetString(iSelectedIndex);
                    i++;
                }

            }
            catch (Exception E)
            {
                Ex = E;
                MessageBox.Show(Ex.Message);
            }



            // The reader is closed before the connection because vSetLanguage reopens the same
            // connection.
            if ((OLEDBReader != null) && (!OLEDBReader.IsClosed))
            {
                OLEDBReader.Close();
            }
            OLEDBConnection.Close();

            // Captions are translated into the language passed to the constructor, before any new
            // choice is made.
            vSetLanguage();

            lstLanguages.BeginUpdate();

            for (i = 0; i < arszLanguages.Length; i++)
            {
                if (arszLanguages[i] != null && arszLanguages[i].Length > 0)
                {
                    lstLanguages.Items.Add(arszLanguagesNames[i]);
                }
            }

            // The width is set before vUiDpiScale, which multiplies the current column width.
            if (lstLanguages.Items.Count > 10)
            {
                lstLanguages.Columns[0].Width = 135;   
            }
            else
            {
                lstLanguages.Columns[0].Width = 152;   
            }


            lstLanguages.EndUpdate();

            // Without visual styles, the white backgrounds are replaced with the system control
            // color.
            if (!System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsSupported)
            {
                BackColor = SystemColors.Control;
                btnCancel.BackColor = SystemColors.Control;
                btnSelect.BackColor = SystemColors.Control;
            }
            vUiDpiScale();
        }

        private void vSetLanguage()
        {
            Exception Ex = null;

            try
            {
                OLEDBConnection.Open();
            }
            catch (Exception E)
            {
                Ex = E;
                MessageBox.Show(Ex.Message);
            }



            // Each caption is looked up by control Name, so btnCancel queries ObjectId
            // "20:btnCancel"; when the lookup fails, the Name itself is shown.
            Text = szGetText(szLanguage, Name);
            btnCancel.Text = szGetText(szLanguage, btnCancel.Name);
            btnSelect.Text = szGetText(szLanguage, btnSelect.Name);

            if ((OLEDBReader != null) && (!OLEDBReader.IsClosed))
            {
                OLEDBReader.Close();
            }
            OLEDBConnection.Close();
        }


        private string szGetText(string szLanguage, string szTextId)
        {
            string szText;
            
            try
            {
                // Removing ']' keeps the language inside one bracketed table name. The ObjectId
                // goes in as a positional '?' parameter. Any failure, such as a missing table or
                // row or a non-string value, returns szTextId.
                OLEDBCommand = new OleDbCommand("SELECT textTranslation FROM [" + szLanguage.Replace("]", "") + "] WHERE (" + "ObjectId" + "= ?)", OLEDBConnection);
                OLEDBCommand.Parameters.AddWithValue("@ObjectId", "20:" + szTextId);
                OLEDBReader = OLEDBCommand.ExecuteReader();
                OLEDBReader.Read();
                szText = OLEDBReader.GetString(0);
            }
            catch (Exception)
            {
                szText = szTextId;
            }

            return szText;
        }

        private void vUiDpiScale()
        {
            float fScaleH, fScaleV;
            Size tempSize = new Size();
            Point tempPoint = new Point();


            // Every size and location is multiplied by these factors and truncated. At 1.25,
            // btnSelect moves from (93,192) to (116,240) and its size goes from 75x28 to 93x35.
            fScaleH = Module1.fGetHorizontalScale();
            fScaleV = Module1.fGetVerticalScale();

            // This scales the form's outer Size, border included, rather than ClientSize.
            tempSize.Width = (int)(Size.Width * fScaleH);
            tempSize.Height = (int)(Size.Height * fScaleV);
            Size = tempSize;

            tempSize.Width = (int)(btnCancel.Size.Width * fScaleH);
            tempSize.Height = (int)(btnCancel.Size.Height * fScaleV);
            btnCancel.Size = tempSize;
            tempPoint.X = (int)(btnCancel.Location.X * fScaleH);
            tempPoint.Y = (int)(btnCancel.Location.Y * fScaleV);
            btnCancel.Location = tempPoint;

            tempSize.Width = (int)(btnSelect.Size.Width * fScaleH);
            tempSize.Height = (int)(btnSelect.Size.Height * fScaleV);
            btnSelect.Size = tempSize;
            tempPoint.X = (int)(btnSelect.Location.X * fScaleH);
            tempPoint.Y = (int)(btnSelect.Location.Y * fScaleV);
            btnSelect.Location = tempPoint;

            tempSize.Width = (int)(lstLanguages.Size.Width * fScaleH);
            tempSize.Height = (int)(lstLanguages.Size.Height * fScaleV);
            lstLanguages.Size = tempSize;
            lstLanguages.Columns[0].Width = (int)(lstLanguages.Columns[0].Width * fScaleH);
            tempPoint.X = (int)(lstLanguages.Location.X * fScaleH);
            tempPoint.Y = (int)(lstLanguages.Location.Y * fScaleV);
            lstLanguages.Location = tempPoint;
        }


        private void lstLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Select is enabled only while an item is selected.
            btnSelect.Enabled = lstLanguages.SelectedItems.Count > 0;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The button's DialogResult of OK closes the dialog after this handler. The button is
            // enabled only while an item is selected, so SelectedItems[0] exists.
            szLanguage = arszLanguages[lstLanguages.SelectedItems[0].Index];
        }

        private void lstLanguages_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click that leaves nothing selected is ignored. Otherwise DialogResult is
            // set here, because no button click closes the dialog.
            if (lstLanguages.SelectedItems.Count > 0)
            {
                szLanguage = arszLanguages[lstLanguages.SelectedItems[0].Index];
                DialogResult = DialogResult.OK;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally block makes the base Dispose run even if disposing components
                // throws.
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }
    }
}
