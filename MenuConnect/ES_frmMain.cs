/*
 * A Windows Forms main window whose fields hold its menu items, tab pages, list views, buttons and
 * image lists, together with the record arrays, file and language state and OLE DB objects the
 * form works with. The constructor builds the controls with InitializeComponent and then runs
 * vInitialization, in that order. If either call throws, the form is disposed before the exception
 * leaves the constructor. Dispose releases the designer's component container before handing off
 * to the base form.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

namespace MenuConnect
{
	public partial class ES_frmMain : System.Windows.Forms.Form
	{
		#region Variables section
		private MenuStrip msMain;
		private ToolStripMenuItem msiHelp;
		private ToolStripMenuItem msiAbout;
		private ToolStripMenuItem msiFile;
		private ToolStripMenuItem msiEdit;
		private Panel pnlCBRFileDatabase;
		private Button btnCleaningOptions;
		private Button btnCBRConfiguration;
		/// <summary>
		/// Tab control whose pages (super categories, sub categories, recipes, icons, flavors,
		/// mixins, cups, blend/mix profiles) each pair a list view with its own add, delete and,
		/// where present, edit and move buttons.
		/// </summary>
		private TabControl tabCBRFile;
		private TabPage tabCBRSuperCategories;
		private Button btnCBRSuperCatsMoveUp;
		private Button btnCBRSuperCatsMoveDown;
		private ListView lstViewCBRSuperCategories;
		private TabPage tabCBRSubCategories;
		private Button btnCBRDeleteSuperCategory;
		private Button btnCBREditSuperCategory;
		private Button btnCBRAddSuperCategory;
		private Button btnCBRSubCatsMoveUp;
		private Button btnCBRSubCatsMoveDown;
		private ListView lstViewCBRSubCategories;
		private TabPage tabCBRRecipes;
		private Button btnCBRDeleteSubCategory;
		private Button btnCBREditSubCategory;
		private Button btnCBRAddSubCategory;
		private Button btnCBRRecipesMoveUp;
		private Button btnCBRRecipesMoveDown;
		private ListView lstViewCBRRecipes;
		private TabPage tabCBRIcons;
		private ListView lstViewCBRIcons;
		private Button btnCBRDeleteRecipe;
		private Button btnCBRAddRecipe;
		private Button btnCBRDeleteIcon;
		private Button btnCBRAddIcon;
		/// <summary>
		/// Image lists that can supply item icons to the list views; each list kind has its own
		/// list.
		/// </summary>
		private ImageList lstCBRSuperCategoriesIcons;
		private ImageList lstCBRSubCategoriesIcons;
		private ImageList lstCBRIcons;
		private OpenFileDialog dlgOpenFile;
		private SaveFileDialog dlgSaveFile;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem msiOpenCBRFile;
		private ToolStripMenuItem msiSaveCBRFile;
		private ToolStripMenuItem msiSaveCBRFileAs;
		private ToolStripMenuItem msiNewCBRFile;
		private ToolStripMenuItem msiExit;
		private ToolStripMenuItem msiChangeBICType;
		private TabPage tabCBRFlavors;
		private TabPage tabCBRMixins;
		private TabPage tabCBRCups;
		private Button btnCBRDeleteFlavor;
		private Button btnCBRAddFlavor;
		private ListView lstViewCBRFlavors;
		private Button btnCBRDeleteMixin;
		private Button btnCBRAddMixin;
		private ListView lstViewCBRMixins;
		private Button btnCBRDeleteCup;
		private Button btnCBRAddCup;
		private ListView lstViewCBRCups;
		private ImageList lstCBRFlavorsIcons;
		private ImageList lstCBRMixinsIcons;
		private ImageList lstCBRCupsIcons;
        private ImageList lstCBRRecipesIcons;
        private TabPage tabCBRBlendMixProfiles;
        private GroupBox gbMixProfiles;
        private TabControl tabMixProfiles;
        /// <summary>
        /// Mix profiles are split into eight cup tabs, each holding one list view; the blend
        /// profile group below repeats the same eight-tab layout.
        /// </summary>
        private TabPage tabMixProfileCup1;
        private TabPage tabMixProfileCup2;
        private TabPage tabMixProfileCup3;
        private TabPage tabMixProfileCup4;
        private TabPage tabMixProfileCup5;
        private TabPage tabMixProfileCup6;
        private TabPage tabMixProfileCup7;
        private TabPage tabMixProfileCup8;
        private ListView lstViewMixPorfileCup1;
        private ListView lstViewMixPorfileCup2;
        private ListView lstViewMixPorfileCup3;
        private ListView lstViewMixPorfileCup4;
        private ListView lstViewMixPorfileCup5;
        private ListView lstViewMixPorfileCup6;
        private ListView lstViewMixPorfileCup7;
        private ListView lstViewMixPorfileCup8;
        private Button btnAddMixPofile;
        private Button btnEditMixPofile;
        private Button btnDeleteMixPofile;
        private GroupBox gbBlendProfiles;
        private TabControl tabBlendProfiles;
        private TabPage tabBlendProfileCup1;
        private ListView lstViewBlendPorfileCup1;
        private TabPage tabBlendProfileCup2;
        private ListView lstViewBlendPorfileCup2;
        private TabPage tabBlendProfileCup3;
        private ListView lstViewBlendPorfileCup3;
        private TabPage tabBlendProfileCup4;
        private ListView lstViewBlendPorfileCup4;
        private TabPage tabBlendProfileCup5;
        private ListView lstViewBlendPorfileCup5;
        private TabPage tabBlendProfileCup6;
        private ListView lstViewBlendPorfileCup6;
        private TabPage tabBlendProfileCup7;
        private ListView lstViewBlendPorfileCup7;
        private TabPage tabBlendProfileCup8;
        private ListView lstViewBlendPorfileCup8;
        private Button btnEditBlendPofile;
        private Button btnDeleteBlendPofile;
        private Button btnAddBlendPofile;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        private Button btnCopyMixPofile;
        private Button btnCopyBlendPofile;
        private ImageList lstAppIcons;
        private ToolStripMenuItem msiTutorial;
		private ToolStripMenuItem msiView;
		private ToolStripMenuItem msiSetLanguage;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Form-level state shared by the instance methods: the chosen language, whether the open
		/// file is new, its name and the application path.
		/// </summary>
		private string szLanguage;
		private bool bNewCBRFile;
		private string szCBRFileName;
		private string szApplicationPath;
		/// <summary>
		/// One array per record kind; they stay null until assigned, since field declarations do
		/// not allocate them.
		/// </summary>
		private ES_CATEGORY[]arstCBRSuperCategories;
		private ES_CATEGORY[]arstCBRSubCategories;
		private ES_RECIPE[]arstCBRRecipes;
		private ES_FLAVOR[]arstCBRFlavors;
		private ES_MIXIN[]arstCBRMixins;
		private ES_CUPS[]arstCBRCups;
		private Bitmap[] arimgCBRIcons;
		
		
		private short[]arswRecipeOrder;
		private ES_MENU_COUNT stCBRMenuCounts;
		private ES_CONFIGURATION stCBRConfig;
		/// <summary>
		/// Two-dimensional profile tables of the same element type, one for blend profiles and one
		/// for mix profiles.
		/// </summary>
		private ES_EXTENDED_BLEND_PROFILE[,] arstCBRBlendProfiles;
		private ES_EXTENDED_BLEND_PROFILE[,] arstCBRMixProfiles;
		/// <summary>
		/// Two parallel string arrays, one for languages and one for language names.
		/// </summary>
		private string[] arszLanguages;
		private string[] arszLanguagesNames;
		/// <summary>
		/// The connection is explicitly null until opened; the command and reader fields default to
		/// null the same way.
		/// </summary>
		private OleDbConnection OLEDBConnection=null;
		private OleDbCommand OLEDBCommand;
		private OleDbDataReader OLEDBReader;
		
		
		#endregion
		
		public ES_frmMain()
		{
			//
			// Required for Windows Form Designer support
			//
			bool bInitialized=false;
			// There is no catch block, so any exception from the two calls still propagates to the
			// caller after cleanup.
			try
			{
				InitializeComponent();
				// Runs after InitializeComponent, so the designer-created controls already exist
				// when it executes.
				vInitialization();
				bInitialized=true;
			}
			finally
			{
				// On failure this calls the base Form implementation directly, so the override
				// below, and its disposal of the components container, does not run on this path.
				if(!bInitialized)
				   base.Dispose(true);
			}
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true on an explicit Dispose call and false from the finalizer; managed
			// objects such as the component container are released only in the first case.
			if( disposing )
			{
				// The container may be null if the designer code never created one or threw before
				// assigning it.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Always called, in both the explicit and finalizer cases, so the base form can
			// release its own resources.
			base.Dispose( disposing );
		}
	}
}
