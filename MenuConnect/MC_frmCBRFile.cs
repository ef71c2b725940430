#region Using directives

using System.Data.OleDb;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Printing;

#endregion

namespace MenuConnect
{
	#region Class MC_frmCBRFile

    public partial class MC_frmCBRFile : System.Windows.Forms.Form
    {
        #region Class Declarations

		private ImageList lstAppIcons;
		private ImageList lstCBRPressNGoIcons;
		private ImageList lstCBRCategoriesIcons;
		private ImageList lstCBRRecipesIcons;
		private ImageList lstCBRIcons;
		private Button btnOvenConfig;
		private TabControl tabCBRFile;
		private TabPage tabCBRPressNGo;
		private Button btnCBRPressNGoEditList;
		private TabPage tabCBRCategories;
		private Button btnCBREditCategory;
		private Button btnCBRNewCategory;
		private TabPage tabCBRRecipes;
		private Button btnCBRNewRecipe;
		private TabPage tabCBRIcons;
		private Button btnCBRIconsEditList;
		private Button btnMoveUp;
		private Button btnMoveDown;
		private Button btnPageUp;
		private Button btnPageDown;
		private ImageList lstTapPagesIcons;
		private Button btnCBREditRecipe;
		private Button btnCBRDeleteRecipe;
		private Button btnCBRDeleteIcon;
		private Button btnAddIcon;
		private OpenFileDialog dlgOpenFile;
		private Button btnCBRDeleteCategory;
		private ImageList lstDefaultCBRIcons;
		private PrintPreviewDialog clsPrintPreviewDialog;
		private PrintDocument clsPrintDocument;
		private PrintDialog clsPrintDialog;
		private ListViewNF lstViewCBRRecipes;
		private ListViewNF lstViewCBRPressNGo;
		private ListViewNF lstViewCBRCategories;
		private ImageList lstTapPagesIconsBuff;
		private ImageList lstAppIconsBuff;
		private Button btnPrintPressNGo;
		private Button btnPrintCategories;
		private Button btnPrintRecipes;
		private ImageList lstPrintSettingsIcons;
		private ImageList lstPrintSettingsSubIcons;
		private ImageList lstPrintSettingsControlsIcons;
		private ListViewNF lstViewCBRIcons;

		IContainer components;

    	private string szLanguage;
		private string szApplicationPath;
		private string szDataPath;

		private OleDbConnection LanguageDBConnection;
		private OleDbConnection OvensDBConnection;

		private OleDbCommand OLEDBCommand;

		public string szCBRFileName;

		private MC_MENU_COUNT clsCBRMembersCount;

		public MC_OVEN_CONFIGURATION clsOven;

		private MC_RECIPE[] arclsCBRRecipes;
		private MC_CATEGORY[] arclsCBRCategories;
		private short[] arswCBRPressNGo;
		private Bitmap[] arimgCBRIcons;
		private short[] arswRecipeOrder;

		private string[,] arszBtsAppStrings;
		public bool bOvenInitialized;

		private bool bDragOver;

		/// <summary>
		/// Each tab keeps its own page index, so paging on one list leaves the others where they
		/// were.
		/// </summary>
		private int nPressNGoPageIndex;
		private int nCategoriesPageIndex;
		private int nRecipesPageIndex;
		private int nIconPageIndex;

		private Point pntMousDownPosition;
		private bool bMouseDown;

		private int nItemsPerPage;
		private int nItemsPerLine;

		private int nIconsPerPage;

		private int[] arnPrintLanguages;
		private string[,] arszPrintLabels;

		private MC_MENU_PRINT[] arstPrintCats;

		private short[] arswMainGroupOrder;

        #endregion

        #region Initialization

        /// <summary>
        /// Opens the editor for one menu file. Any failure during setup disposes the partly built
        /// form and rethrows, so the caller never receives a half-initialised window.
        /// </summary>
        public MC_frmCBRFile(string _szLanguage, string _szCBRFileName)
        {
            try
            {
                InitializeComponent();

                // Both arguments must be stored before vInitialization runs, because it executes
                // within this constructor after them.
                szLanguage = _szLanguage;
				szCBRFileName = _szCBRFileName;

				vInitialization();
			}
            catch
            {
				// Calls the base Dispose directly rather than this class's override, so the
				// components container is not disposed here before the exception propagates.
				base.Dispose(true);
                // Rethrows with the original stack trace so the caller sees where setup actually
                // failed.
                throw;
            }
        }

        #endregion

        #region Cleanup

#if false
        /// <summary>
        /// Designer components are released only on an explicit dispose; on the finalizer path
        /// (disposing false) only the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
#endif

        #endregion

	}

	#endregion
}
