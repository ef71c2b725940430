/*
 * Sets up the recipe editor when it opens. It points a connection at a language database beside
 * the executable, translates every caption through it, shows the standard profile tabs and, when
 * the configuration asks, the extended ones, and fills the controls from the recipe at
 * nRecipeIndex in arstCBRRecipes. vInitialization drives this sequence. vSetLanguage must run
 * after the connection string is set, because it opens and closes that connection and calls
 * szGetText for each caption through the shared OLEDBCommand and OLEDBReader fields. A
 * field-by-field copy of the recipe is then kept in stRecoveryRecipe.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace MenuConnect
{
	public partial class ES_frmEditRecipe : System.Windows.Forms.Form
	{
		//---------------------------------------
		//---------------------------------------
		private void vInitialization()
		{ 
			int		nChr;
			
			
			// A 4 by 4 grid of strings, allocated fresh on each initialization, so earlier
			// contents are dropped.
			arszMixinQty = new string[4,4];
			
			LanguageDBConnection = new System.Data.OleDb.OleDbConnection();
			// ExecutablePath includes the file name, and the next two lines cut it back to the
			// folder while keeping the trailing backslash. For "C:\App\Menu.exe" (length 15),
			// LastIndexOf returns 6 and Remove(7, 8) leaves "C:\App\".
			szApplicationPath = System.Windows.Forms.Application.ExecutablePath;
			nChr = szApplicationPath.LastIndexOf("\\");
			szApplicationPath = szApplicationPath.Remove(nChr + 1, 
				szApplicationPath.Length - (nChr + 1));
			// The Jet 4.0 OLE DB provider opens an Access .mdb file, expected in ES\AppDatabase
			// under the executable's folder. With the example above, the data source becomes
			// "C:\App\ES\AppDatabase\ES_Language.mdb".
			LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + 
				szApplicationPath +
				@"ES\AppDatabase\ES_Language.mdb";
	 
			// Must come after the connection string is assigned, since vSetLanguage opens this
			// connection. It also runs before the tabs are rebuilt, so the extended tab captions
			// are translated whether or not those tabs end up shown.
			vSetLanguage();

			// Each of the eight tab controls (blend and mix, P0 to P3) is emptied and given only
			// its standard page. That keeps the standard page first, and extended pages can only
			// be appended after it.
			tabP0BlendProfile.TabPages.Clear();
			tabP0BlendProfile.TabPages.Add(tabP0BlendProfileStandard);
			tabP1BlendProfile.TabPages.Clear();
			tabP1BlendProfile.TabPages.Add(tabP1BlendProfileStandard);
			tabP2BlendProfile.TabPages.Clear();
			tabP2BlendProfile.TabPages.Add(tabP2BlendProfileStandard);
			tabP3BlendProfile.TabPages.Clear();
			tabP3BlendProfile.TabPages.Add(tabP3BlendProfileStandard);
        
			tabP0MixProfile.TabPages.Clear();
			tabP0MixProfile.TabPages.Add(tabP0MixProfileStandard);
			tabP1MixProfile.TabPages.Clear();
			tabP1MixProfile.TabPages.Add(tabP1MixProfileStandard);
			tabP2MixProfile.TabPages.Clear();
			tabP2MixProfile.TabPages.Add(tabP2MixProfileStandard);
			tabP3MixProfile.TabPages.Clear();
			tabP3MixProfile.TabPages.Add(tabP3MixProfileStandard);

			// SmoothieUiType is stored as a short, so the enum value is cast for the comparison.
			// When it does not match, the extended pages stay detached and cannot be selected.
			if(stCBRConfig.SmoothieUiType == (short)ENUM_SMOOTHIE_UI_TYPE.SMOOTHIE_UI_TYPE_EXT_OPTION)
			{
				tabP0BlendProfile.TabPages.Add(tabP0BlendProfileExtended);
				tabP1BlendProfile.TabPages.Add(tabP1BlendProfileExtended);
				tabP2BlendProfile.TabPages.Add(tabP2BlendProfileExtended);
				tabP3BlendProfile.TabPages.Add(tabP3BlendProfileExtended);
				tabP0MixProfile.TabPages.Add(tabP0MixProfileExtended);
				tabP1MixProfile.TabPages.Add(tabP1MixProfileExtended);
				tabP2MixProfile.TabPages.Add(tabP2MixProfileExtended);
				tabP3MixProfile.TabPages.Add(tabP3MixProfileExtended);
			}

			// vLoadRecipe fills the controls from the recipe and ends by loading mix program 0.
			// vLoadMixinCombinations runs after it.
			vLoadRecipe();
			vLoadMixinCombinations();

			// Template selection starts empty on each initialization: index -1, no name, and a
			// blank caption on the programs group box.
			nTemplateIndex = -1;
			szTemplateName = null;
			gbPrograms.Text = "";

			// The recovery copy is read from arstCBRRecipes[nRecipeIndex] after the controls are
			// loaded. Flavors, Name, SelectedMixins, Mixins, FlavorQty and MixinQty are allocated
			// anew and filled element by element rather than assigned, so writes through the live
			// recipe's arrays do not reach the copy. Sizes are fixed here at 3 flavors, 4 names, 4
			// selected mixins and 16 mix programs of 4 programs each; a shorter source array
			// throws IndexOutOfRangeException.
			stRecoveryRecipe = new ES_RECIPE();
			stRecoveryRecipe.Flavors = new byte[3];
			for(int nF = 0; nF < 3; nF++)
				stRecoveryRecipe.Flavors[nF] = arstCBRRecipes[nRecipeIndex].Flavors[nF];
			stRecoveryRecipe.IconIndex = arstCBRRecipes[nRecipeIndex].IconIndex;
			stRecoveryRecipe.Name = new String[4];
			for(int nB = 0; nB < 4; nB++)
				stRecoveryRecipe.Name[nB] = arstCBRRecipes[nRecipeIndex].Name[nB];
			stRecoveryRecipe.SelectedMixins =  new byte[4];
			for(int nB = 0; nB < 4; nB++)
				stRecoveryRecipe.SelectedMixins[nB] = arstCBRRecipes[nRecipeIndex].SelectedMixins[nB];
			stRecoveryRecipe.Program = new ES_MIX_PROGRAM[16];
			for(int nMP = 0; nMP < 16; nMP++)
			{
				// Each mix program gets its own Mixins array of 4 and its own array of 4 programs
				// before any values are copied into them.
				stRecoveryRecipe.Program[nMP] = new ES_MIX_PROGRAM();
				stRecoveryRecipe.Program[nMP].Mixins = new byte[4];
				for(int nB = 0; nB < 4; nB++)
					stRecoveryRecipe.Program[nMP].Mixins[nB] = arstCBRRecipes[nRecipeIndex].Program[nMP].Mixins[nB];

				stRecoveryRecipe.Program[nMP].Program = new ES_PROGRAM[4];
				
				for(int nP = 0; nP < 4; nP++)
				{
					stRecoveryRecipe.Program[nMP].Program[nP] = new ES_PROGRAM();	
					stRecoveryRecipe.Program[nMP].Program[nP].FlavorQty = new ushort[3]; 
					stRecoveryRecipe.Program[nMP].Program[nP].MixinQty = new string[4];
				
					// Cup size, water, ice, ice pause and the blend flag are copied by plain
					// assignment. FlavorQty and MixinQty are copied through the new arrays, one
					// index at a time.
					stRecoveryRecipe.Program[nMP].Program[nP].CupSize = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].CupSize;
					// for now hardcode flavor count to three
					stRecoveryRecipe.Program[nMP].Program[nP].FlavorQty[0] = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].FlavorQty[0]; 
					stRecoveryRecipe.Program[nMP].Program[nP].FlavorQty[1] = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].FlavorQty[1]; 
					stRecoveryRecipe.Program[nMP].Program[nP].FlavorQty[2] = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].FlavorQty[2]; 
					stRecoveryRecipe.Program[nMP].Program[nP].WaterQty = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].WaterQty;
					stRecoveryRecipe.Program[nMP].Program[nP].IceQty = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].IceQty;
					stRecoveryRecipe.Program[nMP].Program[nP].IcePause = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].IcePause;
					stRecoveryRecipe.Program[nMP].Program[nP].hasBlendProfile = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].hasBlendProfile;
					// for now hardcode mixin count to four
					stRecoveryRecipe.Program[nMP].Program[nP].MixinQty[0] = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].MixinQty[0]; 
					stRecoveryRecipe.Program[nMP].Program[nP].MixinQty[1] = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].MixinQty[1]; 
					stRecoveryRecipe.Program[nMP].Program[nP].MixinQty[2] = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].MixinQty[2]; 
					stRecoveryRecipe.Program[nMP].Program[nP].MixinQty[3] = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].MixinQty[3]; 

					// Blend Physical Format
					stRecoveryRecipe.Program[nMP].Program[nP].BlendPF.RpmT2B = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].BlendPF.RpmT2B;
					stRecoveryRecipe.Program[nMP].Program[nP].BlendPF.Speed = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].BlendPF.Speed;
					stRecoveryRecipe.Program[nMP].Program[nP].BlendPF.DwellB = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].BlendPF.DwellB;
					stRecoveryRecipe.Program[nMP].Program[nP].BlendPF.MixM = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].BlendPF.MixM;
					stRecoveryRecipe.Program[nMP].Program[nP].BlendPF.DwellM = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].BlendPF.DwellM;
					stRecoveryRecipe.Program[nMP].Program[nP].BlendPF.RepeatCount = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].BlendPF.RepeatCount;
					stRecoveryRecipe.Program[nMP].Program[nP].ExtendedBlendPF = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].ExtendedBlendPF; 

					// Mix Physical Format
					stRecoveryRecipe.Program[nMP].Program[nP].MixPF.RpmT2B = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].MixPF.RpmT2B;
					stRecoveryRecipe.Program[nMP].Program[nP].MixPF.Speed = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].MixPF.Speed;
					stRecoveryRecipe.Program[nMP].Program[nP].MixPF.DwellB = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].MixPF.DwellB;
					stRecoveryRecipe.Program[nMP].Program[nP].MixPF.MixM = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].MixPF.MixM;
					stRecoveryRecipe.Program[nMP].Program[nP].MixPF.DwellM = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].MixPF.DwellM;
					stRecoveryRecipe.Program[nMP].Program[nP].MixPF.RepeatCount = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].MixPF.RepeatCount;
					stRecoveryRecipe.Program[nMP].Program[nP].ExtendedMixPF = arstCBRRecipes[nRecipeIndex].Program[nMP].Program[nP].ExtendedMixPF; 
				}
			} 		
		}
		//---------------------------------------
		//---------------------------------------
		private void vSetLanguage()
		{
			string szLangId;
			// Index 0 holds the volume unit, 1 the weight unit and 2 the length unit. Captions
			// below append the one matching their quantity.
			string[] aszUnits = null;
	
			string szText; 
			Exception	oOLEDBException = null;
			szText = null;
			szLangId = null;
			
			// Strings with units
			aszUnits = new string[3];
  
			// A failed open is shown to the user but does not stop the method. Every szGetText
			// call then fails inside its own try and returns the control name, so the form still
			// gets captions.
			try
			{
				LanguageDBConnection.Open();
			}
			catch (Exception oOpenException)
			{
				oOLEDBException = oOpenException;
				MessageBox.Show(oOLEDBException.Message);
			}
  
			// English units pick fluid ounces, ounces and inches; otherwise millilitres, grams and
			// centimetres. The unit words are looked up under Unit ids so they are translated too.
			if(stCBRConfig.UnitsIsEnglish == true)
			{
				aszUnits[0] = szGetText(szLanguage, "UnitFlOz");
				aszUnits[1] = szGetText(szLanguage, "UnitOz");
				aszUnits[2] = szGetText(szLanguage, "UnitInch");
			}
			else
			{
				aszUnits[0] = szGetText(szLanguage, "UnitML");
				aszUnits[1] = szGetText(szLanguage, "UnitGram");
				aszUnits[2] = szGetText(szLanguage, "UnitCM");
			}

			// The form title is looked up now but assigned only at the end of the method.
			szText = szGetText(szLanguage, this.Name);
 
			// Cup height labels
			szLangId = szGetText(szLanguage, lblP0CupHeight.Name);
			// The four programs P0 to P3 share one caption, looked up once under the P0 control's
			// name, with the unit appended. No separator is inserted, so any space between caption
			// and unit must come from the database text.
			this.lblP0CupHeight.Text = szLangId + aszUnits[2];
			this.lblP1CupHeight.Text = szLangId + aszUnits[2];
			this.lblP2CupHeight.Text = szLangId + aszUnits[2];
			this.lblP3CupHeight.Text = szLangId + aszUnits[2];

			// Cup total labels
			szLangId = szGetText(szLanguage, lblP0CupTotal.Name);
			// Cup total, flavor quantity, water and ice captions take the weight unit (index 1).
			// Volume labels take index 0, and cup height and both MixM labels take index 2.
			this.lblP0CupTotal.Text = szLangId + aszUnits[1];
			this.lblP1CupTotal.Text = szLangId + aszUnits[1];
			this.lblP2CupTotal.Text = szLangId + aszUnits[1];
			this.lblP3CupTotal.Text = szLangId + aszUnits[1];
			
			// Cup volume labels
			szLangId = szGetText(szLanguage, lblP0CupVolume.Name);
			this.lblP0CupVolume.Text = szLangId + aszUnits[0];
			this.lblP1CupVolume.Text = szLangId + aszUnits[0];
			this.lblP2CupVolume.Text = szLangId + aszUnits[0];
			this.lblP3CupVolume.Text = szLangId + aszUnits[0];
			
			// Flavor quantity group box
			szLangId = szGetText(szLanguage, gbP0FlavorQtys.Name);
			// The group box caption carries the unit, so the flavor fields inside it read in the
			// weight unit.
			this.gbP0FlavorQtys.Text = szLangId + aszUnits[1];
			this.gbP1FlavorQtys.Text = szLangId + aszUnits[1];
			this.gbP2FlavorQtys.Text = szLangId + aszUnits[1];
			this.gbP3FlavorQtys.Text = szLangId + aszUnits[1];

			// Set water qty labels
			szLangId = szGetText(szLanguage, lblP0WaterQty.Name);
			this.lblP0WaterQty.Text = szLangId + aszUnits[1];
			this.lblP1WaterQty.Text = szLangId + aszUnits[1];
			this.lblP2WaterQty.Text = szLangId + aszUnits[1];
			this.lblP3WaterQty.Text = szLangId + aszUnits[1];

			// Set ice qty labels
			szLangId = szGetText(szLanguage, lblP0IceQty.Name);
			this.lblP0IceQty.Text = szLangId + aszUnits[1];
			this.lblP1IceQty.Text = szLangId + aszUnits[1];
			this.lblP2IceQty.Text = szLangId + aszUnits[1];
			this.lblP3IceQty.Text = szLangId + aszUnits[1];

			// Set Blend Mix M labels 
			szLangId = szGetText(szLanguage, lblP0BlendMixM.Name);
			this.lblP0BlendMixM.Text = szLangId + aszUnits[2];
			this.lblP1BlendMixM.Text = szLangId + aszUnits[2];
			this.lblP2BlendMixM.Text = szLangId + aszUnits[2];
			this.lblP3BlendMixM.Text = szLangId + aszUnits[2];

			// Set Mix Mix M labels
			szLangId = szGetText(szLanguage, lblP0MixMixM.Name);
			this.lblP0MixMixM.Text = szLangId + aszUnits[2];
			this.lblP1MixMixM.Text = szLangId + aszUnits[2];
			this.lblP2MixMixM.Text = szLangId + aszUnits[2];
			this.lblP3MixMixM.Text = szLangId + aszUnits[2];

			// From here each control is looked up under its own Name, so every P0 to P3 copy needs
			// its own translation row and falls back to its own name when that row is missing.
			this.gbEditRecipe.Text = szGetText(szLanguage, this.gbEditRecipe.Name);
			this.lblRecipeName.Text = szGetText(szLanguage, this.lblRecipeName.Name);
			this.lblRecipeImage.Text = szGetText(szLanguage, this.lblRecipeImage.Name);
			this.btnNewImage.Text = szGetText(szLanguage, this.btnNewImage.Name);
			this.btnEditFlavorsList.Text = szGetText(szLanguage, this.btnEditFlavorsList.Name);
			this.btnEditMixinsList.Text = szGetText(szLanguage, this.btnEditMixinsList.Name);
			this.btnEditCupsList.Text = szGetText(szLanguage, this.btnEditCupsList.Name);
			this.btnAddMixinProg.Text = szGetText(szLanguage, this.btnAddMixinProg.Name);
			this.btnDeleteMixinProg.Text = szGetText(szLanguage, this.btnDeleteMixinProg.Name);
			this.gbMixinPrograms.Text = szGetText(szLanguage, this.gbMixinPrograms.Name);
			this.gbMixins.Text = szGetText(szLanguage, this.gbMixins.Name);
			this.gbMixinsQtys.Text = szGetText(szLanguage, this.gbMixinsQtys.Name);
			this.lblP0IcePause.Text = szGetText(szLanguage, this.lblP0IcePause.Name);
			this.lblP1IcePause.Text = szGetText(szLanguage, this.lblP1IcePause.Name);
			this.lblP2IcePause.Text = szGetText(szLanguage, this.lblP2IcePause.Name);
			this.lblP3IcePause.Text = szGetText(szLanguage, this.lblP3IcePause.Name);
			this.lblP0IcePauseTypical.Text = szGetText(szLanguage, this.lblP0IcePauseTypical.Name);
			this.lblP1IcePauseTypical.Text = szGetText(szLanguage, this.lblP1IcePauseTypical.Name);
			this.lblP2IcePauseTypical.Text = szGetText(szLanguage, this.lblP2IcePauseTypical.Name);
			this.lblP3IcePauseTypical.Text = szGetText(szLanguage, this.lblP3IcePauseTypical.Name);
			this.tabP0BlendProfileStandard.Text = szGetText(szLanguage, this.tabP0BlendProfileStandard.Name);
			this.tabP1BlendProfileStandard.Text = szGetText(szLanguage, this.tabP1BlendProfileStandard.Name);
			this.tabP2BlendProfileStandard.Text = szGetText(szLanguage, this.tabP2BlendProfileStandard.Name);
			this.tabP3BlendProfileStandard.Text = szGetText(szLanguage, this.tabP3BlendProfileStandard.Name);
			this.cbP0EnableBlend.Text = szGetText(szLanguage, this.cbP0EnableBlend.Name);
			this.cbP1EnableBlend.Text = szGetText(szLanguage, this.cbP1EnableBlend.Name);
			this.cbP2EnableBlend.Text = szGetText(szLanguage, this.cbP2EnableBlend.Name);
			this.cbP3EnableBlend.Text = szGetText(szLanguage, this.cbP3EnableBlend.Name);
			this.lblP0BlendRpmT2B.Text = szGetText(szLanguage, this.lblP0BlendRpmT2B.Name);
			this.lblP1BlendRpmT2B.Text = szGetText(szLanguage, this.lblP1BlendRpmT2B.Name);
			this.lblP2BlendRpmT2B.Text = szGetText(szLanguage, this.lblP2BlendRpmT2B.Name);
			this.lblP3BlendRpmT2B.Text = szGetText(szLanguage, this.lblP3BlendRpmT2B.Name);
			this.lblP0BlendSpeed.Text = szGetText(szLanguage, this.lblP0BlendSpeed.Name);
			this.lblP1BlendSpeed.Text = szGetText(szLanguage, this.lblP1BlendSpeed.Name);
			this.lblP2BlendSpeed.Text = szGetText(szLanguage, this.lblP2BlendSpeed.Name);
			this.lblP3BlendSpeed.Text = szGetText(szLanguage, this.lblP3BlendSpeed.Name);
			this.lblP0BlendDwellB.Text = szGetText(szLanguage, this.lblP0BlendDwellB.Name);
			this.lblP1BlendDwellB.Text = szGetText(szLanguage, this.lblP1BlendDwellB.Name);
			this.lblP2BlendDwellB.Text = szGetText(szLanguage, this.lblP2BlendDwellB.Name);
			this.lblP3BlendDwellB.Text = szGetText(szLanguage, this.lblP3BlendDwellB.Name);
			this.lblP0BlendDwellM.Text = szGetText(szLanguage, this.lblP0BlendDwellM.Name);
			this.lblP1BlendDwellM.Text = szGetText(szLanguage, this.lblP1BlendDwellM.Name);
			this.lblP2BlendDwellM.Text = szGetText(szLanguage, this.lblP2BlendDwellM.Name);
			this.lblP3BlendDwellM.Text = szGetText(szLanguage, this.lblP3BlendDwellM.Name);
			this.lblP0BlendRepeatCount.Text = szGetText(szLanguage, this.lblP0BlendRepeatCount.Name);
			this.lblP1BlendRepeatCount.Text = szGetText(szLanguage, this.lblP1BlendRepeatCount.Name);
			this.lblP2BlendRepeatCount.Text = szGetText(szLanguage, this.lblP2BlendRepeatCount.Name);
			this.lblP3BlendRepeatCount.Text = szGetText(szLanguage, this.lblP3BlendRepeatCount.Name);
			// Extended tab pages are translated here even when vInitialization leaves them off the
			// tab controls.
			this.tabP0BlendProfileExtended.Text = szGetText(szLanguage, this.tabP0BlendProfileExtended.Name);
			this.tabP1BlendProfileExtended.Text = szGetText(szLanguage, this.tabP1BlendProfileExtended.Name);
			this.tabP2BlendProfileExtended.Text = szGetText(szLanguage, this.tabP2BlendProfileExtended.Name);
			this.tabP3BlendProfileExtended.Text = szGetText(szLanguage, this.tabP3BlendProfileExtended.Name);
			this.lblP0BlendPorfile.Text = szGetText(szLanguage, this.lblP0BlendPorfile.Name);
			this.lblP1BlendPorfile.Text = szGetText(szLanguage, this.lblP1BlendPorfile.Name);
			this.lblP2BlendPorfile.Text = szGetText(szLanguage, this.lblP2BlendPorfile.Name);
			this.lblP3BlendPorfile.Text = szGetText(szLanguage, this.lblP3BlendPorfile.Name);
			this.btnP0EditBlendProfile.Text = szGetText(szLanguage, this.btnP0EditBlendProfile.Name);
			this.btnP1EditBlendProfile.Text = szGetText(szLanguage, this.btnP1EditBlendProfile.Name);
			this.btnP2EditBlendProfile.Text = szGetText(szLanguage, this.btnP2EditBlendProfile.Name);
			this.btnP3EditBlendProfile.Text = szGetText(szLanguage, this.btnP3EditBlendProfile.Name);
			this.tabP0MixProfileStandard.Text = szGetText(szLanguage, this.tabP0MixProfileStandard.Name);
			this.tabP1MixProfileStandard.Text = szGetText(szLanguage, this.tabP1MixProfileStandard.Name);
			this.tabP2MixProfileStandard.Text = szGetText(szLanguage, this.tabP2MixProfileStandard.Name);
			this.tabP3MixProfileStandard.Text = szGetText(szLanguage, this.tabP3MixProfileStandard.Name);
			this.lblP0MixRpmT2B.Text = szGetText(szLanguage, this.lblP0MixRpmT2B.Name);
			this.lblP1MixRpmT2B.Text = szGetText(szLanguage, this.lblP1MixRpmT2B.Name);
			this.lblP2MixRpmT2B.Text = szGetText(szLanguage, this.lblP2MixRpmT2B.Name);
			this.lblP3MixRpmT2B.Text = szGetText(szLanguage, this.lblP3MixRpmT2B.Name);
			this.lblP0MixSpeed.Text = szGetText(szLanguage, this.lblP0MixSpeed.Name);
			this.lblP1MixSpeed.Text = szGetText(szLanguage, this.lblP1MixSpeed.Name);
			this.lblP2MixSpeed.Text = szGetText(szLanguage, this.lblP2MixSpeed.Name);
			this.lblP3MixSpeed.Text = szGetText(szLanguage, this.lblP3MixSpeed.Name);
			this.lblP0MixDwellB.Text = szGetText(szLanguage, this.lblP0MixDwellB.Name);
			this.lblP1MixDwellB.Text = szGetText(szLanguage, this.lblP1MixDwellB.Name);
			this.lblP2MixDwellB.Text = szGetText(szLanguage, this.lblP2MixDwellB.Name);
			this.lblP3MixDwellB.Text = szGetText(szLanguage, this.lblP3MixDwellB.Name);
			this.lblP0MixDwellM.Text = szGetText(szLanguage, this.lblP0MixDwellM.Name);
			this.lblP1MixDwellM.Text = szGetText(szLanguage, this.lblP1MixDwellM.Name);
			this.lblP2MixDwellM.Text = szGetText(szLanguage, this.lblP2MixDwellM.Name);
			this.lblP3MixDwellM.Text = szGetText(szLanguage, this.lblP3MixDwellM.Name);
			this.lblP0MixRepeatCount.Text = szGetText(szLanguage, this.lblP0MixRepeatCount.Name);
			this.lblP1MixRepeatCount.Text = szGetText(szLanguage, this.lblP1MixRepeatCount.Name);
			this.lblP2MixRepeatCount.Text = szGetText(szLanguage, this.lblP2MixRepeatCount.Name);
			this.lblP3MixRepeatCount.Text = szGetText(szLanguage, this.lblP3MixRepeatCount.Name);
			this.tabP0MixProfileExtended.Text = szGetText(szLanguage, this.tabP0MixProfileExtended.Name);
			this.tabP1MixProfileExtended.Text = szGetText(szLanguage, this.tabP1MixProfileExtended.Name);
			this.tabP2MixProfileExtended.Text = szGetText(szLanguage, this.tabP2MixProfileExtended.Name);
			this.tabP3MixProfileExtended.Text = szGetText(szLanguage, this.tabP3MixProfileExtended.Name);
			this.lblP0MixPorfile.Text = szGetText(szLanguage, this.lblP0MixPorfile.Name);
			this.lblP1MixPorfile.Text = szGetText(szLanguage, this.lblP1MixPorfile.Name);
			this.lblP2MixPorfile.Text = szGetText(szLanguage, this.lblP2MixPorfile.Name);
			this.lblP3MixPorfile.Text = szGetText(szLanguage, this.lblP3MixPorfile.Name);
			this.btnP0EditMixProfile.Text = szGetText(szLanguage, this.btnP0EditMixProfile.Name);
			this.btnP1EditMixProfile.Text = szGetText(szLanguage, this.btnP1EditMixProfile.Name);
			this.btnP2EditMixProfile.Text = szGetText(szLanguage, this.btnP2EditMixProfile.Name);
			this.btnP3EditMixProfile.Text = szGetText(szLanguage, this.btnP3EditMixProfile.Name);
			this.btnCancel.Text = szGetText(szLanguage, this.btnCancel.Name);
			this.btnSaveRecipe.Text = szGetText(szLanguage, this.btnSaveRecipe.Name);
			this.btnSaveTemplate.Text = szGetText(szLanguage, this.btnSaveTemplate.Name);
			this.btnSelectTemplate.Text = szGetText(szLanguage, this.btnSelectTemplate.Name);
 
			// Only the reader from the last szGetText call is still referenced here, and it is
			// closed before the connection. The field may be null if no lookup got as far as
			// ExecuteReader.
			if(OLEDBReader != null)
				if(OLEDBReader.IsClosed == false)
					OLEDBReader.Close();
			LanguageDBConnection.Close();		
			// The title is set after the connection is closed, from the text fetched near the
			// start.
			this.Text = szText;
		}
		//---------------------------------------
		//---------------------------------------
		private string szGetText(string szLanguage, string szTextId)
		{ 
			string szText;
			 
			szText = null;
			// The language name becomes the table name inside square brackets, with every "]"
			// removed so it cannot end the bracketed name early. The object id is passed as a
			// parameter built from "12:" plus the control name, so for "btnCancel" the row
			// searched has ObjectId "12:btnCancel".
			try
			{
				// Each call replaces the shared OLEDBCommand and OLEDBReader fields; vSetLanguage
				// relies on OLEDBReader holding the last reader when it closes up.
				OLEDBCommand = new System.Data.OleDb.OleDbCommand("SELECT textTranslation FROM [" + 
					szLanguage.Replace("]", "") + "] WHERE (" + "ObjectId" + "= ?)" , 
					LanguageDBConnection);
				// OLE DB binds "?" placeholders by position, so the parameter's name is not
				// matched against the SQL text.
				OLEDBCommand.Parameters.AddWithValue("@ObjectId", "12:" + szTextId);
				OLEDBReader = OLEDBCommand.ExecuteReader();
				// The result of Read() is not checked. With no matching row, GetString throws, as
				// it does for a null column, and control lands in the catch.
				OLEDBReader.Read();
				szText = OLEDBReader.GetString(0);
			}
			catch (Exception)
			{
				// Any failure (closed connection, missing table, missing row, null value) returns
				// the id unchanged, so the caller shows the control's name instead of a
				// translation.
				szText = szTextId;
			}

			return szText;
		}
		//---------------------------------------
		//---------------------------------------
		private void vLoadRecipe()
		{ short		nB, nP;
		  double	fOz;
		  decimal	decOz;
		  ES_MIX_PROGRAM stProgram = null;

			// The configured current language picks the index used for both the font list entry
			// and the recipe's Name array.
			nDispLangIndex = stCBRConfig.CurrentLanguage;
			txtLanguageName.Text = stCBRConfig.Fonts[nDispLangIndex].LanguageName;
			txtRecipeName.vSetText(arstCBRRecipes[nRecipeIndex].Name[nDispLangIndex]);
			// szNameOldValue keeps the name text as shown right after loading.
			szNameOldValue = txtRecipeName.Text;

      int nIcon = arstCBRRecipes[nRecipeIndex].IconIndex;
			// A negative IconIndex leaves the picture box unchanged.
			if(nIcon >= 0)
					picRecipeImage.Image = arimgCBRIcons[nIcon];

			// arucCups and arucFlavors are fresh arrays, filled before vLoadFlavors, vLoadMixins
			// and vLoadCups run. Cup sizes come from mix program 0 only, one for each program P0
			// to P3.
			arucCups = new Byte[4];
			arucFlavors = new Byte[3];
      
			for(nB = 0; nB < 3; nB++)
				arucFlavors[nB] = arstCBRRecipes[nRecipeIndex].Flavors[nB];

			for(nB = 0; nB < 4; nB++)
				arucCups[nB] = arstCBRRecipes[nRecipeIndex].Program[0].Program[nB].CupSize;

			int nCount = 0;
			for (nP = 0; nP < 16; nP++)
			{
				stProgram = arstCBRRecipes[nRecipeIndex].Program[nP];
				if ((stProgram.Mixins[0] != 255) && 
					(stProgram.Mixins[1] != 255) && 
					(stProgram.Mixins[2] != 255) && 
					(stProgram.Mixins[3] != 255))
				{
					nCount += 1;
				}
				else
				{
					break;
				}
			}

			vLoadFlavors();
			vLoadMixins();
			vLoadCups();
			
			// The water and ice limit is 25.5 ounces, converted to grams by
			// Module1.dLibUtilOzToGram when units are metric. It becomes a decimal because
			// NumericUpDown.Maximum is decimal, and the same limit goes on all eight water and ice
			// controls.
			fOz = 25.5;
			if(!stCBRConfig.UnitsIsEnglish)
				fOz = (double)Module1.dLibUtilOzToGram(fOz);

			decOz = (decimal)fOz;
			nudP0WaterQty.Maximum = decOz;
			nudP0IceQty.Maximum = decOz;
			
			nudP1WaterQty.Maximum = decOz;
			nudP1IceQty.Maximum = decOz;
			
			nudP2WaterQty.Maximum = decOz;
			nudP2IceQty.Maximum = decOz;
			
			nudP3WaterQty.Maximum = decOz;
			nudP3IceQty.Maximum = decOz;

			// nProgramIndex is set before the call, so the editor opens on mix program 0 and later
			// code reads the same index.
			nProgramIndex = 0;
			vLoadMixinProgram(nProgramIndex);
		}
	}
}
