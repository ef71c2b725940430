using System.Windows.Forms;
using System.Drawing;

namespace MenuConnect
{
    public partial class ES_frmEditRecipe : System.Windows.Forms.Form
    {
        public ES_frmEditRecipe(int _nRecipeIndex, ES_RECIPE[] _arstCBRRecipes, ES_FLAVOR[] _arstCBRFlavors, ES_MIXIN[] _arstCBRMixins, ES_CUPS[] _arstCBRCups, Bitmap[] _arimgCBRIcons,
            ES_MENU_COUNT _stCBRMenuCounts, ES_CONFIGURATION _stCBRConfig, ES_EXTENDED_BLEND_PROFILE[,] _arstCBRBlendProfiles, ES_EXTENDED_BLEND_PROFILE[,] _arstCBRMixProfiles,
            string _szLanguage)
        {
            try
            {
                InitializeComponent();

                // This index is stored as given, with no range check against the recipe array.
                nRecipeIndex = _nRecipeIndex;

                // The fields refer to the same arrays the caller passed, since arrays are
                // reference types. Changes made through them are seen by the caller.
                arstCBRRecipes = _arstCBRRecipes;
                arstCBRFlavors = _arstCBRFlavors;
                arstCBRMixins = _arstCBRMixins;
                arstCBRCups = _arstCBRCups;
                arimgCBRIcons = _arimgCBRIcons;
                stCBRMenuCounts = _stCBRMenuCounts;
                stCBRConfig = _stCBRConfig;

                szLanguage = _szLanguage;

                arstCBRBlendProfiles = _arstCBRBlendProfiles;
                arstCBRMixProfiles = _arstCBRMixProfiles;

                // This must run before the relocation below, which works from the captions'
                // Location and Width as they stand after this call. Sizing or moving a caption
                // later leaves its field where it was.
                vInitialization();

                // Each readout sits flush against the right edge of its caption, on its own row (Y
                // unchanged). For example, a caption at X 10 with Width 60 puts the box at X 70.
                // If the caption text is longer, the box moves right with it.
                txtP0CupVolume.Location = new Point(lblP0CupVolume.Location.X + lblP0CupVolume.Width, txtP0CupVolume.Location.Y);
                txtP0CupTotal.Location = new Point(lblP0CupTotal.Location.X + lblP0CupTotal.Width, txtP0CupTotal.Location.Y);
                txtP0CupHeight.Location = new Point(lblP0CupHeight.Location.X + lblP0CupHeight.Width, txtP0CupHeight.Location.Y);

                txtP1CupVolume.Location = new Point(lblP1CupVolume.Location.X + lblP1CupVolume.Width, txtP1CupVolume.Location.Y);
                txtP1CupTotal.Location = new Point(lblP1CupTotal.Location.X + lblP1CupTotal.Width, txtP1CupTotal.Location.Y);
                txtP1CupHeight.Location = new Point(lblP1CupHeight.Location.X + lblP1CupHeight.Width, txtP1CupHeight.Location.Y);

                txtP2CupVolume.Location = new Point(lblP2CupVolume.Location.X + lblP2CupVolume.Width, txtP2CupVolume.Location.Y);
                txtP2CupTotal.Location = new Point(lblP2CupTotal.Location.X + lblP2CupTotal.Width, txtP2CupTotal.Location.Y);
                txtP2CupHeight.Location = new Point(lblP2CupHeight.Location.X + lblP2CupHeight.Width, txtP2CupHeight.Location.Y);

                txtP3CupVolume.Location = new Point(lblP3CupVolume.Location.X + lblP3CupVolume.Width, txtP3CupVolume.Location.Y);
                txtP3CupTotal.Location = new Point(lblP3CupTotal.Location.X + lblP3CupTotal.Width, txtP3CupTotal.Location.Y);
                txtP3CupHeight.Location = new Point(lblP3CupHeight.Location.X + lblP3CupHeight.Width, txtP3CupHeight.Location.Y);

                // This is an exact, case-sensitive match. Any other value, including "english" or
                // null, takes the rearranged layout.
                if (szLanguage != "English")
                {
                    // Order matters in each group of eight. Speed is placed first, just past the
                    // RpmT2B caption. DwellB then follows the new Speed position. DwellM takes
                    // Speed's column and RepeatCount takes DwellB's column, each keeping its own
                    // row. Moving a line above the one it reads from would use the old designer
                    // position.
                    lblP0BlendSpeed.Location = new Point(lblP0BlendRpmT2B.Location.X + lblP0BlendRpmT2B.Width, lblP0BlendRpmT2B.Location.Y);
                    lblP0BlendDwellB.Location = new Point(lblP0BlendSpeed.Location.X + lblP0BlendSpeed.Width, lblP0BlendSpeed.Location.Y);
                    lblP0BlendDwellM.Location = new Point(lblP0BlendSpeed.Location.X, lblP0BlendDwellM.Location.Y);
                    lblP0BlendRepeatCount.Location = new Point(lblP0BlendDwellB.Location.X, lblP0BlendRepeatCount.Location.Y);
                    // Each numeric field sits 20 px right of its caption's left edge, on its own
                    // row. A caption at X 200 puts its field at X 220.
                    nudP0BlendSpeed.Location = new Point(lblP0BlendSpeed.Location.X + 20, nudP0BlendSpeed.Location.Y);
                    nudP0BlendDwellB.Location = new Point(lblP0BlendDwellB.Location.X + 20, nudP0BlendDwellB.Location.Y);
                    nudP0BlendDwellM.Location = new Point(lblP0BlendDwellM.Location.X + 20, nudP0BlendDwellM.Location.Y);
                    nudP0BlendRepeatCount.Location = new Point(lblP0BlendRepeatCount.Location.X + 20, nudP0BlendRepeatCount.Location.Y);

                    // The mix block repeats the blend layout from its own RpmT2B caption, so blend
                    // and mix columns are placed independently.
                    lblP0MixSpeed.Location = new Point(lblP0MixRpmT2B.Location.X + lblP0MixRpmT2B.Width, lblP0MixRpmT2B.Location.Y);
                    lblP0MixDwellB.Location = new Point(lblP0MixSpeed.Location.X + lblP0MixSpeed.Width, lblP0MixSpeed.Location.Y);
                    lblP0MixDwellM.Location = new Point(lblP0MixSpeed.Location.X, lblP0MixDwellM.Location.Y);
                    lblP0MixRepeatCount.Location = new Point(lblP0MixDwellB.Location.X, lblP0MixRepeatCount.Location.Y);
                    nudP0MixSpeed.Location = new Point(lblP0MixSpeed.Location.X + 20, nudP0MixSpeed.Location.Y);
                    nudP0MixDwellB.Location = new Point(lblP0MixDwellB.Location.X + 20, nudP0MixDwellB.Location.Y);
                    nudP0MixDwellM.Location = new Point(lblP0MixDwellM.Location.X + 20, nudP0MixDwellM.Location.Y);
                    nudP0MixRepeatCount.Location = new Point(lblP0MixRepeatCount.Location.X + 20, nudP0MixRepeatCount.Location.Y);

                    lblP1BlendSpeed.Location = new Point(lblP1BlendRpmT2B.Location.X + lblP1BlendRpmT2B.Width, lblP1BlendRpmT2B.Location.Y);
                    lblP1BlendDwellB.Location = new Point(lblP1BlendSpeed.Location.X + lblP1BlendSpeed.Width, lblP1BlendSpeed.Location.Y);
                    lblP1BlendDwellM.Location = new Point(lblP1BlendSpeed.Location.X, lblP1BlendDwellM.Location.Y);
                    lblP1BlendRepeatCount.Location = new Point(lblP1BlendDwellB.Location.X, lblP1BlendRepeatCount.Location.Y);
                    nudP1BlendSpeed.Location = new Point(lblP1BlendSpeed.Location.X + 20, nudP1BlendSpeed.Location.Y);
                    nudP1BlendDwellB.Location = new Point(lblP1BlendDwellB.Location.X + 20, nudP1BlendDwellB.Location.Y);
                    nudP1BlendDwellM.Location = new Point(lblP1BlendDwellM.Location.X + 20, nudP1BlendDwellM.Location.Y);
                    nudP1BlendRepeatCount.Location = new Point(lblP1BlendRepeatCount.Location.X + 20, nudP1BlendRepeatCount.Location.Y);

                    lblP1MixSpeed.Location = new Point(lblP1MixRpmT2B.Location.X + lblP1MixRpmT2B.Width, lblP1MixRpmT2B.Location.Y);
                    lblP1MixDwellB.Location = new Point(lblP1MixSpeed.Location.X + lblP1MixSpeed.Width, lblP1MixSpeed.Location.Y);
                    lblP1MixDwellM.Location = new Point(lblP1MixSpeed.Location.X, lblP1MixDwellM.Location.Y);
                    lblP1MixRepeatCount.Location = new Point(lblP1MixDwellB.Location.X, lblP1MixRepeatCount.Location.Y);
                    nudP1MixSpeed.Location = new Point(lblP1MixSpeed.Location.X + 20, nudP1MixSpeed.Location.Y);
                    nudP1MixDwellB.Location = new Point(lblP1MixDwellB.Location.X + 20, nudP1MixDwellB.Location.Y);
                    nudP1MixDwellM.Location = new Point(lblP1MixDwellM.Location.X + 20, nudP1MixDwellM.Location.Y);
                    nudP1MixRepeatCount.Location = new Point(lblP1MixRepeatCount.Location.X + 20, nudP1MixRepeatCount.Location.Y);

                    lblP2BlendSpeed.Location = new Point(lblP2BlendRpmT2B.Location.X + lblP2BlendRpmT2B.Width, lblP2BlendRpmT2B.Location.Y);
                    lblP2BlendDwellB.Location = new Point(lblP2BlendSpeed.Location.X + lblP2BlendSpeed.Width, lblP2BlendSpeed.Location.Y);
                    lblP2BlendDwellM.Location = new Point(lblP2BlendSpeed.Location.X, lblP2BlendDwellM.Location.Y);
                    lblP2BlendRepeatCount.Location = new Point(lblP2BlendDwellB.Location.X, lblP2BlendRepeatCount.Location.Y);
                    nudP2BlendSpeed.Location = new Point(lblP2BlendSpeed.Location.X + 20, nudP2BlendSpeed.Location.Y);
                    nudP2BlendDwellB.Location = new Point(lblP2BlendDwellB.Location.X + 20, nudP2BlendDwellB.Location.Y);
                    nudP2BlendDwellM.Location = new Point(lblP2BlendDwellM.Location.X + 20, nudP2BlendDwellM.Location.Y);
                    nudP2BlendRepeatCount.Location = new Point(lblP2BlendRepeatCount.Location.X + 20, nudP2BlendRepeatCount.Location.Y);

                    lblP2MixSpeed.Location = new Point(lblP2MixRpmT2B.Location.X + lblP2MixRpmT2B.Width, lblP2MixRpmT2B.Location.Y);
                    lblP2MixDwellB.Location = new Point(lblP2MixSpeed.Location.X + lblP2MixSpeed.Width, lblP2MixSpeed.Location.Y);
                    lblP2MixDwellM.Location = new Point(lblP2MixSpeed.Location.X, lblP2MixDwellM.Location.Y);
                    lblP2MixRepeatCount.Location = new Point(lblP2MixDwellB.Location.X, lblP2MixRepeatCount.Location.Y);
                    nudP2MixSpeed.Location = new Point(lblP2MixSpeed.Location.X + 20, nudP2MixSpeed.Location.Y);
                    nudP2MixDwellB.Location = new Point(lblP2MixDwellB.Location.X + 20, nudP2MixDwellB.Location.Y);
                    nudP2MixDwellM.Location = new Point(lblP2MixDwellM.Location.X + 20, nudP2MixDwellM.Location.Y);
                    nudP2MixRepeatCount.Location = new Point(lblP2MixRepeatCount.Location.X + 20, nudP2MixRepeatCount.Location.Y);

                    lblP3BlendSpeed.Location = new Point(lblP3BlendRpmT2B.Location.X + lblP3BlendRpmT2B.Width, lblP3BlendRpmT2B.Location.Y);
                    lblP3BlendDwellB.Location = new Point(lblP3BlendSpeed.Location.X + lblP3BlendSpeed.Width, lblP3BlendSpeed.Location.Y);
                    lblP3BlendDwellM.Location = new Point(lblP3BlendSpeed.Location.X, lblP3BlendDwellM.Location.Y);
                    lblP3BlendRepeatCount.Location = new Point(lblP3BlendDwellB.Location.X, lblP3BlendRepeatCount.Location.Y);
                    // Portion 3 shifts its fields 30 px instead of the 20 px used for portions 0
                    // to 2. The same column rules apply otherwise.
                    nudP3BlendSpeed.Location = new Point(lblP3BlendSpeed.Location.X + 30, nudP3BlendSpeed.Location.Y);
                    nudP3BlendDwellB.Location = new Point(lblP3BlendDwellB.Location.X + 30, nudP3BlendDwellB.Location.Y);
                    nudP3BlendDwellM.Location = new Point(lblP3BlendDwellM.Location.X + 30, nudP3BlendDwellM.Location.Y);
                    nudP3BlendRepeatCount.Location = new Point(lblP3BlendRepeatCount.Location.X + 30, nudP3BlendRepeatCount.Location.Y);

                    lblP3MixSpeed.Location = new Point(lblP3MixRpmT2B.Location.X + lblP3MixRpmT2B.Width, lblP3MixRpmT2B.Location.Y);
                    lblP3MixDwellB.Location = new Point(lblP3MixSpeed.Location.X + lblP3MixSpeed.Width, lblP3MixSpeed.Location.Y);
                    lblP3MixDwellM.Location = new Point(lblP3MixSpeed.Location.X, lblP3MixDwellM.Location.Y);
                    lblP3MixRepeatCount.Location = new Point(lblP3MixDwellB.Location.X, lblP3MixRepeatCount.Location.Y);
                    nudP3MixSpeed.Location = new Point(lblP3MixSpeed.Location.X + 30, nudP3MixSpeed.Location.Y);
                    nudP3MixDwellB.Location = new Point(lblP3MixDwellB.Location.X + 30, nudP3MixDwellB.Location.Y);
                    nudP3MixDwellM.Location = new Point(lblP3MixDwellM.Location.X + 30, nudP3MixDwellM.Location.Y);
                    nudP3MixRepeatCount.Location = new Point(lblP3MixRepeatCount.Location.X + 30, nudP3MixRepeatCount.Location.Y);
                }
                
            }
            catch
            {
                // Releasing the form's resources here keeps a half-built dialog from holding
                // window handles. The bare throw then passes the original exception and stack
                // trace to the caller, which gets no form back.
                base.Dispose(true);
                throw;
            }
        }

#if false
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer's components are released only on an explicit dispose, not from the
            // finalizer. The base call always runs either way.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
#endif
    }
}
