namespace MenuConnect
{
	public partial class ES_frmEditRecipe : System.Windows.Forms.Form
	{
		/// <summary>
		/// Controls of the recipe editor laid out in plain rows: recipe name and icon, the
		/// recipe's flavours, mixins and cups, the mixin programs, and per cup the program page.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.gbEditRecipe = new System.Windows.Forms.GroupBox();
            this.lblRecipeImage = new System.Windows.Forms.Label();
            this.picRecipeImage = new System.Windows.Forms.PictureBox();
            this.btnNewImage = new System.Windows.Forms.Button();
            this.lblRecipeName = new System.Windows.Forms.Label();
            this.txtRecipeName = new MenuConnect.CustomTextBox();
            this.btnPrevLang = new System.Windows.Forms.Button();
            this.txtLanguageName = new System.Windows.Forms.TextBox();
            this.btnNextLang = new System.Windows.Forms.Button();
            this.gbMixins = new System.Windows.Forms.GroupBox();
            this.lstViewFlavors = new System.Windows.Forms.ListView();
            this.btnEditFlavorsList = new System.Windows.Forms.Button();
            this.lstViewMixins = new System.Windows.Forms.ListView();
            this.btnEditMixinsList = new System.Windows.Forms.Button();
            this.lstViewCups = new System.Windows.Forms.ListView();
            this.btnEditCupsList = new System.Windows.Forms.Button();
            this.lstFlavorsIcons = new System.Windows.Forms.ImageList(this.components);
            this.lstMixinsIcons = new System.Windows.Forms.ImageList(this.components);
            this.lstCupsIcons = new System.Windows.Forms.ImageList(this.components);
            this.gbMixinPrograms = new System.Windows.Forms.GroupBox();
            this.colMixinsCombinations = new System.Windows.Forms.ColumnHeader();
            this.lstMixinPrograms = new System.Windows.Forms.ListView();
            this.btnAddMixinProg = new System.Windows.Forms.Button();
            this.btnDeleteMixinProg = new System.Windows.Forms.Button();
            this.comMixin0 = new System.Windows.Forms.ComboBox();
            this.comMixin1 = new System.Windows.Forms.ComboBox();
            this.comMixin2 = new System.Windows.Forms.ComboBox();
            this.comMixin3 = new System.Windows.Forms.ComboBox();
            this.gbPrograms = new System.Windows.Forms.GroupBox();
            this.btnSelectTemplate = new System.Windows.Forms.Button();
            this.btnSaveTemplate = new System.Windows.Forms.Button();
            this.tabPrograms = new System.Windows.Forms.TabControl();
            this.tabProgram0 = new System.Windows.Forms.TabPage();
            this.lblP0CupVolume = new System.Windows.Forms.Label();
            this.txtP0CupVolume = new System.Windows.Forms.Label();
            this.lblP0CupHeight = new System.Windows.Forms.Label();
            this.txtP0CupHeight = new System.Windows.Forms.Label();
            this.lblP0CupTotal = new System.Windows.Forms.Label();
            this.txtP0CupTotal = new System.Windows.Forms.Label();
            this.gbP0FlavorQtys = new System.Windows.Forms.GroupBox();
            this.lblP0Flavor0 = new System.Windows.Forms.Label();
            this.nudP0Flavor0 = new System.Windows.Forms.NumericUpDown();
            this.lblP0Flavor1 = new System.Windows.Forms.Label();
            this.nudP0Flavor1 = new System.Windows.Forms.NumericUpDown();
            this.lblP0Flavor2 = new System.Windows.Forms.Label();
            this.nudP0Flavor2 = new System.Windows.Forms.NumericUpDown();
            this.lblP0WaterQty = new System.Windows.Forms.Label();
            this.nudP0WaterQty = new System.Windows.Forms.NumericUpDown();
            this.lblP0IceQty = new System.Windows.Forms.Label();
            this.nudP0IceQty = new System.Windows.Forms.NumericUpDown();
            this.lblP0IcePause = new System.Windows.Forms.Label();
            this.nudP0IcePause = new System.Windows.Forms.NumericUpDown();
            this.lblP0IcePauseTypical = new System.Windows.Forms.Label();
            this.cbP0EnableBlend = new System.Windows.Forms.CheckBox();
            this.tabP0BlendProfile = new System.Windows.Forms.TabControl();
            this.tabP0BlendProfileStandard = new System.Windows.Forms.TabPage();
            this.tabP0BlendProfileExtended = new System.Windows.Forms.TabPage();
            this.lblP0BlendRpmT2B = new System.Windows.Forms.Label();
            this.nudP0BlendRpmT2B = new System.Windows.Forms.NumericUpDown();
            this.lblP0BlendSpeed = new System.Windows.Forms.Label();
            this.nudP0BlendSpeed = new System.Windows.Forms.NumericUpDown();
            this.lblP0BlendDwellB = new System.Windows.Forms.Label();
            this.nudP0BlendDwellB = new System.Windows.Forms.NumericUpDown();
            this.lblP0BlendMixM = new System.Windows.Forms.Label();
            this.nudP0BlendMixM = new System.Windows.Forms.NumericUpDown();
            this.lblP0BlendDwellM = new System.Windows.Forms.Label();
            this.nudP0BlendDwellM = new System.Windows.Forms.NumericUpDown();
            this.lblP0BlendRepeatCount = new System.Windows.Forms.Label();
            this.nudP0BlendRepeatCount = new System.Windows.Forms.NumericUpDown();
            this.txtP0BlendRpmT2B = new System.Windows.Forms.Label();
            this.lblP0BlendPorfile = new System.Windows.Forms.Label();
            this.comboP0BlendPorfile = new System.Windows.Forms.ComboBox();
            this.btnP0EditBlendProfile = new System.Windows.Forms.Button();
            this.tabP0MixProfile = new System.Windows.Forms.TabControl();
            this.tabP0MixProfileStandard = new System.Windows.Forms.TabPage();
            this.tabP0MixProfileExtended = new System.Windows.Forms.TabPage();
            this.lblP0MixRpmT2B = new System.Windows.Forms.Label();
            this.nudP0MixRpmT2B = new System.Windows.Forms.NumericUpDown();
            this.lblP0MixSpeed = new System.Windows.Forms.Label();
            this.nudP0MixSpeed = new System.Windows.Forms.NumericUpDown();
            this.lblP0MixDwellB = new System.Windows.Forms.Label();
            this.nudP0MixDwellB = new System.Windows.Forms.NumericUpDown();
            this.lblP0MixMixM = new System.Windows.Forms.Label();
            this.nudP0MixMixM = new System.Windows.Forms.NumericUpDown();
            this.lblP0MixDwellM = new System.Windows.Forms.Label();
            this.nudP0MixDwellM = new System.Windows.Forms.NumericUpDown();
            this.lblP0MixRepeatCount = new System.Windows.Forms.Label();
            this.nudP0MixRepeatCount = new System.Windows.Forms.NumericUpDown();
            this.txtP0MixRpmT2B = new System.Windows.Forms.Label();
            this.lblP0MixPorfile = new System.Windows.Forms.Label();
            this.comboP0MixPorfile = new System.Windows.Forms.ComboBox();
            this.btnP0EditMixProfile = new System.Windows.Forms.Button();
            this.tabProgram1 = new System.Windows.Forms.TabPage();
            this.lblP1CupVolume = new System.Windows.Forms.Label();
            this.txtP1CupVolume = new System.Windows.Forms.Label();
            this.lblP1CupHeight = new System.Windows.Forms.Label();
            this.txtP1CupHeight = new System.Windows.Forms.Label();
            this.lblP1CupTotal = new System.Windows.Forms.Label();
            this.txtP1CupTotal = new System.Windows.Forms.Label();
            this.gbP1FlavorQtys = new System.Windows.Forms.GroupBox();
            this.lblP1Flavor0 = new System.Windows.Forms.Label();
            this.nudP1Flavor0 = new System.Windows.Forms.NumericUpDown();
            this.lblP1Flavor1 = new System.Windows.Forms.Label();
            this.nudP1Flavor1 = new System.Windows.Forms.NumericUpDown();
            this.lblP1Flavor2 = new System.Windows.Forms.Label();
            this.nudP1Flavor2 = new System.Windows.Forms.NumericUpDown();
            this.lblP1WaterQty = new System.Windows.Forms.Label();
            this.nudP1WaterQty = new System.Windows.Forms.NumericUpDown();
            this.lblP1IceQty = new System.Windows.Forms.Label();
            this.nudP1IceQty = new System.Windows.Forms.NumericUpDown();
            this.lblP1IcePause = new System.Windows.Forms.Label();
            this.nudP1IcePause = new System.Windows.Forms.NumericUpDown();
            this.lblP1IcePauseTypical = new System.Windows.Forms.Label();
            this.cbP1EnableBlend = new System.Windows.Forms.CheckBox();
            this.tabP1BlendProfile = new System.Windows.Forms.TabControl();
            this.tabP1BlendProfileStandard = new System.Windows.Forms.TabPage();
            this.tabP1BlendProfileExtended = new System.Windows.Forms.TabPage();
            this.lblP1BlendRpmT2B = new System.Windows.Forms.Label();
            this.nudP1BlendRpmT2B = new System.Windows.Forms.NumericUpDown();
            this.lblP1BlendSpeed = new System.Windows.Forms.Label();
            this.nudP1BlendSpeed = new System.Windows.Forms.NumericUpDown();
            this.lblP1BlendDwellB = new System.Windows.Forms.Label();
            this.nudP1BlendDwellB = new System.Windows.Forms.NumericUpDown();
            this.lblP1BlendMixM = new System.Windows.Forms.Label();
            this.nudP1BlendMixM = new System.Windows.Forms.NumericUpDown();
            this.lblP1BlendDwellM = new System.Windows.Forms.Label();
            this.nudP1BlendDwellM = new System.Windows.Forms.NumericUpDown();
            this.lblP1BlendRepeatCount = new System.Windows.Forms.Label();
            this.nudP1BlendRepeatCount = new System.Windows.Forms.NumericUpDown();
            this.txtP1BlendRpmT2B = new System.Windows.Forms.Label();
            this.lblP1BlendPorfile = new System.Windows.Forms.Label();
            this.comboP1BlendPorfile = new System.Windows.Forms.ComboBox();
            this.btnP1EditBlendProfile = new System.Windows.Forms.Button();
            this.tabP1MixProfile = new System.Windows.Forms.TabControl();
            this.tabP1MixProfileStandard = new System.Windows.Forms.TabPage();
            this.tabP1MixProfileExtended = new System.Windows.Forms.TabPage();
            this.lblP1MixRpmT2B = new System.Windows.Forms.Label();
            this.nudP1MixRpmT2B = new System.Windows.Forms.NumericUpDown();
            this.lblP1MixSpeed = new System.Windows.Forms.Label();
            this.nudP1MixSpeed = new System.Windows.Forms.NumericUpDown();
            this.lblP1MixDwellB = new System.Windows.Forms.Label();
            this.nudP1MixDwellB = new System.Windows.Forms.NumericUpDown();
            this.lblP1MixMixM = new System.Windows.Forms.Label();
            this.nudP1MixMixM = new System.Windows.Forms.NumericUpDown();
            this.lblP1MixDwellM = new System.Windows.Forms.Label();
            this.nudP1MixDwellM = new System.Windows.Forms.NumericUpDown();
            this.lblP1MixRepeatCount = new System.Windows.Forms.Label();
            this.nudP1MixRepeatCount = new System.Windows.Forms.NumericUpDown();
            this.txtP1MixRpmT2B = new System.Windows.Forms.Label();
            this.lblP1MixPorfile = new System.Windows.Forms.Label();
            this.comboP1MixPorfile = new System.Windows.Forms.ComboBox();
            this.btnP1EditMixProfile = new System.Windows.Forms.Button();
            this.tabProgram2 = new System.Windows.Forms.TabPage();
            this.lblP2CupVolume = new System.Windows.Forms.Label();
            this.txtP2CupVolume = new System.Windows.Forms.Label();
            this.lblP2CupHeight = new System.Windows.Forms.Label();
            this.txtP2CupHeight = new System.Windows.Forms.Label();
            this.lblP2CupTotal = new System.Windows.Forms.Label();
            this.txtP2CupTotal = new System.Windows.Forms.Label();
            this.gbP2FlavorQtys = new System.Windows.Forms.GroupBox();
            this.lblP2Flavor0 = new System.Windows.Forms.Label();
            this.nudP2Flavor0 = new System.Windows.Forms.NumericUpDown();
            this.lblP2Flavor1 = new System.Windows.Forms.Label();
            this.nudP2Flavor1 = new System.Windows.Forms.NumericUpDown();
            this.lblP2Flavor2 = new System.Windows.Forms.Label();
            this.nudP2Flavor2 = new System.Windows.Forms.NumericUpDown();
            this.lblP2WaterQty = new System.Windows.Forms.Label();
            this.nudP2WaterQty = new System.Windows.Forms.NumericUpDown();
            this.lblP2IceQty = new System.Windows.Forms.Label();
            this.nudP2IceQty = new System.Windows.Forms.NumericUpDown();
            this.lblP2IcePause = new System.Windows.Forms.Label();
            this.nudP2IcePause = new System.Windows.Forms.NumericUpDown();
            this.lblP2IcePauseTypical = new System.Windows.Forms.Label();
            this.cbP2EnableBlend = new System.Windows.Forms.CheckBox();
            this.tabP2BlendProfile = new System.Windows.Forms.TabControl();
            this.tabP2BlendProfileStandard = new System.Windows.Forms.TabPage();
            this.tabP2BlendProfileExtended = new System.Windows.Forms.TabPage();
            this.lblP2BlendRpmT2B = new System.Windows.Forms.Label();
            this.nudP2BlendRpmT2B = new System.Windows.Forms.NumericUpDown();
            this.lblP2BlendSpeed = new System.Windows.Forms.Label();
            this.nudP2BlendSpeed = new System.Windows.Forms.NumericUpDown();
            this.lblP2BlendDwellB = new System.Windows.Forms.Label();
            this.nudP2BlendDwellB = new System.Windows.Forms.NumericUpDown();
            this.lblP2BlendMixM = new System.Windows.Forms.Label();
            this.nudP2BlendMixM = new System.Windows.Forms.NumericUpDown();
            this.lblP2BlendDwellM = new System.Windows.Forms.Label();
            this.nudP2BlendDwellM = new System.Windows.Forms.NumericUpDown();
            this.lblP2BlendRepeatCount = new System.Windows.Forms.Label();
            this.nudP2BlendRepeatCount = new System.Windows.Forms.NumericUpDown();
            this.txtP2BlendRpmT2B = new System.Windows.Forms.Label();
            this.lblP2BlendPorfile = new System.Windows.Forms.Label();
            this.comboP2BlendPorfile = new System.Windows.Forms.ComboBox();
            this.btnP2EditBlendProfile = new System.Windows.Forms.Button();
            this.tabP2MixProfile = new System.Windows.Forms.TabControl();
            this.tabP2MixProfileStandard = new System.Windows.Forms.TabPage();
            this.tabP2MixProfileExtended = new System.Windows.Forms.TabPage();
            this.lblP2MixRpmT2B = new System.Windows.Forms.Label();
            this.nudP2MixRpmT2B = new System.Windows.Forms.NumericUpDown();
            this.lblP2MixSpeed = new System.Windows.Forms.Label();
            this.nudP2MixSpeed = new System.Windows.Forms.NumericUpDown();
            this.lblP2MixDwellB = new System.Windows.Forms.Label();
            this.nudP2MixDwellB = new System.Windows.Forms.NumericUpDown();
            this.lblP2MixMixM = new System.Windows.Forms.Label();
            this.nudP2MixMixM = new System.Windows.Forms.NumericUpDown();
            this.lblP2MixDwellM = new System.Windows.Forms.Label();
            this.nudP2MixDwellM = new System.Windows.Forms.NumericUpDown();
            this.lblP2MixRepeatCount = new System.Windows.Forms.Label();
            this.nudP2MixRepeatCount = new System.Windows.Forms.NumericUpDown();
            this.txtP2MixRpmT2B = new System.Windows.Forms.Label();
            this.lblP2MixPorfile = new System.Windows.Forms.Label();
            this.comboP2MixPorfile = new System.Windows.Forms.ComboBox();
            this.btnP2EditMixProfile = new System.Windows.Forms.Button();
            this.tabProgram3 = new System.Windows.Forms.TabPage();
            this.lblP3CupVolume = new System.Windows.Forms.Label();
            this.txtP3CupVolume = new System.Windows.Forms.Label();
            this.lblP3CupHeight = new System.Windows.Forms.Label();
            this.txtP3CupHeight = new System.Windows.Forms.Label();
            this.lblP3CupTotal = new System.Windows.Forms.Label();
            this.txtP3CupTotal = new System.Windows.Forms.Label();
            this.gbP3FlavorQtys = new System.Windows.Forms.GroupBox();
            this.lblP3Flavor0 = new System.Windows.Forms.Label();
            this.nudP3Flavor0 = new System.Windows.Forms.NumericUpDown();
            this.lblP3Flavor1 = new System.Windows.Forms.Label();
            this.nudP3Flavor1 = new System.Windows.Forms.NumericUpDown();
            this.lblP3Flavor2 = new System.Windows.Forms.Label();
            this.nudP3Flavor2 = new System.Windows.Forms.NumericUpDown();
            this.lblP3WaterQty = new System.Windows.Forms.Label();
            this.nudP3WaterQty = new System.Windows.Forms.NumericUpDown();
            this.lblP3IceQty = new System.Windows.Forms.Label();
            this.nudP3IceQty = new System.Windows.Forms.NumericUpDown();
            this.lblP3IcePause = new System.Windows.Forms.Label();
            this.nudP3IcePause = new System.Windows.Forms.NumericUpDown();
            this.lblP3IcePauseTypical = new System.Windows.Forms.Label();
            this.cbP3EnableBlend = new System.Windows.Forms.CheckBox();
            this.tabP3BlendProfile = new System.Windows.Forms.TabControl();
            this.tabP3BlendProfileStandard = new System.Windows.Forms.TabPage();
            this.tabP3BlendProfileExtended = new System.Windows.Forms.TabPage();
            this.lblP3BlendRpmT2B = new System.Windows.Forms.Label();
            this.nudP3BlendRpmT2B = new System.Windows.Forms.NumericUpDown();
            this.lblP3BlendSpeed = new System.Windows.Forms.Label();
            this.nudP3BlendSpeed = new System.Windows.Forms.NumericUpDown();
            this.lblP3BlendDwellB = new System.Windows.Forms.Label();
            this.nudP3BlendDwellB = new System.Windows.Forms.NumericUpDown();
            this.lblP3BlendMixM = new System.Windows.Forms.Label();
            this.nudP3BlendMixM = new System.Windows.Forms.NumericUpDown();
            this.lblP3BlendDwellM = new System.Windows.Forms.Label();
            this.nudP3BlendDwellM = new System.Windows.Forms.NumericUpDown();
            this.lblP3BlendRepeatCount = new System.Windows.Forms.Label();
            this.nudP3BlendRepeatCount = new System.Windows.Forms.NumericUpDown();
            this.txtP3BlendRpmT2B = new System.Windows.Forms.Label();
            this.lblP3BlendPorfile = new System.Windows.Forms.Label();
            this.comboP3BlendPorfile = new System.Windows.Forms.ComboBox();
            this.btnP3EditBlendProfile = new System.Windows.Forms.Button();
            this.tabP3MixProfile = new System.Windows.Forms.TabControl();
            this.tabP3MixProfileStandard = new System.Windows.Forms.TabPage();
            this.tabP3MixProfileExtended = new System.Windows.Forms.TabPage();
            this.lblP3MixRpmT2B = new System.Windows.Forms.Label();
            this.nudP3MixRpmT2B = new System.Windows.Forms.NumericUpDown();
            this.lblP3MixSpeed = new System.Windows.Forms.Label();
            this.nudP3MixSpeed = new System.Windows.Forms.NumericUpDown();
            this.lblP3MixDwellB = new System.Windows.Forms.Label();
            this.nudP3MixDwellB = new System.Windows.Forms.NumericUpDown();
            this.lblP3MixMixM = new System.Windows.Forms.Label();
            this.nudP3MixMixM = new System.Windows.Forms.NumericUpDown();
            this.lblP3MixDwellM = new System.Windows.Forms.Label();
            this.nudP3MixDwellM = new System.Windows.Forms.NumericUpDown();
            this.lblP3MixRepeatCount = new System.Windows.Forms.Label();
            this.nudP3MixRepeatCount = new System.Windows.Forms.NumericUpDown();
            this.txtP3MixRpmT2B = new System.Windows.Forms.Label();
            this.lblP3MixPorfile = new System.Windows.Forms.Label();
            this.comboP3MixPorfile = new System.Windows.Forms.ComboBox();
            this.btnP3EditMixProfile = new System.Windows.Forms.Button();
            this.gbMixinsQtys = new System.Windows.Forms.GroupBox();
            this.lblMixin0Qty = new System.Windows.Forms.Label();
            this.txtMixin0Qty = new System.Windows.Forms.TextBox();
            this.lblMixin1Qty = new System.Windows.Forms.Label();
            this.txtMixin1Qty = new System.Windows.Forms.TextBox();
            this.lblMixin2Qty = new System.Windows.Forms.Label();
            this.txtMixin2Qty = new System.Windows.Forms.TextBox();
            this.lblMixin3Qty = new System.Windows.Forms.Label();
            this.txtMixin3Qty = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSaveRecipe = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0Flavor0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0Flavor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0Flavor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0WaterQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0IceQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0IcePause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0BlendRpmT2B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0BlendSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0BlendDwellB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0BlendMixM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0BlendDwellM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0BlendRepeatCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0MixRpmT2B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0MixSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0MixDwellB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0MixMixM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0MixDwellM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0MixRepeatCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1Flavor0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1Flavor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1Flavor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1WaterQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1IceQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1IcePause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1BlendRpmT2B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1BlendSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1BlendDwellB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1BlendMixM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1BlendDwellM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1BlendRepeatCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1MixRpmT2B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1MixSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1MixDwellB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1MixMixM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1MixDwellM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1MixRepeatCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2Flavor0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2Flavor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2Flavor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2WaterQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2IceQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2IcePause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2BlendRpmT2B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2BlendSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2BlendDwellB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2BlendMixM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2BlendDwellM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2BlendRepeatCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2MixRpmT2B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2MixSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2MixDwellB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2MixMixM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2MixDwellM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2MixRepeatCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3Flavor0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3Flavor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3Flavor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3WaterQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3IceQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3IcePause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3BlendRpmT2B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3BlendSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3BlendDwellB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3BlendMixM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3BlendDwellM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3BlendRepeatCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3MixRpmT2B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3MixSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3MixDwellB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3MixMixM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3MixDwellM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3MixRepeatCount)).BeginInit();
            this.SuspendLayout();
            // 
            // gbEditRecipe
            // 
            this.gbEditRecipe.Location = new System.Drawing.Point(8, 8);
            this.gbEditRecipe.Name = "gbEditRecipe";
            this.gbEditRecipe.Size = new System.Drawing.Size(330, 150);
            this.gbEditRecipe.Text = "RECIPE";
            // 
            // lblRecipeImage
            // 
            this.lblRecipeImage.Location = new System.Drawing.Point(8, 18);
            this.lblRecipeImage.Name = "lblRecipeImage";
            this.lblRecipeImage.Text = "RECIPE IMAGE";
            this.lblRecipeImage.AutoSize = true;
            // 
            // picRecipeImage
            // 
            this.picRecipeImage.Location = new System.Drawing.Point(8, 36);
            this.picRecipeImage.Name = "picRecipeImage";
            this.picRecipeImage.Size = new System.Drawing.Size(70, 70);
            this.picRecipeImage.BackColor = System.Drawing.SystemColors.Control;
            this.picRecipeImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picRecipeImage.TabStop = false;
            // 
            // btnNewImage
            // 
            this.btnNewImage.Location = new System.Drawing.Point(8, 112);
            this.btnNewImage.Name = "btnNewImage";
            this.btnNewImage.Size = new System.Drawing.Size(70, 25);
            this.btnNewImage.Text = "NEW";
            this.btnNewImage.UseVisualStyleBackColor = true;
            this.btnNewImage.Click += new System.EventHandler(this.btnNewImage_Click);
            // 
            // lblRecipeName
            // 
            this.lblRecipeName.Location = new System.Drawing.Point(96, 18);
            this.lblRecipeName.Name = "lblRecipeName";
            this.lblRecipeName.Text = "RECIPE NAME";
            this.lblRecipeName.AutoSize = true;
            // 
            // txtRecipeName
            // 
            this.txtRecipeName.Location = new System.Drawing.Point(96, 36);
            this.txtRecipeName.Name = "txtRecipeName";
            this.txtRecipeName.Size = new System.Drawing.Size(226, 70);
            this.txtRecipeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecipeName.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRecipeName.Multiline = true;
            this.txtRecipeName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRecipeName.WordWrap = false;
            this.txtRecipeName.TextChanged += new System.EventHandler(this.txtRecipeName_TextChanged);
            this.txtRecipeName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRecipeName_KeyDown);
            this.txtRecipeName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRecipeName_KeyPress);
            // 
            // btnPrevLang
            // 
            this.btnPrevLang.Location = new System.Drawing.Point(120, 112);
            this.btnPrevLang.Name = "btnPrevLang";
            this.btnPrevLang.Size = new System.Drawing.Size(32, 25);
            this.btnPrevLang.Text = "<";
            this.btnPrevLang.UseVisualStyleBackColor = true;
            this.btnPrevLang.Click += new System.EventHandler(this.btnPrevLang_Click);
            // 
            // txtLanguageName
            // 
            this.txtLanguageName.Location = new System.Drawing.Point(158, 114);
            this.txtLanguageName.Name = "txtLanguageName";
            this.txtLanguageName.Size = new System.Drawing.Size(110, 20);
            this.txtLanguageName.Text = "English";
            this.txtLanguageName.BackColor = System.Drawing.Color.White;
            this.txtLanguageName.ReadOnly = true;
            this.txtLanguageName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnNextLang
            // 
            this.btnNextLang.Location = new System.Drawing.Point(274, 112);
            this.btnNextLang.Name = "btnNextLang";
            this.btnNextLang.Size = new System.Drawing.Size(32, 25);
            this.btnNextLang.Text = ">";
            this.btnNextLang.UseVisualStyleBackColor = true;
            this.btnNextLang.Click += new System.EventHandler(this.btnNextLang_Click);
            // 
            // gbMixins
            // 
            this.gbMixins.Location = new System.Drawing.Point(8, 164);
            this.gbMixins.Name = "gbMixins";
            this.gbMixins.Size = new System.Drawing.Size(330, 236);
            this.gbMixins.Text = "FLAVORS / MIXINS / CUPS";
            // 
            // lstViewFlavors
            // 
            this.lstViewFlavors.Location = new System.Drawing.Point(8, 20);
            this.lstViewFlavors.Name = "lstViewFlavors";
            this.lstViewFlavors.Size = new System.Drawing.Size(102, 176);
            this.lstViewFlavors.HideSelection = false;
            this.lstViewFlavors.MultiSelect = false;
            this.lstViewFlavors.SmallImageList = this.lstFlavorsIcons;
            this.lstViewFlavors.UseCompatibleStateImageBehavior = false;
            this.lstViewFlavors.View = System.Windows.Forms.View.List;
            this.lstViewFlavors.SelectedIndexChanged += new System.EventHandler(this.lstViewFlavors_SelectedIndexChanged);
            // 
            // btnEditFlavorsList
            // 
            this.btnEditFlavorsList.Location = new System.Drawing.Point(8, 202);
            this.btnEditFlavorsList.Name = "btnEditFlavorsList";
            this.btnEditFlavorsList.Size = new System.Drawing.Size(102, 25);
            this.btnEditFlavorsList.Text = "EDIT";
            this.btnEditFlavorsList.UseVisualStyleBackColor = true;
            this.btnEditFlavorsList.Click += new System.EventHandler(this.btnEditFlavorsList_Click);
            // 
            // lstViewMixins
            // 
            this.lstViewMixins.Location = new System.Drawing.Point(114, 20);
            this.lstViewMixins.Name = "lstViewMixins";
            this.lstViewMixins.Size = new System.Drawing.Size(102, 176);
            this.lstViewMixins.HideSelection = false;
            this.lstViewMixins.MultiSelect = false;
            this.lstViewMixins.SmallImageList = this.lstMixinsIcons;
            this.lstViewMixins.UseCompatibleStateImageBehavior = false;
            this.lstViewMixins.View = System.Windows.Forms.View.List;
            this.lstViewMixins.SelectedIndexChanged += new System.EventHandler(this.lstViewMixins_SelectedIndexChanged);
            // 
            // btnEditMixinsList
            // 
            this.btnEditMixinsList.Location = new System.Drawing.Point(114, 202);
            this.btnEditMixinsList.Name = "btnEditMixinsList";
            this.btnEditMixinsList.Size = new System.Drawing.Size(102, 25);
            this.btnEditMixinsList.Text = "EDIT";
            this.btnEditMixinsList.UseVisualStyleBackColor = true;
            this.btnEditMixinsList.Click += new System.EventHandler(this.btnEditMixinsList_Click);
            // 
            // lstViewCups
            // 
            this.lstViewCups.Location = new System.Drawing.Point(220, 20);
            this.lstViewCups.Name = "lstViewCups";
            this.lstViewCups.Size = new System.Drawing.Size(102, 176);
            this.lstViewCups.HideSelection = false;
            this.lstViewCups.MultiSelect = false;
            this.lstViewCups.SmallImageList = this.lstCupsIcons;
            this.lstViewCups.UseCompatibleStateImageBehavior = false;
            this.lstViewCups.View = System.Windows.Forms.View.List;
            this.lstViewCups.SelectedIndexChanged += new System.EventHandler(this.lstViewCups_SelectedIndexChanged);
            // 
            // btnEditCupsList
            // 
            this.btnEditCupsList.Location = new System.Drawing.Point(220, 202);
            this.btnEditCupsList.Name = "btnEditCupsList";
            this.btnEditCupsList.Size = new System.Drawing.Size(102, 25);
            this.btnEditCupsList.Text = "EDIT";
            this.btnEditCupsList.UseVisualStyleBackColor = true;
            this.btnEditCupsList.Click += new System.EventHandler(this.btnEditCupsList_Click);
            // 
            // lstFlavorsIcons
            // 
            this.lstFlavorsIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstFlavorsIcons.ImageSize = new System.Drawing.Size(43, 43);
            this.lstFlavorsIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lstMixinsIcons
            // 
            this.lstMixinsIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstMixinsIcons.ImageSize = new System.Drawing.Size(43, 43);
            this.lstMixinsIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lstCupsIcons
            // 
            this.lstCupsIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstCupsIcons.ImageSize = new System.Drawing.Size(43, 43);
            this.lstCupsIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // gbMixinPrograms
            // 
            this.gbMixinPrograms.Location = new System.Drawing.Point(8, 406);
            this.gbMixinPrograms.Name = "gbMixinPrograms";
            this.gbMixinPrograms.Size = new System.Drawing.Size(330, 242);
            this.gbMixinPrograms.Text = "MIXIN PROGRAMS";
            this.colMixinsCombinations.Width = 352;
            // 
            // lstMixinPrograms
            // 
            this.lstMixinPrograms.Location = new System.Drawing.Point(8, 20);
            this.lstMixinPrograms.Name = "lstMixinPrograms";
            this.lstMixinPrograms.Size = new System.Drawing.Size(314, 150);
            this.lstMixinPrograms.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colMixinsCombinations });
            this.lstMixinPrograms.FullRowSelect = true;
            this.lstMixinPrograms.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstMixinPrograms.HideSelection = false;
            this.lstMixinPrograms.MultiSelect = false;
            this.lstMixinPrograms.UseCompatibleStateImageBehavior = false;
            this.lstMixinPrograms.View = System.Windows.Forms.View.Details;
            this.lstMixinPrograms.SelectedIndexChanged += new System.EventHandler(this.lstMixinPrograms_SelectedIndexChanged);
            // 
            // btnAddMixinProg
            // 
            this.btnAddMixinProg.Location = new System.Drawing.Point(8, 176);
            this.btnAddMixinProg.Name = "btnAddMixinProg";
            this.btnAddMixinProg.Size = new System.Drawing.Size(100, 25);
            this.btnAddMixinProg.Text = "ADD";
            this.btnAddMixinProg.UseVisualStyleBackColor = true;
            this.btnAddMixinProg.Click += new System.EventHandler(this.btnAddMixinProg_Click);
            // 
            // btnDeleteMixinProg
            // 
            this.btnDeleteMixinProg.Location = new System.Drawing.Point(114, 176);
            this.btnDeleteMixinProg.Name = "btnDeleteMixinProg";
            this.btnDeleteMixinProg.Size = new System.Drawing.Size(100, 25);
            this.btnDeleteMixinProg.Text = "DELETE";
            this.btnDeleteMixinProg.UseVisualStyleBackColor = true;
            this.btnDeleteMixinProg.Click += new System.EventHandler(this.btnDeleteMixinProg_Click);
            // 
            // comMixin0
            // 
            this.comMixin0.Location = new System.Drawing.Point(8, 208);
            this.comMixin0.Name = "comMixin0";
            this.comMixin0.Size = new System.Drawing.Size(75, 21);
            this.comMixin0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comMixin0.SelectedIndexChanged += new System.EventHandler(this.comMixin0_SelectedIndexChanged);
            this.comMixin0.Validated += new System.EventHandler(this.comMixin0_Validated);
            // 
            // comMixin1
            // 
            this.comMixin1.Location = new System.Drawing.Point(87, 208);
            this.comMixin1.Name = "comMixin1";
            this.comMixin1.Size = new System.Drawing.Size(75, 21);
            this.comMixin1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comMixin1.SelectedIndexChanged += new System.EventHandler(this.comMixin1_SelectedIndexChanged);
            this.comMixin1.Validated += new System.EventHandler(this.comMixin1_Validated);
            // 
            // comMixin2
            // 
            this.comMixin2.Location = new System.Drawing.Point(166, 208);
            this.comMixin2.Name = "comMixin2";
            this.comMixin2.Size = new System.Drawing.Size(75, 21);
            this.comMixin2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comMixin2.SelectedIndexChanged += new System.EventHandler(this.comMixin2_SelectedIndexChanged);
            this.comMixin2.Validated += new System.EventHandler(this.comMixin2_Validated);
            // 
            // comMixin3
            // 
            this.comMixin3.Location = new System.Drawing.Point(245, 208);
            this.comMixin3.Name = "comMixin3";
            this.comMixin3.Size = new System.Drawing.Size(75, 21);
            this.comMixin3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comMixin3.SelectedIndexChanged += new System.EventHandler(this.comMixin3_SelectedIndexChanged);
            this.comMixin3.Validated += new System.EventHandler(this.comMixin3_Validated);
            // 
            // gbPrograms
            // 
            this.gbPrograms.Location = new System.Drawing.Point(346, 8);
            this.gbPrograms.Name = "gbPrograms";
            this.gbPrograms.Size = new System.Drawing.Size(650, 640);
            this.gbPrograms.Text = "";
            // 
            // btnSelectTemplate
            // 
            this.btnSelectTemplate.Location = new System.Drawing.Point(8, 16);
            this.btnSelectTemplate.Name = "btnSelectTemplate";
            this.btnSelectTemplate.Size = new System.Drawing.Size(140, 25);
            this.btnSelectTemplate.Text = "SELECT TEMPLATE";
            this.btnSelectTemplate.UseVisualStyleBackColor = true;
            this.btnSelectTemplate.Click += new System.EventHandler(this.btnSelectTemplate_Click);
            // 
            // btnSaveTemplate
            // 
            this.btnSaveTemplate.Location = new System.Drawing.Point(154, 16);
            this.btnSaveTemplate.Name = "btnSaveTemplate";
            this.btnSaveTemplate.Size = new System.Drawing.Size(140, 25);
            this.btnSaveTemplate.Text = "SAVE TEMPLATE";
            this.btnSaveTemplate.UseVisualStyleBackColor = true;
            this.btnSaveTemplate.Click += new System.EventHandler(this.btnSaveTemplate_Click);
            // 
            // tabPrograms
            // 
            this.tabPrograms.Location = new System.Drawing.Point(8, 46);
            this.tabPrograms.Name = "tabPrograms";
            this.tabPrograms.Size = new System.Drawing.Size(634, 474);
            this.tabPrograms.SelectedIndex = 0;
            this.tabPrograms.SelectedIndexChanged += new System.EventHandler(this.tabPrograms_SelectedIndexChanged);
            // 
            // tabProgram0
            // 
            this.tabProgram0.Name = "tabProgram0";
            this.tabProgram0.Text = "Cup 1";
            this.tabProgram0.UseVisualStyleBackColor = true;
            // 
            // lblP0CupVolume
            // 
            this.lblP0CupVolume.Location = new System.Drawing.Point(6, 8);
            this.lblP0CupVolume.Name = "lblP0CupVolume";
            this.lblP0CupVolume.Text = "VOLUME";
            this.lblP0CupVolume.AutoSize = true;
            // 
            // txtP0CupVolume
            // 
            this.txtP0CupVolume.Location = new System.Drawing.Point(60, 8);
            this.txtP0CupVolume.Name = "txtP0CupVolume";
            this.txtP0CupVolume.Text = "0";
            this.txtP0CupVolume.AutoSize = true;
            // 
            // lblP0CupHeight
            // 
            this.lblP0CupHeight.Location = new System.Drawing.Point(180, 8);
            this.lblP0CupHeight.Name = "lblP0CupHeight";
            this.lblP0CupHeight.Text = "HEIGHT";
            this.lblP0CupHeight.AutoSize = true;
            // 
            // txtP0CupHeight
            // 
            this.txtP0CupHeight.Location = new System.Drawing.Point(234, 8);
            this.txtP0CupHeight.Name = "txtP0CupHeight";
            this.txtP0CupHeight.Text = "0";
            this.txtP0CupHeight.AutoSize = true;
            // 
            // lblP0CupTotal
            // 
            this.lblP0CupTotal.Location = new System.Drawing.Point(354, 8);
            this.lblP0CupTotal.Name = "lblP0CupTotal";
            this.lblP0CupTotal.Text = "TOTAL";
            this.lblP0CupTotal.AutoSize = true;
            // 
            // txtP0CupTotal
            // 
            this.txtP0CupTotal.Location = new System.Drawing.Point(408, 8);
            this.txtP0CupTotal.Name = "txtP0CupTotal";
            this.txtP0CupTotal.Text = "0";
            this.txtP0CupTotal.AutoSize = true;
            // 
            // gbP0FlavorQtys
            // 
            this.gbP0FlavorQtys.Location = new System.Drawing.Point(6, 30);
            this.gbP0FlavorQtys.Name = "gbP0FlavorQtys";
            this.gbP0FlavorQtys.Size = new System.Drawing.Size(300, 110);
            this.gbP0FlavorQtys.Text = "FLAVORS";
            // 
            // lblP0Flavor0
            // 
            this.lblP0Flavor0.Location = new System.Drawing.Point(8, 22);
            this.lblP0Flavor0.Name = "lblP0Flavor0";
            this.lblP0Flavor0.Text = "None";
            this.lblP0Flavor0.AutoSize = true;
            // 
            // nudP0Flavor0
            // 
            this.nudP0Flavor0.Location = new System.Drawing.Point(200, 20);
            this.nudP0Flavor0.Name = "nudP0Flavor0";
            this.nudP0Flavor0.Size = new System.Drawing.Size(80, 20);
            this.nudP0Flavor0.DecimalPlaces = 1;
            this.nudP0Flavor0.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP0Flavor0.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudP0Flavor0.ValueChanged += new System.EventHandler(this.vCupTotalValueChanged);
            this.nudP0Flavor0.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP0Flavor1
            // 
            this.lblP0Flavor1.Location = new System.Drawing.Point(8, 50);
            this.lblP0Flavor1.Name = "lblP0Flavor1";
            this.lblP0Flavor1.Text = "None";
            this.lblP0Flavor1.AutoSize = true;
            // 
            // nudP0Flavor1
            // 
            this.nudP0Flavor1.Location = new System.Drawing.Point(200, 48);
            this.nudP0Flavor1.Name = "nudP0Flavor1";
            this.nudP0Flavor1.Size = new System.Drawing.Size(80, 20);
            this.nudP0Flavor1.DecimalPlaces = 1;
            this.nudP0Flavor1.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP0Flavor1.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudP0Flavor1.ValueChanged += new System.EventHandler(this.vCupTotalValueChanged);
            this.nudP0Flavor1.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP0Flavor2
            // 
            this.lblP0Flavor2.Location = new System.Drawing.Point(8, 78);
            this.lblP0Flavor2.Name = "lblP0Flavor2";
            this.lblP0Flavor2.Text = "None";
            this.lblP0Flavor2.AutoSize = true;
            // 
            // nudP0Flavor2
            // 
            this.nudP0Flavor2.Location = new System.Drawing.Point(200, 76);
            this.nudP0Flavor2.Name = "nudP0Flavor2";
            this.nudP0Flavor2.Size = new System.Drawing.Size(80, 20);
            this.nudP0Flavor2.DecimalPlaces = 1;
            this.nudP0Flavor2.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP0Flavor2.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudP0Flavor2.ValueChanged += new System.EventHandler(this.vCupTotalValueChanged);
            this.nudP0Flavor2.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP0WaterQty
            // 
            this.lblP0WaterQty.Location = new System.Drawing.Point(320, 40);
            this.lblP0WaterQty.Name = "lblP0WaterQty";
            this.lblP0WaterQty.Text = "WATER";
            this.lblP0WaterQty.AutoSize = true;
            // 
            // nudP0WaterQty
            // 
            this.nudP0WaterQty.Location = new System.Drawing.Point(450, 38);
            this.nudP0WaterQty.Name = "nudP0WaterQty";
            this.nudP0WaterQty.Size = new System.Drawing.Size(80, 20);
            this.nudP0WaterQty.DecimalPlaces = 1;
            this.nudP0WaterQty.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP0WaterQty.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudP0WaterQty.ValueChanged += new System.EventHandler(this.vCupTotalValueChanged);
            this.nudP0WaterQty.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP0IceQty
            // 
            this.lblP0IceQty.Location = new System.Drawing.Point(320, 68);
            this.lblP0IceQty.Name = "lblP0IceQty";
            this.lblP0IceQty.Text = "ICE";
            this.lblP0IceQty.AutoSize = true;
            // 
            // nudP0IceQty
            // 
            this.nudP0IceQty.Location = new System.Drawing.Point(450, 66);
            this.nudP0IceQty.Name = "nudP0IceQty";
            this.nudP0IceQty.Size = new System.Drawing.Size(80, 20);
            this.nudP0IceQty.DecimalPlaces = 1;
            this.nudP0IceQty.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP0IceQty.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudP0IceQty.ValueChanged += new System.EventHandler(this.vCupTotalValueChanged);
            this.nudP0IceQty.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP0IcePause
            // 
            this.lblP0IcePause.Location = new System.Drawing.Point(320, 96);
            this.lblP0IcePause.Name = "lblP0IcePause";
            this.lblP0IcePause.Text = "ICE PAUSE";
            this.lblP0IcePause.AutoSize = true;
            // 
            // nudP0IcePause
            // 
            this.nudP0IcePause.Location = new System.Drawing.Point(450, 94);
            this.nudP0IcePause.Name = "nudP0IcePause";
            this.nudP0IcePause.Size = new System.Drawing.Size(80, 20);
            this.nudP0IcePause.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudP0IcePause.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
            this.nudP0IcePause.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            this.nudP0IcePause.Validating += new System.ComponentModel.CancelEventHandler(this.nudProgramIcePause_Validating);
            // 
            // lblP0IcePauseTypical
            // 
            this.lblP0IcePauseTypical.Location = new System.Drawing.Point(536, 96);
            this.lblP0IcePauseTypical.Name = "lblP0IcePauseTypical";
            this.lblP0IcePauseTypical.Text = "";
            this.lblP0IcePauseTypical.AutoSize = true;
            // 
            // cbP0EnableBlend
            // 
            this.cbP0EnableBlend.Location = new System.Drawing.Point(6, 148);
            this.cbP0EnableBlend.Name = "cbP0EnableBlend";
            this.cbP0EnableBlend.Size = new System.Drawing.Size(200, 17);
            this.cbP0EnableBlend.Text = "ENABLE BLEND";
            this.cbP0EnableBlend.AutoSize = true;
            this.cbP0EnableBlend.UseVisualStyleBackColor = true;
            this.cbP0EnableBlend.CheckedChanged += new System.EventHandler(this.cbP0EnableBlend_CheckedChanged);
            // 
            // tabP0BlendProfile
            // 
            this.tabP0BlendProfile.Location = new System.Drawing.Point(6, 170);
            this.tabP0BlendProfile.Name = "tabP0BlendProfile";
            this.tabP0BlendProfile.Size = new System.Drawing.Size(304, 270);
            this.tabP0BlendProfile.SelectedIndex = 0;
            // 
            // tabP0BlendProfileStandard
            // 
            this.tabP0BlendProfileStandard.Name = "tabP0BlendProfileStandard";
            this.tabP0BlendProfileStandard.Text = "Standard";
            this.tabP0BlendProfileStandard.UseVisualStyleBackColor = true;
            // 
            // tabP0BlendProfileExtended
            // 
            this.tabP0BlendProfileExtended.Name = "tabP0BlendProfileExtended";
            this.tabP0BlendProfileExtended.Text = "Extended";
            this.tabP0BlendProfileExtended.UseVisualStyleBackColor = true;
            // 
            // lblP0BlendRpmT2B
            // 
            this.lblP0BlendRpmT2B.Location = new System.Drawing.Point(6, 8);
            this.lblP0BlendRpmT2B.Name = "lblP0BlendRpmT2B";
            this.lblP0BlendRpmT2B.Text = "RpmT2B";
            this.lblP0BlendRpmT2B.AutoSize = true;
            // 
            // nudP0BlendRpmT2B
            // 
            this.nudP0BlendRpmT2B.Location = new System.Drawing.Point(6, 26);
            this.nudP0BlendRpmT2B.Name = "nudP0BlendRpmT2B";
            this.nudP0BlendRpmT2B.Size = new System.Drawing.Size(70, 20);
            this.nudP0BlendRpmT2B.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudP0BlendRpmT2B.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP0BlendSpeed
            // 
            this.lblP0BlendSpeed.Location = new System.Drawing.Point(150, 8);
            this.lblP0BlendSpeed.Name = "lblP0BlendSpeed";
            this.lblP0BlendSpeed.Text = "Speed";
            this.lblP0BlendSpeed.AutoSize = true;
            // 
            // nudP0BlendSpeed
            // 
            this.nudP0BlendSpeed.Location = new System.Drawing.Point(150, 26);
            this.nudP0BlendSpeed.Name = "nudP0BlendSpeed";
            this.nudP0BlendSpeed.Size = new System.Drawing.Size(70, 20);
            this.nudP0BlendSpeed.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudP0BlendSpeed.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP0BlendDwellB
            // 
            this.lblP0BlendDwellB.Location = new System.Drawing.Point(6, 64);
            this.lblP0BlendDwellB.Name = "lblP0BlendDwellB";
            this.lblP0BlendDwellB.Text = "DwellB";
            this.lblP0BlendDwellB.AutoSize = true;
            // 
            // nudP0BlendDwellB
            // 
            this.nudP0BlendDwellB.Location = new System.Drawing.Point(6, 82);
            this.nudP0BlendDwellB.Name = "nudP0BlendDwellB";
            this.nudP0BlendDwellB.Size = new System.Drawing.Size(70, 20);
            this.nudP0BlendDwellB.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudP0BlendDwellB.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP0BlendMixM
            // 
            this.lblP0BlendMixM.Location = new System.Drawing.Point(150, 64);
            this.lblP0BlendMixM.Name = "lblP0BlendMixM";
            this.lblP0BlendMixM.Text = "MixM";
            this.lblP0BlendMixM.AutoSize = true;
            // 
            // nudP0BlendMixM
            // 
            this.nudP0BlendMixM.Location = new System.Drawing.Point(150, 82);
            this.nudP0BlendMixM.Name = "nudP0BlendMixM";
            this.nudP0BlendMixM.Size = new System.Drawing.Size(70, 20);
            this.nudP0BlendMixM.DecimalPlaces = 1;
            this.nudP0BlendMixM.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP0BlendMixM.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudP0BlendMixM.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP0BlendDwellM
            // 
            this.lblP0BlendDwellM.Location = new System.Drawing.Point(6, 120);
            this.lblP0BlendDwellM.Name = "lblP0BlendDwellM";
            this.lblP0BlendDwellM.Text = "DwellM";
            this.lblP0BlendDwellM.AutoSize = true;
            // 
            // nudP0BlendDwellM
            // 
            this.nudP0BlendDwellM.Location = new System.Drawing.Point(6, 138);
            this.nudP0BlendDwellM.Name = "nudP0BlendDwellM";
            this.nudP0BlendDwellM.Size = new System.Drawing.Size(70, 20);
            this.nudP0BlendDwellM.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudP0BlendDwellM.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP0BlendRepeatCount
            // 
            this.lblP0BlendRepeatCount.Location = new System.Drawing.Point(150, 120);
            this.lblP0BlendRepeatCount.Name = "lblP0BlendRepeatCount";
            this.lblP0BlendRepeatCount.Text = "RepeatCount";
            this.lblP0BlendRepeatCount.AutoSize = true;
            // 
            // nudP0BlendRepeatCount
            // 
            this.nudP0BlendRepeatCount.Location = new System.Drawing.Point(150, 138);
            this.nudP0BlendRepeatCount.Name = "nudP0BlendRepeatCount";
            this.nudP0BlendRepeatCount.Size = new System.Drawing.Size(70, 20);
            this.nudP0BlendRepeatCount.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudP0BlendRepeatCount.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // txtP0BlendRpmT2B
            // 
            this.txtP0BlendRpmT2B.Location = new System.Drawing.Point(80, 20);
            this.txtP0BlendRpmT2B.Name = "txtP0BlendRpmT2B";
            this.txtP0BlendRpmT2B.Size = new System.Drawing.Size(64, 30);
            this.txtP0BlendRpmT2B.Text = "";
            // 
            // lblP0BlendPorfile
            // 
            this.lblP0BlendPorfile.Location = new System.Drawing.Point(6, 8);
            this.lblP0BlendPorfile.Name = "lblP0BlendPorfile";
            this.lblP0BlendPorfile.Text = "PROFILE";
            this.lblP0BlendPorfile.AutoSize = true;
            // 
            // comboP0BlendPorfile
            // 
            this.comboP0BlendPorfile.Location = new System.Drawing.Point(6, 26);
            this.comboP0BlendPorfile.Name = "comboP0BlendPorfile";
            this.comboP0BlendPorfile.Size = new System.Drawing.Size(200, 21);
            this.comboP0BlendPorfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnP0EditBlendProfile
            // 
            this.btnP0EditBlendProfile.Location = new System.Drawing.Point(6, 58);
            this.btnP0EditBlendProfile.Name = "btnP0EditBlendProfile";
            this.btnP0EditBlendProfile.Size = new System.Drawing.Size(100, 25);
            this.btnP0EditBlendProfile.Text = "EDIT";
            this.btnP0EditBlendProfile.UseVisualStyleBackColor = true;
            this.btnP0EditBlendProfile.Click += new System.EventHandler(this.btnP0EditBlendProfile_Click);
            // 
            // tabP0MixProfile
            // 
            this.tabP0MixProfile.Location = new System.Drawing.Point(316, 170);
            this.tabP0MixProfile.Name = "tabP0MixProfile";
            this.tabP0MixProfile.Size = new System.Drawing.Size(304, 270);
            this.tabP0MixProfile.SelectedIndex = 0;
            // 
            // tabP0MixProfileStandard
            // 
            this.tabP0MixProfileStandard.Name = "tabP0MixProfileStandard";
            this.tabP0MixProfileStandard.Text = "Standard";
            this.tabP0MixProfileStandard.UseVisualStyleBackColor = true;
            // 
            // tabP0MixProfileExtended
            // 
            this.tabP0MixProfileExtended.Name = "tabP0MixProfileExtended";
            this.tabP0MixProfileExtended.Text = "Extended";
            this.tabP0MixProfileExtended.UseVisualStyleBackColor = true;
            // 
            // lblP0MixRpmT2B
            // 
            this.lblP0MixRpmT2B.Location = new System.Drawing.Point(6, 8);
            this.lblP0MixRpmT2B.Name = "lblP0MixRpmT2B";
            this.lblP0MixRpmT2B.Text = "RpmT2B";
            this.lblP0MixRpmT2B.AutoSize = true;
            // 
            // nudP0MixRpmT2B
            // 
            this.nudP0MixRpmT2B.Location = new System.Drawing.Point(6, 26);
            this.nudP0MixRpmT2B.Name = "nudP0MixRpmT2B";
            this.nudP0MixRpmT2B.Size = new System.Drawing.Size(70, 20);
            this.nudP0MixRpmT2B.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudP0MixRpmT2B.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP0MixSpeed
            // 
            this.lblP0MixSpeed.Location = new System.Drawing.Point(150, 8);
            this.lblP0MixSpeed.Name = "lblP0MixSpeed";
            this.lblP0MixSpeed.Text = "Speed";
            this.lblP0MixSpeed.AutoSize = true;
            // 
            // nudP0MixSpeed
            // 
            this.nudP0MixSpeed.Location = new System.Drawing.Point(150, 26);
            this.nudP0MixSpeed.Name = "nudP0MixSpeed";
            this.nudP0MixSpeed.Size = new System.Drawing.Size(70, 20);
            this.nudP0MixSpeed.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudP0MixSpeed.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP0MixDwellB
            // 
            this.lblP0MixDwellB.Location = new System.Drawing.Point(6, 64);
            this.lblP0MixDwellB.Name = "lblP0MixDwellB";
            this.lblP0MixDwellB.Text = "DwellB";
            this.lblP0MixDwellB.AutoSize = true;
            // 
            // nudP0MixDwellB
            // 
            this.nudP0MixDwellB.Location = new System.Drawing.Point(6, 82);
            this.nudP0MixDwellB.Name = "nudP0MixDwellB";
            this.nudP0MixDwellB.Size = new System.Drawing.Size(70, 20);
            this.nudP0MixDwellB.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudP0MixDwellB.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP0MixMixM
            // 
            this.lblP0MixMixM.Location = new System.Drawing.Point(150, 64);
            this.lblP0MixMixM.Name = "lblP0MixMixM";
            this.lblP0MixMixM.Text = "MixM";
            this.lblP0MixMixM.AutoSize = true;
            // 
            // nudP0MixMixM
            // 
            this.nudP0MixMixM.Location = new System.Drawing.Point(150, 82);
            this.nudP0MixMixM.Name = "nudP0MixMixM";
            this.nudP0MixMixM.Size = new System.Drawing.Size(70, 20);
            this.nudP0MixMixM.DecimalPlaces = 1;
            this.nudP0MixMixM.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP0MixMixM.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudP0MixMixM.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP0MixDwellM
            // 
            this.lblP0MixDwellM.Location = new System.Drawing.Point(6, 120);
            this.lblP0MixDwellM.Name = "lblP0MixDwellM";
            this.lblP0MixDwellM.Text = "DwellM";
            this.lblP0MixDwellM.AutoSize = true;
            // 
            // nudP0MixDwellM
            // 
            this.nudP0MixDwellM.Location = new System.Drawing.Point(6, 138);
            this.nudP0MixDwellM.Name = "nudP0MixDwellM";
            this.nudP0MixDwellM.Size = new System.Drawing.Size(70, 20);
            this.nudP0MixDwellM.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudP0MixDwellM.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP0MixRepeatCount
            // 
            this.lblP0MixRepeatCount.Location = new System.Drawing.Point(150, 120);
            this.lblP0MixRepeatCount.Name = "lblP0MixRepeatCount";
            this.lblP0MixRepeatCount.Text = "RepeatCount";
            this.lblP0MixRepeatCount.AutoSize = true;
            // 
            // nudP0MixRepeatCount
            // 
            this.nudP0MixRepeatCount.Location = new System.Drawing.Point(150, 138);
            this.nudP0MixRepeatCount.Name = "nudP0MixRepeatCount";
            this.nudP0MixRepeatCount.Size = new System.Drawing.Size(70, 20);
            this.nudP0MixRepeatCount.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudP0MixRepeatCount.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // txtP0MixRpmT2B
            // 
            this.txtP0MixRpmT2B.Location = new System.Drawing.Point(80, 20);
            this.txtP0MixRpmT2B.Name = "txtP0MixRpmT2B";
            this.txtP0MixRpmT2B.Size = new System.Drawing.Size(64, 30);
            this.txtP0MixRpmT2B.Text = "";
            // 
            // lblP0MixPorfile
            // 
            this.lblP0MixPorfile.Location = new System.Drawing.Point(6, 8);
            this.lblP0MixPorfile.Name = "lblP0MixPorfile";
            this.lblP0MixPorfile.Text = "PROFILE";
            this.lblP0MixPorfile.AutoSize = true;
            // 
            // comboP0MixPorfile
            // 
            this.comboP0MixPorfile.Location = new System.Drawing.Point(6, 26);
            this.comboP0MixPorfile.Name = "comboP0MixPorfile";
            this.comboP0MixPorfile.Size = new System.Drawing.Size(200, 21);
            this.comboP0MixPorfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnP0EditMixProfile
            // 
            this.btnP0EditMixProfile.Location = new System.Drawing.Point(6, 58);
            this.btnP0EditMixProfile.Name = "btnP0EditMixProfile";
            this.btnP0EditMixProfile.Size = new System.Drawing.Size(100, 25);
            this.btnP0EditMixProfile.Text = "EDIT";
            this.btnP0EditMixProfile.UseVisualStyleBackColor = true;
            this.btnP0EditMixProfile.Click += new System.EventHandler(this.btnP0EditMixProfile_Click);
            // 
            // tabProgram1
            // 
            this.tabProgram1.Name = "tabProgram1";
            this.tabProgram1.Text = "Cup 2";
            this.tabProgram1.UseVisualStyleBackColor = true;
            // 
            // lblP1CupVolume
            // 
            this.lblP1CupVolume.Location = new System.Drawing.Point(6, 8);
            this.lblP1CupVolume.Name = "lblP1CupVolume";
            this.lblP1CupVolume.Text = "VOLUME";
            this.lblP1CupVolume.AutoSize = true;
            // 
            // txtP1CupVolume
            // 
            this.txtP1CupVolume.Location = new System.Drawing.Point(60, 8);
            this.txtP1CupVolume.Name = "txtP1CupVolume";
            this.txtP1CupVolume.Text = "0";
            this.txtP1CupVolume.AutoSize = true;
            // 
            // lblP1CupHeight
            // 
            this.lblP1CupHeight.Location = new System.Drawing.Point(180, 8);
            this.lblP1CupHeight.Name = "lblP1CupHeight";
            this.lblP1CupHeight.Text = "HEIGHT";
            this.lblP1CupHeight.AutoSize = true;
            // 
            // txtP1CupHeight
            // 
            this.txtP1CupHeight.Location = new System.Drawing.Point(234, 8);
            this.txtP1CupHeight.Name = "txtP1CupHeight";
            this.txtP1CupHeight.Text = "0";
            this.txtP1CupHeight.AutoSize = true;
            // 
            // lblP1CupTotal
            // 
            this.lblP1CupTotal.Location = new System.Drawing.Point(354, 8);
            this.lblP1CupTotal.Name = "lblP1CupTotal";
            this.lblP1CupTotal.Text = "TOTAL";
            this.lblP1CupTotal.AutoSize = true;
            // 
            // txtP1CupTotal
            // 
            this.txtP1CupTotal.Location = new System.Drawing.Point(408, 8);
            this.txtP1CupTotal.Name = "txtP1CupTotal";
            this.txtP1CupTotal.Text = "0";
            this.txtP1CupTotal.AutoSize = true;
            // 
            // gbP1FlavorQtys
            // 
            this.gbP1FlavorQtys.Location = new System.Drawing.Point(6, 30);
            this.gbP1FlavorQtys.Name = "gbP1FlavorQtys";
            this.gbP1FlavorQtys.Size = new System.Drawing.Size(300, 110);
            this.gbP1FlavorQtys.Text = "FLAVORS";
            // 
            // lblP1Flavor0
            // 
            this.lblP1Flavor0.Location = new System.Drawing.Point(8, 22);
            this.lblP1Flavor0.Name = "lblP1Flavor0";
            this.lblP1Flavor0.Text = "None";
            this.lblP1Flavor0.AutoSize = true;
            // 
            // nudP1Flavor0
            // 
            this.nudP1Flavor0.Location = new System.Drawing.Point(200, 20);
            this.nudP1Flavor0.Name = "nudP1Flavor0";
            this.nudP1Flavor0.Size = new System.Drawing.Size(80, 20);
            this.nudP1Flavor0.DecimalPlaces = 1;
            this.nudP1Flavor0.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP1Flavor0.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudP1Flavor0.ValueChanged += new System.EventHandler(this.vCupTotalValueChanged);
            this.nudP1Flavor0.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP1Flavor1
            // 
            this.lblP1Flavor1.Location = new System.Drawing.Point(8, 50);
            this.lblP1Flavor1.Name = "lblP1Flavor1";
            this.lblP1Flavor1.Text = "None";
            this.lblP1Flavor1.AutoSize = true;
            // 
            // nudP1Flavor1
            // 
            this.nudP1Flavor1.Location = new System.Drawing.Point(200, 48);
            this.nudP1Flavor1.Name = "nudP1Flavor1";
            this.nudP1Flavor1.Size = new System.Drawing.Size(80, 20);
            this.nudP1Flavor1.DecimalPlaces = 1;
            this.nudP1Flavor1.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP1Flavor1.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudP1Flavor1.ValueChanged += new System.EventHandler(this.vCupTotalValueChanged);
            this.nudP1Flavor1.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP1Flavor2
            // 
            this.lblP1Flavor2.Location = new System.Drawing.Point(8, 78);
            this.lblP1Flavor2.Name = "lblP1Flavor2";
            this.lblP1Flavor2.Text = "None";
            this.lblP1Flavor2.AutoSize = true;
            // 
            // nudP1Flavor2
            // 
            this.nudP1Flavor2.Location = new System.Drawing.Point(200, 76);
            this.nudP1Flavor2.Name = "nudP1Flavor2";
            this.nudP1Flavor2.Size = new System.Drawing.Size(80, 20);
            this.nudP1Flavor2.DecimalPlaces = 1;
            this.nudP1Flavor2.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP1Flavor2.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudP1Flavor2.ValueChanged += new System.EventHandler(this.vCupTotalValueChanged);
            this.nudP1Flavor2.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP1WaterQty
            // 
            this.lblP1WaterQty.Location = new System.Drawing.Point(320, 40);
            this.lblP1WaterQty.Name = "lblP1WaterQty";
            this.lblP1WaterQty.Text = "WATER";
            this.lblP1WaterQty.AutoSize = true;
            // 
            // nudP1WaterQty
            // 
            this.nudP1WaterQty.Location = new System.Drawing.Point(450, 38);
            this.nudP1WaterQty.Name = "nudP1WaterQty";
            this.nudP1WaterQty.Size = new System.Drawing.Size(80, 20);
            this.nudP1WaterQty.DecimalPlaces = 1;
            this.nudP1WaterQty.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP1WaterQty.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudP1WaterQty.ValueChanged += new System.EventHandler(this.vCupTotalValueChanged);
            this.nudP1WaterQty.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP1IceQty
            // 
            this.lblP1IceQty.Location = new System.Drawing.Point(320, 68);
            this.lblP1IceQty.Name = "lblP1IceQty";
            this.lblP1IceQty.Text = "ICE";
            this.lblP1IceQty.AutoSize = true;
            // 
            // nudP1IceQty
            // 
            this.nudP1IceQty.Location = new System.Drawing.Point(450, 66);
            this.nudP1IceQty.Name = "nudP1IceQty";
            this.nudP1IceQty.Size = new System.Drawing.Size(80, 20);
            this.nudP1IceQty.DecimalPlaces = 1;
            this.nudP1IceQty.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP1IceQty.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudP1IceQty.ValueChanged += new System.EventHandler(this.vCupTotalValueChanged);
            this.nudP1IceQty.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP1IcePause
            // 
            this.lblP1IcePause.Location = new System.Drawing.Point(320, 96);
            this.lblP1IcePause.Name = "lblP1IcePause";
            this.lblP1IcePause.Text = "ICE PAUSE";
            this.lblP1IcePause.AutoSize = true;
            // 
            // nudP1IcePause
            // 
            this.nudP1IcePause.Location = new System.Drawing.Point(450, 94);
            this.nudP1IcePause.Name = "nudP1IcePause";
            this.nudP1IcePause.Size = new System.Drawing.Size(80, 20);
            this.nudP1IcePause.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudP1IcePause.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
            this.nudP1IcePause.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            this.nudP1IcePause.Validating += new System.ComponentModel.CancelEventHandler(this.nudProgramIcePause_Validating);
            // 
            // lblP1IcePauseTypical
            // 
            this.lblP1IcePauseTypical.Location = new System.Drawing.Point(536, 96);
            this.lblP1IcePauseTypical.Name = "lblP1IcePauseTypical";
            this.lblP1IcePauseTypical.Text = "";
            this.lblP1IcePauseTypical.AutoSize = true;
            // 
            // cbP1EnableBlend
            // 
            this.cbP1EnableBlend.Location = new System.Drawing.Point(6, 148);
            this.cbP1EnableBlend.Name = "cbP1EnableBlend";
            this.cbP1EnableBlend.Size = new System.Drawing.Size(200, 17);
            this.cbP1EnableBlend.Text = "ENABLE BLEND";
            this.cbP1EnableBlend.AutoSize = true;
            this.cbP1EnableBlend.UseVisualStyleBackColor = true;
            this.cbP1EnableBlend.CheckedChanged += new System.EventHandler(this.cbP1EnableBlend_CheckedChanged);
            // 
            // tabP1BlendProfile
            // 
            this.tabP1BlendProfile.Location = new System.Drawing.Point(6, 170);
            this.tabP1BlendProfile.Name = "tabP1BlendProfile";
            this.tabP1BlendProfile.Size = new System.Drawing.Size(304, 270);
            this.tabP1BlendProfile.SelectedIndex = 0;
            // 
            // tabP1BlendProfileStandard
            // 
            this.tabP1BlendProfileStandard.Name = "tabP1BlendProfileStandard";
            this.tabP1BlendProfileStandard.Text = "Standard";
            this.tabP1BlendProfileStandard.UseVisualStyleBackColor = true;
            // 
            // tabP1BlendProfileExtended
            // 
            this.tabP1BlendProfileExtended.Name = "tabP1BlendProfileExtended";
            this.tabP1BlendProfileExtended.Text = "Extended";
            this.tabP1BlendProfileExtended.UseVisualStyleBackColor = true;
            // 
            // lblP1BlendRpmT2B
            // 
            this.lblP1BlendRpmT2B.Location = new System.Drawing.Point(6, 8);
            this.lblP1BlendRpmT2B.Name = "lblP1BlendRpmT2B";
            this.lblP1BlendRpmT2B.Text = "RpmT2B";
            this.lblP1BlendRpmT2B.AutoSize = true;
            // 
            // nudP1BlendRpmT2B
            // 
            this.nudP1BlendRpmT2B.Location = new System.Drawing.Point(6, 26);
            this.nudP1BlendRpmT2B.Name = "nudP1BlendRpmT2B";
            this.nudP1BlendRpmT2B.Size = new System.Drawing.Size(70, 20);
            this.nudP1BlendRpmT2B.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudP1BlendRpmT2B.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP1BlendSpeed
            // 
            this.lblP1BlendSpeed.Location = new System.Drawing.Point(150, 8);
            this.lblP1BlendSpeed.Name = "lblP1BlendSpeed";
            this.lblP1BlendSpeed.Text = "Speed";
            this.lblP1BlendSpeed.AutoSize = true;
            // 
            // nudP1BlendSpeed
            // 
            this.nudP1BlendSpeed.Location = new System.Drawing.Point(150, 26);
            this.nudP1BlendSpeed.Name = "nudP1BlendSpeed";
            this.nudP1BlendSpeed.Size = new System.Drawing.Size(70, 20);
            this.nudP1BlendSpeed.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudP1BlendSpeed.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP1BlendDwellB
            // 
            this.lblP1BlendDwellB.Location = new System.Drawing.Point(6, 64);
            this.lblP1BlendDwellB.Name = "lblP1BlendDwellB";
            this.lblP1BlendDwellB.Text = "DwellB";
            this.lblP1BlendDwellB.AutoSize = true;
            // 
            // nudP1BlendDwellB
            // 
            this.nudP1BlendDwellB.Location = new System.Drawing.Point(6, 82);
            this.nudP1BlendDwellB.Name = "nudP1BlendDwellB";
            this.nudP1BlendDwellB.Size = new System.Drawing.Size(70, 20);
            this.nudP1BlendDwellB.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudP1BlendDwellB.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP1BlendMixM
            // 
            this.lblP1BlendMixM.Location = new System.Drawing.Point(150, 64);
            this.lblP1BlendMixM.Name = "lblP1BlendMixM";
            this.lblP1BlendMixM.Text = "MixM";
            this.lblP1BlendMixM.AutoSize = true;
            // 
            // nudP1BlendMixM
            // 
            this.nudP1BlendMixM.Location = new System.Drawing.Point(150, 82);
            this.nudP1BlendMixM.Name = "nudP1BlendMixM";
            this.nudP1BlendMixM.Size = new System.Drawing.Size(70, 20);
            this.nudP1BlendMixM.DecimalPlaces = 1;
            this.nudP1BlendMixM.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP1BlendMixM.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudP1BlendMixM.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP1BlendDwellM
            // 
            this.lblP1BlendDwellM.Location = new System.Drawing.Point(6, 120);
            this.lblP1BlendDwellM.Name = "lblP1BlendDwellM";
            this.lblP1BlendDwellM.Text = "DwellM";
            this.lblP1BlendDwellM.AutoSize = true;
            // 
            // nudP1BlendDwellM
            // 
            this.nudP1BlendDwellM.Location = new System.Drawing.Point(6, 138);
            this.nudP1BlendDwellM.Name = "nudP1BlendDwellM";
            this.nudP1BlendDwellM.Size = new System.Drawing.Size(70, 20);
            this.nudP1BlendDwellM.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudP1BlendDwellM.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP1BlendRepeatCount
            // 
            this.lblP1BlendRepeatCount.Location = new System.Drawing.Point(150, 120);
            this.lblP1BlendRepeatCount.Name = "lblP1BlendRepeatCount";
            this.lblP1BlendRepeatCount.Text = "RepeatCount";
            this.lblP1BlendRepeatCount.AutoSize = true;
            // 
            // nudP1BlendRepeatCount
            // 
            this.nudP1BlendRepeatCount.Location = new System.Drawing.Point(150, 138);
            this.nudP1BlendRepeatCount.Name = "nudP1BlendRepeatCount";
            this.nudP1BlendRepeatCount.Size = new System.Drawing.Size(70, 20);
            this.nudP1BlendRepeatCount.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudP1BlendRepeatCount.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // txtP1BlendRpmT2B
            // 
            this.txtP1BlendRpmT2B.Location = new System.Drawing.Point(80, 20);
            this.txtP1BlendRpmT2B.Name = "txtP1BlendRpmT2B";
            this.txtP1BlendRpmT2B.Size = new System.Drawing.Size(64, 30);
            this.txtP1BlendRpmT2B.Text = "";
            // 
            // lblP1BlendPorfile
            // 
            this.lblP1BlendPorfile.Location = new System.Drawing.Point(6, 8);
            this.lblP1BlendPorfile.Name = "lblP1BlendPorfile";
            this.lblP1BlendPorfile.Text = "PROFILE";
            this.lblP1BlendPorfile.AutoSize = true;
            // 
            // comboP1BlendPorfile
            // 
            this.comboP1BlendPorfile.Location = new System.Drawing.Point(6, 26);
            this.comboP1BlendPorfile.Name = "comboP1BlendPorfile";
            this.comboP1BlendPorfile.Size = new System.Drawing.Size(200, 21);
            this.comboP1BlendPorfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnP1EditBlendProfile
            // 
            this.btnP1EditBlendProfile.Location = new System.Drawing.Point(6, 58);
            this.btnP1EditBlendProfile.Name = "btnP1EditBlendProfile";
            this.btnP1EditBlendProfile.Size = new System.Drawing.Size(100, 25);
            this.btnP1EditBlendProfile.Text = "EDIT";
            this.btnP1EditBlendProfile.UseVisualStyleBackColor = true;
            this.btnP1EditBlendProfile.Click += new System.EventHandler(this.btnP1EditBlendProfile_Click);
            // 
            // tabP1MixProfile
            // 
            this.tabP1MixProfile.Location = new System.Drawing.Point(316, 170);
            this.tabP1MixProfile.Name = "tabP1MixProfile";
            this.tabP1MixProfile.Size = new System.Drawing.Size(304, 270);
            this.tabP1MixProfile.SelectedIndex = 0;
            // 
            // tabP1MixProfileStandard
            // 
            this.tabP1MixProfileStandard.Name = "tabP1MixProfileStandard";
            this.tabP1MixProfileStandard.Text = "Standard";
            this.tabP1MixProfileStandard.UseVisualStyleBackColor = true;
            // 
            // tabP1MixProfileExtended
            // 
            this.tabP1MixProfileExtended.Name = "tabP1MixProfileExtended";
            this.tabP1MixProfileExtended.Text = "Extended";
            this.tabP1MixProfileExtended.UseVisualStyleBackColor = true;
            // 
            // lblP1MixRpmT2B
            // 
            this.lblP1MixRpmT2B.Location = new System.Drawing.Point(6, 8);
            this.lblP1MixRpmT2B.Name = "lblP1MixRpmT2B";
            this.lblP1MixRpmT2B.Text = "RpmT2B";
            this.lblP1MixRpmT2B.AutoSize = true;
            // 
            // nudP1MixRpmT2B
            // 
            this.nudP1MixRpmT2B.Location = new System.Drawing.Point(6, 26);
            this.nudP1MixRpmT2B.Name = "nudP1MixRpmT2B";
            this.nudP1MixRpmT2B.Size = new System.Drawing.Size(70, 20);
            this.nudP1MixRpmT2B.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudP1MixRpmT2B.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP1MixSpeed
            // 
            this.lblP1MixSpeed.Location = new System.Drawing.Point(150, 8);
            this.lblP1MixSpeed.Name = "lblP1MixSpeed";
            this.lblP1MixSpeed.Text = "Speed";
            this.lblP1MixSpeed.AutoSize = true;
            // 
            // nudP1MixSpeed
            // 
            this.nudP1MixSpeed.Location = new System.Drawing.Point(150, 26);
            this.nudP1MixSpeed.Name = "nudP1MixSpeed";
            this.nudP1MixSpeed.Size = new System.Drawing.Size(70, 20);
            this.nudP1MixSpeed.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudP1MixSpeed.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP1MixDwellB
            // 
            this.lblP1MixDwellB.Location = new System.Drawing.Point(6, 64);
            this.lblP1MixDwellB.Name = "lblP1MixDwellB";
            this.lblP1MixDwellB.Text = "DwellB";
            this.lblP1MixDwellB.AutoSize = true;
            // 
            // nudP1MixDwellB
            // 
            this.nudP1MixDwellB.Location = new System.Drawing.Point(6, 82);
            this.nudP1MixDwellB.Name = "nudP1MixDwellB";
            this.nudP1MixDwellB.Size = new System.Drawing.Size(70, 20);
            this.nudP1MixDwellB.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudP1MixDwellB.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP1MixMixM
            // 
            this.lblP1MixMixM.Location = new System.Drawing.Point(150, 64);
            this.lblP1MixMixM.Name = "lblP1MixMixM";
            this.lblP1MixMixM.Text = "MixM";
            this.lblP1MixMixM.AutoSize = true;
            // 
            // nudP1MixMixM
            // 
            this.nudP1MixMixM.Location = new System.Drawing.Point(150, 82);
            this.nudP1MixMixM.Name = "nudP1MixMixM";
            this.nudP1MixMixM.Size = new System.Drawing.Size(70, 20);
            this.nudP1MixMixM.DecimalPlaces = 1;
            this.nudP1MixMixM.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP1MixMixM.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudP1MixMixM.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP1MixDwellM
            // 
            this.lblP1MixDwellM.Location = new System.Drawing.Point(6, 120);
            this.lblP1MixDwellM.Name = "lblP1MixDwellM";
            this.lblP1MixDwellM.Text = "DwellM";
            this.lblP1MixDwellM.AutoSize = true;
            // 
            // nudP1MixDwellM
            // 
            this.nudP1MixDwellM.Location = new System.Drawing.Point(6, 138);
            this.nudP1MixDwellM.Name = "nudP1MixDwellM";
            this.nudP1MixDwellM.Size = new System.Drawing.Size(70, 20);
            this.nudP1MixDwellM.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudP1MixDwellM.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP1MixRepeatCount
            // 
            this.lblP1MixRepeatCount.Location = new System.Drawing.Point(150, 120);
            this.lblP1MixRepeatCount.Name = "lblP1MixRepeatCount";
            this.lblP1MixRepeatCount.Text = "RepeatCount";
            this.lblP1MixRepeatCount.AutoSize = true;
            // 
            // nudP1MixRepeatCount
            // 
            this.nudP1MixRepeatCount.Location = new System.Drawing.Point(150, 138);
            this.nudP1MixRepeatCount.Name = "nudP1MixRepeatCount";
            this.nudP1MixRepeatCount.Size = new System.Drawing.Size(70, 20);
            this.nudP1MixRepeatCount.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudP1MixRepeatCount.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // txtP1MixRpmT2B
            // 
            this.txtP1MixRpmT2B.Location = new System.Drawing.Point(80, 20);
            this.txtP1MixRpmT2B.Name = "txtP1MixRpmT2B";
            this.txtP1MixRpmT2B.Size = new System.Drawing.Size(64, 30);
            this.txtP1MixRpmT2B.Text = "";
            // 
            // lblP1MixPorfile
            // 
            this.lblP1MixPorfile.Location = new System.Drawing.Point(6, 8);
            this.lblP1MixPorfile.Name = "lblP1MixPorfile";
            this.lblP1MixPorfile.Text = "PROFILE";
            this.lblP1MixPorfile.AutoSize = true;
            // 
            // comboP1MixPorfile
            // 
            this.comboP1MixPorfile.Location = new System.Drawing.Point(6, 26);
            this.comboP1MixPorfile.Name = "comboP1MixPorfile";
            this.comboP1MixPorfile.Size = new System.Drawing.Size(200, 21);
            this.comboP1MixPorfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnP1EditMixProfile
            // 
            this.btnP1EditMixProfile.Location = new System.Drawing.Point(6, 58);
            this.btnP1EditMixProfile.Name = "btnP1EditMixProfile";
            this.btnP1EditMixProfile.Size = new System.Drawing.Size(100, 25);
            this.btnP1EditMixProfile.Text = "EDIT";
            this.btnP1EditMixProfile.UseVisualStyleBackColor = true;
            this.btnP1EditMixProfile.Click += new System.EventHandler(this.btnP1EditMixProfile_Click);
            // 
            // tabProgram2
            // 
            this.tabProgram2.Name = "tabProgram2";
            this.tabProgram2.Text = "Cup 3";
            this.tabProgram2.UseVisualStyleBackColor = true;
            // 
            // lblP2CupVolume
            // 
            this.lblP2CupVolume.Location = new System.Drawing.Point(6, 8);
            this.lblP2CupVolume.Name = "lblP2CupVolume";
            this.lblP2CupVolume.Text = "VOLUME";
            this.lblP2CupVolume.AutoSize = true;
            // 
            // txtP2CupVolume
            // 
            this.txtP2CupVolume.Location = new System.Drawing.Point(60, 8);
            this.txtP2CupVolume.Name = "txtP2CupVolume";
            this.txtP2CupVolume.Text = "0";
            this.txtP2CupVolume.AutoSize = true;
            // 
            // lblP2CupHeight
            // 
            this.lblP2CupHeight.Location = new System.Drawing.Point(180, 8);
            this.lblP2CupHeight.Name = "lblP2CupHeight";
            this.lblP2CupHeight.Text = "HEIGHT";
            this.lblP2CupHeight.AutoSize = true;
            // 
            // txtP2CupHeight
            // 
            this.txtP2CupHeight.Location = new System.Drawing.Point(234, 8);
            this.txtP2CupHeight.Name = "txtP2CupHeight";
            this.txtP2CupHeight.Text = "0";
            this.txtP2CupHeight.AutoSize = true;
            // 
            // lblP2CupTotal
            // 
            this.lblP2CupTotal.Location = new System.Drawing.Point(354, 8);
            this.lblP2CupTotal.Name = "lblP2CupTotal";
            this.lblP2CupTotal.Text = "TOTAL";
            this.lblP2CupTotal.AutoSize = true;
            // 
            // txtP2CupTotal
            // 
            this.txtP2CupTotal.Location = new System.Drawing.Point(408, 8);
            this.txtP2CupTotal.Name = "txtP2CupTotal";
            this.txtP2CupTotal.Text = "0";
            this.txtP2CupTotal.AutoSize = true;
            // 
            // gbP2FlavorQtys
            // 
            this.gbP2FlavorQtys.Location = new System.Drawing.Point(6, 30);
            this.gbP2FlavorQtys.Name = "gbP2FlavorQtys";
            this.gbP2FlavorQtys.Size = new System.Drawing.Size(300, 110);
            this.gbP2FlavorQtys.Text = "FLAVORS";
            // 
            // lblP2Flavor0
            // 
            this.lblP2Flavor0.Location = new System.Drawing.Point(8, 22);
            this.lblP2Flavor0.Name = "lblP2Flavor0";
            this.lblP2Flavor0.Text = "None";
            this.lblP2Flavor0.AutoSize = true;
            // 
            // nudP2Flavor0
            // 
            this.nudP2Flavor0.Location = new System.Drawing.Point(200, 20);
            this.nudP2Flavor0.Name = "nudP2Flavor0";
            this.nudP2Flavor0.Size = new System.Drawing.Size(80, 20);
            this.nudP2Flavor0.DecimalPlaces = 1;
            this.nudP2Flavor0.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP2Flavor0.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudP2Flavor0.ValueChanged += new System.EventHandler(this.vCupTotalValueChanged);
            this.nudP2Flavor0.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP2Flavor1
            // 
            this.lblP2Flavor1.Location = new System.Drawing.Point(8, 50);
            this.lblP2Flavor1.Name = "lblP2Flavor1";
            this.lblP2Flavor1.Text = "None";
            this.lblP2Flavor1.AutoSize = true;
            // 
            // nudP2Flavor1
            // 
            this.nudP2Flavor1.Location = new System.Drawing.Point(200, 48);
            this.nudP2Flavor1.Name = "nudP2Flavor1";
            this.nudP2Flavor1.Size = new System.Drawing.Size(80, 20);
            this.nudP2Flavor1.DecimalPlaces = 1;
            this.nudP2Flavor1.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP2Flavor1.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudP2Flavor1.ValueChanged += new System.EventHandler(this.vCupTotalValueChanged);
            this.nudP2Flavor1.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP2Flavor2
            // 
            this.lblP2Flavor2.Location = new System.Drawing.Point(8, 78);
            this.lblP2Flavor2.Name = "lblP2Flavor2";
            this.lblP2Flavor2.Text = "None";
            this.lblP2Flavor2.AutoSize = true;
            // 
            // nudP2Flavor2
            // 
            this.nudP2Flavor2.Location = new System.Drawing.Point(200, 76);
            this.nudP2Flavor2.Name = "nudP2Flavor2";
            this.nudP2Flavor2.Size = new System.Drawing.Size(80, 20);
            this.nudP2Flavor2.DecimalPlaces = 1;
            this.nudP2Flavor2.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP2Flavor2.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudP2Flavor2.ValueChanged += new System.EventHandler(this.vCupTotalValueChanged);
            this.nudP2Flavor2.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP2WaterQty
            // 
            this.lblP2WaterQty.Location = new System.Drawing.Point(320, 40);
            this.lblP2WaterQty.Name = "lblP2WaterQty";
            this.lblP2WaterQty.Text = "WATER";
            this.lblP2WaterQty.AutoSize = true;
            // 
            // nudP2WaterQty
            // 
            this.nudP2WaterQty.Location = new System.Drawing.Point(450, 38);
            this.nudP2WaterQty.Name = "nudP2WaterQty";
            this.nudP2WaterQty.Size = new System.Drawing.Size(80, 20);
            this.nudP2WaterQty.DecimalPlaces = 1;
            this.nudP2WaterQty.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP2WaterQty.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudP2WaterQty.ValueChanged += new System.EventHandler(this.vCupTotalValueChanged);
            this.nudP2WaterQty.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP2IceQty
            // 
            this.lblP2IceQty.Location = new System.Drawing.Point(320, 68);
            this.lblP2IceQty.Name = "lblP2IceQty";
            this.lblP2IceQty.Text = "ICE";
            this.lblP2IceQty.AutoSize = true;
            // 
            // nudP2IceQty
            // 
            this.nudP2IceQty.Location = new System.Drawing.Point(450, 66);
            this.nudP2IceQty.Name = "nudP2IceQty";
            this.nudP2IceQty.Size = new System.Drawing.Size(80, 20);
            this.nudP2IceQty.DecimalPlaces = 1;
            this.nudP2IceQty.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP2IceQty.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudP2IceQty.ValueChanged += new System.EventHandler(this.vCupTotalValueChanged);
            this.nudP2IceQty.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP2IcePause
            // 
            this.lblP2IcePause.Location = new System.Drawing.Point(320, 96);
            this.lblP2IcePause.Name = "lblP2IcePause";
            this.lblP2IcePause.Text = "ICE PAUSE";
            this.lblP2IcePause.AutoSize = true;
            // 
            // nudP2IcePause
            // 
            this.nudP2IcePause.Location = new System.Drawing.Point(450, 94);
            this.nudP2IcePause.Name = "nudP2IcePause";
            this.nudP2IcePause.Size = new System.Drawing.Size(80, 20);
            this.nudP2IcePause.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudP2IcePause.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
            this.nudP2IcePause.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            this.nudP2IcePause.Validating += new System.ComponentModel.CancelEventHandler(this.nudProgramIcePause_Validating);
            // 
            // lblP2IcePauseTypical
            // 
            this.lblP2IcePauseTypical.Location = new System.Drawing.Point(536, 96);
            this.lblP2IcePauseTypical.Name = "lblP2IcePauseTypical";
            this.lblP2IcePauseTypical.Text = "";
            this.lblP2IcePauseTypical.AutoSize = true;
            // 
            // cbP2EnableBlend
            // 
            this.cbP2EnableBlend.Location = new System.Drawing.Point(6, 148);
            this.cbP2EnableBlend.Name = "cbP2EnableBlend";
            this.cbP2EnableBlend.Size = new System.Drawing.Size(200, 17);
            this.cbP2EnableBlend.Text = "ENABLE BLEND";
            this.cbP2EnableBlend.AutoSize = true;
            this.cbP2EnableBlend.UseVisualStyleBackColor = true;
            this.cbP2EnableBlend.CheckedChanged += new System.EventHandler(this.cbP2EnableBlend_CheckedChanged);
            // 
            // tabP2BlendProfile
            // 
            this.tabP2BlendProfile.Location = new System.Drawing.Point(6, 170);
            this.tabP2BlendProfile.Name = "tabP2BlendProfile";
            this.tabP2BlendProfile.Size = new System.Drawing.Size(304, 270);
            this.tabP2BlendProfile.SelectedIndex = 0;
            // 
            // tabP2BlendProfileStandard
            // 
            this.tabP2BlendProfileStandard.Name = "tabP2BlendProfileStandard";
            this.tabP2BlendProfileStandard.Text = "Standard";
            this.tabP2BlendProfileStandard.UseVisualStyleBackColor = true;
            // 
            // tabP2BlendProfileExtended
            // 
            this.tabP2BlendProfileExtended.Name = "tabP2BlendProfileExtended";
            this.tabP2BlendProfileExtended.Text = "Extended";
            this.tabP2BlendProfileExtended.UseVisualStyleBackColor = true;
            // 
            // lblP2BlendRpmT2B
            // 
            this.lblP2BlendRpmT2B.Location = new System.Drawing.Point(6, 8);
            this.lblP2BlendRpmT2B.Name = "lblP2BlendRpmT2B";
            this.lblP2BlendRpmT2B.Text = "RpmT2B";
            this.lblP2BlendRpmT2B.AutoSize = true;
            // 
            // nudP2BlendRpmT2B
            // 
            this.nudP2BlendRpmT2B.Location = new System.Drawing.Point(6, 26);
            this.nudP2BlendRpmT2B.Name = "nudP2BlendRpmT2B";
            this.nudP2BlendRpmT2B.Size = new System.Drawing.Size(70, 20);
            this.nudP2BlendRpmT2B.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudP2BlendRpmT2B.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP2BlendSpeed
            // 
            this.lblP2BlendSpeed.Location = new System.Drawing.Point(150, 8);
            this.lblP2BlendSpeed.Name = "lblP2BlendSpeed";
            this.lblP2BlendSpeed.Text = "Speed";
            this.lblP2BlendSpeed.AutoSize = true;
            // 
            // nudP2BlendSpeed
            // 
            this.nudP2BlendSpeed.Location = new System.Drawing.Point(150, 26);
            this.nudP2BlendSpeed.Name = "nudP2BlendSpeed";
            this.nudP2BlendSpeed.Size = new System.Drawing.Size(70, 20);
            this.nudP2BlendSpeed.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudP2BlendSpeed.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP2BlendDwellB
            // 
            this.lblP2BlendDwellB.Location = new System.Drawing.Point(6, 64);
            this.lblP2BlendDwellB.Name = "lblP2BlendDwellB";
            this.lblP2BlendDwellB.Text = "DwellB";
            this.lblP2BlendDwellB.AutoSize = true;
            // 
            // nudP2BlendDwellB
            // 
            this.nudP2BlendDwellB.Location = new System.Drawing.Point(6, 82);
            this.nudP2BlendDwellB.Name = "nudP2BlendDwellB";
            this.nudP2BlendDwellB.Size = new System.Drawing.Size(70, 20);
            this.nudP2BlendDwellB.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudP2BlendDwellB.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP2BlendMixM
            // 
            this.lblP2BlendMixM.Location = new System.Drawing.Point(150, 64);
            this.lblP2BlendMixM.Name = "lblP2BlendMixM";
            this.lblP2BlendMixM.Text = "MixM";
            this.lblP2BlendMixM.AutoSize = true;
            // 
            // nudP2BlendMixM
            // 
            this.nudP2BlendMixM.Location = new System.Drawing.Point(150, 82);
            this.nudP2BlendMixM.Name = "nudP2BlendMixM";
            this.nudP2BlendMixM.Size = new System.Drawing.Size(70, 20);
            this.nudP2BlendMixM.DecimalPlaces = 1;
            this.nudP2BlendMixM.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP2BlendMixM.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudP2BlendMixM.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP2BlendDwellM
            // 
            this.lblP2BlendDwellM.Location = new System.Drawing.Point(6, 120);
            this.lblP2BlendDwellM.Name = "lblP2BlendDwellM";
            this.lblP2BlendDwellM.Text = "DwellM";
            this.lblP2BlendDwellM.AutoSize = true;
            // 
            // nudP2BlendDwellM
            // 
            this.nudP2BlendDwellM.Location = new System.Drawing.Point(6, 138);
            this.nudP2BlendDwellM.Name = "nudP2BlendDwellM";
            this.nudP2BlendDwellM.Size = new System.Drawing.Size(70, 20);
            this.nudP2BlendDwellM.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudP2BlendDwellM.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP2BlendRepeatCount
            // 
            this.lblP2BlendRepeatCount.Location = new System.Drawing.Point(150, 120);
            this.lblP2BlendRepeatCount.Name = "lblP2BlendRepeatCount";
            this.lblP2BlendRepeatCount.Text = "RepeatCount";
            this.lblP2BlendRepeatCount.AutoSize = true;
            // 
            // nudP2BlendRepeatCount
            // 
            this.nudP2BlendRepeatCount.Location = new System.Drawing.Point(150, 138);
            this.nudP2BlendRepeatCount.Name = "nudP2BlendRepeatCount";
            this.nudP2BlendRepeatCount.Size = new System.Drawing.Size(70, 20);
            this.nudP2BlendRepeatCount.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudP2BlendRepeatCount.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // txtP2BlendRpmT2B
            // 
            this.txtP2BlendRpmT2B.Location = new System.Drawing.Point(80, 20);
            this.txtP2BlendRpmT2B.Name = "txtP2BlendRpmT2B";
            this.txtP2BlendRpmT2B.Size = new System.Drawing.Size(64, 30);
            this.txtP2BlendRpmT2B.Text = "";
            // 
            // lblP2BlendPorfile
            // 
            this.lblP2BlendPorfile.Location = new System.Drawing.Point(6, 8);
            this.lblP2BlendPorfile.Name = "lblP2BlendPorfile";
            this.lblP2BlendPorfile.Text = "PROFILE";
            this.lblP2BlendPorfile.AutoSize = true;
            // 
            // comboP2BlendPorfile
            // 
            this.comboP2BlendPorfile.Location = new System.Drawing.Point(6, 26);
            this.comboP2BlendPorfile.Name = "comboP2BlendPorfile";
            this.comboP2BlendPorfile.Size = new System.Drawing.Size(200, 21);
            this.comboP2BlendPorfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnP2EditBlendProfile
            // 
            this.btnP2EditBlendProfile.Location = new System.Drawing.Point(6, 58);
            this.btnP2EditBlendProfile.Name = "btnP2EditBlendProfile";
            this.btnP2EditBlendProfile.Size = new System.Drawing.Size(100, 25);
            this.btnP2EditBlendProfile.Text = "EDIT";
            this.btnP2EditBlendProfile.UseVisualStyleBackColor = true;
            this.btnP2EditBlendProfile.Click += new System.EventHandler(this.btnP2EditBlendProfile_Click);
            // 
            // tabP2MixProfile
            // 
            this.tabP2MixProfile.Location = new System.Drawing.Point(316, 170);
            this.tabP2MixProfile.Name = "tabP2MixProfile";
            this.tabP2MixProfile.Size = new System.Drawing.Size(304, 270);
            this.tabP2MixProfile.SelectedIndex = 0;
            // 
            // tabP2MixProfileStandard
            // 
            this.tabP2MixProfileStandard.Name = "tabP2MixProfileStandard";
            this.tabP2MixProfileStandard.Text = "Standard";
            this.tabP2MixProfileStandard.UseVisualStyleBackColor = true;
            // 
            // tabP2MixProfileExtended
            // 
            this.tabP2MixProfileExtended.Name = "tabP2MixProfileExtended";
            this.tabP2MixProfileExtended.Text = "Extended";
            this.tabP2MixProfileExtended.UseVisualStyleBackColor = true;
            // 
            // lblP2MixRpmT2B
            // 
            this.lblP2MixRpmT2B.Location = new System.Drawing.Point(6, 8);
            this.lblP2MixRpmT2B.Name = "lblP2MixRpmT2B";
            this.lblP2MixRpmT2B.Text = "RpmT2B";
            this.lblP2MixRpmT2B.AutoSize = true;
            // 
            // nudP2MixRpmT2B
            // 
            this.nudP2MixRpmT2B.Location = new System.Drawing.Point(6, 26);
            this.nudP2MixRpmT2B.Name = "nudP2MixRpmT2B";
            this.nudP2MixRpmT2B.Size = new System.Drawing.Size(70, 20);
            this.nudP2MixRpmT2B.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudP2MixRpmT2B.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP2MixSpeed
            // 
            this.lblP2MixSpeed.Location = new System.Drawing.Point(150, 8);
            this.lblP2MixSpeed.Name = "lblP2MixSpeed";
            this.lblP2MixSpeed.Text = "Speed";
            this.lblP2MixSpeed.AutoSize = true;
            // 
            // nudP2MixSpeed
            // 
            this.nudP2MixSpeed.Location = new System.Drawing.Point(150, 26);
            this.nudP2MixSpeed.Name = "nudP2MixSpeed";
            this.nudP2MixSpeed.Size = new System.Drawing.Size(70, 20);
            this.nudP2MixSpeed.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudP2MixSpeed.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP2MixDwellB
            // 
            this.lblP2MixDwellB.Location = new System.Drawing.Point(6, 64);
            this.lblP2MixDwellB.Name = "lblP2MixDwellB";
            this.lblP2MixDwellB.Text = "DwellB";
            this.lblP2MixDwellB.AutoSize = true;
            // 
            // nudP2MixDwellB
            // 
            this.nudP2MixDwellB.Location = new System.Drawing.Point(6, 82);
            this.nudP2MixDwellB.Name = "nudP2MixDwellB";
            this.nudP2MixDwellB.Size = new System.Drawing.Size(70, 20);
            this.nudP2MixDwellB.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudP2MixDwellB.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP2MixMixM
            // 
            this.lblP2MixMixM.Location = new System.Drawing.Point(150, 64);
            this.lblP2MixMixM.Name = "lblP2MixMixM";
            this.lblP2MixMixM.Text = "MixM";
            this.lblP2MixMixM.AutoSize = true;
            // 
            // nudP2MixMixM
            // 
            this.nudP2MixMixM.Location = new System.Drawing.Point(150, 82);
            this.nudP2MixMixM.Name = "nudP2MixMixM";
            this.nudP2MixMixM.Size = new System.Drawing.Size(70, 20);
            this.nudP2MixMixM.DecimalPlaces = 1;
            this.nudP2MixMixM.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP2MixMixM.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudP2MixMixM.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP2MixDwellM
            // 
            this.lblP2MixDwellM.Location = new System.Drawing.Point(6, 120);
            this.lblP2MixDwellM.Name = "lblP2MixDwellM";
            this.lblP2MixDwellM.Text = "DwellM";
            this.lblP2MixDwellM.AutoSize = true;
            // 
            // nudP2MixDwellM
            // 
            this.nudP2MixDwellM.Location = new System.Drawing.Point(6, 138);
            this.nudP2MixDwellM.Name = "nudP2MixDwellM";
            this.nudP2MixDwellM.Size = new System.Drawing.Size(70, 20);
            this.nudP2MixDwellM.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudP2MixDwellM.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP2MixRepeatCount
            // 
            this.lblP2MixRepeatCount.Location = new System.Drawing.Point(150, 120);
            this.lblP2MixRepeatCount.Name = "lblP2MixRepeatCount";
            this.lblP2MixRepeatCount.Text = "RepeatCount";
            this.lblP2MixRepeatCount.AutoSize = true;
            // 
            // nudP2MixRepeatCount
            // 
            this.nudP2MixRepeatCount.Location = new System.Drawing.Point(150, 138);
            this.nudP2MixRepeatCount.Name = "nudP2MixRepeatCount";
            this.nudP2MixRepeatCount.Size = new System.Drawing.Size(70, 20);
            this.nudP2MixRepeatCount.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudP2MixRepeatCount.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // txtP2MixRpmT2B
            // 
            this.txtP2MixRpmT2B.Location = new System.Drawing.Point(80, 20);
            this.txtP2MixRpmT2B.Name = "txtP2MixRpmT2B";
            this.txtP2MixRpmT2B.Size = new System.Drawing.Size(64, 30);
            this.txtP2MixRpmT2B.Text = "";
            // 
            // lblP2MixPorfile
            // 
            this.lblP2MixPorfile.Location = new System.Drawing.Point(6, 8);
            this.lblP2MixPorfile.Name = "lblP2MixPorfile";
            this.lblP2MixPorfile.Text = "PROFILE";
            this.lblP2MixPorfile.AutoSize = true;
            // 
            // comboP2MixPorfile
            // 
            this.comboP2MixPorfile.Location = new System.Drawing.Point(6, 26);
            this.comboP2MixPorfile.Name = "comboP2MixPorfile";
            this.comboP2MixPorfile.Size = new System.Drawing.Size(200, 21);
            this.comboP2MixPorfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnP2EditMixProfile
            // 
            this.btnP2EditMixProfile.Location = new System.Drawing.Point(6, 58);
            this.btnP2EditMixProfile.Name = "btnP2EditMixProfile";
            this.btnP2EditMixProfile.Size = new System.Drawing.Size(100, 25);
            this.btnP2EditMixProfile.Text = "EDIT";
            this.btnP2EditMixProfile.UseVisualStyleBackColor = true;
            this.btnP2EditMixProfile.Click += new System.EventHandler(this.btnP2EditMixProfile_Click);
            // 
            // tabProgram3
            // 
            this.tabProgram3.Name = "tabProgram3";
            this.tabProgram3.Text = "Cup 4";
            this.tabProgram3.UseVisualStyleBackColor = true;
            // 
            // lblP3CupVolume
            // 
            this.lblP3CupVolume.Location = new System.Drawing.Point(6, 8);
            this.lblP3CupVolume.Name = "lblP3CupVolume";
            this.lblP3CupVolume.Text = "VOLUME";
            this.lblP3CupVolume.AutoSize = true;
            // 
            // txtP3CupVolume
            // 
            this.txtP3CupVolume.Location = new System.Drawing.Point(60, 8);
            this.txtP3CupVolume.Name = "txtP3CupVolume";
            this.txtP3CupVolume.Text = "0";
            this.txtP3CupVolume.AutoSize = true;
            // 
            // lblP3CupHeight
            // 
            this.lblP3CupHeight.Location = new System.Drawing.Point(180, 8);
            this.lblP3CupHeight.Name = "lblP3CupHeight";
            this.lblP3CupHeight.Text = "HEIGHT";
            this.lblP3CupHeight.AutoSize = true;
            // 
            // txtP3CupHeight
            // 
            this.txtP3CupHeight.Location = new System.Drawing.Point(234, 8);
            this.txtP3CupHeight.Name = "txtP3CupHeight";
            this.txtP3CupHeight.Text = "0";
            this.txtP3CupHeight.AutoSize = true;
            // 
            // lblP3CupTotal
            // 
            this.lblP3CupTotal.Location = new System.Drawing.Point(354, 8);
            this.lblP3CupTotal.Name = "lblP3CupTotal";
            this.lblP3CupTotal.Text = "TOTAL";
            this.lblP3CupTotal.AutoSize = true;
            // 
            // txtP3CupTotal
            // 
            this.txtP3CupTotal.Location = new System.Drawing.Point(408, 8);
            this.txtP3CupTotal.Name = "txtP3CupTotal";
            this.txtP3CupTotal.Text = "0";
            this.txtP3CupTotal.AutoSize = true;
            // 
            // gbP3FlavorQtys
            // 
            this.gbP3FlavorQtys.Location = new System.Drawing.Point(6, 30);
            this.gbP3FlavorQtys.Name = "gbP3FlavorQtys";
            this.gbP3FlavorQtys.Size = new System.Drawing.Size(300, 110);
            this.gbP3FlavorQtys.Text = "FLAVORS";
            // 
            // lblP3Flavor0
            // 
            this.lblP3Flavor0.Location = new System.Drawing.Point(8, 22);
            this.lblP3Flavor0.Name = "lblP3Flavor0";
            this.lblP3Flavor0.Text = "None";
            this.lblP3Flavor0.AutoSize = true;
            // 
            // nudP3Flavor0
            // 
            this.nudP3Flavor0.Location = new System.Drawing.Point(200, 20);
            this.nudP3Flavor0.Name = "nudP3Flavor0";
            this.nudP3Flavor0.Size = new System.Drawing.Size(80, 20);
            this.nudP3Flavor0.DecimalPlaces = 1;
            this.nudP3Flavor0.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP3Flavor0.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudP3Flavor0.ValueChanged += new System.EventHandler(this.vCupTotalValueChanged);
            this.nudP3Flavor0.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP3Flavor1
            // 
            this.lblP3Flavor1.Location = new System.Drawing.Point(8, 50);
            this.lblP3Flavor1.Name = "lblP3Flavor1";
            this.lblP3Flavor1.Text = "None";
            this.lblP3Flavor1.AutoSize = true;
            // 
            // nudP3Flavor1
            // 
            this.nudP3Flavor1.Location = new System.Drawing.Point(200, 48);
            this.nudP3Flavor1.Name = "nudP3Flavor1";
            this.nudP3Flavor1.Size = new System.Drawing.Size(80, 20);
            this.nudP3Flavor1.DecimalPlaces = 1;
            this.nudP3Flavor1.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP3Flavor1.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudP3Flavor1.ValueChanged += new System.EventHandler(this.vCupTotalValueChanged);
            this.nudP3Flavor1.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP3Flavor2
            // 
            this.lblP3Flavor2.Location = new System.Drawing.Point(8, 78);
            this.lblP3Flavor2.Name = "lblP3Flavor2";
            this.lblP3Flavor2.Text = "None";
            this.lblP3Flavor2.AutoSize = true;
            // 
            // nudP3Flavor2
            // 
            this.nudP3Flavor2.Location = new System.Drawing.Point(200, 76);
            this.nudP3Flavor2.Name = "nudP3Flavor2";
            this.nudP3Flavor2.Size = new System.Drawing.Size(80, 20);
            this.nudP3Flavor2.DecimalPlaces = 1;
            this.nudP3Flavor2.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP3Flavor2.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudP3Flavor2.ValueChanged += new System.EventHandler(this.vCupTotalValueChanged);
            this.nudP3Flavor2.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP3WaterQty
            // 
            this.lblP3WaterQty.Location = new System.Drawing.Point(320, 40);
            this.lblP3WaterQty.Name = "lblP3WaterQty";
            this.lblP3WaterQty.Text = "WATER";
            this.lblP3WaterQty.AutoSize = true;
            // 
            // nudP3WaterQty
            // 
            this.nudP3WaterQty.Location = new System.Drawing.Point(450, 38);
            this.nudP3WaterQty.Name = "nudP3WaterQty";
            this.nudP3WaterQty.Size = new System.Drawing.Size(80, 20);
            this.nudP3WaterQty.DecimalPlaces = 1;
            this.nudP3WaterQty.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP3WaterQty.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudP3WaterQty.ValueChanged += new System.EventHandler(this.vCupTotalValueChanged);
            this.nudP3WaterQty.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP3IceQty
            // 
            this.lblP3IceQty.Location = new System.Drawing.Point(320, 68);
            this.lblP3IceQty.Name = "lblP3IceQty";
            this.lblP3IceQty.Text = "ICE";
            this.lblP3IceQty.AutoSize = true;
            // 
            // nudP3IceQty
            // 
            this.nudP3IceQty.Location = new System.Drawing.Point(450, 66);
            this.nudP3IceQty.Name = "nudP3IceQty";
            this.nudP3IceQty.Size = new System.Drawing.Size(80, 20);
            this.nudP3IceQty.DecimalPlaces = 1;
            this.nudP3IceQty.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP3IceQty.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudP3IceQty.ValueChanged += new System.EventHandler(this.vCupTotalValueChanged);
            this.nudP3IceQty.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP3IcePause
            // 
            this.lblP3IcePause.Location = new System.Drawing.Point(320, 96);
            this.lblP3IcePause.Name = "lblP3IcePause";
            this.lblP3IcePause.Text = "ICE PAUSE";
            this.lblP3IcePause.AutoSize = true;
            // 
            // nudP3IcePause
            // 
            this.nudP3IcePause.Location = new System.Drawing.Point(450, 94);
            this.nudP3IcePause.Name = "nudP3IcePause";
            this.nudP3IcePause.Size = new System.Drawing.Size(80, 20);
            this.nudP3IcePause.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudP3IcePause.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
            this.nudP3IcePause.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            this.nudP3IcePause.Validating += new System.ComponentModel.CancelEventHandler(this.nudProgramIcePause_Validating);
            // 
            // lblP3IcePauseTypical
            // 
            this.lblP3IcePauseTypical.Location = new System.Drawing.Point(536, 96);
            this.lblP3IcePauseTypical.Name = "lblP3IcePauseTypical";
            this.lblP3IcePauseTypical.Text = "";
            this.lblP3IcePauseTypical.AutoSize = true;
            // 
            // cbP3EnableBlend
            // 
            this.cbP3EnableBlend.Location = new System.Drawing.Point(6, 148);
            this.cbP3EnableBlend.Name = "cbP3EnableBlend";
            this.cbP3EnableBlend.Size = new System.Drawing.Size(200, 17);
            this.cbP3EnableBlend.Text = "ENABLE BLEND";
            this.cbP3EnableBlend.AutoSize = true;
            this.cbP3EnableBlend.UseVisualStyleBackColor = true;
            this.cbP3EnableBlend.CheckedChanged += new System.EventHandler(this.cbP3EnableBlend_CheckedChanged);
            // 
            // tabP3BlendProfile
            // 
            this.tabP3BlendProfile.Location = new System.Drawing.Point(6, 170);
            this.tabP3BlendProfile.Name = "tabP3BlendProfile";
            this.tabP3BlendProfile.Size = new System.Drawing.Size(304, 270);
            this.tabP3BlendProfile.SelectedIndex = 0;
            // 
            // tabP3BlendProfileStandard
            // 
            this.tabP3BlendProfileStandard.Name = "tabP3BlendProfileStandard";
            this.tabP3BlendProfileStandard.Text = "Standard";
            this.tabP3BlendProfileStandard.UseVisualStyleBackColor = true;
            // 
            // tabP3BlendProfileExtended
            // 
            this.tabP3BlendProfileExtended.Name = "tabP3BlendProfileExtended";
            this.tabP3BlendProfileExtended.Text = "Extended";
            this.tabP3BlendProfileExtended.UseVisualStyleBackColor = true;
            // 
            // lblP3BlendRpmT2B
            // 
            this.lblP3BlendRpmT2B.Location = new System.Drawing.Point(6, 8);
            this.lblP3BlendRpmT2B.Name = "lblP3BlendRpmT2B";
            this.lblP3BlendRpmT2B.Text = "RpmT2B";
            this.lblP3BlendRpmT2B.AutoSize = true;
            // 
            // nudP3BlendRpmT2B
            // 
            this.nudP3BlendRpmT2B.Location = new System.Drawing.Point(6, 26);
            this.nudP3BlendRpmT2B.Name = "nudP3BlendRpmT2B";
            this.nudP3BlendRpmT2B.Size = new System.Drawing.Size(70, 20);
            this.nudP3BlendRpmT2B.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudP3BlendRpmT2B.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP3BlendSpeed
            // 
            this.lblP3BlendSpeed.Location = new System.Drawing.Point(150, 8);
            this.lblP3BlendSpeed.Name = "lblP3BlendSpeed";
            this.lblP3BlendSpeed.Text = "Speed";
            this.lblP3BlendSpeed.AutoSize = true;
            // 
            // nudP3BlendSpeed
            // 
            this.nudP3BlendSpeed.Location = new System.Drawing.Point(150, 26);
            this.nudP3BlendSpeed.Name = "nudP3BlendSpeed";
            this.nudP3BlendSpeed.Size = new System.Drawing.Size(70, 20);
            this.nudP3BlendSpeed.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudP3BlendSpeed.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP3BlendDwellB
            // 
            this.lblP3BlendDwellB.Location = new System.Drawing.Point(6, 64);
            this.lblP3BlendDwellB.Name = "lblP3BlendDwellB";
            this.lblP3BlendDwellB.Text = "DwellB";
            this.lblP3BlendDwellB.AutoSize = true;
            // 
            // nudP3BlendDwellB
            // 
            this.nudP3BlendDwellB.Location = new System.Drawing.Point(6, 82);
            this.nudP3BlendDwellB.Name = "nudP3BlendDwellB";
            this.nudP3BlendDwellB.Size = new System.Drawing.Size(70, 20);
            this.nudP3BlendDwellB.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudP3BlendDwellB.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP3BlendMixM
            // 
            this.lblP3BlendMixM.Location = new System.Drawing.Point(150, 64);
            this.lblP3BlendMixM.Name = "lblP3BlendMixM";
            this.lblP3BlendMixM.Text = "MixM";
            this.lblP3BlendMixM.AutoSize = true;
            // 
            // nudP3BlendMixM
            // 
            this.nudP3BlendMixM.Location = new System.Drawing.Point(150, 82);
            this.nudP3BlendMixM.Name = "nudP3BlendMixM";
            this.nudP3BlendMixM.Size = new System.Drawing.Size(70, 20);
            this.nudP3BlendMixM.DecimalPlaces = 1;
            this.nudP3BlendMixM.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP3BlendMixM.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudP3BlendMixM.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP3BlendDwellM
            // 
            this.lblP3BlendDwellM.Location = new System.Drawing.Point(6, 120);
            this.lblP3BlendDwellM.Name = "lblP3BlendDwellM";
            this.lblP3BlendDwellM.Text = "DwellM";
            this.lblP3BlendDwellM.AutoSize = true;
            // 
            // nudP3BlendDwellM
            // 
            this.nudP3BlendDwellM.Location = new System.Drawing.Point(6, 138);
            this.nudP3BlendDwellM.Name = "nudP3BlendDwellM";
            this.nudP3BlendDwellM.Size = new System.Drawing.Size(70, 20);
            this.nudP3BlendDwellM.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudP3BlendDwellM.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP3BlendRepeatCount
            // 
            this.lblP3BlendRepeatCount.Location = new System.Drawing.Point(150, 120);
            this.lblP3BlendRepeatCount.Name = "lblP3BlendRepeatCount";
            this.lblP3BlendRepeatCount.Text = "RepeatCount";
            this.lblP3BlendRepeatCount.AutoSize = true;
            // 
            // nudP3BlendRepeatCount
            // 
            this.nudP3BlendRepeatCount.Location = new System.Drawing.Point(150, 138);
            this.nudP3BlendRepeatCount.Name = "nudP3BlendRepeatCount";
            this.nudP3BlendRepeatCount.Size = new System.Drawing.Size(70, 20);
            this.nudP3BlendRepeatCount.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudP3BlendRepeatCount.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // txtP3BlendRpmT2B
            // 
            this.txtP3BlendRpmT2B.Location = new System.Drawing.Point(80, 20);
            this.txtP3BlendRpmT2B.Name = "txtP3BlendRpmT2B";
            this.txtP3BlendRpmT2B.Size = new System.Drawing.Size(64, 30);
            this.txtP3BlendRpmT2B.Text = "";
            // 
            // lblP3BlendPorfile
            // 
            this.lblP3BlendPorfile.Location = new System.Drawing.Point(6, 8);
            this.lblP3BlendPorfile.Name = "lblP3BlendPorfile";
            this.lblP3BlendPorfile.Text = "PROFILE";
            this.lblP3BlendPorfile.AutoSize = true;
            // 
            // comboP3BlendPorfile
            // 
            this.comboP3BlendPorfile.Location = new System.Drawing.Point(6, 26);
            this.comboP3BlendPorfile.Name = "comboP3BlendPorfile";
            this.comboP3BlendPorfile.Size = new System.Drawing.Size(200, 21);
            this.comboP3BlendPorfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnP3EditBlendProfile
            // 
            this.btnP3EditBlendProfile.Location = new System.Drawing.Point(6, 58);
            this.btnP3EditBlendProfile.Name = "btnP3EditBlendProfile";
            this.btnP3EditBlendProfile.Size = new System.Drawing.Size(100, 25);
            this.btnP3EditBlendProfile.Text = "EDIT";
            this.btnP3EditBlendProfile.UseVisualStyleBackColor = true;
            this.btnP3EditBlendProfile.Click += new System.EventHandler(this.btnP3EditBlendProfile_Click);
            // 
            // tabP3MixProfile
            // 
            this.tabP3MixProfile.Location = new System.Drawing.Point(316, 170);
            this.tabP3MixProfile.Name = "tabP3MixProfile";
            this.tabP3MixProfile.Size = new System.Drawing.Size(304, 270);
            this.tabP3MixProfile.SelectedIndex = 0;
            // 
            // tabP3MixProfileStandard
            // 
            this.tabP3MixProfileStandard.Name = "tabP3MixProfileStandard";
            this.tabP3MixProfileStandard.Text = "Standard";
            this.tabP3MixProfileStandard.UseVisualStyleBackColor = true;
            // 
            // tabP3MixProfileExtended
            // 
            this.tabP3MixProfileExtended.Name = "tabP3MixProfileExtended";
            this.tabP3MixProfileExtended.Text = "Extended";
            this.tabP3MixProfileExtended.UseVisualStyleBackColor = true;
            // 
            // lblP3MixRpmT2B
            // 
            this.lblP3MixRpmT2B.Location = new System.Drawing.Point(6, 8);
            this.lblP3MixRpmT2B.Name = "lblP3MixRpmT2B";
            this.lblP3MixRpmT2B.Text = "RpmT2B";
            this.lblP3MixRpmT2B.AutoSize = true;
            // 
            // nudP3MixRpmT2B
            // 
            this.nudP3MixRpmT2B.Location = new System.Drawing.Point(6, 26);
            this.nudP3MixRpmT2B.Name = "nudP3MixRpmT2B";
            this.nudP3MixRpmT2B.Size = new System.Drawing.Size(70, 20);
            this.nudP3MixRpmT2B.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudP3MixRpmT2B.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP3MixSpeed
            // 
            this.lblP3MixSpeed.Location = new System.Drawing.Point(150, 8);
            this.lblP3MixSpeed.Name = "lblP3MixSpeed";
            this.lblP3MixSpeed.Text = "Speed";
            this.lblP3MixSpeed.AutoSize = true;
            // 
            // nudP3MixSpeed
            // 
            this.nudP3MixSpeed.Location = new System.Drawing.Point(150, 26);
            this.nudP3MixSpeed.Name = "nudP3MixSpeed";
            this.nudP3MixSpeed.Size = new System.Drawing.Size(70, 20);
            this.nudP3MixSpeed.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudP3MixSpeed.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP3MixDwellB
            // 
            this.lblP3MixDwellB.Location = new System.Drawing.Point(6, 64);
            this.lblP3MixDwellB.Name = "lblP3MixDwellB";
            this.lblP3MixDwellB.Text = "DwellB";
            this.lblP3MixDwellB.AutoSize = true;
            // 
            // nudP3MixDwellB
            // 
            this.nudP3MixDwellB.Location = new System.Drawing.Point(6, 82);
            this.nudP3MixDwellB.Name = "nudP3MixDwellB";
            this.nudP3MixDwellB.Size = new System.Drawing.Size(70, 20);
            this.nudP3MixDwellB.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudP3MixDwellB.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP3MixMixM
            // 
            this.lblP3MixMixM.Location = new System.Drawing.Point(150, 64);
            this.lblP3MixMixM.Name = "lblP3MixMixM";
            this.lblP3MixMixM.Text = "MixM";
            this.lblP3MixMixM.AutoSize = true;
            // 
            // nudP3MixMixM
            // 
            this.nudP3MixMixM.Location = new System.Drawing.Point(150, 82);
            this.nudP3MixMixM.Name = "nudP3MixMixM";
            this.nudP3MixMixM.Size = new System.Drawing.Size(70, 20);
            this.nudP3MixMixM.DecimalPlaces = 1;
            this.nudP3MixMixM.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudP3MixMixM.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudP3MixMixM.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP3MixDwellM
            // 
            this.lblP3MixDwellM.Location = new System.Drawing.Point(6, 120);
            this.lblP3MixDwellM.Name = "lblP3MixDwellM";
            this.lblP3MixDwellM.Text = "DwellM";
            this.lblP3MixDwellM.AutoSize = true;
            // 
            // nudP3MixDwellM
            // 
            this.nudP3MixDwellM.Location = new System.Drawing.Point(6, 138);
            this.nudP3MixDwellM.Name = "nudP3MixDwellM";
            this.nudP3MixDwellM.Size = new System.Drawing.Size(70, 20);
            this.nudP3MixDwellM.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudP3MixDwellM.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // lblP3MixRepeatCount
            // 
            this.lblP3MixRepeatCount.Location = new System.Drawing.Point(150, 120);
            this.lblP3MixRepeatCount.Name = "lblP3MixRepeatCount";
            this.lblP3MixRepeatCount.Text = "RepeatCount";
            this.lblP3MixRepeatCount.AutoSize = true;
            // 
            // nudP3MixRepeatCount
            // 
            this.nudP3MixRepeatCount.Location = new System.Drawing.Point(150, 138);
            this.nudP3MixRepeatCount.Name = "nudP3MixRepeatCount";
            this.nudP3MixRepeatCount.Size = new System.Drawing.Size(70, 20);
            this.nudP3MixRepeatCount.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudP3MixRepeatCount.ValueChanged += new System.EventHandler(this.nudProgram_ValueChanged);
            // 
            // txtP3MixRpmT2B
            // 
            this.txtP3MixRpmT2B.Location = new System.Drawing.Point(80, 20);
            this.txtP3MixRpmT2B.Name = "txtP3MixRpmT2B";
            this.txtP3MixRpmT2B.Size = new System.Drawing.Size(64, 30);
            this.txtP3MixRpmT2B.Text = "";
            // 
            // lblP3MixPorfile
            // 
            this.lblP3MixPorfile.Location = new System.Drawing.Point(6, 8);
            this.lblP3MixPorfile.Name = "lblP3MixPorfile";
            this.lblP3MixPorfile.Text = "PROFILE";
            this.lblP3MixPorfile.AutoSize = true;
            // 
            // comboP3MixPorfile
            // 
            this.comboP3MixPorfile.Location = new System.Drawing.Point(6, 26);
            this.comboP3MixPorfile.Name = "comboP3MixPorfile";
            this.comboP3MixPorfile.Size = new System.Drawing.Size(200, 21);
            this.comboP3MixPorfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnP3EditMixProfile
            // 
            this.btnP3EditMixProfile.Location = new System.Drawing.Point(6, 58);
            this.btnP3EditMixProfile.Name = "btnP3EditMixProfile";
            this.btnP3EditMixProfile.Size = new System.Drawing.Size(100, 25);
            this.btnP3EditMixProfile.Text = "EDIT";
            this.btnP3EditMixProfile.UseVisualStyleBackColor = true;
            this.btnP3EditMixProfile.Click += new System.EventHandler(this.btnP3EditMixProfile_Click);
            // 
            // gbMixinsQtys
            // 
            this.gbMixinsQtys.Location = new System.Drawing.Point(8, 526);
            this.gbMixinsQtys.Name = "gbMixinsQtys";
            this.gbMixinsQtys.Size = new System.Drawing.Size(634, 106);
            this.gbMixinsQtys.Text = "MIXINS QUANTITIES";
            // 
            // lblMixin0Qty
            // 
            this.lblMixin0Qty.Location = new System.Drawing.Point(8, 22);
            this.lblMixin0Qty.Name = "lblMixin0Qty";
            this.lblMixin0Qty.Text = "None";
            this.lblMixin0Qty.AutoSize = true;
            // 
            // txtMixin0Qty
            // 
            this.txtMixin0Qty.Location = new System.Drawing.Point(8, 44);
            this.txtMixin0Qty.Name = "txtMixin0Qty";
            this.txtMixin0Qty.Size = new System.Drawing.Size(145, 20);
            this.txtMixin0Qty.MaxLength = 6;
            this.txtMixin0Qty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMixin0Qty_KeyPress);
            this.txtMixin0Qty.TextChanged += new System.EventHandler(this.txtMixin0Qty_TextChanged);
            // 
            // lblMixin1Qty
            // 
            this.lblMixin1Qty.Location = new System.Drawing.Point(163, 22);
            this.lblMixin1Qty.Name = "lblMixin1Qty";
            this.lblMixin1Qty.Text = "None";
            this.lblMixin1Qty.AutoSize = true;
            // 
            // txtMixin1Qty
            // 
            this.txtMixin1Qty.Location = new System.Drawing.Point(163, 44);
            this.txtMixin1Qty.Name = "txtMixin1Qty";
            this.txtMixin1Qty.Size = new System.Drawing.Size(145, 20);
            this.txtMixin1Qty.MaxLength = 6;
            this.txtMixin1Qty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMixin1Qty_KeyPress);
            this.txtMixin1Qty.TextChanged += new System.EventHandler(this.txtMixin1Qty_TextChanged);
            // 
            // lblMixin2Qty
            // 
            this.lblMixin2Qty.Location = new System.Drawing.Point(318, 22);
            this.lblMixin2Qty.Name = "lblMixin2Qty";
            this.lblMixin2Qty.Text = "None";
            this.lblMixin2Qty.AutoSize = true;
            // 
            // txtMixin2Qty
            // 
            this.txtMixin2Qty.Location = new System.Drawing.Point(318, 44);
            this.txtMixin2Qty.Name = "txtMixin2Qty";
            this.txtMixin2Qty.Size = new System.Drawing.Size(145, 20);
            this.txtMixin2Qty.MaxLength = 6;
            this.txtMixin2Qty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMixin2Qty_KeyPress);
            this.txtMixin2Qty.TextChanged += new System.EventHandler(this.txtMixin2Qty_TextChanged);
            // 
            // lblMixin3Qty
            // 
            this.lblMixin3Qty.Location = new System.Drawing.Point(473, 22);
            this.lblMixin3Qty.Name = "lblMixin3Qty";
            this.lblMixin3Qty.Text = "None";
            this.lblMixin3Qty.AutoSize = true;
            // 
            // txtMixin3Qty
            // 
            this.txtMixin3Qty.Location = new System.Drawing.Point(473, 44);
            this.txtMixin3Qty.Name = "txtMixin3Qty";
            this.txtMixin3Qty.Size = new System.Drawing.Size(145, 20);
            this.txtMixin3Qty.MaxLength = 6;
            this.txtMixin3Qty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMixin3Qty_KeyPress);
            this.txtMixin3Qty.TextChanged += new System.EventHandler(this.txtMixin3Qty_TextChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(346, 656);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 32);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSaveRecipe
            // 
            this.btnSaveRecipe.Location = new System.Drawing.Point(456, 656);
            this.btnSaveRecipe.Name = "btnSaveRecipe";
            this.btnSaveRecipe.Size = new System.Drawing.Size(100, 32);
            this.btnSaveRecipe.Text = "Save Recipe";
            this.btnSaveRecipe.UseVisualStyleBackColor = true;
            this.btnSaveRecipe.Click += new System.EventHandler(this.btnSaveRecipe_Click);
            this.gbEditRecipe.Controls.Add(this.lblRecipeImage);
            this.gbEditRecipe.Controls.Add(this.picRecipeImage);
            this.gbEditRecipe.Controls.Add(this.btnNewImage);
            this.gbEditRecipe.Controls.Add(this.lblRecipeName);
            this.gbEditRecipe.Controls.Add(this.txtRecipeName);
            this.gbEditRecipe.Controls.Add(this.btnPrevLang);
            this.gbEditRecipe.Controls.Add(this.txtLanguageName);
            this.gbEditRecipe.Controls.Add(this.btnNextLang);
            this.gbMixins.Controls.Add(this.lstViewFlavors);
            this.gbMixins.Controls.Add(this.btnEditFlavorsList);
            this.gbMixins.Controls.Add(this.lstViewMixins);
            this.gbMixins.Controls.Add(this.btnEditMixinsList);
            this.gbMixins.Controls.Add(this.lstViewCups);
            this.gbMixins.Controls.Add(this.btnEditCupsList);
            this.gbMixinPrograms.Controls.Add(this.lstMixinPrograms);
            this.gbMixinPrograms.Controls.Add(this.btnAddMixinProg);
            this.gbMixinPrograms.Controls.Add(this.btnDeleteMixinProg);
            this.gbMixinPrograms.Controls.Add(this.comMixin0);
            this.gbMixinPrograms.Controls.Add(this.comMixin1);
            this.gbMixinPrograms.Controls.Add(this.comMixin2);
            this.gbMixinPrograms.Controls.Add(this.comMixin3);
            this.gbPrograms.Controls.Add(this.btnSelectTemplate);
            this.gbPrograms.Controls.Add(this.btnSaveTemplate);
            this.gbPrograms.Controls.Add(this.tabPrograms);
            this.gbPrograms.Controls.Add(this.gbMixinsQtys);
            this.tabPrograms.Controls.Add(this.tabProgram0);
            this.tabPrograms.Controls.Add(this.tabProgram1);
            this.tabPrograms.Controls.Add(this.tabProgram2);
            this.tabPrograms.Controls.Add(this.tabProgram3);
            this.tabProgram0.Controls.Add(this.lblP0CupVolume);
            this.tabProgram0.Controls.Add(this.txtP0CupVolume);
            this.tabProgram0.Controls.Add(this.lblP0CupHeight);
            this.tabProgram0.Controls.Add(this.txtP0CupHeight);
            this.tabProgram0.Controls.Add(this.lblP0CupTotal);
            this.tabProgram0.Controls.Add(this.txtP0CupTotal);
            this.tabProgram0.Controls.Add(this.gbP0FlavorQtys);
            this.tabProgram0.Controls.Add(this.lblP0WaterQty);
            this.tabProgram0.Controls.Add(this.nudP0WaterQty);
            this.tabProgram0.Controls.Add(this.lblP0IceQty);
            this.tabProgram0.Controls.Add(this.nudP0IceQty);
            this.tabProgram0.Controls.Add(this.lblP0IcePause);
            this.tabProgram0.Controls.Add(this.nudP0IcePause);
            this.tabProgram0.Controls.Add(this.lblP0IcePauseTypical);
            this.tabProgram0.Controls.Add(this.cbP0EnableBlend);
            this.tabProgram0.Controls.Add(this.tabP0BlendProfile);
            this.tabProgram0.Controls.Add(this.tabP0MixProfile);
            this.gbP0FlavorQtys.Controls.Add(this.lblP0Flavor0);
            this.gbP0FlavorQtys.Controls.Add(this.nudP0Flavor0);
            this.gbP0FlavorQtys.Controls.Add(this.lblP0Flavor1);
            this.gbP0FlavorQtys.Controls.Add(this.nudP0Flavor1);
            this.gbP0FlavorQtys.Controls.Add(this.lblP0Flavor2);
            this.gbP0FlavorQtys.Controls.Add(this.nudP0Flavor2);
            this.tabP0BlendProfile.Controls.Add(this.tabP0BlendProfileStandard);
            this.tabP0BlendProfile.Controls.Add(this.tabP0BlendProfileExtended);
            this.tabP0BlendProfileStandard.Controls.Add(this.lblP0BlendRpmT2B);
            this.tabP0BlendProfileStandard.Controls.Add(this.nudP0BlendRpmT2B);
            this.tabP0BlendProfileStandard.Controls.Add(this.lblP0BlendSpeed);
            this.tabP0BlendProfileStandard.Controls.Add(this.nudP0BlendSpeed);
            this.tabP0BlendProfileStandard.Controls.Add(this.lblP0BlendDwellB);
            this.tabP0BlendProfileStandard.Controls.Add(this.nudP0BlendDwellB);
            this.tabP0BlendProfileStandard.Controls.Add(this.lblP0BlendMixM);
            this.tabP0BlendProfileStandard.Controls.Add(this.nudP0BlendMixM);
            this.tabP0BlendProfileStandard.Controls.Add(this.lblP0BlendDwellM);
            this.tabP0BlendProfileStandard.Controls.Add(this.nudP0BlendDwellM);
            this.tabP0BlendProfileStandard.Controls.Add(this.lblP0BlendRepeatCount);
            this.tabP0BlendProfileStandard.Controls.Add(this.nudP0BlendRepeatCount);
            this.tabP0BlendProfileStandard.Controls.Add(this.txtP0BlendRpmT2B);
            this.tabP0BlendProfileExtended.Controls.Add(this.lblP0BlendPorfile);
            this.tabP0BlendProfileExtended.Controls.Add(this.comboP0BlendPorfile);
            this.tabP0BlendProfileExtended.Controls.Add(this.btnP0EditBlendProfile);
            this.tabP0MixProfile.Controls.Add(this.tabP0MixProfileStandard);
            this.tabP0MixProfile.Controls.Add(this.tabP0MixProfileExtended);
            this.tabP0MixProfileStandard.Controls.Add(this.lblP0MixRpmT2B);
            this.tabP0MixProfileStandard.Controls.Add(this.nudP0MixRpmT2B);
            this.tabP0MixProfileStandard.Controls.Add(this.lblP0MixSpeed);
            this.tabP0MixProfileStandard.Controls.Add(this.nudP0MixSpeed);
            this.tabP0MixProfileStandard.Controls.Add(this.lblP0MixDwellB);
            this.tabP0MixProfileStandard.Controls.Add(this.nudP0MixDwellB);
            this.tabP0MixProfileStandard.Controls.Add(this.lblP0MixMixM);
            this.tabP0MixProfileStandard.Controls.Add(this.nudP0MixMixM);
            this.tabP0MixProfileStandard.Controls.Add(this.lblP0MixDwellM);
            this.tabP0MixProfileStandard.Controls.Add(this.nudP0MixDwellM);
            this.tabP0MixProfileStandard.Controls.Add(this.lblP0MixRepeatCount);
            this.tabP0MixProfileStandard.Controls.Add(this.nudP0MixRepeatCount);
            this.tabP0MixProfileStandard.Controls.Add(this.txtP0MixRpmT2B);
            this.tabP0MixProfileExtended.Controls.Add(this.lblP0MixPorfile);
            this.tabP0MixProfileExtended.Controls.Add(this.comboP0MixPorfile);
            this.tabP0MixProfileExtended.Controls.Add(this.btnP0EditMixProfile);
            this.tabProgram1.Controls.Add(this.lblP1CupVolume);
            this.tabProgram1.Controls.Add(this.txtP1CupVolume);
            this.tabProgram1.Controls.Add(this.lblP1CupHeight);
            this.tabProgram1.Controls.Add(this.txtP1CupHeight);
            this.tabProgram1.Controls.Add(this.lblP1CupTotal);
            this.tabProgram1.Controls.Add(this.txtP1CupTotal);
            this.tabProgram1.Controls.Add(this.gbP1FlavorQtys);
            this.tabProgram1.Controls.Add(this.lblP1WaterQty);
            this.tabProgram1.Controls.Add(this.nudP1WaterQty);
            this.tabProgram1.Controls.Add(this.lblP1IceQty);
            this.tabProgram1.Controls.Add(this.nudP1IceQty);
            this.tabProgram1.Controls.Add(this.lblP1IcePause);
            this.tabProgram1.Controls.Add(this.nudP1IcePause);
            this.tabProgram1.Controls.Add(this.lblP1IcePauseTypical);
            this.tabProgram1.Controls.Add(this.cbP1EnableBlend);
            this.tabProgram1.Controls.Add(this.tabP1BlendProfile);
            this.tabProgram1.Controls.Add(this.tabP1MixProfile);
            this.gbP1FlavorQtys.Controls.Add(this.lblP1Flavor0);
            this.gbP1FlavorQtys.Controls.Add(this.nudP1Flavor0);
            this.gbP1FlavorQtys.Controls.Add(this.lblP1Flavor1);
            this.gbP1FlavorQtys.Controls.Add(this.nudP1Flavor1);
            this.gbP1FlavorQtys.Controls.Add(this.lblP1Flavor2);
            this.gbP1FlavorQtys.Controls.Add(this.nudP1Flavor2);
            this.tabP1BlendProfile.Controls.Add(this.tabP1BlendProfileStandard);
            this.tabP1BlendProfile.Controls.Add(this.tabP1BlendProfileExtended);
            this.tabP1BlendProfileStandard.Controls.Add(this.lblP1BlendRpmT2B);
            this.tabP1BlendProfileStandard.Controls.Add(this.nudP1BlendRpmT2B);
            this.tabP1BlendProfileStandard.Controls.Add(this.lblP1BlendSpeed);
            this.tabP1BlendProfileStandard.Controls.Add(this.nudP1BlendSpeed);
            this.tabP1BlendProfileStandard.Controls.Add(this.lblP1BlendDwellB);
            this.tabP1BlendProfileStandard.Controls.Add(this.nudP1BlendDwellB);
            this.tabP1BlendProfileStandard.Controls.Add(this.lblP1BlendMixM);
            this.tabP1BlendProfileStandard.Controls.Add(this.nudP1BlendMixM);
            this.tabP1BlendProfileStandard.Controls.Add(this.lblP1BlendDwellM);
            this.tabP1BlendProfileStandard.Controls.Add(this.nudP1BlendDwellM);
            this.tabP1BlendProfileStandard.Controls.Add(this.lblP1BlendRepeatCount);
            this.tabP1BlendProfileStandard.Controls.Add(this.nudP1BlendRepeatCount);
            this.tabP1BlendProfileStandard.Controls.Add(this.txtP1BlendRpmT2B);
            this.tabP1BlendProfileExtended.Controls.Add(this.lblP1BlendPorfile);
            this.tabP1BlendProfileExtended.Controls.Add(this.comboP1BlendPorfile);
            this.tabP1BlendProfileExtended.Controls.Add(this.btnP1EditBlendProfile);
            this.tabP1MixProfile.Controls.Add(this.tabP1MixProfileStandard);
            this.tabP1MixProfile.Controls.Add(this.tabP1MixProfileExtended);
            this.tabP1MixProfileStandard.Controls.Add(this.lblP1MixRpmT2B);
            this.tabP1MixProfileStandard.Controls.Add(this.nudP1MixRpmT2B);
            this.tabP1MixProfileStandard.Controls.Add(this.lblP1MixSpeed);
            this.tabP1MixProfileStandard.Controls.Add(this.nudP1MixSpeed);
            this.tabP1MixProfileStandard.Controls.Add(this.lblP1MixDwellB);
            this.tabP1MixProfileStandard.Controls.Add(this.nudP1MixDwellB);
            this.tabP1MixProfileStandard.Controls.Add(this.lblP1MixMixM);
            this.tabP1MixProfileStandard.Controls.Add(this.nudP1MixMixM);
            this.tabP1MixProfileStandard.Controls.Add(this.lblP1MixDwellM);
            this.tabP1MixProfileStandard.Controls.Add(this.nudP1MixDwellM);
            this.tabP1MixProfileStandard.Controls.Add(this.lblP1MixRepeatCount);
            this.tabP1MixProfileStandard.Controls.Add(this.nudP1MixRepeatCount);
            this.tabP1MixProfileStandard.Controls.Add(this.txtP1MixRpmT2B);
            this.tabP1MixProfileExtended.Controls.Add(this.lblP1MixPorfile);
            this.tabP1MixProfileExtended.Controls.Add(this.comboP1MixPorfile);
            this.tabP1MixProfileExtended.Controls.Add(this.btnP1EditMixProfile);
            this.tabProgram2.Controls.Add(this.lblP2CupVolume);
            this.tabProgram2.Controls.Add(this.txtP2CupVolume);
            this.tabProgram2.Controls.Add(this.lblP2CupHeight);
            this.tabProgram2.Controls.Add(this.txtP2CupHeight);
            this.tabProgram2.Controls.Add(this.lblP2CupTotal);
            this.tabProgram2.Controls.Add(this.txtP2CupTotal);
            this.tabProgram2.Controls.Add(this.gbP2FlavorQtys);
            this.tabProgram2.Controls.Add(this.lblP2WaterQty);
            this.tabProgram2.Controls.Add(this.nudP2WaterQty);
            this.tabProgram2.Controls.Add(this.lblP2IceQty);
            this.tabProgram2.Controls.Add(this.nudP2IceQty);
            this.tabProgram2.Controls.Add(this.lblP2IcePause);
            this.tabProgram2.Controls.Add(this.nudP2IcePause);
            this.tabProgram2.Controls.Add(this.lblP2IcePauseTypical);
            this.tabProgram2.Controls.Add(this.cbP2EnableBlend);
            this.tabProgram2.Controls.Add(this.tabP2BlendProfile);
            this.tabProgram2.Controls.Add(this.tabP2MixProfile);
            this.gbP2FlavorQtys.Controls.Add(this.lblP2Flavor0);
            this.gbP2FlavorQtys.Controls.Add(this.nudP2Flavor0);
            this.gbP2FlavorQtys.Controls.Add(this.lblP2Flavor1);
            this.gbP2FlavorQtys.Controls.Add(this.nudP2Flavor1);
            this.gbP2FlavorQtys.Controls.Add(this.lblP2Flavor2);
            this.gbP2FlavorQtys.Controls.Add(this.nudP2Flavor2);
            this.tabP2BlendProfile.Controls.Add(this.tabP2BlendProfileStandard);
            this.tabP2BlendProfile.Controls.Add(this.tabP2BlendProfileExtended);
            this.tabP2BlendProfileStandard.Controls.Add(this.lblP2BlendRpmT2B);
            this.tabP2BlendProfileStandard.Controls.Add(this.nudP2BlendRpmT2B);
            this.tabP2BlendProfileStandard.Controls.Add(this.lblP2BlendSpeed);
            this.tabP2BlendProfileStandard.Controls.Add(this.nudP2BlendSpeed);
            this.tabP2BlendProfileStandard.Controls.Add(this.lblP2BlendDwellB);
            this.tabP2BlendProfileStandard.Controls.Add(this.nudP2BlendDwellB);
            this.tabP2BlendProfileStandard.Controls.Add(this.lblP2BlendMixM);
            this.tabP2BlendProfileStandard.Controls.Add(this.nudP2BlendMixM);
            this.tabP2BlendProfileStandard.Controls.Add(this.lblP2BlendDwellM);
            this.tabP2BlendProfileStandard.Controls.Add(this.nudP2BlendDwellM);
            this.tabP2BlendProfileStandard.Controls.Add(this.lblP2BlendRepeatCount);
            this.tabP2BlendProfileStandard.Controls.Add(this.nudP2BlendRepeatCount);
            this.tabP2BlendProfileStandard.Controls.Add(this.txtP2BlendRpmT2B);
            this.tabP2BlendProfileExtended.Controls.Add(this.lblP2BlendPorfile);
            this.tabP2BlendProfileExtended.Controls.Add(this.comboP2BlendPorfile);
            this.tabP2BlendProfileExtended.Controls.Add(this.btnP2EditBlendProfile);
            this.tabP2MixProfile.Controls.Add(this.tabP2MixProfileStandard);
            this.tabP2MixProfile.Controls.Add(this.tabP2MixProfileExtended);
            this.tabP2MixProfileStandard.Controls.Add(this.lblP2MixRpmT2B);
            this.tabP2MixProfileStandard.Controls.Add(this.nudP2MixRpmT2B);
            this.tabP2MixProfileStandard.Controls.Add(this.lblP2MixSpeed);
            this.tabP2MixProfileStandard.Controls.Add(this.nudP2MixSpeed);
            this.tabP2MixProfileStandard.Controls.Add(this.lblP2MixDwellB);
            this.tabP2MixProfileStandard.Controls.Add(this.nudP2MixDwellB);
            this.tabP2MixProfileStandard.Controls.Add(this.lblP2MixMixM);
            this.tabP2MixProfileStandard.Controls.Add(this.nudP2MixMixM);
            this.tabP2MixProfileStandard.Controls.Add(this.lblP2MixDwellM);
            this.tabP2MixProfileStandard.Controls.Add(this.nudP2MixDwellM);
            this.tabP2MixProfileStandard.Controls.Add(this.lblP2MixRepeatCount);
            this.tabP2MixProfileStandard.Controls.Add(this.nudP2MixRepeatCount);
            this.tabP2MixProfileStandard.Controls.Add(this.txtP2MixRpmT2B);
            this.tabP2MixProfileExtended.Controls.Add(this.lblP2MixPorfile);
            this.tabP2MixProfileExtended.Controls.Add(this.comboP2MixPorfile);
            this.tabP2MixProfileExtended.Controls.Add(this.btnP2EditMixProfile);
            this.tabProgram3.Controls.Add(this.lblP3CupVolume);
            this.tabProgram3.Controls.Add(this.txtP3CupVolume);
            this.tabProgram3.Controls.Add(this.lblP3CupHeight);
            this.tabProgram3.Controls.Add(this.txtP3CupHeight);
            this.tabProgram3.Controls.Add(this.lblP3CupTotal);
            this.tabProgram3.Controls.Add(this.txtP3CupTotal);
            this.tabProgram3.Controls.Add(this.gbP3FlavorQtys);
            this.tabProgram3.Controls.Add(this.lblP3WaterQty);
            this.tabProgram3.Controls.Add(this.nudP3WaterQty);
            this.tabProgram3.Controls.Add(this.lblP3IceQty);
            this.tabProgram3.Controls.Add(this.nudP3IceQty);
            this.tabProgram3.Controls.Add(this.lblP3IcePause);
            this.tabProgram3.Controls.Add(this.nudP3IcePause);
            this.tabProgram3.Controls.Add(this.lblP3IcePauseTypical);
            this.tabProgram3.Controls.Add(this.cbP3EnableBlend);
            this.tabProgram3.Controls.Add(this.tabP3BlendProfile);
            this.tabProgram3.Controls.Add(this.tabP3MixProfile);
            this.gbP3FlavorQtys.Controls.Add(this.lblP3Flavor0);
            this.gbP3FlavorQtys.Controls.Add(this.nudP3Flavor0);
            this.gbP3FlavorQtys.Controls.Add(this.lblP3Flavor1);
            this.gbP3FlavorQtys.Controls.Add(this.nudP3Flavor1);
            this.gbP3FlavorQtys.Controls.Add(this.lblP3Flavor2);
            this.gbP3FlavorQtys.Controls.Add(this.nudP3Flavor2);
            this.tabP3BlendProfile.Controls.Add(this.tabP3BlendProfileStandard);
            this.tabP3BlendProfile.Controls.Add(this.tabP3BlendProfileExtended);
            this.tabP3BlendProfileStandard.Controls.Add(this.lblP3BlendRpmT2B);
            this.tabP3BlendProfileStandard.Controls.Add(this.nudP3BlendRpmT2B);
            this.tabP3BlendProfileStandard.Controls.Add(this.lblP3BlendSpeed);
            this.tabP3BlendProfileStandard.Controls.Add(this.nudP3BlendSpeed);
            this.tabP3BlendProfileStandard.Controls.Add(this.lblP3BlendDwellB);
            this.tabP3BlendProfileStandard.Controls.Add(this.nudP3BlendDwellB);
            this.tabP3BlendProfileStandard.Controls.Add(this.lblP3BlendMixM);
            this.tabP3BlendProfileStandard.Controls.Add(this.nudP3BlendMixM);
            this.tabP3BlendProfileStandard.Controls.Add(this.lblP3BlendDwellM);
            this.tabP3BlendProfileStandard.Controls.Add(this.nudP3BlendDwellM);
            this.tabP3BlendProfileStandard.Controls.Add(this.lblP3BlendRepeatCount);
            this.tabP3BlendProfileStandard.Controls.Add(this.nudP3BlendRepeatCount);
            this.tabP3BlendProfileStandard.Controls.Add(this.txtP3BlendRpmT2B);
            this.tabP3BlendProfileExtended.Controls.Add(this.lblP3BlendPorfile);
            this.tabP3BlendProfileExtended.Controls.Add(this.comboP3BlendPorfile);
            this.tabP3BlendProfileExtended.Controls.Add(this.btnP3EditBlendProfile);
            this.tabP3MixProfile.Controls.Add(this.tabP3MixProfileStandard);
            this.tabP3MixProfile.Controls.Add(this.tabP3MixProfileExtended);
            this.tabP3MixProfileStandard.Controls.Add(this.lblP3MixRpmT2B);
            this.tabP3MixProfileStandard.Controls.Add(this.nudP3MixRpmT2B);
            this.tabP3MixProfileStandard.Controls.Add(this.lblP3MixSpeed);
            this.tabP3MixProfileStandard.Controls.Add(this.nudP3MixSpeed);
            this.tabP3MixProfileStandard.Controls.Add(this.lblP3MixDwellB);
            this.tabP3MixProfileStandard.Controls.Add(this.nudP3MixDwellB);
            this.tabP3MixProfileStandard.Controls.Add(this.lblP3MixMixM);
            this.tabP3MixProfileStandard.Controls.Add(this.nudP3MixMixM);
            this.tabP3MixProfileStandard.Controls.Add(this.lblP3MixDwellM);
            this.tabP3MixProfileStandard.Controls.Add(this.nudP3MixDwellM);
            this.tabP3MixProfileStandard.Controls.Add(this.lblP3MixRepeatCount);
            this.tabP3MixProfileStandard.Controls.Add(this.nudP3MixRepeatCount);
            this.tabP3MixProfileStandard.Controls.Add(this.txtP3MixRpmT2B);
            this.tabP3MixProfileExtended.Controls.Add(this.lblP3MixPorfile);
            this.tabP3MixProfileExtended.Controls.Add(this.comboP3MixPorfile);
            this.tabP3MixProfileExtended.Controls.Add(this.btnP3EditMixProfile);
            this.gbMixinsQtys.Controls.Add(this.lblMixin0Qty);
            this.gbMixinsQtys.Controls.Add(this.txtMixin0Qty);
            this.gbMixinsQtys.Controls.Add(this.lblMixin1Qty);
            this.gbMixinsQtys.Controls.Add(this.txtMixin1Qty);
            this.gbMixinsQtys.Controls.Add(this.lblMixin2Qty);
            this.gbMixinsQtys.Controls.Add(this.txtMixin2Qty);
            this.gbMixinsQtys.Controls.Add(this.lblMixin3Qty);
            this.gbMixinsQtys.Controls.Add(this.txtMixin3Qty);
            // 
            // ES_frmEditRecipe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1004, 696);
            this.Controls.Add(this.gbEditRecipe);
            this.Controls.Add(this.gbMixins);
            this.Controls.Add(this.gbMixinPrograms);
            this.Controls.Add(this.gbPrograms);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSaveRecipe);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ES_frmEditRecipe";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New / Edit Recipe";
            ((System.ComponentModel.ISupportInitialize)(this.nudP0Flavor0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0Flavor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0Flavor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0WaterQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0IceQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0IcePause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0BlendRpmT2B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0BlendSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0BlendDwellB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0BlendMixM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0BlendDwellM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0BlendRepeatCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0MixRpmT2B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0MixSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0MixDwellB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0MixMixM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0MixDwellM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP0MixRepeatCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1Flavor0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1Flavor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1Flavor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1WaterQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1IceQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1IcePause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1BlendRpmT2B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1BlendSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1BlendDwellB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1BlendMixM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1BlendDwellM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1BlendRepeatCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1MixRpmT2B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1MixSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1MixDwellB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1MixMixM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1MixDwellM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP1MixRepeatCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2Flavor0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2Flavor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2Flavor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2WaterQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2IceQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2IcePause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2BlendRpmT2B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2BlendSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2BlendDwellB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2BlendMixM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2BlendDwellM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2BlendRepeatCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2MixRpmT2B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2MixSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2MixDwellB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2MixMixM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2MixDwellM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP2MixRepeatCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3Flavor0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3Flavor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3Flavor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3WaterQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3IceQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3IcePause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3BlendRpmT2B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3BlendSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3BlendDwellB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3BlendMixM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3BlendDwellM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3BlendRepeatCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3MixRpmT2B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3MixSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3MixDwellB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3MixMixM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3MixDwellM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudP3MixRepeatCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
	}
}
