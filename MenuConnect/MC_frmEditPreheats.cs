/*
 * Edits, in place, the six preheat slots of the oven configuration passed to the constructor, and
 * writes every change to a slot's disable box, temperature spinner or label text straight into
 * clsOven, so closing needs no save step. Setup order matters: vSetLanguage reads captions and
 * unit strings from an Access table, vLoadPreheats uses those strings, and vUiDpiScale fills the
 * icon list that the group box image comes from. Settings hold the numbers the Fahrenheit view
 * shows unchanged, with -1 marking a disabled slot, and the Celsius view converts through Module1
 * in both directions. Label text is kept per language column and filtered by that language's font
 * map.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace MenuConnect
{
    public partial class MC_frmEditPreheats : Form
    {
        /// <summary>
        /// szLanguage names the column read from UI_Languages and is also passed to
        /// Module1.szGetMessageText. szTempC and szTempF hold the looked-up unit captions that
        /// vLoadPreheats and cbTempUnit_CheckedChanged copy into the six unit labels.
        /// </summary>
        private string szLanguage, szTempF, szTempC;
        /// <summary>
        /// The caller's configuration object. Handlers write into its OvenPreheat arrays and its
        /// TempUnit directly on every change, so the caller sees edits as they are made and nothing
        /// is held back to be discarded later.
        /// </summary>
        private MC_OVEN_CONFIGURATION clsOven;
        /// <summary>
        /// Selects which language column of OvenPreheat.Label and which entry of Fonts the text
        /// boxes use. Values 0 to 3 match rbLanguage1 to rbLanguage4.
        /// </summary>
        private int nPreheatLanguageIndex;

        /// <summary>
        /// Folder of the running executable, including its trailing backslash. It is used to build
        /// the database path and is handed to Module1.szGetMessageText when range messages are
        /// looked up.
        /// </summary>
        private string szApplicationPath;

        /// <summary>
        /// Takes the language column name for captions and the oven configuration to edit. Both
        /// fields are assigned before vInitialization because every loading step reads them.
        /// </summary>
        public MC_frmEditPreheats(string szViewLanguage, MC_OVEN_CONFIGURATION _clsOven)
        {
            // Any failure during setup disposes the half-built form and then rethrows, so the
            // caller gets the exception and no form to show. For example, a stored setting whose
            // displayed value falls outside the spinners' 0 to 600 range makes the
            // NumericUpDown.Value setter throw inside vLoadPreheats, and the exception ends up
            // here.
            try
            {
                InitializeComponent();
                szLanguage = szViewLanguage;
                clsOven = _clsOven;
                vInitialization();
            }
            catch
            {
                this.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Builds the language database connection and then runs the setup steps in an order that
        /// matters. vSetLanguage sets szTempC and szTempF before vLoadPreheats copies them into the
        /// unit labels. vUiDpiScale must run before the group box image is read, because it is the
        /// step that puts images into lstAppIcons.
        /// </summary>
        private void vInitialization()
        {

            LanguageDBConnection = new System.Data.OleDb.OleDbConnection();
            szApplicationPath = Application.ExecutablePath;
            // Cutting after the last backslash keeps everything up to and including that separator
            // and drops only the executable's file name, so the relative database path can be
            // appended without adding another separator.
            int nIndex = szApplicationPath.LastIndexOf('\\');
            szApplicationPath = szApplicationPath.Remove((nIndex + 1));
            // Uses the Jet 4.0 OLE DB provider over an Access file in the MC\AppDatabase folder
            // below the executable's folder. The connection stays closed until vSetLanguage opens
            // it.
            LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + szApplicationPath + @"MC\AppDatabase\MC_Language.mdb";


            // This runs only after the connection string is set, since vSetLanguage opens the
            // connection.
            vSetLanguage();
            vLoadPreheats();

            // Without visual styles, the white backgrounds set in the designer are replaced by the
            // system control colour on the form, the group box and the Cancel button.
            if (!System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsSupported)
            {
                System.Drawing.Color oSetColor;
                oSetColor = System.Drawing.SystemColors.Control;
                this.BackColor = oSetColor;
                oSetColor = System.Drawing.SystemColors.Control;
                gbOvenPreheat.BackColor = oSetColor;
                oSetColor = System.Drawing.SystemColors.Control;
                btnCancel.BackColor = oSetColor;
            }

            // Scaling must come before the next line. lstAppIcons starts with no images and only
            // gets them when vUiDpiScale adds resized copies from lstAppIconsBuff, so reading
            // Images[0] any earlier would fail on an empty list.
            vUiDpiScale();
            gbOvenPreheat.imgImage = lstAppIcons.Images[0];

        }

        /// <summary>
        /// Opens the connection once, looks up every caption through szGetText, then closes the
        /// last reader and the connection. If opening fails, the error text is shown and the
        /// lookups still run. Each lookup then throws inside szGetText and falls back to its key,
        /// so the controls show their own names instead of translated text.
        /// </summary>
        private void vSetLanguage()
        {
            string szText;
            Exception Ex = null;

            szText = null;

            try
            {
                LanguageDBConnection.Open();
            }

            catch (Exception ExLocal)
            {
                // The exception is kept only for its message. Setup carries on with the connection
                // closed.
                Ex = ExLocal;
                System.Windows.Forms.MessageBox.Show(Ex.Message);
            }

            // This is the caption for the title bar. It is combined with the oven model once all
            // the lookups are done.
            szText = szGetText(szLanguage, this.Name);

            gbOvenPreheat.Text = szGetText(szLanguage, gbOvenPreheat.Name);
            lblDisplayLanguage.Text = szGetText(szLanguage, lblDisplayLanguage.Name);
            cbTempUnit.Text = szGetText(szLanguage, cbTempUnit.Name);
            lblPreheat1.Text = szGetText(szLanguage, lblPreheat1.Name);
            lblPreheat2.Text = szGetText(szLanguage, lblPreheat2.Name);
            lblPreheat3.Text = szGetText(szLanguage, lblPreheat3.Name);
            lblPreheat4.Text = szGetText(szLanguage, lblPreheat4.Name);
            lblPreheat5.Text = szGetText(szLanguage, lblPreheat5.Name);
            lblPreheat6.Text = szGetText(szLanguage, lblPreheat6.Name);

            // TempUnitsC and TempUnitsF are keys rather than control names. A missing row
            // therefore leaves the key text itself as the unit caption.
            szTempC = szGetText(szLanguage, "TempUnitsC");
            szTempF = szGetText(szLanguage, "TempUnitsF");

            cbTempUnit.Text = szGetText(szLanguage, cbTempUnit.Name);
            cbPreheat1Disable.Text = szGetText(szLanguage, cbPreheat1Disable.Name);
            cbPreheat2Disable.Text = szGetText(szLanguage, cbPreheat2Disable.Name);
            cbPreheat3Disable.Text = szGetText(szLanguage, cbPreheat3Disable.Name);
            cbPreheat4Disable.Text = szGetText(szLanguage, cbPreheat4Disable.Name);
            cbPreheat5Disable.Text = szGetText(szLanguage, cbPreheat5Disable.Name);
            cbPreheat6Disable.Text = szGetText(szLanguage, cbPreheat6Disable.Name);

            // The title reads as the oven model, a dash and the looked-up caption. A failed lookup
            // puts the form's Name, MC_frmEditPreheats, after the dash.
            this.Text = this.clsOven.OvenModel + " - " + szText;
            // OLEDBReader refers to the reader from the most recent successful lookup. It is still
            // null when no ExecuteReader succeeded, hence the check before closing it.
            if (OLEDBReader != null && !OLEDBReader.IsClosed)
                OLEDBReader.Close();
            LanguageDBConnection.Close();


        }

        /// <summary>
        /// Returns the text in the szLanguage column of the UI_Languages row whose ObjectId is
        /// "14:" plus the key; for example, key lblPreheat1 looks up ObjectId 14:lblPreheat1. Any
        /// failure returns the key unchanged, so the method does not throw. Failures include a
        /// closed connection, an unknown column, no matching row, or a null cell.
        /// </summary>
        private string szGetText(string szLanguage, string szTextId)
        {
            string szText = null;

            try
            {
                // A column name cannot be passed as a parameter, so it is placed in the SQL inside
                // square brackets, with every ] removed from it so it cannot close the bracket
                // early. The object id goes through the positional ? parameter instead.
                OLEDBCommand = new System.Data.OleDb.OleDbCommand("SELECT [" + szLanguage.Replace("]", "") + "] FROM " + "UI_Languages" + " WHERE (" + "ObjectId" + "= ?)", this.LanguageDBConnection);
                OLEDBCommand.Parameters.AddWithValue("@ObjectId", "14:" + szTextId);
                // Each call stores its reader in the OLEDBReader field, replacing the previous
                // reference. vSetLanguage closes whichever reader is left there at the end.
                OLEDBReader = OLEDBCommand.ExecuteReader();
                OLEDBReader.Read();
                // GetString throws when Read found no row or when the cell is null, which sends
                // control to the fallback below.
                szText = OLEDBReader.GetString(0);
            }
            catch (Exception)
            {
                // The key itself, such as a control name like lblPreheat1, becomes the returned
                // text.
                szText = szTextId;
            }

            return szText;
        }

        /// <summary>
        /// Fills every control from clsOven: the unit captions and unit checkbox, the visible
        /// language buttons, the six label texts for the current language, and the six spinners
        /// with their enable state. Setting control properties here raises the same event handlers
        /// a user would trigger, so several writes back into clsOven happen during loading.
        /// </summary>
        private void vLoadPreheats()
        {
            // TempUnit false means the Celsius view. In this branch Checked is set to false while
            // it is already false from the designer, so no CheckedChanged event is raised.
            if (clsOven.TempUnit == false)
            {
                cbTempUnit.Checked = false;
                lblPreheat1Unit.Text = szTempC;
                lblPreheat2Unit.Text = szTempC;
                lblPreheat3Unit.Text = szTempC;
                lblPreheat4Unit.Text = szTempC;
                lblPreheat5Unit.Text = szTempC;
                lblPreheat6Unit.Text = szTempC;
            }
            else if (clsOven.TempUnit == true)
            {
                // Turning the box on raises cbTempUnit_CheckedChanged. That handler sets TempUnit
                // again and loads the spinners with the raw settings, and the blocks further down
                // then set them once more.
                cbTempUnit.Checked = true;
                lblPreheat1Unit.Text = szTempF;
                lblPreheat2Unit.Text = szTempF;
                lblPreheat3Unit.Text = szTempF;
                lblPreheat4Unit.Text = szTempF;
                lblPreheat5Unit.Text = szTempF;
                lblPreheat6Unit.Text = szTempF;
            }

            // Each of the four language slots gets a radio button only when its font has a
            // Language, and the button text comes from LanguageName. Slots without one are hidden;
            // for example, fonts 0 and 1 set with 2 and 3 null shows only the first two buttons.
            if (clsOven.Fonts[0].Language != null)
            {
                rbLanguage1.Text = clsOven.Fonts[0].LanguageName;
                rbLanguage1.Visible = true;
                if (clsOven.CurrentLanguage == 0)
                {
                    // Checking a button raises rbLanguage_CheckedChanged, which reloads the text
                    // boxes for that button's index. The index is set again below regardless.
                    rbLanguage1.Checked = true;
                    nPreheatLanguageIndex = 0;
                }
            }
            else
            {
                rbLanguage1.Visible = false;
            }
            if (clsOven.Fonts[1].Language != null)
            {
                rbLanguage2.Text = clsOven.Fonts[1].LanguageName;
                rbLanguage2.Visible = true;
                if (clsOven.CurrentLanguage == 1)
                {
                    rbLanguage2.Checked = true;
                    nPreheatLanguageIndex = 1;
                }
            }
            else
            {
                rbLanguage2.Visible = false;
            }
            if (clsOven.Fonts[2].Language != null)
            {
                rbLanguage3.Text = clsOven.Fonts[2].LanguageName;
                rbLanguage3.Visible = true;
                if (clsOven.CurrentLanguage == 2)
                {
                    rbLanguage3.Checked = true;
                    nPreheatLanguageIndex = 2;
                }
            }
            else
            {
                rbLanguage3.Visible = false;
            }
            if (clsOven.Fonts[3].Language != null)
            {
                rbLanguage4.Text = clsOven.Fonts[3].LanguageName;
                rbLanguage4.Visible = true;
                if (clsOven.CurrentLanguage == 3)
                {
                    rbLanguage4.Checked = true;
                    nPreheatLanguageIndex = 3;
                }
            }
            else
            {
                rbLanguage4.Visible = false;
            }

            // The index is taken from CurrentLanguage whatever the buttons above did. It is used
            // even when that language's button is hidden.
            nPreheatLanguageIndex = clsOven.CurrentLanguage;

            // Each assignment raises TextChanged, which writes the same text back into the same
            // Label cell. The configuration is left unchanged.
            txtPreheat1.Text = clsOven.OvenPreheat.Label[0, nPreheatLanguageIndex];
            txtPreheat2.Text = clsOven.OvenPreheat.Label[1, nPreheatLanguageIndex];
            txtPreheat3.Text = clsOven.OvenPreheat.Label[2, nPreheatLanguageIndex];
            txtPreheat4.Text = clsOven.OvenPreheat.Label[3, nPreheatLanguageIndex];
            txtPreheat5.Text = clsOven.OvenPreheat.Label[4, nPreheatLanguageIndex];
            txtPreheat6.Text = clsOven.OvenPreheat.Label[5, nPreheatLanguageIndex];

            // Celsius view. A stored 0 is shown as 0 without conversion, -1 disables the slot, and
            // any other value is converted for display with Module1.nLibUtilConvertToCelsius.
            // Assigning a new spinner value raises ValueChanged, which converts the shown number
            // back with nLibUtilConvertToFahrenheit and stores it. On load, the stored value
            // therefore passes through both conversions.
            if (clsOven.TempUnit == false)
            {
                // The zero branch sets only the value. It leaves the enable state, checkbox and
                // unit label as the designer created them: enabled, unchecked and visible.
                if (clsOven.OvenPreheat.Settings[0] == 0)
                {
                    nudPreheat1.Value = (decimal)clsOven.OvenPreheat.Settings[0];
                }
                else if (clsOven.OvenPreheat.Settings[0] == -1)
                {
                    // The value is zeroed before the checkbox is ticked. Ticking raises
                    // cbPreheat1Disable_CheckedChanged, which sets Settings[0] to -1 again and
                    // hides the unit label, matching what this block does.
                    nudPreheat1.Value = 0;
                    nudPreheat1.Enabled = false;
                    cbPreheat1Disable.Checked = true;
                    lblPreheat1Unit.Visible = false;
                }
                else
                {
                    // A converted value above the spinner Maximum of 600, or below its default
                    // Minimum of 0, makes this assignment throw. The constructor then disposes the
                    // form and rethrows.
                    nudPreheat1.Value = Convert.ToDecimal(Module1.nLibUtilConvertToCelsius(clsOven.OvenPreheat.Settings[0]));
                    nudPreheat1.Enabled = true;
                    cbPreheat1Disable.Checked = false;
                    lblPreheat1Unit.Visible = true;
                }
                // Slots 2 to 6 below follow the same three cases as slot 1. Each uses its own
                // spinner, checkbox and unit label, and its Settings index is one lower than the
                // slot number.
                if (clsOven.OvenPreheat.Settings[1] == 0)
                {
                    nudPreheat2.Value = (decimal)clsOven.OvenPreheat.Settings[1];
                }
                else if (clsOven.OvenPreheat.Settings[1] == -1)
                {
                    nudPreheat2.Value = 0;
                    nudPreheat2.Enabled = false;
                    cbPreheat2Disable.Checked = true;
                    lblPreheat2Unit.Visible = false;
                }
                else
                {
                    nudPreheat2.Value = Convert.ToDecimal(Module1.nLibUtilConvertToCelsius(clsOven.OvenPreheat.Settings[1]));
                    nudPreheat2.Enabled = true;
                    cbPreheat2Disable.Checked = false;
                    lblPreheat2Unit.Visible = true;
                }
                if (clsOven.OvenPreheat.Settings[2] == 0)
                {
                    nudPreheat3.Value = (decimal)clsOven.OvenPreheat.Settings[2];
                }
                else if (clsOven.OvenPreheat.Settings[2] == -1)
                {
                    nudPreheat3.Value = 0;
                    nudPreheat3.Enabled = false;
                    cbPreheat3Disable.Checked = true;
                    lblPreheat3Unit.Visible = false;
                }
                else
                {
                    nudPreheat3.Value = Convert.ToDecimal(Module1.nLibUtilConvertToCelsius(clsOven.OvenPreheat.Settings[2]));
                    nudPreheat3.Enabled = true;
                    cbPreheat3Disable.Checked = false;
                    lblPreheat3Unit.Visible = true;
                }
                if (clsOven.OvenPreheat.Settings[3] == 0)
                {
                    nudPreheat4.Value = (decimal)clsOven.OvenPreheat.Settings[3];
                }
                else if (clsOven.OvenPreheat.Settings[3] == -1)
                {
                    nudPreheat4.Value = 0;
                    nudPreheat4.Enabled = false;
                    cbPreheat4Disable.Checked = true;
                    lblPreheat4Unit.Visible = false;
                }
                else
                {
                    nudPreheat4.Value = Convert.ToDecimal(Module1.nLibUtilConvertToCelsius(clsOven.OvenPreheat.Settings[3]));
                    nudPreheat4.Enabled = true;
                    cbPreheat4Disable.Checked = false;
                    lblPreheat4Unit.Visible = true;
                }
                if (clsOven.OvenPreheat.Settings[4] == 0)
                {
                    nudPreheat5.Value = (decimal)clsOven.OvenPreheat.Settings[4];
                }
                else if (clsOven.OvenPreheat.Settings[4] == -1)
                {
                    nudPreheat5.Value = 0;
                    nudPreheat5.Enabled = false;
                    cbPreheat5Disable.Checked = true;
                    lblPreheat5Unit.Visible = false;
                }
                else
                {
                    nudPreheat5.Value = Convert.ToDecimal(Module1.nLibUtilConvertToCelsius(clsOven.OvenPreheat.Settings[4]));
                    nudPreheat5.Enabled = true;
                    cbPreheat5Disable.Checked = false;
                    lblPreheat5Unit.Visible = true;
                }
                if (clsOven.OvenPreheat.Settings[5] == 0)
                {
                    nudPreheat6.Value = (decimal)clsOven.OvenPreheat.Settings[5];
                }
                else if (clsOven.OvenPreheat.Settings[5] == -1)
                {
                    nudPreheat6.Value = 0;
                    nudPreheat6.Enabled = false;
                    cbPreheat6Disable.Checked = true;
                    lblPreheat6Unit.Visible = false;
                }
                else
                {
                    nudPreheat6.Value = Convert.ToDecimal(Module1.nLibUtilConvertToCelsius(clsOven.OvenPreheat.Settings[5]));
                    nudPreheat6.Enabled = true;
                    cbPreheat6Disable.Checked = false;
                    lblPreheat6Unit.Visible = true;
                }
            }
            else
            {
                // Fahrenheit view: stored values are shown as they are, so 0 takes the ordinary
                // enabled branch and only -1 disables a slot. Assigning the value still raises
                // ValueChanged, which in this mode writes the same number back into Settings.
                if (clsOven.OvenPreheat.Settings[0] == -1)
                {
                    nudPreheat1.Value = 0;
                    nudPreheat1.Enabled = false;
                    cbPreheat1Disable.Checked = true;
                    lblPreheat1Unit.Visible = false;
                }
                else
                {
                    // This converts the stored number directly. Values outside 0 to 600 throw from
                    // the spinner setter, as in the Celsius branch, and the same pattern repeats
                    // for the other five slots.
                    nudPreheat1.Value = Convert.ToDecimal(clsOven.OvenPreheat.Settings[0]);
                    nudPreheat1.Enabled = true;
                    cbPreheat1Disable.Checked = false;
                    lblPreheat1Unit.Visible = true;
                }
                if (clsOven.OvenPreheat.Settings[1] == -1)
                {
                    nudPreheat2.Value = 0;
                    nudPreheat2.Enabled = false;
                    cbPreheat2Disable.Checked = true;
                    lblPreheat2Unit.Visible = false;
                }
                else
                {
                    nudPreheat2.Value = Convert.ToDecimal(clsOven.OvenPreheat.Settings[1]);
                    nudPreheat2.Enabled = true;
                    cbPreheat2Disable.Checked = false;
                    lblPreheat2Unit.Visible = true;
                }
                if (clsOven.OvenPreheat.Settings[2] == -1)
                {
                    nudPreheat3.Value = 0;
                    nudPreheat3.Enabled = false;
                    cbPreheat3Disable.Checked = true;
                    lblPreheat3Unit.Visible = false;
                }
                else
                {
                    nudPreheat3.Value = Convert.ToDecimal(clsOven.OvenPreheat.Settings[2]);
                    nudPreheat3.Enabled = true;
                    cbPreheat3Disable.Checked = false;
                    lblPreheat3Unit.Visible = true;
                }
                if (clsOven.OvenPreheat.Settings[3] == -1)
                {
                    nudPreheat4.Value = 0;
                    nudPreheat4.Enabled = false;
                    cbPreheat4Disable.Checked = true;
                    lblPreheat4Unit.Visible = false;
                }
                else
                {
                    nudPreheat4.Value = Convert.ToDecimal(clsOven.OvenPreheat.Settings[3]);
                    nudPreheat4.Enabled = true;
                    cbPreheat4Disable.Checked = false;
                    lblPreheat4Unit.Visible = true;
                }
                if (clsOven.OvenPreheat.Settings[4] == -1)
                {
                    nudPreheat5.Value = 0;
                    nudPreheat5.Enabled = false;
                    cbPreheat5Disable.Checked = true;
                    lblPreheat5Unit.Visible = false;
                }
                else
                {
                    nudPreheat5.Value = Convert.ToDecimal(clsOven.OvenPreheat.Settings[4]);
                    nudPreheat5.Enabled = true;
                    cbPreheat5Disable.Checked = false;
                    lblPreheat5Unit.Visible = true;
                }
                if (clsOven.OvenPreheat.Settings[5] == -1)
                {
                    nudPreheat6.Value = 0;
                    nudPreheat6.Enabled = false;
                    cbPreheat6Disable.Checked = true;
                    lblPreheat6Unit.Visible = false;
                }
                else
                {
                    nudPreheat6.Value = Convert.ToDecimal(clsOven.OvenPreheat.Settings[5]);
                    nudPreheat6.Enabled = true;
                    cbPreheat6Disable.Checked = false;
                    lblPreheat6Unit.Visible = true;
                }
            }
        }

        /// <summary>
        /// Multiplies each control's size and location by the horizontal and vertical factors from
        /// Module1, and the Int32 cast truncates the result to whole pixels. For example, at a
        /// factor of 1.25 the Cancel button's 56 by 42 size becomes 70 by 52 (52.5 truncated), and
        /// its location 12, 297 becomes 15, 371. Labels, checkboxes and radio buttons are only
        /// moved, because they size themselves from their text.
        /// </summary>
        private void vUiDpiScale()
        {
            float fDpiScaledX, fDpiScaledY;
            Point pNewPoint;
            Size sNewSize;

            sNewSize = new Size();
            pNewPoint = new Point();

            // A factor of 1.0 leaves every size and position exactly as designed.
            fDpiScaledX = Module1.fGetHorizontalScale();
            fDpiScaledY = Module1.fGetVerticalScale();
            // The whole form, border included, is scaled from its current Size rather than its
            // ClientSize.
            sNewSize.Width = (Int32)((float)this.Size.Width * fDpiScaledX);
            sNewSize.Height = (Int32)((float)this.Size.Height * fDpiScaledY);
            this.Size = sNewSize;

            sNewSize.Width = (Int32)((float)btnCancel.Size.Width * fDpiScaledX);
            sNewSize.Height = (Int32)((float)btnCancel.Size.Height * fDpiScaledY);
            btnCancel.Size = sNewSize;
            // The button image is rescaled from its own pixel size rather than from the button's
            // size. It is then replaced by the copy that Module1.imgResizeImage returns.
            sNewSize.Width = (Int32)((float)btnCancel.BackgroundImage.Width * fDpiScaledX);
            sNewSize.Height = (Int32)((float)btnCancel.BackgroundImage.Height * fDpiScaledY);
            btnCancel.BackgroundImage = Module1.imgResizeImage(btnCancel.BackgroundImage, (Int32)sNewSize.Width, (Int32)sNewSize.Height);
            pNewPoint.X = (Int32)((float)btnCancel.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)btnCancel.Location.Y * fDpiScaledY);
            btnCancel.Location = pNewPoint;

            // Child positions are relative to the group box, so scaling both the box and each
            // child keeps the layout proportional.
            sNewSize.Width = (Int32)((float)gbOvenPreheat.Size.Width * fDpiScaledX);
            sNewSize.Height = (Int32)((float)gbOvenPreheat.Size.Height * fDpiScaledY);
            gbOvenPreheat.Size = sNewSize;
            pNewPoint.X = (Int32)((float)gbOvenPreheat.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)gbOvenPreheat.Location.Y * fDpiScaledY);
            gbOvenPreheat.Location = pNewPoint;

            sNewSize.Width = (Int32)((float)nudPreheat1.Size.Width * fDpiScaledX);
            sNewSize.Height = (Int32)((float)nudPreheat1.Size.Height * fDpiScaledY);
            nudPreheat1.Size = sNewSize;
            pNewPoint.X = (Int32)((float)nudPreheat1.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)nudPreheat1.Location.Y * fDpiScaledY);
            nudPreheat1.Location = pNewPoint;

            sNewSize.Width = (Int32)((float)nudPreheat2.Size.Width * fDpiScaledX);
            sNewSize.Height = (Int32)((float)nudPreheat2.Size.Height * fDpiScaledY);
            nudPreheat2.Size = sNewSize;
            pNewPoint.X = (Int32)((float)nudPreheat2.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)nudPreheat2.Location.Y * fDpiScaledY);
            nudPreheat2.Location = pNewPoint;

            sNewSize.Width = (Int32)((float)nudPreheat3.Size.Width * fDpiScaledX);
            sNewSize.Height = (Int32)((float)nudPreheat3.Size.Height * fDpiScaledY);
            nudPreheat3.Size = sNewSize;
            pNewPoint.X = (Int32)((float)nudPreheat3.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)nudPreheat3.Location.Y * fDpiScaledY);
            nudPreheat3.Location = pNewPoint;

            sNewSize.Width = (Int32)((float)nudPreheat4.Size.Width * fDpiScaledX);
            sNewSize.Height = (Int32)((float)nudPreheat4.Size.Height * fDpiScaledY);
            nudPreheat4.Size = sNewSize;
            pNewPoint.X = (Int32)((float)nudPreheat4.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)nudPreheat4.Location.Y * fDpiScaledY);
            nudPreheat4.Location = pNewPoint;

            sNewSize.Width = (Int32)((float)nudPreheat5.Size.Width * fDpiScaledX);
            sNewSize.Height = (Int32)((float)nudPreheat5.Size.Height * fDpiScaledY);
            nudPreheat5.Size = sNewSize;
            pNewPoint.X = (Int32)((float)nudPreheat5.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)nudPreheat5.Location.Y * fDpiScaledY);
            nudPreheat5.Location = pNewPoint;

            sNewSize.Width = (Int32)((float)nudPreheat6.Size.Width * fDpiScaledX);
            sNewSize.Height = (Int32)((float)nudPreheat6.Size.Height * fDpiScaledY);
            nudPreheat6.Size = sNewSize;
            pNewPoint.X = (Int32)((float)nudPreheat6.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)nudPreheat6.Location.Y * fDpiScaledY);
            nudPreheat6.Location = pNewPoint;

            // The AutoSize labels, checkboxes and radio buttons from here on only have their
            // locations scaled.
            pNewPoint.X = (Int32)((float)lblPreheat1.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)lblPreheat1.Location.Y * fDpiScaledY);
            lblPreheat1.Location = pNewPoint;
            pNewPoint.X = (Int32)((float)lblPreheat2.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)lblPreheat2.Location.Y * fDpiScaledY);
            lblPreheat2.Location = pNewPoint;
            pNewPoint.X = (Int32)((float)lblPreheat3.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)lblPreheat3.Location.Y * fDpiScaledY);
            lblPreheat3.Location = pNewPoint;
            pNewPoint.X = (Int32)((float)lblPreheat4.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)lblPreheat4.Location.Y * fDpiScaledY);
            lblPreheat4.Location = pNewPoint;
            pNewPoint.X = (Int32)((float)lblPreheat5.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)lblPreheat5.Location.Y * fDpiScaledY);
            lblPreheat5.Location = pNewPoint;
            pNewPoint.X = (Int32)((float)lblPreheat6.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)lblPreheat6.Location.Y * fDpiScaledY);
            lblPreheat6.Location = pNewPoint;

            pNewPoint.X = (Int32)((float)cbPreheat1Disable.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)cbPreheat1Disable.Location.Y * fDpiScaledY);
            cbPreheat1Disable.Location = pNewPoint;
            pNewPoint.X = (Int32)((float)cbPreheat2Disable.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)cbPreheat2Disable.Location.Y * fDpiScaledY);
            cbPreheat2Disable.Location = pNewPoint;
            pNewPoint.X = (Int32)((float)cbPreheat3Disable.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)cbPreheat3Disable.Location.Y * fDpiScaledY);
            cbPreheat3Disable.Location = pNewPoint;
            pNewPoint.X = (Int32)((float)cbPreheat4Disable.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)cbPreheat4Disable.Location.Y * fDpiScaledY);
            cbPreheat4Disable.Location = pNewPoint;
            pNewPoint.X = (Int32)((float)cbPreheat5Disable.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)cbPreheat5Disable.Location.Y * fDpiScaledY);
            cbPreheat5Disable.Location = pNewPoint;
            pNewPoint.X = (Int32)((float)cbPreheat6Disable.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)cbPreheat6Disable.Location.Y * fDpiScaledY);
            cbPreheat6Disable.Location = pNewPoint;

            pNewPoint.X = (Int32)((float)cbTempUnit.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)cbTempUnit.Location.Y * fDpiScaledY);
            cbTempUnit.Location = pNewPoint;

            pNewPoint.X = (Int32)((float)lblPreheat1Unit.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)lblPreheat1Unit.Location.Y * fDpiScaledY);
            lblPreheat1Unit.Location = pNewPoint;
            pNewPoint.X = (Int32)((float)lblPreheat2Unit.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)lblPreheat2Unit.Location.Y * fDpiScaledY);
            lblPreheat2Unit.Location = pNewPoint;
            pNewPoint.X = (Int32)((float)lblPreheat3Unit.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)lblPreheat3Unit.Location.Y * fDpiScaledY);
            lblPreheat3Unit.Location = pNewPoint;
            pNewPoint.X = (Int32)((float)lblPreheat4Unit.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)lblPreheat4Unit.Location.Y * fDpiScaledY);
            lblPreheat4Unit.Location = pNewPoint;
            pNewPoint.X = (Int32)((float)lblPreheat5Unit.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)lblPreheat5Unit.Location.Y * fDpiScaledY);
            lblPreheat5Unit.Location = pNewPoint;
            pNewPoint.X = (Int32)((float)lblPreheat6Unit.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)lblPreheat6Unit.Location.Y * fDpiScaledY);
            lblPreheat6Unit.Location = pNewPoint;

            sNewSize.Width = (Int32)((float)txtPreheat1.Size.Width * fDpiScaledX);
            sNewSize.Height = (Int32)((float)txtPreheat1.Size.Height * fDpiScaledY);
            txtPreheat1.Size = sNewSize;
            pNewPoint.X = (Int32)((float)txtPreheat1.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)txtPreheat1.Location.Y * fDpiScaledY);
            txtPreheat1.Location = pNewPoint;

            sNewSize.Width = (Int32)((float)txtPreheat2.Size.Width * fDpiScaledX);
            sNewSize.Height = (Int32)((float)txtPreheat2.Size.Height * fDpiScaledY);
            txtPreheat2.Size = sNewSize;
            pNewPoint.X = (Int32)((float)txtPreheat2.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)txtPreheat2.Location.Y * fDpiScaledY);
            txtPreheat2.Location = pNewPoint;

            sNewSize.Width = (Int32)((float)txtPreheat3.Size.Width * fDpiScaledX);
            sNewSize.Height = (Int32)((float)txtPreheat3.Size.Height * fDpiScaledY);
            txtPreheat3.Size = sNewSize;
            pNewPoint.X = (Int32)((float)txtPreheat3.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)txtPreheat3.Location.Y * fDpiScaledY);
            txtPreheat3.Location = pNewPoint;

            sNewSize.Width = (Int32)((float)txtPreheat4.Size.Width * fDpiScaledX);
            sNewSize.Height = (Int32)((float)txtPreheat4.Size.Height * fDpiScaledY);
            txtPreheat4.Size = sNewSize;
            pNewPoint.X = (Int32)((float)txtPreheat4.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)txtPreheat4.Location.Y * fDpiScaledY);
            txtPreheat4.Location = pNewPoint;

            sNewSize.Width = (Int32)((float)txtPreheat5.Size.Width * fDpiScaledX);
            sNewSize.Height = (Int32)((float)txtPreheat5.Size.Height * fDpiScaledY);
            txtPreheat5.Size = sNewSize;
            pNewPoint.X = (Int32)((float)txtPreheat5.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)txtPreheat5.Location.Y * fDpiScaledY);
            txtPreheat5.Location = pNewPoint;
            sNewSize.Width = (Int32)((float)txtPreheat6.Size.Width * fDpiScaledX);
            sNewSize.Height = (Int32)((float)txtPreheat6.Size.Height * fDpiScaledY);
            txtPreheat6.Size = sNewSize;
            pNewPoint.X = (Int32)((float)txtPreheat6.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)txtPreheat6.Location.Y * fDpiScaledY);
            txtPreheat6.Location = pNewPoint;

            pNewPoint.X = (Int32)((float)lblDisplayLanguage.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)lblDisplayLanguage.Location.Y * fDpiScaledY);
            lblDisplayLanguage.Location = pNewPoint;

            pNewPoint.X = (Int32)((float)rbLanguage1.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)rbLanguage1.Location.Y * fDpiScaledY);
            rbLanguage1.Location = pNewPoint;
            pNewPoint.X = (Int32)((float)rbLanguage2.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)rbLanguage2.Location.Y * fDpiScaledY);
            rbLanguage2.Location = pNewPoint;
            pNewPoint.X = (Int32)((float)rbLanguage3.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)rbLanguage3.Location.Y * fDpiScaledY);
            rbLanguage3.Location = pNewPoint;
            pNewPoint.X = (Int32)((float)rbLanguage4.Location.X * fDpiScaledX);
            pNewPoint.Y = (Int32)((float)rbLanguage4.Location.Y * fDpiScaledY);
            rbLanguage4.Location = pNewPoint;

            // The icon size is the designer's 32 by 32 scaled; for example, it becomes 40 by 40 at
            // 1.25. Setting ImageSize on an ImageList empties it, so the size is fixed first and
            // the images are added afterwards.
            sNewSize.Width = (Int32)((float)lstAppIcons.ImageSize.Width * fDpiScaledX);
            sNewSize.Height = (Int32)((float)lstAppIcons.ImageSize.Height * fDpiScaledY);
            lstAppIcons.ImageSize = sNewSize;
            int w = 0;
            // Each image in lstAppIconsBuff is resized to the new size and appended in the same
            // order, so index 0 here matches index 0 in the buffer. vInitialization then reads
            // Images[0].
            while (w < lstAppIconsBuff.Images.Count)
            {
                lstAppIcons.Images.Add(Module1.imgResizeImage(lstAppIconsBuff.Images[w], (Int32)sNewSize.Width, (Int32)sNewSize.Height));

                w++;
            }
        }

        /// <summary>
        /// Handles all four language buttons. It sets the index from whichever button is checked
        /// and then refills the six text boxes from that language column. It runs both for the
        /// button being unchecked and for the one being checked, and both runs give the same
        /// result. If no button is checked, the index stays as it was.
        /// </summary>
        private void rbLanguage_CheckedChanged(object sender, EventArgs e)
        {
            if (rbLanguage1.Checked)
            {
                nPreheatLanguageIndex = 0;
            }
            else if (rbLanguage2.Checked)
            {
                nPreheatLanguageIndex = 1;
            }
            else if (rbLanguage3.Checked)
            {
                nPreheatLanguageIndex = 2;
            }
            else if (rbLanguage4.Checked)
            {
                nPreheatLanguageIndex = 3;
            }

            // The index must change before these assignments. Each one raises TextChanged, which
            // stores the box text into Label at the current index, so with the old index still in
            // place the previous language's labels would be overwritten with the new language's
            // text.
            txtPreheat1.Text = clsOven.OvenPreheat.Label[0, nPreheatLanguageIndex];
            txtPreheat2.Text = clsOven.OvenPreheat.Label[1, nPreheatLanguageIndex];
            txtPreheat3.Text = clsOven.OvenPreheat.Label[2, nPreheatLanguageIndex];
            txtPreheat4.Text = clsOven.OvenPreheat.Label[3, nPreheatLanguageIndex];
            txtPreheat5.Text = clsOven.OvenPreheat.Label[4, nPreheatLanguageIndex];
            txtPreheat6.Text = clsOven.OvenPreheat.Label[5, nPreheatLanguageIndex];
        }

        /// <summary>
        /// Ticking disables slot 1: the spinner is zeroed and locked, Settings[0] is set to -1 and
        /// the unit label is hidden. Unticking re-enables the slot at 0 and stores 0, not any
        /// earlier temperature. Zeroing the spinner first matters, because it can raise
        /// nudPreheat1_ValueChanged, which would store 0; assigning -1 afterwards makes the
        /// disabled marker win.
        /// </summary>
        private void cbPreheat1Disable_CheckedChanged(object sender, EventArgs e)
        {
            // This is the reset value given to the spinner in both branches.
            int szValue = 0;
            if (cbPreheat1Disable.Checked)
            {
                nudPreheat1.Enabled = false;
                nudPreheat1.Value = (decimal)szValue;
                clsOven.OvenPreheat.Settings[0] = -1;
                lblPreheat1Unit.Visible = false;
            }
            else
            {
                // Re-enabling stores the 0 just put into the spinner, so the slot leaves the -1
                // disabled state and holds 0 until a temperature is entered.
                nudPreheat1.Enabled = true;
                nudPreheat1.Value = (decimal)szValue;
                clsOven.OvenPreheat.Settings[0] = (short)nudPreheat1.Value;
                lblPreheat1Unit.Visible = true;
            }
        }

        /// <summary>
        /// Same as cbPreheat1Disable_CheckedChanged for slot 2 and Settings[1]. The spinner is
        /// zeroed before -1 is stored here as well.
        /// </summary>
        private void cbPreheat2Disable_CheckedChanged(object sender, EventArgs e)
        {
            int szValue = 0;
            if (cbPreheat2Disable.Checked)
            {
                nudPreheat2.Enabled = false;
                nudPreheat2.Value = (decimal)szValue;
                clsOven.OvenPreheat.Settings[1] = -1;
                lblPreheat2Unit.Visible = false;
            }
            else
            {
                nudPreheat2.Enabled = true;
                nudPreheat2.Value = (decimal)szValue;
                clsOven.OvenPreheat.Settings[1] = (short)nudPreheat2.Value;
                lblPreheat2Unit.Visible = true;
            }
        }

        /// <summary>
        /// Same as cbPreheat1Disable_CheckedChanged for slot 3 and Settings[2], with the same order
        /// of zeroing before storing -1.
        /// </summary>
        private void cbPreheat3Disable_CheckedChanged(object sender, EventArgs e)
        {
            int szValue = 0;
            if (cbPreheat3Disable.Checked)
            {
                nudPreheat3.Enabled = false;
                nudPreheat3.Value = (decimal)szValue;
                clsOven.OvenPreheat.Settings[2] = -1;
                lblPreheat3Unit.Visible = false;
            }
            else
            {
                nudPreheat3.Enabled = true;
                nudPreheat3.Value = (decimal)szValue;
                clsOven.OvenPreheat.Settings[2] = (short)nudPreheat3.Value;
                lblPreheat3Unit.Visible = true;
            }
        }

        /// <summary>
        /// Same as cbPreheat1Disable_CheckedChanged for slot 4 and Settings[3], with the same order
        /// of zeroing before storing -1.
        /// </summary>
        private void cbPreheat4Disable_CheckedChanged(object sender, EventArgs e)
        {
            int szValue = 0;
            if (cbPreheat4Disable.Checked)
            {
                nudPreheat4.Enabled = false;
                nudPreheat4.Value = (decimal)szValue;
                clsOven.OvenPreheat.Settings[3] = -1;
                lblPreheat4Unit.Visible = false;
            }
            else
            {
                nudPreheat4.Enabled = true;
                nudPreheat4.Value = (decimal)szValue;
                clsOven.OvenPreheat.Settings[3] = (short)nudPreheat4.Value;
                lblPreheat4Unit.Visible = true;
            }
        }

        /// <summary>
        /// Same as cbPreheat1Disable_CheckedChanged for slot 5 and Settings[4], with the same order
        /// of zeroing before storing -1.
        /// </summary>
        private void cbPreheat5Disable_CheckedChanged(object sender, EventArgs e)
        {
            int szValue = 0;
            if (cbPreheat5Disable.Checked)
            {
                nudPreheat5.Enabled = false;
                nudPreheat5.Value = (decimal)szValue;
                clsOven.OvenPreheat.Settings[4] = -1;
                lblPreheat5Unit.Visible = false;
            }
            else
            {
                nudPreheat5.Enabled = true;
                nudPreheat5.Value = (decimal)szValue;
                clsOven.OvenPreheat.Settings[4] = (short)nudPreheat5.Value;
                lblPreheat5Unit.Visible = true;
            }
        }

        /// <summary>
        /// Same as cbPreheat1Disable_CheckedChanged for slot 6 and Settings[5], with the same order
        /// of zeroing before storing -1.
        /// </summary>
        private void cbPreheat6Disable_CheckedChanged(object sender, EventArgs e)
        {
            int szValue = 0;
            if (cbPreheat6Disable.Checked)
            {
                nudPreheat6.Enabled = false;
                nudPreheat6.Value = (decimal)szValue;
                clsOven.OvenPreheat.Settings[5] = -1;
                lblPreheat6Unit.Visible = false;
            }
            else
            {
                nudPreheat6.Enabled = true;
                nudPreheat6.Value = (decimal)szValue;
                clsOven.OvenPreheat.Settings[5] = (short)nudPreheat6.Value;
                lblPreheat6Unit.Visible = true;
            }
        }

        /// <summary>
        /// Stores the box text as the slot 1 label in the selected language column. It runs on
        /// every keystroke and paste, and also on text assigned by code, such as a language switch.
        /// </summary>
        private void txtPreheat1_TextChanged(object sender, EventArgs e)
        {
            clsOven.OvenPreheat.Label[0, nPreheatLanguageIndex] = txtPreheat1.Text;
        }

        /// <summary>
        /// Same as txtPreheat1_TextChanged, for Label row 1.
        /// </summary>
        private void txtPreheat2_TextChanged(object sender, EventArgs e)
        {
            clsOven.OvenPreheat.Label[1, nPreheatLanguageIndex] = txtPreheat2.Text;
        }

        /// <summary>
        /// Same as txtPreheat1_TextChanged, for Label row 2.
        /// </summary>
        private void txtPreheat3_TextChanged(object sender, EventArgs e)
        {
            clsOven.OvenPreheat.Label[2, nPreheatLanguageIndex] = txtPreheat3.Text;
        }

        /// <summary>
        /// Same as txtPreheat1_TextChanged, for Label row 3.
        /// </summary>
        private void txtPreheat4_TextChanged(object sender, EventArgs e)
        {
            clsOven.OvenPreheat.Label[3, nPreheatLanguageIndex] = txtPreheat4.Text;
        }

        /// <summary>
        /// Same as txtPreheat1_TextChanged, for Label row 4.
        /// </summary>
        private void txtPreheat5_TextChanged(object sender, EventArgs e)
        {
            clsOven.OvenPreheat.Label[4, nPreheatLanguageIndex] = txtPreheat5.Text;
        }

        /// <summary>
        /// Same as txtPreheat1_TextChanged, for Label row 5.
        /// </summary>
        private void txtPreheat6_TextChanged(object sender, EventArgs e)
        {
            clsOven.OvenPreheat.Label[5, nPreheatLanguageIndex] = txtPreheat6.Text;
        }

        /// <summary>
        /// Stores slot 1's spinner value into Settings[0] in the stored unit. In the Celsius view a
        /// nonzero value is converted with Module1.nLibUtilConvertToFahrenheit and cast to short,
        /// while 0 is stored as 0, matching how vLoadPreheats shows a stored 0. In the Fahrenheit
        /// view the number is stored unchanged. The checkbox state, not clsOven.TempUnit, picks the
        /// branch.
        /// </summary>
        private void nudPreheat1_ValueChanged(object sender, EventArgs e)
        {
            if (cbTempUnit.Checked == false)
            {
                if ((int)nudPreheat1.Value == 0)
                {
                    clsOven.OvenPreheat.Settings[0] = (short)nudPreheat1.Value;
                }
                else
                {
                    clsOven.OvenPreheat.Settings[0] = (short)Module1.nLibUtilConvertToFahrenheit((int)nudPreheat1.Value);
                }
            }
            else
            {
                clsOven.OvenPreheat.Settings[0] = (short)nudPreheat1.Value;
            }
        }
        /// <summary>
        /// Runs after the spinner validates on losing focus, and checks the value in the stored
        /// unit against clsOven.MinTemp and MaxTemp, with 0 always passing. An out-of-range value
        /// shows a looked-up message and resets the slot to 0. For example, in the Fahrenheit view
        /// with MaxTemp 500, entering 520 gives the high message, Settings[0] becomes 0 and the
        /// spinner shows 0.
        /// </summary>
        private void nudPreheat1_Validated(object sender, EventArgs e)
        {
            string szUtilMessage = null;
            short Value;

            // In the Celsius view a nonzero value is converted first, so the comparison uses the
            // same unit that Settings holds. A disabled slot shows 0 and so takes the else branch.
            if ((cbTempUnit.Checked == false) && (short)nudPreheat1.Value != 0)
            {
                Value = (short)(Module1.nLibUtilConvertToFahrenheit((short)nudPreheat1.Value));
            }
            else
            {
                Value = (short)nudPreheat1.Value;
            }

            // Both tests skip 0, and the high test runs first. A value that passes both returns
            // without touching the spinner or Settings.
            if ((Value > clsOven.MaxTemp) && Value != 0)
            {
                // The message is looked up with this form's language and the application folder. A
                // null result falls back to fixed English text.
                szUtilMessage = Module1.szGetMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath);
                if (szUtilMessage == null)
                {
                    szUtilMessage = "Value is high";
                }
            }
            else if ((Value < clsOven.MinTemp) && Value != 0)
            {
                szUtilMessage = Module1.szGetMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath);
                if (szUtilMessage == null)
                {
                    szUtilMessage = "Value is low";
                }
            }
            else
            {
                return;
            }
            // Settings is zeroed before the message box, so the slot already holds 0 while the
            // message is shown. Resetting the spinner then raises ValueChanged, which stores 0
            // again.
            clsOven.OvenPreheat.Settings[0] = 0;
            System.Windows.Forms.MessageBox.Show(szUtilMessage);
            nudPreheat1.Value = Convert.ToDecimal(clsOven.OvenPreheat.Settings[0]);
        }

        /// <summary>
        /// Same as nudPreheat1_ValueChanged for slot 2, writing Settings[1].
        /// </summary>
        private void nudPreheat2_ValueChanged(object sender, EventArgs e)
        {
            if (cbTempUnit.Checked == false)
            {
                if ((int)nudPreheat2.Value == 0)
                {
                    clsOven.OvenPreheat.Settings[1] = (short)nudPreheat2.Value;
                }
                else
                {
                    clsOven.OvenPreheat.Settings[1] = (short)Module1.nLibUtilConvertToFahrenheit((int)nudPreheat2.Value);
                }
            }
            else
            {
                clsOven.OvenPreheat.Settings[1] = (short)nudPreheat2.Value;
            }
        }
        /// <summary>
        /// Same range check as nudPreheat1_Validated for slot 2. An out-of-range value resets
        /// Settings[1] and the spinner to 0.
        /// </summary>
        private void nudPreheat2_Validated(object sender, EventArgs e)
        {
            string szUtilMessage = null;
            short Value;

            if ((cbTempUnit.Checked == false) && (short)nudPreheat2.Value != 0)
            {
                Value = (short)(Module1.nLibUtilConvertToFahrenheit((short)nudPreheat2.Value));
            }
            else
            {
                Value = (short)nudPreheat2.Value;
            }

            if ((Value > clsOven.MaxTemp) && Value != 0)
            {
                szUtilMessage = Module1.szGetMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath);
                if (szUtilMessage == null)
                {
                    szUtilMessage = "Value is high";
                }
            }
            else if ((Value < clsOven.MinTemp) && Value != 0)
            {
                szUtilMessage = Module1.szGetMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath);
                if (szUtilMessage == null)
                {
                    szUtilMessage = "Value is low";
                }
            }
            else
            {
                return;
            }
            clsOven.OvenPreheat.Settings[1] = 0;
            System.Windows.Forms.MessageBox.Show(szUtilMessage);
            nudPreheat2.Value = Convert.ToDecimal(clsOven.OvenPreheat.Settings[1]);
        }

        /// <summary>
        /// Same as nudPreheat1_ValueChanged for slot 3, writing Settings[2].
        /// </summary>
        private void nudPreheat3_ValueChanged(object sender, EventArgs e)
        {
            if (cbTempUnit.Checked == false)
            {
                if ((int)nudPreheat3.Value == 0)
                {
                    clsOven.OvenPreheat.Settings[2] = (short)nudPreheat3.Value;
                }
                else
                {
                    clsOven.OvenPreheat.Settings[2] = (short)Module1.nLibUtilConvertToFahrenheit((int)nudPreheat3.Value);
                }
            }
            else
            {
                clsOven.OvenPreheat.Settings[2] = (short)nudPreheat3.Value;
            }
        }
        /// <summary>
        /// Same range check as nudPreheat1_Validated for slot 3. An out-of-range value resets
        /// Settings[2] and the spinner to 0.
        /// </summary>
        private void nudPreheat3_Validated(object sender, EventArgs e)
        {
            string szUtilMessage = null;
            short Value;

            if ((cbTempUnit.Checked == false) && (short)nudPreheat3.Value != 0)
            {
                Value = (short)(Module1.nLibUtilConvertToFahrenheit((short)nudPreheat3.Value));
            }
            else
            {
                Value = (short)nudPreheat3.Value;
            }

            if ((Value > clsOven.MaxTemp) && Value != 0)
            {
                szUtilMessage = Module1.szGetMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath);
                if (szUtilMessage == null)
                {
                    szUtilMessage = "Value is high";
                }
            }
            else if ((Value < clsOven.MinTemp) && Value != 0)
            {
                szUtilMessage = Module1.szGetMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath);
                if (szUtilMessage == null)
                {
                    szUtilMessage = "Value is low";
                }
            }
            else
            {
                return;
            }
            clsOven.OvenPreheat.Settings[2] = 0;
            System.Windows.Forms.MessageBox.Show(szUtilMessage);
            nudPreheat3.Value = Convert.ToDecimal(clsOven.OvenPreheat.Settings[2]);
        }

        /// <summary>
        /// Same as nudPreheat1_ValueChanged for slot 4, writing Settings[3].
        /// </summary>
        private void nudPreheat4_ValueChanged(object sender, EventArgs e)
        {
            if (cbTempUnit.Checked == false)
            {
                if ((int)nudPreheat4.Value == 0)
                {
                    clsOven.OvenPreheat.Settings[3] = (short)nudPreheat4.Value;
                }
                else
                {
                    clsOven.OvenPreheat.Settings[3] = (short)Module1.nLibUtilConvertToFahrenheit((int)nudPreheat4.Value);
                }
            }
            else
            {
                clsOven.OvenPreheat.Settings[3] = (short)nudPreheat4.Value;
            }
        }
        /// <summary>
        /// Same range check as nudPreheat1_Validated for slot 4. An out-of-range value resets
        /// Settings[3] and the spinner to 0.
        /// </summary>
        private void nudPreheat4_Validated(object sender, EventArgs e)
        {
            string szUtilMessage = null;
            short Value;

            if ((cbTempUnit.Checked == false) && (short)nudPreheat4.Value != 0)
            {
                Value = (short)(Module1.nLibUtilConvertToFahrenheit((short)nudPreheat4.Value));
            }
            else
            {
                Value = (short)nudPreheat4.Value;
            }

            if ((Value > clsOven.MaxTemp) && Value != 0)
            {
                szUtilMessage = Module1.szGetMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath);
                if (szUtilMessage == null)
                {
                    szUtilMessage = "Value is high";
                }
            }
            else if ((Value < clsOven.MinTemp) && Value != 0)
            {
                szUtilMessage = Module1.szGetMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath);
                if (szUtilMessage == null)
                {
                    szUtilMessage = "Value is low";
                }
            }
            else
            {
                return;
            }
            clsOven.OvenPreheat.Settings[3] = 0;
            System.Windows.Forms.MessageBox.Show(szUtilMessage);
            nudPreheat4.Value = Convert.ToDecimal(clsOven.OvenPreheat.Settings[3]);
        }

        /// <summary>
        /// Same as nudPreheat1_ValueChanged for slot 5, writing Settings[4].
        /// </summary>
        private void nudPreheat5_ValueChanged(object sender, EventArgs e)
        {
            if (cbTempUnit.Checked == false)
            {
                if ((int)nudPreheat5.Value == 0)
                {

                    clsOven.OvenPreheat.Settings[4] = (short)nudPreheat5.Value;
                }
                else
                {
                    clsOven.OvenPreheat.Settings[4] = (short)Module1.nLibUtilConvertToFahrenheit((int)nudPreheat5.Value);
                }
            }
            else
            {
                clsOven.OvenPreheat.Settings[4] = (short)nudPreheat5.Value;
            }
        }
        /// <summary>
        /// Same range check as nudPreheat1_Validated for slot 5. An out-of-range value resets
        /// Settings[4] and the spinner to 0.
        /// </summary>
        private void nudPreheat5_Validated(object sender, EventArgs e)
        {
            string szUtilMessage = null;
            short Value;

            if ((cbTempUnit.Checked == false) && (short)nudPreheat5.Value != 0)
            {
                Value = (short)(Module1.nLibUtilConvertToFahrenheit((short)nudPreheat5.Value));
            }
            else
            {
                Value = (short)nudPreheat5.Value;
            }
            if ((Value > clsOven.MaxTemp) && Value != 0)
            {
                szUtilMessage = Module1.szGetMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath);
                if (szUtilMessage == null)
                {
                    szUtilMessage = "Value is high";
                }
            }
            else if ((Value < clsOven.MinTemp) && Value != 0)
            {
                szUtilMessage = Module1.szGetMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath);
                if (szUtilMessage == null)
                {
                    szUtilMessage = "Value is low";
                }
            }
            else
            {
                return;
            }
            clsOven.OvenPreheat.Settings[4] = 0;
            System.Windows.Forms.MessageBox.Show(szUtilMessage);
            nudPreheat5.Value = Convert.ToDecimal(clsOven.OvenPreheat.Settings[4]);
        }

        /// <summary>
        /// Same as nudPreheat1_ValueChanged for slot 6, writing Settings[5].
        /// </summary>
        private void nudPreheat6_ValueChanged(object sender, EventArgs e)
        {
            if (cbTempUnit.Checked == false)
            {
                if ((int)nudPreheat6.Value == 0)
                {
                    clsOven.OvenPreheat.Settings[5] = (short)nudPreheat6.Value;
                }
                else
                {
                    clsOven.OvenPreheat.Settings[5] = (short)Module1.nLibUtilConvertToFahrenheit((int)nudPreheat6.Value);
                }
            }
            else
            {
                clsOven.OvenPreheat.Settings[5] = (short)nudPreheat6.Value;
            }
        }
        /// <summary>
        /// Same range check as nudPreheat1_Validated for slot 6. An out-of-range value resets
        /// Settings[5] and the spinner to 0.
        /// </summary>
        private void nudPreheat6_Validated(object sender, EventArgs e)
        {
            string szUtilMessage = null;
            short Value;

            if ((cbTempUnit.Checked == false) && (short)nudPreheat6.Value != 0)
            {
                Value = (short)(Module1.nLibUtilConvertToFahrenheit((short)nudPreheat6.Value));
            }
            else
            {
                Value = (short)nudPreheat6.Value;
            }

            if ((Value > clsOven.MaxTemp) && Value != 0)
            {
                szUtilMessage = Module1.szGetMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath);
                if (szUtilMessage == null)
                {
                    szUtilMessage = "Value is high";
                }
            }
            else if ((Value < clsOven.MinTemp) && Value != 0)
            {
                szUtilMessage = Module1.szGetMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath);
                if (szUtilMessage == null)
                {
                    szUtilMessage = "Value is low";
                }
            }
            else
            {
                return;
            }

            clsOven.OvenPreheat.Settings[5] = 0;
            System.Windows.Forms.MessageBox.Show(szUtilMessage);
            nudPreheat6.Value = Convert.ToDecimal(clsOven.OvenPreheat.Settings[5]);
        }

        /// <summary>
        /// Switching the unit updates clsOven.TempUnit first, then redisplays the six spinners from
        /// the stored settings, skipping disabled (-1) slots. Each assignment raises the spinner's
        /// ValueChanged, which already sees the new checkbox state and writes back: the same number
        /// in the Fahrenheit view, or the Fahrenheit form of the converted value in the Celsius
        /// view. The unit labels get the looked-up captions last.
        /// </summary>
        private void cbTempUnit_CheckedChanged(object sender, EventArgs e)
        {
            if (cbTempUnit.Checked)
            {
                clsOven.TempUnit = true;

                // The Fahrenheit view shows stored numbers unchanged, including 0. Disabled slots
                // keep their 0 and their locked spinner.
                if (-1 != clsOven.OvenPreheat.Settings[0])
                {
                    nudPreheat1.Value = Convert.ToDecimal(clsOven.OvenPreheat.Settings[0]);
                }
                if (-1 != clsOven.OvenPreheat.Settings[1])
                {
                    nudPreheat2.Value = Convert.ToDecimal(clsOven.OvenPreheat.Settings[1]);
                }
                if (-1 != clsOven.OvenPreheat.Settings[2])
                {
                    nudPreheat3.Value = Convert.ToDecimal(clsOven.OvenPreheat.Settings[2]);
                }
                if (-1 != clsOven.OvenPreheat.Settings[3])
                {
                    nudPreheat4.Value = Convert.ToDecimal(clsOven.OvenPreheat.Settings[3]);
                }
                if (-1 != clsOven.OvenPreheat.Settings[4])
                {
                    nudPreheat5.Value = Convert.ToDecimal(clsOven.OvenPreheat.Settings[4]);
                }
                if (-1 != clsOven.OvenPreheat.Settings[5])
                {
                    nudPreheat6.Value = Convert.ToDecimal(clsOven.OvenPreheat.Settings[5]);
                }
                // Unit labels are updated after the values, including those of disabled slots,
                // which stay hidden until their slot is re-enabled.
                lblPreheat1Unit.Text = szTempF;
                lblPreheat2Unit.Text = szTempF;
                lblPreheat3Unit.Text = szTempF;
                lblPreheat4Unit.Text = szTempF;
                lblPreheat5Unit.Text = szTempF;
                lblPreheat6Unit.Text = szTempF;
            }
            else
            {
                clsOven.TempUnit = false;
                // The Celsius view shows a stored 0 as 0 and converts other values that are not
                // disabled with nLibUtilConvertToCelsius, mirroring vLoadPreheats. A converted
                // value outside 0 to 600 would make the spinner setter throw.
                if (0 == clsOven.OvenPreheat.Settings[0])
                {
                    nudPreheat1.Value = Convert.ToDecimal(clsOven.OvenPreheat.Settings[0]);
                }
                else if (-1 != clsOven.OvenPreheat.Settings[0])
                {
                    nudPreheat1.Value = Convert.ToDecimal(Module1.nLibUtilConvertToCelsius(clsOven.OvenPreheat.Settings[0]));
                }
                if (0 == clsOven.OvenPreheat.Settings[1])
                {
                    nudPreheat2.Value = (decimal)clsOven.OvenPreheat.Settings[1];
                }
                else if (-1 != clsOven.OvenPreheat.Settings[1])
                {
                    nudPreheat2.Value = Convert.ToDecimal(Module1.nLibUtilConvertToCelsius(clsOven.OvenPreheat.Settings[1]));
                }
                if (0 == clsOven.OvenPreheat.Settings[2])
                {
                    nudPreheat3.Value = (decimal)clsOven.OvenPreheat.Settings[2];
                }
                else if (-1 != clsOven.OvenPreheat.Settings[2])
                {
                    nudPreheat3.Value = Convert.ToDecimal(Module1.nLibUtilConvertToCelsius(clsOven.OvenPreheat.Settings[2]));
                }
                if (0 == clsOven.OvenPreheat.Settings[3])
                {
                    nudPreheat4.Value = (decimal)clsOven.OvenPreheat.Settings[3];
                }
                else if (-1 != clsOven.OvenPreheat.Settings[3])
                {
                    nudPreheat4.Value = Convert.ToDecimal(Module1.nLibUtilConvertToCelsius(clsOven.OvenPreheat.Settings[3]));
                }
                if (0 == clsOven.OvenPreheat.Settings[4])
                {
                    nudPreheat5.Value = (decimal)clsOven.OvenPreheat.Settings[4];
                }
                else if (-1 != clsOven.OvenPreheat.Settings[4])
                {
                    nudPreheat5.Value = Convert.ToDecimal(Module1.nLibUtilConvertToCelsius(clsOven.OvenPreheat.Settings[4]));
                }
                if (0 == clsOven.OvenPreheat.Settings[5])
                {
                    nudPreheat6.Value = (decimal)clsOven.OvenPreheat.Settings[5];
                }
                else if (-1 != clsOven.OvenPreheat.Settings[5])
                {
                    nudPreheat6.Value = Convert.ToDecimal(Module1.nLibUtilConvertToCelsius(clsOven.OvenPreheat.Settings[5]));
                }
                lblPreheat1Unit.Text = szTempC;
                lblPreheat2Unit.Text = szTempC;
                lblPreheat3Unit.Text = szTempC;
                lblPreheat4Unit.Text = szTempC;
                lblPreheat5Unit.Text = szTempC;
                lblPreheat6Unit.Text = szTempC;
            }
        }

        /// <summary>
        /// Handles the select-all, copy, cut, paste and undo chords for slot 1's box itself, and
        /// suppresses each one. Suppressing keeps the TextBox from acting on the chord a second
        /// time, and keeps KeyPress from testing the chord's control character against the font
        /// map. Other keys pass through untouched.
        /// </summary>
        private void txtPreheat1_KeyDown(object sender, KeyEventArgs e)
        {
            string szClipboardStr = null;
            int i;

            // Each chord requires Control together with the letter, so Shift or Alt with the same
            // letter alone falls through to normal handling.
            if (e.Control && e.KeyCode == Keys.A)
            {
                txtPreheat1.SelectAll();
                e.SuppressKeyPress = true;
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                txtPreheat1.Copy();
                e.SuppressKeyPress = true;
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                txtPreheat1.Cut();
                e.SuppressKeyPress = true;
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                // The paste happens only when every clipboard character except backspace, CR and
                // LF is mapped in the current language's font. A single unmapped character blocks
                // the whole paste, with no message. Empty clipboard text passes the check, and
                // Paste then inserts nothing.
                bool boIsMapped = true;
                szClipboardStr = Clipboard.GetText();
                for (i = 0; i < szClipboardStr.Length; i++)
                {
                    // CR and LF are skipped, so multi-line clipboard text is not rejected for its
                    // line breaks alone.
                    if ((szClipboardStr[i] != '\b') && (szClipboardStr[i] != '\r') && (szClipboardStr[i] != '\n'))
                    {
                        // This checks against the Language of the font for the selected language
                        // index, the same test KeyPress applies to typed characters.
                        if (!Module1.bIsCharMapped(szClipboardStr[i], clsOven.Fonts[nPreheatLanguageIndex].Language))
                        {
                            boIsMapped = false;
                        }
                    }
                }
                if (boIsMapped)
                {
                    txtPreheat1.Paste();
                }
                // The chord is suppressed whether or not the paste happened, so the TextBox's own
                // paste cannot get round the check.
                e.SuppressKeyPress = true;
            }
            else if (e.Control && e.KeyCode == Keys.Z)
            {
                txtPreheat1.Undo();
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Backspace is always let through. Any other typed character is dropped unless
        /// Module1.bIsCharMapped accepts it for the font of the current language index, so
        /// switching language buttons changes which characters can be typed.
        /// </summary>
        private void txtPreheat1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b')
            {
                if (!Module1.bIsCharMapped(e.KeyChar, clsOven.Fonts[nPreheatLanguageIndex].Language))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same chord handling and paste check as txtPreheat1_KeyDown, acting on slot 2's box.
        /// </summary>
        private void txtPreheat2_KeyDown(object sender, KeyEventArgs e)
        {
            {
                string szClipboardStr = null;
                int i;
                if (e.Control && e.KeyCode == Keys.A)
                {
                    txtPreheat2.SelectAll();
                    e.SuppressKeyPress = true;
                }
                else if (e.Control && e.KeyCode == Keys.C)
                {
                    txtPreheat2.Copy();
                    e.SuppressKeyPress = true;
                }
                else if (e.Control && e.KeyCode == Keys.X)
                {
                    txtPreheat2.Cut();
                    e.SuppressKeyPress = true;
                }
                else if (e.Control && e.KeyCode == Keys.V)
                {
                    bool boIsMapped = true;
                    szClipboardStr = Clipboard.GetText();
                    for (i = 0; i < szClipboardStr.Length; i++)
                    {
                        if ((szClipboardStr[i] != '\b') && (szClipboardStr[i] != '\r') && (szClipboardStr[i] != '\n'))
                        {
                            if (!Module1.bIsCharMapped(szClipboardStr[i], clsOven.Fonts[nPreheatLanguageIndex].Language))
                            {
                                boIsMapped = false;
                            }
                        }
                    }
                    if (boIsMapped)
                    {
                        txtPreheat2.Paste();
                    }
                    e.SuppressKeyPress = true;

                }
                else if (e.Control && e.KeyCode == Keys.Z)
                {
                    txtPreheat2.Undo();
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// Same character filter as txtPreheat1_KeyPress, for slot 2's box.
        /// </summary>
        private void txtPreheat2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b')
            {
                if (!Module1.bIsCharMapped(e.KeyChar, clsOven.Fonts[nPreheatLanguageIndex].Language))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same chord handling and paste check as txtPreheat1_KeyDown, acting on slot 3's box.
        /// </summary>
        private void txtPreheat3_KeyDown(object sender, KeyEventArgs e)
        {
            {
                string szClipboardStr = null;
                int i;
                if (e.Control && e.KeyCode == Keys.A)
                {
                    txtPreheat3.SelectAll();
                    e.SuppressKeyPress = true;
                }
                else if (e.Control && e.KeyCode == Keys.C)
                {
                    txtPreheat3.Copy();
                    e.SuppressKeyPress = true;
                }
                else if (e.Control && e.KeyCode == Keys.X)
                {
                    txtPreheat3.Cut();
                    e.SuppressKeyPress = true;
                }
                else if (e.Control && e.KeyCode == Keys.V)
                {
                    bool boIsMapped = true;
                    szClipboardStr = Clipboard.GetText();
                    for (i = 0; i < szClipboardStr.Length; i++)
                    {
                        if ((szClipboardStr[i] != '\b') && (szClipboardStr[i] != '\r') && (szClipboardStr[i] != '\n'))
                        {
                            if (!Module1.bIsCharMapped(szClipboardStr[i], clsOven.Fonts[nPreheatLanguageIndex].Language))
                            {
                                boIsMapped = false;
                            }
                        }
                    }
                    if (boIsMapped)
                    {
                        txtPreheat3.Paste();
                    }
                    e.SuppressKeyPress = true;

                }
                else if (e.Control && e.KeyCode == Keys.Z)
                {
                    txtPreheat3.Undo();
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// Same character filter as txtPreheat1_KeyPress, for slot 3's box.
        /// </summary>
        private void txtPreheat3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b')
            {
                if (!Module1.bIsCharMapped(e.KeyChar, clsOven.Fonts[nPreheatLanguageIndex].Language))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same chord handling and paste check as txtPreheat1_KeyDown, acting on slot 4's box.
        /// </summary>
        private void txtPreheat4_KeyDown(object sender, KeyEventArgs e)
        {
            {
                string szClipboardStr = null;
                int i;
                if (e.Control && e.KeyCode == Keys.A)
                {
                    txtPreheat4.SelectAll();
                    e.SuppressKeyPress = true;
                }
                else if (e.Control && e.KeyCode == Keys.C)
                {
                    txtPreheat4.Copy();
                    e.SuppressKeyPress = true;
                }
                else if (e.Control && e.KeyCode == Keys.X)
                {
                    txtPreheat4.Cut();
                    e.SuppressKeyPress = true;
                }
                else if (e.Control && e.KeyCode == Keys.V)
                {
                    bool boIsMapped = true;
                    szClipboardStr = Clipboard.GetText();
                    for (i = 0; i < szClipboardStr.Length; i++)
                    {
                        if ((szClipboardStr[i] != '\b') && (szClipboardStr[i] != '\r') && (szClipboardStr[i] != '\n'))
                        {
                            if (!Module1.bIsCharMapped(szClipboardStr[i], clsOven.Fonts[nPreheatLanguageIndex].Language))
                            {
                                boIsMapped = false;
                            }
                        }
                    }
                    if (boIsMapped)
                    {
                        txtPreheat4.Paste();
                    }
                    e.SuppressKeyPress = true;

                }
                else if (e.Control && e.KeyCode == Keys.Z)
                {
                    txtPreheat4.Undo();
                    e.SuppressKeyPress = true;
                }

            }
        }

        /// <summary>
        /// Same character filter as txtPreheat1_KeyPress, for slot 4's box.
        /// </summary>
        private void txtPreheat4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b')
            {
                if (!Module1.bIsCharMapped(e.KeyChar, clsOven.Fonts[nPreheatLanguageIndex].Language))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same chord handling and paste check as txtPreheat1_KeyDown, acting on slot 5's box.
        /// </summary>
        private void txtPreheat5_KeyDown(object sender, KeyEventArgs e)
        {
            {
                string szClipboardStr = null;
                int i;
                if (e.Control && e.KeyCode == Keys.A)
                {
                    txtPreheat5.SelectAll();
                    e.SuppressKeyPress = true;
                }
                else if (e.Control && e.KeyCode == Keys.C)
                {
                    txtPreheat5.Copy();
                    e.SuppressKeyPress = true;
                }
                else if (e.Control && e.KeyCode == Keys.X)
                {
                    txtPreheat5.Cut();
                    e.SuppressKeyPress = true;
                }
                else if (e.Control && e.KeyCode == Keys.V)
                {
                    bool boIsMapped = true;
                    szClipboardStr = Clipboard.GetText();
                    for (i = 0; i < szClipboardStr.Length; i++)
                    {
                        if ((szClipboardStr[i] != '\b') && (szClipboardStr[i] != '\r') && (szClipboardStr[i] != '\n'))
                        {
                            if (!Module1.bIsCharMapped(szClipboardStr[i], clsOven.Fonts[nPreheatLanguageIndex].Language))
                            {
                                boIsMapped = false;
                            }
                        }
                    }
                    if (boIsMapped)
                    {
                        txtPreheat5.Paste();
                    }
                    e.SuppressKeyPress = true;

                }
                else if (e.Control && e.KeyCode == Keys.Z)
                {
                    txtPreheat5.Undo();
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// Same character filter as txtPreheat1_KeyPress, for slot 5's box.
        /// </summary>
        private void txtPreheat5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b')
            {
                if (!Module1.bIsCharMapped(e.KeyChar, clsOven.Fonts[nPreheatLanguageIndex].Language))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same chord handling and paste check as txtPreheat1_KeyDown, acting on slot 6's box.
        /// </summary>
        private void txtPreheat6_KeyDown(object sender, KeyEventArgs e)
        {
            {
                string szClipboardStr = null;
                int i;
                if (e.Control && e.KeyCode == Keys.A)
                {
                    txtPreheat6.SelectAll();
                    e.SuppressKeyPress = true;
                }
                else if (e.Control && e.KeyCode == Keys.C)
                {
                    txtPreheat6.Copy();
                    e.SuppressKeyPress = true;
                }
                else if (e.Control && e.KeyCode == Keys.X)
                {
                    txtPreheat6.Cut();
                    e.SuppressKeyPress = true;
                }
                else if (e.Control && e.KeyCode == Keys.V)
                {
                    bool boIsMapped = true;
                    szClipboardStr = Clipboard.GetText();
                    for (i = 0; i < szClipboardStr.Length; i++)
                    {
                        if ((szClipboardStr[i] != '\b') && (szClipboardStr[i] != '\r') && (szClipboardStr[i] != '\n'))
                        {
                            if (!Module1.bIsCharMapped(szClipboardStr[i], clsOven.Fonts[nPreheatLanguageIndex].Language))
                            {
                                boIsMapped = false;
                            }
                        }
                    }
                    if (boIsMapped)
                    {
                        txtPreheat6.Paste();
                    }
                    e.SuppressKeyPress = true;

                }
                else if (e.Control && e.KeyCode == Keys.Z)
                {
                    txtPreheat6.Undo();
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// Same character filter as txtPreheat1_KeyPress, for slot 6's box.
        /// </summary>
        private void txtPreheat6_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b')
            {
                if (!Module1.bIsCharMapped(e.KeyChar, clsOven.Fonts[nPreheatLanguageIndex].Language))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Closes the dialog. Button first sets the form's result to its own designer value,
        /// Cancel, before raising Click, and this handler then overwrites it with OK. Every edit
        /// has already been written into clsOven, so nothing is saved or undone here.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
