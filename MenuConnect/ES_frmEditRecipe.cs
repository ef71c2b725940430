/*
 * Declares the private fields of a Windows Forms dialog, which is a partial class. The controls
 * come in four near-identical groups, one for each tab page numbered 0 to 3. Each group has
 * numeric inputs for water, ice, three flavors, ice pause and two repeat counts, plus two blocks
 * of five settings named Blend and Mix, an enable checkbox, cup labels, and a profile tab control,
 * combo box and button for each block. Beside the controls sit arrays of the program's ES_ record
 * types, bitmaps, byte arrays, a two-dimensional string array and an OLE DB connection, command
 * and reader. No field has an initializer, so other parts of the partial class must create and
 * wire all of them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Imaging;

namespace MenuConnect
{
	/// <summary>
	/// Summary for ES_frmEditRecipe
	/// </summary>
	public partial class ES_frmEditRecipe : System.Windows.Forms.Form
	{
       /// <summary>
       /// Has no access modifier, so it is private like the others, because C# class members
       /// default to private.
       /// </summary>
       GroupBox gbEditRecipe;

		private string szNameOldValue;
        /// <summary>
        /// A single ES_RECIPE value kept apart from the arstCBRRecipes array, so it can be read or
        /// changed without going through that array.
        /// </summary>
        private ES_RECIPE stRecoveryRecipe;
        /// <summary>
        /// The four Int32 fields start at zero, because C# zero-initializes fields. A first read
        /// before any assignment therefore points at element 0 and never throws.
        /// </summary>
        private Int32 nRecipeIndex;
        private Int32 nProgramIndex;
        private Int32 nDispLangIndex;
        private Int32 nTemplateIndex;
        private String   szTemplateName;
        /// <summary>
        /// These array fields stay null until assigned. Indexing one earlier throws
        /// NullReferenceException, and Length is fixed once the array is created.
        /// </summary>
        private ES_RECIPE[] arstCBRRecipes;
        private ES_FLAVOR[] arstCBRFlavors;
        private ES_MIXIN[] arstCBRMixins;
        private ES_CUPS[] arstCBRCups;
        private Bitmap[] arimgCBRIcons;
        /// <summary>
        /// Each byte element holds 0 to 255, so any count or index stored here must fit in that
        /// range.
        /// </summary>
        private byte[] arucFlavors;
        private byte[] arucCups;
        /// <summary>
        /// A rectangular two-dimensional array indexed as [row, column]. GetLength(0) and
        /// GetLength(1) give its two sizes, and every row has the same number of columns.
        /// </summary>
        private string[,] arszMixinQty;
        private Button btnNextLang;
        private Button btnPrevLang;
        private TextBox txtLanguageName;
        private Label lblRecipeName;
        private PictureBox picRecipeImage;
        private Label lblRecipeImage;
        private Button btnNewImage;
        private ES_MENU_COUNT stCBRMenuCounts;
        private ES_CONFIGURATION stCBRConfig;
        /// <summary>
        /// The blend and mix profile fields are rectangular two-dimensional arrays of
        /// ES_EXTENDED_BLEND_PROFILE. The class declares one blend and one mix profile tab control
        /// for each of the four program groups.
        /// </summary>
        private ES_EXTENDED_BLEND_PROFILE[,] arstCBRBlendProfiles;
        private ES_EXTENDED_BLEND_PROFILE[,] arstCBRMixProfiles;
        private CustomTextBox txtRecipeName;
		private System.String szLanguage;
        private String szApplicationPath;
        /// <summary>
        /// ADO.NET rules apply to these three fields. The connection must be open before the
        /// command runs. The reader is forward-only and keeps the connection busy until it is
        /// closed, so it must be closed before the same connection runs another reader. All three
        /// are IDisposable.
        /// </summary>
        private OleDbConnection LanguageDBConnection;
        private OleDbCommand OLEDBCommand;
        private OleDbDataReader OLEDBReader;        
        private Button btnCancel;
        private Button btnSaveRecipe;
        private ListView lstViewFlavors;
        /// <summary>
        /// An ImageList gives images to a ListView by index or key through the list view's
        /// SmallImageList or LargeImageList property. Items then refer to icons by position, so the
        /// order of images matters.
        /// </summary>
        private ImageList lstFlavorsIcons;
        private Button btnEditFlavorsList;
        private Button btnEditCupsList;
        private ListView lstViewCups;
        private Button btnEditMixinsList;
        private ListView lstViewMixins;
        private GroupBox gbMixinPrograms;
        private GroupBox gbMixins;
        private TabControl tabPrograms;
        private TabPage tabProgram0;
        private TabPage tabProgram1;
        private TabPage tabProgram2;
        private TabPage tabProgram3;
        private ImageList lstMixinsIcons;
        private ImageList lstCupsIcons;
        private Label lblP0WaterQty;
        /// <summary>
        /// A NumericUpDown Value is a decimal held between Minimum and Maximum. Callers that store
        /// it into integer or byte fields have to convert it explicitly.
        /// </summary>
        private NumericUpDown nudP0WaterQty;
        private NumericUpDown nudP0IceQty;
        private Label lblP0IceQty;
        private GroupBox gbP0FlavorQtys;
        private NumericUpDown nudP0Flavor0;
        private Label lblP0Flavor0;
        private NumericUpDown nudP0Flavor2;
        private Label lblP0Flavor2;
        private NumericUpDown nudP0Flavor1;
        private Label lblP0Flavor1;
        private NumericUpDown nudP0BlendDwellB;
        private Label lblP0BlendDwellB;
        private NumericUpDown nudP0BlendSpeed;
        private Label lblP0BlendSpeed;
        private NumericUpDown nudP0BlendRpmT2B;
        private Label lblP0BlendRpmT2B;
        private NumericUpDown nudP0BlendDwellM;
        private Label lblP0BlendDwellM;
        private NumericUpDown nudP0BlendMixM;
        private Label lblP0BlendMixM;
        private NumericUpDown nudP0MixDwellM;
        private Label lblP0MixDwellM;
        private NumericUpDown nudP0MixMixM;
        private Label lblP0MixMixM;
        private NumericUpDown nudP0MixDwellB;
        private Label lblP0MixDwellB;
        private NumericUpDown nudP0MixSpeed;
        private Label lblP0MixSpeed;
        private NumericUpDown nudP0MixRpmT2B;
        private Label lblP0MixRpmT2B;
        private NumericUpDown nudP1MixDwellM;
        private Label lblP1MixDwellM;
        private NumericUpDown nudP1MixMixM;
        private Label lblP1MixMixM;
        private NumericUpDown nudP1MixDwellB;
        private Label lblP1MixDwellB;
        private NumericUpDown nudP1MixSpeed;
        private Label lblP1MixSpeed;
        private NumericUpDown nudP1MixRpmT2B;
        private Label lblP1MixRpmT2B;
        private NumericUpDown nudP1BlendDwellM;
        private Label lblP1BlendDwellM;
        private NumericUpDown nudP1BlendMixM;
        private Label lblP1BlendMixM;
        private NumericUpDown nudP1BlendDwellB;
        private Label lblP1BlendDwellB;
        private NumericUpDown nudP1BlendSpeed;
        private Label lblP1BlendSpeed;
        private NumericUpDown nudP1BlendRpmT2B;
        private Label lblP1BlendRpmT2B;
        private GroupBox gbP1FlavorQtys;
        private NumericUpDown nudP1Flavor2;
        private Label lblP1Flavor2;
        private NumericUpDown nudP1Flavor1;
        private Label lblP1Flavor1;
        private NumericUpDown nudP1Flavor0;
        private Label lblP1Flavor0;
        private NumericUpDown nudP1IceQty;
        private Label lblP1IceQty;
        private NumericUpDown nudP1WaterQty;
        private Label lblP1WaterQty;
        private NumericUpDown nudP2MixDwellM;
        private Label lblP2MixDwellM;
        private NumericUpDown nudP2MixMixM;
        private Label lblP2MixMixM;
        private NumericUpDown nudP2MixDwellB;
        private Label lblP2MixDwellB;
        private NumericUpDown nudP2MixSpeed;
        private Label lblP2MixSpeed;
        private NumericUpDown nudP2MixRpmT2B;
        private Label lblP2MixRpmT2B;
        private NumericUpDown nudP2BlendDwellM;
        private Label lblP2BlendDwellM;
        private NumericUpDown nudP2BlendMixM;
        private Label lblP2BlendMixM;
        private NumericUpDown nudP2BlendDwellB;
        private Label lblP2BlendDwellB;
        private NumericUpDown nudP2BlendSpeed;
        private Label lblP2BlendSpeed;
        private NumericUpDown nudP2BlendRpmT2B;
        private Label lblP2BlendRpmT2B;
        private GroupBox gbP2FlavorQtys;
        private NumericUpDown nudP2Flavor2;
        private Label lblP2Flavor2;
        private NumericUpDown nudP2Flavor1;
        private Label lblP2Flavor1;
        private NumericUpDown nudP2Flavor0;
        private Label lblP2Flavor0;
        private NumericUpDown nudP2IceQty;
        private Label lblP2IceQty;
        private NumericUpDown nudP2WaterQty;
        private Label lblP2WaterQty;
        private NumericUpDown nudP3MixDwellM;
        private Label lblP3MixDwellM;
        private NumericUpDown nudP3MixMixM;
        private Label lblP3MixMixM;
        private NumericUpDown nudP3MixDwellB;
        private Label lblP3MixDwellB;
        private NumericUpDown nudP3MixSpeed;
        private Label lblP3MixSpeed;
        private NumericUpDown nudP3MixRpmT2B;
        private Label lblP3MixRpmT2B;
        private NumericUpDown nudP3BlendDwellM;
        private Label lblP3BlendDwellM;
        private NumericUpDown nudP3BlendMixM;
        private Label lblP3BlendMixM;
        private NumericUpDown nudP3BlendDwellB;
        private Label lblP3BlendDwellB;
        private NumericUpDown nudP3BlendSpeed;
        private Label lblP3BlendSpeed;
        private NumericUpDown nudP3BlendRpmT2B;
        private Label lblP3BlendRpmT2B;
        private GroupBox gbP3FlavorQtys;
        private NumericUpDown nudP3Flavor2;
        private Label lblP3Flavor2;
        private NumericUpDown nudP3Flavor1;
        private Label lblP3Flavor1;
        private NumericUpDown nudP3Flavor0;
        private Label lblP3Flavor0;
        private NumericUpDown nudP3IceQty;
        private Label lblP3IceQty;
        private NumericUpDown nudP3WaterQty;
        private Label lblP3WaterQty;
        private ComboBox comMixin0;
        private ComboBox comMixin3;
        private ComboBox comMixin2;
        private ComboBox comMixin1;
        private Label lblP0CupVolume;
        /// <summary>
        /// Despite the txt prefix, these cup fields are Labels, not TextBoxes. The user cannot type
        /// into them, and they can only show text that code assigns.
        /// </summary>
        private Label txtP0CupHeight;
        private Label lblP0CupHeight;
        private Label txtP0CupVolume;
        private Label txtP1CupHeight;
        private Label lblP1CupHeight;
        private Label txtP1CupVolume;
        private Label lblP1CupVolume;
        private Label txtP2CupHeight;
        private Label lblP2CupHeight;
        private Label txtP2CupVolume;
        private Label lblP2CupVolume;
        private Label txtP3CupHeight;
        private Label lblP3CupHeight;
        private Label txtP3CupVolume;
        private Label lblP3CupVolume;
        private GroupBox gbMixinsQtys;
        /// <summary>
        /// The mixin quantity inputs are free-text TextBoxes, unlike the NumericUpDown quantities
        /// above. Their contents come in as unchecked strings and must be parsed before they are
        /// used as numbers.
        /// </summary>
        private TextBox txtMixin3Qty;
        private TextBox txtMixin2Qty;
        private TextBox txtMixin1Qty;
        private Label lblMixin2Qty;
        private Label lblMixin3Qty;
        private Label lblMixin1Qty;
        private TextBox txtMixin0Qty;
        private Label lblMixin0Qty;
        /// <summary>
        /// One CheckBox per program group. Its Checked property is a plain bool.
        /// </summary>
        private CheckBox cbP0EnableBlend;
        private CheckBox cbP1EnableBlend;
        private CheckBox cbP2EnableBlend;
        private CheckBox cbP3EnableBlend;
        /// <summary>
        /// Each program group has separate repeat-count inputs for its Mix and Blend blocks.
        /// </summary>
        private NumericUpDown nudP0MixRepeatCount;
        private Label lblP0MixRepeatCount;
        private NumericUpDown nudP0BlendRepeatCount;
        private Label lblP0BlendRepeatCount;
        private NumericUpDown nudP1MixRepeatCount;
        private Label lblP1MixRepeatCount;
        private NumericUpDown nudP1BlendRepeatCount;
        private Label lblP1BlendRepeatCount;
        private NumericUpDown nudP2MixRepeatCount;
        private Label lblP2MixRepeatCount;
        private NumericUpDown nudP2BlendRepeatCount;
        private Label lblP2BlendRepeatCount;
        private NumericUpDown nudP3MixRepeatCount;
        private Label lblP3MixRepeatCount;
        private NumericUpDown nudP3BlendRepeatCount;
        private Label lblP3BlendRepeatCount;
        private Button btnDeleteMixinProg;
        private Button btnAddMixinProg;
        /// <summary>
        /// The ColumnHeader below shows only when this ListView is in Details view. In other views
        /// the column is ignored.
        /// </summary>
        private ListView lstMixinPrograms;
        private ColumnHeader colMixinsCombinations;
        private Label txtP3CupTotal;
        private Label lblP3CupTotal;
        private Label txtP2CupTotal;
        private Label lblP2CupTotal;
        private Label txtP1CupTotal;
        private Label lblP1CupTotal;
        private Label txtP0CupTotal;
        private Label lblP0CupTotal;
        private Button btnSelectTemplate;
        private Button btnSaveTemplate;
        private GroupBox gbPrograms;
        /// <summary>
        /// Each ice-pause input comes with two labels: a caption and a second label whose name ends
        /// in Typical.
        /// </summary>
        private NumericUpDown nudP0IcePause;
        private Label lblP0IcePause;
        private Label lblP0IcePauseTypical;
        private NumericUpDown nudP1IcePause;
        private Label lblP1IcePause;
        private Label lblP1IcePauseTypical;
        private NumericUpDown nudP2IcePause;
        private Label lblP2IcePause;
        private Label lblP2IcePauseTypical;
        private NumericUpDown nudP3IcePause;
        private Label lblP3IcePause;
        private Label lblP3IcePauseTypical;
        /// <summary>
        /// Labels with the txt prefix that share a base name with the nud...RpmT2B NumericUpDown
        /// fields. Each program group has one for Blend and one for Mix.
        /// </summary>
        private Label txtP0BlendRpmT2B;
        private Label txtP0MixRpmT2B;
        private Label txtP1MixRpmT2B;
        private Label txtP1BlendRpmT2B;
        private Label txtP2MixRpmT2B;
        private Label txtP2BlendRpmT2B;
        private Label txtP3MixRpmT2B;
        private Label txtP3BlendRpmT2B;
        /// <summary>
        /// Each Blend and Mix block has a TabControl with a Standard and an Extended page. A label
        /// and combo box sit beside each TabControl.
        /// </summary>
        private TabControl tabP0BlendProfile;
        private TabPage tabP0BlendProfileStandard;
        private TabPage tabP0BlendProfileExtended;
        private TabControl tabP0MixProfile;
        private TabPage tabP0MixProfileStandard;
        private TabPage tabP0MixProfileExtended;
        private Label lblP0MixPorfile;
        private ComboBox comboP0MixPorfile;
        private Label lblP0BlendPorfile;
        private ComboBox comboP0BlendPorfile;
        private TabControl tabP2BlendProfile;
        private TabPage tabP2BlendProfileStandard;
        private TabPage tabP2BlendProfileExtended;
        private Label lblP2BlendPorfile;
        private ComboBox comboP2BlendPorfile;
        private TabControl tabP1BlendProfile;
        private TabPage tabP1BlendProfileStandard;
        private TabPage tabP1BlendProfileExtended;
        private Label lblP1BlendPorfile;
        private ComboBox comboP1BlendPorfile;
        /// <summary>
        /// These fields have the generic default names tabPage1, label3, numericUpDown1 and so on,
        /// and they are declared between the named profile controls.
        /// </summary>
        private TabPage tabPage1;
        private Label label3;
        private NumericUpDown numericUpDown1;
        private NumericUpDown numericUpDown2;
        private Label label4;
        private Label label5;
        private Label label6;
        private NumericUpDown numericUpDown3;
        private NumericUpDown numericUpDown4;
        private Label label7;
        private Label label8;
        private NumericUpDown numericUpDown5;
        private NumericUpDown numericUpDown6;
        private Label label9;
        private TabPage tabPage2;
        private Label label10;
        private ComboBox comboBox3;
        private TabControl tabP3BlendProfile;
        private TabPage tabP3BlendProfileStandard;
        private TabPage tabP3BlendProfileExtended;
        private Label lblP3BlendPorfile;
        private ComboBox comboP3BlendPorfile;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private Label label11;
        private ComboBox comboBox6;
        private TabControl tabP3MixProfile;
        private TabPage tabP3MixProfileStandard;
        private TabPage tabP3MixProfileExtended;
        private Label lblP3MixPorfile;
        private ComboBox comboP3MixPorfile;
        private TabControl tabP1MixProfile;
        private TabPage tabP1MixProfileStandard;
        private TabPage tabP1MixProfileExtended;
        private Label lblP1MixPorfile;
        private ComboBox comboP1MixPorfile;
        private TabControl tabP2MixProfile;
        private TabPage tabP2MixProfileStandard;
        private TabPage tabP2MixProfileExtended;
        private Label lblP2MixPorfile;
        private ComboBox comboP2MixPorfile;
        private TabPage tabPage13;
        private TabPage tabPage14;
        private Label label13;
        private ComboBox comboBox9;
        private TabPage tabPage17;
        private TabPage tabPage18;
        private Label label15;
        private ComboBox comboBox11;
        /// <summary>
        /// One edit button per block: a Blend and a Mix button for each of the four program groups,
        /// eight in all.
        /// </summary>
        private Button btnP0EditBlendProfile;
        private Button btnP0EditMixProfile;
        private Button btnP1EditMixProfile;
        private Button btnP1EditBlendProfile;
        private Button btnP2EditMixProfile;
        private Button btnP2EditBlendProfile;
        private Button btnP3EditMixProfile;
        private Button btnP3EditBlendProfile;
       
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

	}
}
