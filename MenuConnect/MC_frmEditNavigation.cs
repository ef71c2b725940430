/*
 * Shows and edits the navigation settings of an oven configuration object that the caller passes
 * in and keeps. The constructor builds the controls. vInitialization then points an OLE DB
 * connection at a language database next to the executable, and vSetLanguage fills the captions
 * through szGetText. It next loads the check boxes and radio buttons from the configuration and
 * calls vUiDpiScale to scale sizes and positions. This form writes to the shared configuration
 * only in btnCancel_Click, which copies the control states back and returns OK.
 */
namespace MenuConnect
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Data;
    using System.Data.OleDb;
	using System.Text;
	using System.Windows.Forms;
	using System.Windows.Forms.VisualStyles;
	using System.Management;

	public partial class MC_frmEditNavigation : System.Windows.Forms.Form
	{
        /// <summary>
        /// Holds the column name used to pick the caption language in the UI_Languages table.
        /// </summary>
        private string szLanguage;
        /// <summary>
        /// Holds the caller's configuration object, not a copy, so the writes in btnCancel_Click
        /// are seen by the caller.
        /// </summary>
        private MC_OVEN_CONFIGURATION clsOven ;

        private string szApplicationPath;
        /// <summary>
        /// Opened only while vSetLanguage runs and closed at its end.
        /// </summary>
        private OleDbConnection LanguageDBConnection;
        private OleDbCommand OLEDBCommand;
        private ImageList lstAppIconsBuff;
        /// <summary>
        /// Replaced on each szGetText call, so it holds the reader from the latest lookup for
        /// vSetLanguage to close.
        /// </summary>
        private OleDbDataReader OLEDBReader;

        public MC_frmEditNavigation(string szViewLanguage, MC_OVEN_CONFIGURATION _clsOven)
		{
			try
			{
				InitializeComponent();
                szLanguage = szViewLanguage;
                clsOven = _clsOven;
				// Must run after InitializeComponent and after clsOven is set, because it reads
				// both.
				vInitialization();
			}
			catch
			{
				// Releases the partly built form before rethrowing, so a failed construction
				// passes the exception to the caller and leaves no live form behind.
				base.Dispose(true);

				throw;
			}
		}

        void vInitialization()
        {
            LanguageDBConnection = new OleDbConnection();
            szApplicationPath = Application.ExecutablePath;
            // Keeps the folder and its trailing backslash, e.g. "D:\Run\MC.exe" becomes "D:\Run\",
            // so the relative database path can be appended directly.
            int iLastIndex = szApplicationPath.LastIndexOf('\\');
            szApplicationPath = szApplicationPath.Remove(iLastIndex + 1);           

            LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                                                    "Data Source = " + szApplicationPath + "MC\\AppDatabase\\MC_Language.mdb";   

			vSetLanguage();
            // A ServeMode of 0 selects full serve, and any other value selects quick serve.
            if (0 == clsOven.ServeMode)
            {
                rbFullServeMode.Checked = true;
                rbQuikServeMode.Checked = false;
            }
            else
            {
                rbFullServeMode.Checked = false;
                rbQuikServeMode.Checked = true;
            }
			if (clsOven.AllowQSEscape)
            {
                cbEnableSettings.Checked = true;
            }
			else
			{
                cbEnableSettings.Checked = false;
			}
            if (clsOven.ShowAllRecipes)
            {
                cbShowAllRecipes.Checked = true;
            }
            else
            {
                cbShowAllRecipes.Checked = false;
            }
            if (clsOven.ShowFavorites)
            {
                cbShowFavorites.Checked = true;
            }
            else
            {
                cbShowFavorites.Checked = false;
            }
            if (clsOven.ManualMode)
            {
                cbManualMode.Checked = true;
            }
            else
            {
                cbManualMode.Checked = false;
            }

            // Without visual styles, the white backgrounds set in the designer are replaced with
            // the system control color.
            if (!VisualStyleRenderer.IsSupported)
            {
                BackColor = SystemColors.Control;
                gbNavigation.BackColor = SystemColors.Control;
                btnCancel.BackColor = SystemColors.Control;
            }
            vUiDpiScale();
            // Must follow vUiDpiScale, because lstAppIcons starts empty and only gets images
            // there, so Images[0] would throw earlier.
            gbNavigation.imgImage = lstAppIcons.Images[0];
        }
        void vSetLanguage()
        {
		    string szFormText;
            Exception Ex = null;

            szFormText = null;
            // If the open fails, the message is shown and loading continues. Every lookup then
            // throws on the closed connection and falls back to the control name, so the form
            // still opens with untranslated captions.
            try
            {              
                LanguageDBConnection.Open();
            }
            catch (Exception e)
            {
                Ex = e;
                MessageBox.Show(Ex.Message);
            }
            szFormText = szGetText(szLanguage, this.Name);
            gbNavigation.Text = szGetText(szLanguage, gbNavigation.Name);
			rbQuikServeMode.Text = szGetText(szLanguage, rbQuikServeMode.Name);
			rbFullServeMode.Text = szGetText(szLanguage, rbFullServeMode.Name);
			cbEnableSettings.Text = szGetText(szLanguage, cbEnableSettings.Name);
			cbShowAllRecipes.Text = szGetText(szLanguage, cbShowAllRecipes.Name);
			cbShowFavorites.Text = szGetText(szLanguage, cbShowFavorites.Name);
			cbManualMode.Text = szGetText(szLanguage, cbManualMode.Name);

            // Builds the title from the oven model and the translated form name, e.g. "Model -
            // Navigation".
            Text = clsOven.OvenModel + " - " + szFormText;
            // Only the last reader is kept in the field, so it is closed here before the
            // connection.
            if (OLEDBReader != null && !OLEDBReader.IsClosed)
            {
                OLEDBReader.Close();
            }
            LanguageDBConnection.Close();		    
        }
        /// <summary>
        /// Selects the column named by the language, bracket-quoted with any ']' doubled, from the
        /// row whose ObjectId is "4:" plus the control name. For "English" and "cbManualMode" it
        /// reads [English] where ObjectId = "4:cbManualMode". OleDb binds the ? by position, so the
        /// parameter name does not matter. It returns the first row's value, or szTextId if there
        /// is no row, the value is null, or the query fails.
        /// </summary>
        string szGetText(string szLanguage, string szTextId)
        {
            string szText = null;

            try
            {
                OLEDBCommand = new OleDbCommand("SELECT [" + szLanguage.Replace("]", "]]") + "] FROM " + "UI_Languages" +
                                                " WHERE (" + "ObjectId " + "= ?)", LanguageDBConnection);
                OLEDBCommand.Parameters.AddWithValue("@ObjectId", "4:" + szTextId);
                OLEDBReader = OLEDBCommand.ExecuteReader();
                OLEDBReader.Read();
                szText = OLEDBReader.GetString(0);
            }
            catch (Exception)
            {
                szText = szTextId;
            }
            return (szText);
        }

        /// <summary>
        /// Multiplies the form, button and group box sizes and all control locations by the
        /// horizontal and vertical factors, truncating to int. At 1.5 the 56x42 button at (12,164)
        /// becomes 84x63 at (18,246). Check box and radio positions are relative to gbNavigation,
        /// so they scale inside it.
        /// </summary>
        private void vUiDpiScale()
        {
            float fHorzScale, fVertScale;
            Point pt = new Point();
            Size sz = new Size();
            int i;

            fHorzScale = Module1.fGetHorizontalScale();
            fVertScale = Module1.fGetVerticalScale();

            sz.Width = (int)((float)Size.Width * fHorzScale);
            sz.Height = (int)((float)Size.Height * fVertScale);
            Size = sz;

            sz.Width = (int)((float)btnCancel.Size.Width  *  fHorzScale);
            sz.Height = (int)((float)btnCancel.Size.Height  *  fVertScale);
            btnCancel.Size = sz;

            // The background image is resized on its own, because enlarging the button does not
            // enlarge its image.
            sz.Width = (int)((float)btnCancel.BackgroundImage.Width  *  fHorzScale);
            sz.Height = (int)((float)btnCancel.BackgroundImage.Height  *  fVertScale);
            btnCancel.BackgroundImage = Module1.imgResizeImage(btnCancel.BackgroundImage, sz.Width, sz.Height);

            pt.X = (int)((float)btnCancel.Location.X  *  fHorzScale);
            pt.Y = (int)((float)btnCancel.Location.Y  *  fVertScale);
            btnCancel.Location = pt;

            sz.Width = (int)((float)gbNavigation.Size.Width * fHorzScale);
            sz.Height = (int)((float)gbNavigation.Size.Height * fVertScale);
            gbNavigation.Size = sz;
            pt.X = (int)((float)gbNavigation.Location.X * fHorzScale);
            pt.Y = (int)((float)gbNavigation.Location.Y * fVertScale);
            gbNavigation.Location = pt;

            pt.X = (int)((float)cbEnableSettings.Location.X  *  fHorzScale);
            pt.Y = (int)((float)cbEnableSettings.Location.Y  *  fVertScale);
            cbEnableSettings.Location = pt;

            pt.X = (int)((float)cbManualMode.Location.X  *  fHorzScale);
            pt.Y = (int)((float)cbManualMode.Location.Y  *  fVertScale);
            cbManualMode.Location = pt;

            pt.X = (int)((float)cbShowAllRecipes.Location.X  *  fHorzScale);
            pt.Y = (int)((float)cbShowAllRecipes.Location.Y  *  fVertScale);
            cbShowAllRecipes.Location = pt;

            pt.X = (int)((float)cbShowFavorites.Location.X  *  fHorzScale);
            pt.Y = (int)((float)cbShowFavorites.Location.Y  *  fVertScale);
            cbShowFavorites.Location = pt;

            pt.X = (int)((float)rbFullServeMode.Location.X  *  fHorzScale);
            pt.Y = (int)((float)rbFullServeMode.Location.Y  *  fVertScale);
            rbFullServeMode.Location = pt;

            pt.X = (int)((float)rbQuikServeMode.Location.X  *  fHorzScale);
            pt.Y = (int)((float)rbQuikServeMode.Location.Y  *  fVertScale);
            rbQuikServeMode.Location = pt;            

            // The image size is set before the images are added, so each resized copy from the
            // unscaled buffer fits the list. For example, 32x32 at 1.25 gives 40x40.
            sz.Width = (int)((float)lstAppIcons.ImageSize.Width * fHorzScale);
            sz.Height = (int)((float)lstAppIcons.ImageSize.Height * fVertScale);
            lstAppIcons.ImageSize = sz;
            for (i = 0; i < lstAppIconsBuff.Images.Count; i++)
            {
                lstAppIcons.Images.Add(Module1.imgResizeImage(lstAppIconsBuff.Images[i], sz.Width, sz.Height));
            }
        }

        /// <summary>
        /// Although the designer gives this button DialogResult.Cancel, the handler runs after the
        /// button sets it and overrides it with OK. If neither radio button is checked, ServeMode
        /// stays unchanged.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
			if (rbFullServeMode.Checked)
			{
				clsOven.ServeMode = 0;
			}
			else if (rbQuikServeMode.Checked)
			{
				clsOven.ServeMode = 1;
			}
			if (cbEnableSettings.Checked)
			{
                clsOven.AllowQSEscape = true;
            }
			else
			{
			    clsOven.AllowQSEscape = false;
			}
            if (cbShowAllRecipes.Checked)
            {
                clsOven.ShowAllRecipes = true;
            }
            else
            {
                clsOven.ShowAllRecipes = false;
            }
            if (cbShowFavorites.Checked)
            {
                clsOven.ShowFavorites = true;
            }
            else
            {
                clsOven.ShowFavorites = false;
            }
            if (cbManualMode.Checked)
            {
                clsOven.ManualMode = true;
            }
            else
            {
                clsOven.ManualMode = false;
            }

            DialogResult = DialogResult.OK;
        }
	}
}
