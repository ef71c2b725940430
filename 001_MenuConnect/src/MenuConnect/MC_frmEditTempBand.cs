using System.Windows.Forms;

namespace MenuConnect { 
    public partial class MC_frmEditTempBand: Form
    {
        private System.Windows.Forms.Button btnCancel;
        private ImageGroupBox gbTempBands;
        /// <summary>
        /// Stays empty until vUiDpiScale fills it, so Images[0] may only be read after scaling.
        /// </summary>
        private System.Windows.Forms.ImageList lstAppIcons;
        private System.Windows.Forms.RadioButton rbTempBand6;
        private System.Windows.Forms.RadioButton rbTempBand5;
        private System.Windows.Forms.RadioButton rbTempBand4;
        private System.Windows.Forms.RadioButton rbTempBand3;
        private System.Windows.Forms.RadioButton rbTempBand2;
        private System.Windows.Forms.RadioButton rbTempBand1;
        private System.Windows.Forms.RadioButton rbTempBand0;
        /// <summary>
        /// Holds the unscaled source icons; vUiDpiScale resizes each one into lstAppIcons, so this
        /// list must keep at least one image.
        /// </summary>
        private System.Windows.Forms.ImageList lstAppIconsBuff;
        private System.ComponentModel.IContainer components;
    }
}
