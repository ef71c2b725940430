/*
 * Fills the recipe editor's icon lists, combos, labels and program tabs from the current flavor,
 * mixin and cup selections. vLoadFlavors, vLoadMixins and vLoadMixinCombinations read and write
 * the recipe at nRecipeIndex in arstCBRRecipes, while vLoadCups works from arucCups. Selection
 * codes are turned into table positions by ucGetFlavorIndex, ucGetMixinIndex and ucGetCupIndex,
 * and those positions index arstCBRFlavors, arstCBRMixins and arstCBRCups, whose IconIndex picks
 * an image from arimgCBRIcons. A slot holding 255, or 254 for flavors and mixins, counts as empty
 * and is shown as "None", with its controls disabled where it has any.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
namespace MenuConnect {
	public partial class ES_frmEditRecipe : Form {
		/// <summary>
		/// Rebuilds the flavor icon list and every program's flavor label and amount controls from
		/// arucFlavors, and writes the valid flavor codes back into the current recipe. The three
		/// flavor slots are handled the same way, each across programs P0 to P3.
		/// </summary>
		void vLoadFlavors() {
			int i;
			byte j;
			Image oImage;
			lstFlavorsIcons.Images.Clear();
			lstViewFlavors.Items.Clear();
			// All three recipe flavor slots are reset to 254 first, so only codes that pass the
			// check below are stored; a slot in arucFlavors holding 255 therefore ends up as 254
			// in the recipe.
			arstCBRRecipes[nRecipeIndex].Flavors[0] = 254;
			arstCBRRecipes[nRecipeIndex].Flavors[1] = 254;
			arstCBRRecipes[nRecipeIndex].Flavors[2] = 254;

			// dCupHeight becomes the Maximum of every enabled flavor amount control. It is passed
			// through Module1.dLibUtilOzToGram only when UnitsIsEnglish is false, so one fixed
			// value serves both unit settings.
			double dCupHeight = 25.5;
			if (stCBRConfig.UnitsIsEnglish == false) dCupHeight = Module1.dLibUtilOzToGram(dCupHeight);
			for (i = 0; i < 3; i++) {
				// Each valid flavor adds its icon, chosen by the flavor's IconIndex, and a list
				// item titled in the current language, and the item is given the slot number i as
				// its image index.
				if (arucFlavors[i] != 255 && arucFlavors[i] != 254) {
					j = ucGetFlavorIndex(arucFlavors[i]);
					arstCBRRecipes[nRecipeIndex].Flavors[i] = arucFlavors[i];
					oImage = arimgCBRIcons[arstCBRFlavors[j].IconIndex];
					lstFlavorsIcons.Images.Add(oImage);
					lstViewFlavors.Items.Add(arstCBRFlavors[j].Name[(int)stCBRConfig.CurrentLanguage], i);
				}
			}
			// For flavor slot 0 the name is shown on all four program labels and the amounts are
			// capped at dCupHeight. When the new Maximum is below a control's current Value,
			// NumericUpDown lowers the Value to match.
			if (arucFlavors[0] != 255 && arucFlavors[0] != 254) {
				j = ucGetFlavorIndex(arucFlavors[0]);
				lblP0Flavor0.Text = arstCBRFlavors[j].Name[(int)stCBRConfig.CurrentLanguage];
				nudP0Flavor0.Maximum = (decimal)dCupHeight;
				nudP0Flavor0.Enabled = true;
				lblP0Flavor0.Enabled = true;
				lblP1Flavor0.Text = arstCBRFlavors[j].Name[(int)stCBRConfig.CurrentLanguage];
				nudP1Flavor0.Maximum = (decimal)dCupHeight;
				nudP1Flavor0.Enabled = true;
				lblP1Flavor0.Enabled = true;
				lblP2Flavor0.Text = arstCBRFlavors[j].Name[(int)stCBRConfig.CurrentLanguage];
				nudP2Flavor0.Maximum = (decimal)dCupHeight;
				nudP2Flavor0.Enabled = true;
				lblP2Flavor0.Enabled = true;
				lblP3Flavor0.Text = arstCBRFlavors[j].Name[(int)stCBRConfig.CurrentLanguage];
				nudP3Flavor0.Maximum = (decimal)dCupHeight;
				nudP3Flavor0.Enabled = true;
				lblP3Flavor0.Enabled = true;
			} else {
				// With no flavor in slot 0 the controls are disabled and their amounts set to
				// zero, so no quantity from an earlier load stays behind an empty slot.
				lblP0Flavor0.Text = "None";
				nudP0Flavor0.Enabled = false;
				lblP0Flavor0.Enabled = false;
				lblP1Flavor0.Text = "None";
				nudP1Flavor0.Enabled = false;
				lblP1Flavor0.Enabled = false;
				lblP2Flavor0.Text = "None";
				nudP2Flavor0.Enabled = false;
				lblP2Flavor0.Enabled = false;
				lblP3Flavor0.Text = "None";
				nudP3Flavor0.Enabled = false;
				lblP3Flavor0.Enabled = false;
				nudP0Flavor0.Value = 0;
				nudP1Flavor0.Value = 0;
				nudP2Flavor0.Value = 0;
				nudP3Flavor0.Value = 0;
			}
			// Slot 1 repeats the slot 0 handling for the Flavor1 controls.
			if (arucFlavors[1] != 255 && arucFlavors[1] != 254) {
				j = ucGetFlavorIndex(arucFlavors[1]);
				lblP0Flavor1.Text = arstCBRFlavors[j].Name[(int)stCBRConfig.CurrentLanguage];
				nudP0Flavor1.Maximum = (decimal)dCupHeight;
				nudP0Flavor1.Enabled = true;
				lblP0Flavor1.Enabled = true;
				lblP1Flavor1.Text = arstCBRFlavors[j].Name[(int)stCBRConfig.CurrentLanguage];
				nudP1Flavor1.Maximum = (decimal)dCupHeight;
				nudP1Flavor1.Enabled = true;
				lblP1Flavor1.Enabled = true;
				lblP2Flavor1.Text = arstCBRFlavors[j].Name[(int)stCBRConfig.CurrentLanguage];
				nudP2Flavor1.Maximum = (decimal)dCupHeight;
				nudP2Flavor1.Enabled = true;
				lblP2Flavor1.Enabled = true;
				lblP3Flavor1.Text = arstCBRFlavors[j].Name[(int)stCBRConfig.CurrentLanguage];
				nudP3Flavor1.Maximum = (decimal)dCupHeight;
				nudP3Flavor1.Enabled = true;
				lblP3Flavor1.Enabled = true;
			} else {
				lblP0Flavor1.Text = "None";
				nudP0Flavor1.Enabled = false;
				lblP0Flavor1.Enabled = false;
				lblP1Flavor1.Text = "None";
				nudP1Flavor1.Enabled = false;
				lblP1Flavor1.Enabled = false;
				lblP2Flavor1.Text = "None";
				nudP2Flavor1.Enabled = false;
				lblP2Flavor1.Enabled = false;
				lblP3Flavor1.Text = "None";
				nudP3Flavor1.Enabled = false;
				lblP3Flavor1.Enabled = false;
				nudP0Flavor1.Value = 0;
				nudP1Flavor1.Value = 0;
				nudP2Flavor1.Value = 0;
				nudP3Flavor1.Value = 0;
			}
			// Slot 2 repeats the same handling for the Flavor2 controls.
			if (arucFlavors[2] != 255 && arucFlavors[2] != 254) {
				j = ucGetFlavorIndex(arucFlavors[2]);
				lblP0Flavor2.Text = arstCBRFlavors[j].Name[(int)stCBRConfig.CurrentLanguage];
				nudP0Flavor2.Maximum = (decimal)dCupHeight;
				nudP0Flavor2.Enabled = true;
				lblP0Flavor2.Enabled = true;
				lblP1Flavor2.Text = arstCBRFlavors[j].Name[(int)stCBRConfig.CurrentLanguage];
				nudP1Flavor2.Maximum = (decimal)dCupHeight;
				nudP1Flavor2.Enabled = true;
				lblP1Flavor2.Enabled = true;
				lblP2Flavor2.Text = arstCBRFlavors[j].Name[(int)stCBRConfig.CurrentLanguage];
				nudP2Flavor2.Maximum = (decimal)dCupHeight;
				nudP2Flavor2.Enabled = true;
				lblP2Flavor2.Enabled = true;
				lblP3Flavor2.Text = arstCBRFlavors[j].Name[(int)stCBRConfig.CurrentLanguage];
				nudP3Flavor2.Maximum = (decimal)dCupHeight;
				nudP3Flavor2.Enabled = true;
				lblP3Flavor2.Enabled = true;
			} else {
				lblP0Flavor2.Text = "None";
				nudP0Flavor2.Enabled = false;
				lblP0Flavor2.Enabled = false;
				lblP1Flavor2.Text = "None";
				nudP1Flavor2.Enabled = false;
				lblP1Flavor2.Enabled = false;
				lblP2Flavor2.Text = "None";
				nudP2Flavor2.Enabled = false;
				lblP2Flavor2.Enabled = false;
				lblP3Flavor2.Text = "None";
				nudP3Flavor2.Enabled = false;
				lblP3Flavor2.Enabled = false;
				nudP0Flavor2.Value = 0;
				nudP1Flavor2.Value = 0;
				nudP2Flavor2.Value = 0;
				nudP3Flavor2.Value = 0;
			}
			// Runs last, after every flavor control has its final Enabled, Maximum and Value
			// state.
			vVerifyIcePauseDelay();
		}
		/// <summary>
		/// Shows the current recipe's selected mixins as icons and fills the four mixin combos and
		/// quantity labels, one for each selection slot.
		/// </summary>
		void vLoadMixins() {
			string sTitle = null;
			// The selection array goes through vSortAsc before any slot is read, so the icon loop
			// and the combos below both see it in the order that call leaves.
			vSortAsc(arstCBRRecipes[nRecipeIndex].SelectedMixins);
			byte j;

			/* Clear mixins icons and lists */
			lstMixinsIcons.Images.Clear();
			lstViewMixins.Items.Clear();

			/* Load mixins into view list of icons */
			for (int i = 0; i < 4; i++) {
				if (arstCBRRecipes[nRecipeIndex].SelectedMixins[i] != 255 && arstCBRRecipes[nRecipeIndex].SelectedMixins[i] != 254) {
					/* Get mixin data */
					j = ucGetMixinIndex(arstCBRRecipes[nRecipeIndex].SelectedMixins[i]);

					/* Add icon and title */
					Image oImage = arimgCBRIcons[arstCBRMixins[j].IconIndex];
					lstMixinsIcons.Images.Add(oImage);
					// The slot number i is the image index. Because the loop stops at the first
					// empty slot, i also equals the number of images added before this one, so
					// each item points at its own icon.
					lstViewMixins.Items.Add(arstCBRMixins[j].Name[(int)stCBRConfig.CurrentLanguage], i);
				} else {
					/* Reached the first empty mixin selection */
					break;
				}
			}

			/* Load mixins into combo lists */
			comMixin0.Items.Clear();
			// Each combo holds "None" plus at most the one mixin in its own slot, and the matching
			// label takes that mixin's name. The name here is read from Name[0], not from the
			// current language.
			comMixin0.Items.Add("None");
			if (arstCBRRecipes[nRecipeIndex].SelectedMixins[0] != 254 && arstCBRRecipes[nRecipeIndex].SelectedMixins[0] != 255) {
				j = ucGetMixinIndex(arstCBRRecipes[nRecipeIndex].SelectedMixins[0]);
				sTitle = arstCBRMixins[j].Name[0];
				lblMixin0Qty.Text = sTitle;
				comMixin0.Items.Add(sTitle);
			} else {
				lblMixin0Qty.Text = "None";
			}
			comMixin1.Items.Clear();
			comMixin1.Items.Add("None");
			if (arstCBRRecipes[nRecipeIndex].SelectedMixins[1] != 254 && arstCBRRecipes[nRecipeIndex].SelectedMixins[1] != 255) {
				j = ucGetMixinIndex(arstCBRRecipes[nRecipeIndex].SelectedMixins[1]);
				sTitle = arstCBRMixins[j].Name[0];
				lblMixin1Qty.Text = sTitle;
				comMixin1.Items.Add(sTitle);
			} else {
				lblMixin1Qty.Text = "None";
			}
			comMixin2.Items.Clear();
			comMixin2.Items.Add("None");
			if (arstCBRRecipes[nRecipeIndex].SelectedMixins[2] != 254 && arstCBRRecipes[nRecipeIndex].SelectedMixins[2] != 255) {
				j = ucGetMixinIndex(arstCBRRecipes[nRecipeIndex].SelectedMixins[2]);
				sTitle = arstCBRMixins[j].Name[0];
				lblMixin2Qty.Text = sTitle;
				comMixin2.Items.Add(sTitle);
			} else {
				lblMixin2Qty.Text = "None";
			}
			comMixin3.Items.Clear();
			comMixin3.Items.Add("None");
			if (arstCBRRecipes[nRecipeIndex].SelectedMixins[3] != 254 && arstCBRRecipes[nRecipeIndex].SelectedMixins[3] != 255) {
				j = ucGetMixinIndex(arstCBRRecipes[nRecipeIndex].SelectedMixins[3]);
				sTitle = arstCBRMixins[j].Name[0];
				lblMixin3Qty.Text = sTitle;
				comMixin3.Items.Add(sTitle);
			} else {
				lblMixin3Qty.Text = "None";
			}
		}
		/// <summary>
		/// Takes the cups in arucCups in slot order, adds each one's icon and name, then sets up
		/// that slot's program: blend and mix height limits, cup height and volume text, and the
		/// blend and mix profile combos.
		/// </summary>
		void vLoadCups() {
			int i, j;
			/* Clear cups icons and lists */
			lstCupsIcons.Images.Clear();
			lstViewCups.Items.Clear();

			/* Load cups into view list of icons */
			for (int s = 0; s < 4; s++) {
				// Only 255 marks an empty cup slot here. The loop breaks at the first one, so
				// later slots are not set up even when they hold a cup.
				if (arucCups[s] != 255) {
					/* Get cup data */
					j = ucGetCupIndex(arucCups[s]);

					/* Add icon and title */
					Image oImage = arimgCBRIcons[arstCBRCups[j].IconIndex];
					lstCupsIcons.Images.Add(oImage);
					lstViewCups.Items.Add(arstCBRCups[j].Name[(int)stCBRConfig.CurrentLanguage], s);

					/* Get cup info */
					double dHeight = arstCBRCups[j].Height / 10.0, dVolume = arstCBRCups[j].Volume / 10.0;
					// Height and Volume are divided by 10.0, so a Height of 1524 becomes 152.4.
					// They pass through Module1.dLibUtilCentiMeterToInch and
					// dLibUtilMilliLiterToFlOz only when UnitsIsEnglish is true.
					if (stCBRConfig.UnitsIsEnglish == true) {
						dHeight = Module1.dLibUtilCentiMeterToInch(dHeight);
						dVolume = Module1.dLibUtilMilliLiterToFlOz(dVolume);
					}

					/* Move filling point to maximum height */
					switch (s) {
						// Case s sets the P{s} controls; the four cases differ only in which
						// controls they touch.
						case 0:
							nudP0BlendMixM.Maximum = (decimal)dHeight;
							nudP0MixMixM.Maximum = (decimal)dHeight;
							txtP0CupHeight.Text = Convert.ToString(dHeight);
							txtP0CupVolume.Text = Convert.ToString(dVolume);
							comboP0BlendPorfile.Items.Clear();
							// Blend profiles for cup index j come from row j of
							// arstCBRBlendProfiles: at most 10, stopping at the first null entry.
							// The extended tab is enabled only when at least one name was added.
							for (i = 0; i < 10; i++) {
								if (this.arstCBRBlendProfiles[j, i] != null) {
									comboP0BlendPorfile.Items.Add(arstCBRBlendProfiles[j, i].name);
								} else break;
							}
							if (comboP0BlendPorfile.Items.Count == 0) {
								this.tabP0BlendProfileExtended.Enabled = false;
							} else {
								this.tabP0BlendProfileExtended.Enabled = true;
							}
							// Mix profiles follow the same rule, using arstCBRMixProfiles.
							comboP0MixPorfile.Items.Clear();
							for (i = 0; i < 10; i++) {
								if (this.arstCBRMixProfiles[j, i] != null) {
									comboP0MixPorfile.Items.Add(arstCBRMixProfiles[j, i].name);
								} else break;
							}
							if (comboP0MixPorfile.Items.Count == 0) {
								this.tabP0MixProfileExtended.Enabled = false;
							} else {
								this.tabP0MixProfileExtended.Enabled = true;
							}
							break;
						case 1:
							nudP1BlendMixM.Maximum = (decimal)dHeight;
							nudP1MixMixM.Maximum = (decimal)dHeight;
							txtP1CupHeight.Text = Convert.ToString(dHeight);
							txtP1CupVolume.Text = Convert.ToString(dVolume);
							comboP1BlendPorfile.Items.Clear();
							for (i = 0; i < 10; i++) {
								if (this.arstCBRBlendProfiles[j, i] != null) {
									comboP1BlendPorfile.Items.Add(arstCBRBlendProfiles[j, i].name);
								} else break;
							}
							if (comboP1BlendPorfile.Items.Count == 0) {
								this.tabP1BlendProfileExtended.Enabled = false;
							} else {
								this.tabP1BlendProfileExtended.Enabled = true;
							}
							comboP1MixPorfile.Items.Clear();
							for (i = 0; i < 10; i++) {
								if (this.arstCBRMixProfiles[j, i] != null) {
									comboP1MixPorfile.Items.Add(arstCBRMixProfiles[j, i].name);
								} else break;
							}
							if (comboP1MixPorfile.Items.Count == 0) {
								this.tabP1MixProfileExtended.Enabled = false;
							} else {
								this.tabP1MixProfileExtended.Enabled = true;
							}
							break;
						case 2:
							nudP2BlendMixM.Maximum = (decimal)dHeight;
							nudP2MixMixM.Maximum = (decimal)dHeight;
							txtP2CupHeight.Text = Convert.ToString(dHeight);
							txtP2CupVolume.Text = Convert.ToString(dVolume);
							comboP2BlendPorfile.Items.Clear();
							for (i = 0; i < 10; i++) {
								if (this.arstCBRBlendProfiles[j, i] != null) {
									comboP2BlendPorfile.Items.Add(arstCBRBlendProfiles[j, i].name);
								} else break;
							}
							if (comboP2BlendPorfile.Items.Count == 0) {
								this.tabP2BlendProfileExtended.Enabled = false;
							} else {
								this.tabP2BlendProfileExtended.Enabled = true;
							}
							comboP2MixPorfile.Items.Clear();
							for (i = 0; i < 10; i++) {
								if (this.arstCBRMixProfiles[j, i] != null) {
									comboP2MixPorfile.Items.Add(arstCBRMixProfiles[j, i].name);
								} else break;
							}
							if (comboP2MixPorfile.Items.Count == 0) {
								this.tabP2MixProfileExtended.Enabled = false;
							} else {
								this.tabP2MixProfileExtended.Enabled = true;
							}
							break;
						case 3:
							nudP3BlendMixM.Maximum = (decimal)dHeight;
							nudP3MixMixM.Maximum = (decimal)dHeight;
							txtP3CupHeight.Text = Convert.ToString(dHeight);
							txtP3CupVolume.Text = Convert.ToString(dVolume);
							comboP3BlendPorfile.Items.Clear();
							for (i = 0; i < 10; i++) {
								if (this.arstCBRBlendProfiles[j, i] != null) {
									comboP3BlendPorfile.Items.Add(arstCBRBlendProfiles[j, i].name);
								} else break;
							}
							if (comboP3BlendPorfile.Items.Count == 0) {
								this.tabP3BlendProfileExtended.Enabled = false;
							} else {
								this.tabP3BlendProfileExtended.Enabled = true;
							}
							comboP3MixPorfile.Items.Clear();
							for (i = 0; i < 10; i++) {
								if (this.arstCBRMixProfiles[j, i] != null) {
									comboP3MixPorfile.Items.Add(arstCBRMixProfiles[j, i].name);
								} else break;
							}
							if (comboP3MixPorfile.Items.Count == 0) {
								this.tabP3MixProfileExtended.Enabled = false;
							} else {
								this.tabP3MixProfileExtended.Enabled = true;
							}
							break;
					}
				} else {
					break;
				}
			}

			/* Disable program tabs if cup is not selected */
			if (arucCups[0] != 255) {
				// Each tab is enabled from its own slot, apart from where the loop above stopped.
				// Line breaks in the cup name become spaces in the tab title, so "Large\nCup"
				// shows as "Large Cup".
				j = ucGetCupIndex(arucCups[0]);
				tabProgram0.Enabled = true;
				tabProgram0.Text = arstCBRCups[j].Name[(int)stCBRConfig.CurrentLanguage].Replace("\n", " ");
			} else {
				tabProgram0.Enabled = false;
				tabProgram0.Text = "None";
			}
			if (arucCups[1] != 255) {
				j = ucGetCupIndex(arucCups[1]);
				tabProgram1.Enabled = true;
				tabProgram1.Text = arstCBRCups[j].Name[(int)stCBRConfig.CurrentLanguage].Replace("\n", " ");
			} else {
				tabProgram1.Enabled = false;
				tabProgram1.Text = "None";
			}
			if (arucCups[2] != 255) {
				j = ucGetCupIndex(arucCups[2]);
				tabProgram2.Enabled = true;
				tabProgram2.Text = arstCBRCups[j].Name[(int)stCBRConfig.CurrentLanguage].Replace("\n", " ");
			} else {
				tabProgram2.Enabled = false;
				tabProgram2.Text = "None";
			}
			if (arucCups[3] != 255) {
				j = ucGetCupIndex(arucCups[3]);
				tabProgram3.Enabled = true;
				tabProgram3.Text = arstCBRCups[j].Name[(int)stCBRConfig.CurrentLanguage].Replace("\n", " ");
			} else {
				tabProgram3.Enabled = false;
				tabProgram3.Text = "None";
			}
		}
		/// <summary>
		/// Lists a title for each of the recipe's programs in order, up to the first program with
		/// 255 in any of its four Mixins slots. Existing list rows are reused before new ones are
		/// added.
		/// </summary>
		void vLoadMixinCombinations() {
			int i, j;
			string sTitle = null;

			/* Add combination titles */
			for (i = 0; i < 16; i++) {
				// A program counts only when none of its four slots is 255. A 254 slot is left out
				// of the title, and when all four are 254 the title is "None".
				if (arstCBRRecipes[nRecipeIndex].Program[i].Mixins[0] != 255 && arstCBRRecipes[nRecipeIndex].Program[i].Mixins[1] != 255 &&
					arstCBRRecipes[nRecipeIndex].Program[i].Mixins[2] != 255 && arstCBRRecipes[nRecipeIndex].Program[i].Mixins[3] != 255) {
					/* Compose mixins list for this combination */
					sTitle = "";
					// Names come from Name[0]. Each of the first three slots adds ", " after its
					// name and the fourth adds its name bare, so four mixins A, B, C, D give "A,
					// B, C, D".
					if (arstCBRRecipes[nRecipeIndex].Program[i].Mixins[0] != 254)
						sTitle += arstCBRMixins[ucGetMixinIndex(arstCBRRecipes[nRecipeIndex].Program[i].Mixins[0])].Name[0] + ", ";
					if (arstCBRRecipes[nRecipeIndex].Program[i].Mixins[1] != 254)
						sTitle += arstCBRMixins[ucGetMixinIndex(arstCBRRecipes[nRecipeIndex].Program[i].Mixins[1])].Name[0] + ", ";
					if (arstCBRRecipes[nRecipeIndex].Program[i].Mixins[2] != 254)
						sTitle += arstCBRMixins[ucGetMixinIndex(arstCBRRecipes[nRecipeIndex].Program[i].Mixins[2])].Name[0] + ", ";
					if (arstCBRRecipes[nRecipeIndex].Program[i].Mixins[3] != 254)
						sTitle += arstCBRMixins[ucGetMixinIndex(arstCBRRecipes[nRecipeIndex].Program[i].Mixins[3])].Name[0];
					if (arstCBRRecipes[nRecipeIndex].Program[i].Mixins[0] == 254 && arstCBRRecipes[nRecipeIndex].Program[i].Mixins[1] == 254 &&
						arstCBRRecipes[nRecipeIndex].Program[i].Mixins[2] == 254 && arstCBRRecipes[nRecipeIndex].Program[i].Mixins[3] == 254)
						sTitle += "None";
					/* Add combination to list */
					if (lstMixinPrograms.Items.Count > i) {
						// A row already present is renamed in place, keeping its position and
						// object; a new row is added only once i reaches the current count.
						lstMixinPrograms.Items[i].Text = sTitle;
					} else {
						lstMixinPrograms.Items.Add(sTitle);
					}
				} else {
					// Leaving here keeps i equal to the number of programs listed, or 16 when the
					// loop runs out. The removal loop then deletes rows from index i onward, and j
					// stays fixed because RemoveAt shifts later rows down: with 10 rows and 6
					// programs, rows 6 to 9 are removed.
					break;
				}
			}

			/* Remove excess items */
			for (j = i; j < lstMixinPrograms.Items.Count; ) lstMixinPrograms.Items.RemoveAt(j);

			/* Adjust combination column width depending on the scrollbar presence */
			if (lstMixinPrograms.Items.Count > 7) {
				// The row count is taken after excess rows are removed, so the width follows the
				// current program list.
				lstMixinPrograms.Columns[0].Width = 332;
			} else {
				lstMixinPrograms.Columns[0].Width = 352;
			}
		}
	}
}
