/*
 * Lets the user choose one of seven temperature bands for an oven configuration, with captions
 * read from an OLE DB language database. During construction vSetLanguage opens the connection,
 * labels each band button and checks the one matching clsOven.TempBand, then closes it. The click
 * handler writes the checked band back to clsOven.TempBand.
 */
using System.Windows.Forms;

namespace MenuConnect { 
    public partial class MC_frmEditTempBand: Form
    {
        private System.Windows.Forms.Button btnCancel;
        private ImageGroupBox gbTempBands;
        private System.Windows.Forms.ImageList lstAppIcons;
        private System.Windows.Forms.RadioButton rbTempBand6;
        private System.Windows.Forms.RadioButton rbTempBand5;
        private System.Windows.Forms.RadioButton rbTempBand4;
        private System.Windows.Forms.RadioButton rbTempBand3;
        private System.Windows.Forms.RadioButton rbTempBand2;
        private System.Windows.Forms.RadioButton rbTempBand1;
        private System.Windows.Forms.RadioButton rbTempBand0;
        private System.Windows.Forms.ImageList lstAppIconsBuff;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Captions from the language database (ids "17:"), then the band buttons in the order of
        /// Module1.pswGetTempBands with the oven's current band checked.
        /// </summary>
        private void vSetLanguage()
        {
            int i;

            // If Open fails, the message is shown and every szGetText call falls back to returning
            // the control's name.
            try
            {
                LanguageDBConnection.Open();
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message);
            }
            Text = clsOven.OvenModel + " - " + szGetText(szLanguage, Name);
            gbTempBands.Text = szGetText(szLanguage, gbTempBands.Name);
            // Index order must match Module1.pswGetTempBands, because btnCancel_Click maps the
            // checked index back through that list.
            arrbTempBands = new RadioButton[] { rbTempBand0, rbTempBand1, rbTempBand2, rbTempBand3, rbTempBand4, rbTempBand5, rbTempBand6 };
            for (i = 0; i < arrbTempBands.Length; i++)
            {
                arrbTempBands[i].Text = szGetText(szLanguage, arrbTempBands[i].Name);
                // If the current band matches no entry, no button is checked and the click handler
                // leaves TempBand unchanged.
                arrbTempBands[i].Checked = (clsOven.TempBand == Module1.pswGetTempBands()[i]);
            }
            // Closes the reader left open by the last szGetText call before the connection closes.
            if (OLEDBReader != null && !OLEDBReader.IsClosed)
            {
                OLEDBReader.Close();
            }
            LanguageDBConnection.Close();
        }
    }
}
