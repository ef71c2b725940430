/*
 * Edits the mixin programs of the recipe at arstCBRRecipes[nRecipeIndex]. There are up to 16
 * programs, and each holds four cup programs shown on the P0 to P3 tabs. nProgramIndex marks the
 * program on the page. vSaveMixinProgram writes the page controls into that program and
 * vLoadMixinProgram fills the controls from it, so every handler that changes the list, the
 * flavours, the mixins, the cups or a template saves first, changes the recipe data, then reloads.
 * Stored quantities are integers in tenths and are converted to the displayed units both ways.
 * Changing a value after a template is applied adds " - Custom" to the group title.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MenuConnect
{
	public partial class ES_frmEditRecipe : System.Windows.Forms.Form
	{
		/// <summary>
		/// The page is saved under the old nProgramIndex before the index moves. vSaveMixinProgram
		/// writes to whatever index it is given, so saving after the move would put the current
		/// edits into the new slot. The new index is Count - 1 after the Add; with 3 items it
		/// becomes 3.
		/// </summary>
		private void btnAddMixinProg_Click(object sender, System.EventArgs e)
		{
			
			// The limit of 16 matches the 16 program slots that btnEditMixinsList_Click walks
			// through. At the limit the click does nothing.
			if (lstMixinPrograms.Items.Count >= 16)
			{
			}
			else
			{
				// Save the current mixin program
				vSaveMixinProgram(nProgramIndex);

				// Add new program to list
				lstMixinPrograms.Items.Add("New...");
				nProgramIndex = lstMixinPrograms.Items.Count - 1;

				// Load and then save the new program to make its time current
				vLoadMixinProgram(nProgramIndex);
				vSaveMixinProgram(nProgramIndex);

				// Move the selection to the new program
				lstMixinPrograms.Items[nProgramIndex].EnsureVisible();
				lstMixinPrograms.Items[nProgramIndex].Selected = true;
				lstMixinPrograms.Items[nProgramIndex].Text = "New...";
				lstMixinPrograms.Focus();
			}
		}



		/// <summary>
		/// Nothing happens unless an item is selected and at least two programs exist. The program
		/// deleted is the one at nProgramIndex, not the selected item itself.
		/// </summary>
		private void btnDeleteMixinProg_Click(object sender, System.EventArgs e)
		{
			
			if ( lstMixinPrograms.SelectedItems.Count <= 0 )
			{
			}
			else
			{
				// Can't delete last program
				if ( lstMixinPrograms.Items.Count <= 1 )
				{
				}
				else
				{
					// Delete the program and go back to the first one if it was the last
					Module1.vEsDeleteRecipeMixinProg(arstCBRRecipes[nRecipeIndex], nProgramIndex);
					// The index falls back to 0 when it is at or past the last position of the
					// list as counted here. With 3 items, index 2 becomes 0 and index 1 stays 1.
					if (lstMixinPrograms.Items.Count - 1 <= nProgramIndex)
					{
						nProgramIndex = 0;
					}

					// Load and move the selection to next program
					vLoadMixinProgram(nProgramIndex);
					vLoadMixinCombinations();
					lstMixinPrograms.Items[nProgramIndex].Selected = true;
					lstMixinPrograms.Items[nProgramIndex].EnsureVisible();
				}
			}
		}



		//===============================================================
		// ###                                                        ###
		// ###                                                        ###
		// ### Recipe Programs Page Routines                          ###
		// ###                                                        ###
		// ###                                                        ###
		//===============================================================

		private void vCupTotalValueChanged(object sender, System.EventArgs e)
		{
			// Handler for the quantity boxes. Only the cup tab selected in tabPrograms is
			// totalled; the totals on the other tabs are left unchanged.
			float  fCupTotal;

			switch( tabPrograms.SelectedIndex )
			{
				case 0:
					// Calculate program cup total
					fCupTotal  = (float)nudP0IceQty.Value;
					fCupTotal += (float)nudP0WaterQty.Value;
					// A flavour counts only while its box is enabled, so a disabled flavour keeps
					// its value but adds nothing. For example, ice 10, water 5 and enabled
					// flavours 2.5 and 1.2, with a disabled 4, give 18.7.
					if (nudP0Flavor0.Enabled )  fCupTotal += (float)nudP0Flavor0.Value;
					if (nudP0Flavor1.Enabled )  fCupTotal += (float)nudP0Flavor1.Value;
					if (nudP0Flavor2.Enabled )  fCupTotal += (float)nudP0Flavor2.Value;
					txtP0CupTotal.Text = System.Convert.ToString(Math.Round((Double)fCupTotal, 1));
					break;

				case 1:
					// Calculate program cup total
					fCupTotal  = (float)nudP1IceQty.Value;
					fCupTotal += (float)nudP1WaterQty.Value;
					if (nudP1Flavor0.Enabled )  fCupTotal += (float)nudP1Flavor0.Value;
					if (nudP1Flavor1.Enabled )  fCupTotal += (float)nudP1Flavor1.Value;
					if (nudP1Flavor2.Enabled )  fCupTotal += (float)nudP1Flavor2.Value;
					txtP1CupTotal.Text = System.Convert.ToString(Math.Round((Double)fCupTotal, 1));
					break;

				case 2:
					// Calculate program cup total
					fCupTotal  = (float)nudP2IceQty.Value;
					fCupTotal += (float)nudP2WaterQty.Value;
					if (nudP2Flavor0.Enabled )  fCupTotal += (float)nudP2Flavor0.Value;
					if (nudP2Flavor1.Enabled )  fCupTotal += (float)nudP2Flavor1.Value;
					if (nudP2Flavor2.Enabled )  fCupTotal += (float)nudP2Flavor2.Value;
					txtP2CupTotal.Text = System.Convert.ToString(Math.Round((Double)fCupTotal, 1));
					break;

				case 3:
					// Calculate program cup total
					fCupTotal  = (float)nudP3IceQty.Value;
					fCupTotal += (float)nudP3WaterQty.Value;
					if (nudP3Flavor0.Enabled )  fCupTotal += (float)nudP3Flavor0.Value;
					if (nudP3Flavor1.Enabled )  fCupTotal += (float)nudP3Flavor1.Value;
					if (nudP3Flavor2.Enabled )  fCupTotal += (float)nudP3Flavor2.Value;
					txtP3CupTotal.Text = System.Convert.ToString(Math.Round((Double)fCupTotal, 1));
					break;
			}

			// Runs after any total change. The equality test stops " - Custom" from being added
			// twice, and it never fires before a template has been chosen (nTemplateIndex < 0).
			if (nTemplateIndex >= 0 && gbPrograms.Text == szTemplateName)
			{
				gbPrograms.Text = szTemplateName + " - Custom";
			}
		}



		/// <summary>
		/// Shared by the program number boxes. Every sender gets the template check, but only the
		/// eight RPM boxes also update a label. The sender must be a NumericUpDown or the cast
		/// throws.
		/// </summary>
		private void nudProgram_ValueChanged(object sender, System.EventArgs e)
		{
			if (nTemplateIndex >= 0 && gbPrograms.Text == szTemplateName)
			{
				gbPrograms.Text = szTemplateName + " - Custom";
			}

			int RPM;
			// The sender is matched by its Name string. vLoadMixinProgram calls this method
			// directly with an RPM box to refresh that box's label.
			if (((NumericUpDown)sender).Name == nudP0BlendRpmT2B.Name)
			{
				// The box value is cut to an int, then scaled by 13000/100 in integer arithmetic.
				// For example, 50 gives 650000 / 100 = 6500 and 1 gives 130.
				RPM = (((int)nudP0BlendRpmT2B.Value) * 13000) / 100;
				txtP0BlendRpmT2B.Text = (System.Convert.ToString(RPM) + "\n" + "RPM");
			}
			else if (((NumericUpDown)sender).Name == nudP0MixRpmT2B.Name)
			{
				RPM = (((int)nudP0MixRpmT2B.Value) * 13000) / 100;
				txtP0MixRpmT2B.Text = (System.Convert.ToString(RPM) + "\n" + "RPM");
			}

			else if (((NumericUpDown)sender).Name == nudP1BlendRpmT2B.Name)
			{
				RPM = (((int)nudP1BlendRpmT2B.Value) * 13000) / 100;
				txtP1BlendRpmT2B.Text = (System.Convert.ToString(RPM) + "\n" + "RPM");
			}
			else if (((NumericUpDown)sender).Name == nudP1MixRpmT2B.Name)
			{
				RPM = (((int)nudP1MixRpmT2B.Value) * 13000) / 100;
				txtP1MixRpmT2B.Text = (System.Convert.ToString(RPM) + "\n" + "RPM");
			}

			else if (((NumericUpDown)sender).Name == nudP2BlendRpmT2B.Name)
			{
				RPM = (((int)nudP2BlendRpmT2B.Value) * 13000) / 100;
				txtP2BlendRpmT2B.Text = (System.Convert.ToString(RPM) + "\n" + "RPM");
			}
			else if (((NumericUpDown)sender).Name == nudP2MixRpmT2B.Name)
			{
				RPM = (((int)nudP2MixRpmT2B.Value) * 13000) / 100;
				txtP2MixRpmT2B.Text = (System.Convert.ToString(RPM) + "\n" + "RPM");
			}

			else if (((NumericUpDown)sender).Name == nudP3BlendRpmT2B.Name)
			{
				RPM = (((int)nudP3BlendRpmT2B.Value) * 13000) / 100;
				txtP3BlendRpmT2B.Text = (System.Convert.ToString(RPM) + "\n" + "RPM");
			}
			else if (((NumericUpDown)sender).Name == nudP3MixRpmT2B.Name)
			{
				RPM = (((int)nudP3MixRpmT2B.Value) * 13000) / 100;
				txtP3MixRpmT2B.Text = (System.Convert.ToString(RPM) + "\n" + "RPM");
			}
		}



		private void btnSelectTemplate_Click(object sender, System.EventArgs e)
		{
			// The template is picked and applied in vSelectPorgarmTempalte.
			vSelectPorgarmTempalte();
		}


		private void btnSaveTemplate_Click(object sender, System.EventArgs e)
		{
			// The template is named and written in vSavePorgarmTempalte.
			vSavePorgarmTempalte();
		}


		/// <summary>
		/// Rounds the box to the nearest multiple of 10, with halves going up. The decimal is cut
		/// to an int first, so 25 gives 30, 24 gives 20 and 24.9 gives 24, then 20.
		/// </summary>
		private void nudProgramIcePause_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			int nValue = (int)((NumericUpDown)sender).Value;

			// Round off the value to even 10
			if (nValue % 10 >= 5)
			{
				nValue = nValue - (nValue % 10) + 10;
			}
			else
			{
				// Round off the value to even 10
				nValue = nValue - (nValue % 10);
			}
		

			decimal dcValue = Convert.ToDecimal(nValue);
			((NumericUpDown)sender).Value = dcValue;
		}

	

		/// <summary>
		/// Opens the profile dialog for the blend profile chosen on cup tab 0. The row of
		/// arstCBRBlendProfiles is found from the cup Id in arucCups[0] through ucGetCupIndex.
		/// Without a selection nothing happens.
		/// </summary>
		private void btnP0EditBlendProfile_Click(object sender, System.EventArgs e)
		{
			int cup;
			int profile;

			ES_frmVisualProfileEdit formEdit = null;

			if (comboP0BlendPorfile.SelectedIndex >= 0)
			{
				cup = ucGetCupIndex(arucCups[0]);
				profile = comboP0BlendPorfile.SelectedIndex;

				formEdit = new ES_frmVisualProfileEdit(arstCBRBlendProfiles[cup, profile],
													   arstCBRCups[cup],
													   stCBRConfig,
													   szLanguage);

				// Only when the dialog returns OK is the combo rebuilt. Its previous index is then
				// selected again, so the same position stays chosen.
				if (formEdit.ShowDialog() == DialogResult.OK)
				{
					// Reload the profiles and keep the same one selected
					comboP0BlendPorfile.Items.Clear();
					// A row holds at most 10 profiles. The list stops at the first null entry, so
					// any entries after a gap are not offered.
					for (int i = 0; i < 10; i++)
					{
						if (arstCBRBlendProfiles[cup, i] == null) break;
						comboP0BlendPorfile.Items.Add(arstCBRBlendProfiles[cup, i].name);
					}
					comboP0BlendPorfile.SelectedIndex = profile;
				}
			}
		}



		/// <summary>
		/// Same as the blend handler above, but for the mix profile of cup tab 0, from
		/// arstCBRMixProfiles.
		/// </summary>
		private void btnP0EditMixProfile_Click(object sender, System.EventArgs e)
		{
			int cup;
			int profile;

			ES_frmVisualProfileEdit formEdit = null;

			if (comboP0MixPorfile.SelectedIndex >= 0)
			{
				cup = ucGetCupIndex(arucCups[0]);
				profile = comboP0MixPorfile.SelectedIndex;

				formEdit = new ES_frmVisualProfileEdit(arstCBRMixProfiles[cup, profile],
														arstCBRCups[cup],
														stCBRConfig,
														szLanguage);

				if (formEdit.ShowDialog() == DialogResult.OK)
				{
					// Reload the profiles and keep the same one selected
					comboP0MixPorfile.Items.Clear();
					for (int i = 0; i < 10; i++)
					{
						if (arstCBRMixProfiles[cup, i] == null) break;
						comboP0MixPorfile.Items.Add(arstCBRMixProfiles[cup, i].name);
					}
					comboP0MixPorfile.SelectedIndex = profile;
				}
			}
		}



		/// <summary>
		/// Blend profile editing for cup tab 1, which uses arucCups[1].
		/// </summary>
		private void btnP1EditBlendProfile_Click(object sender, System.EventArgs e)
		{
			int cup;
			int profile;

			ES_frmVisualProfileEdit formEdit = null;

			if (comboP1BlendPorfile.SelectedIndex >= 0)
			{
				cup = ucGetCupIndex(arucCups[1]);
				profile = comboP1BlendPorfile.SelectedIndex;

				formEdit = new ES_frmVisualProfileEdit(arstCBRBlendProfiles[cup, profile],
													arstCBRCups[cup],
													stCBRConfig,
													szLanguage);

				if (formEdit.ShowDialog() == DialogResult.OK)
				{
					// Reload the profiles and keep the same one selected
					comboP1BlendPorfile.Items.Clear();
					for (int i = 0; i < 10; i++)
					{
						if (arstCBRBlendProfiles[cup, i] == null) break;
						comboP1BlendPorfile.Items.Add(arstCBRBlendProfiles[cup, i].name);
					}
					comboP1BlendPorfile.SelectedIndex = profile;
				}
			}
		}



		/// <summary>
		/// Mix profile editing for cup tab 1, which uses arucCups[1].
		/// </summary>
		private void btnP1EditMixProfile_Click(object sender, System.EventArgs e)
		{
			int cup;
			int profile;

			ES_frmVisualProfileEdit formEdit = null;

			if (comboP1MixPorfile.SelectedIndex >= 0)
			{
				cup = ucGetCupIndex(arucCups[1]);
				profile = comboP1MixPorfile.SelectedIndex;

				formEdit = new ES_frmVisualProfileEdit(arstCBRMixProfiles[cup, profile],
													arstCBRCups[cup],
													stCBRConfig,
													szLanguage);

				if (formEdit.ShowDialog() == DialogResult.OK)
				{
					// Reload the profiles and keep the same one selected
					comboP1MixPorfile.Items.Clear();
					for (int i = 0; i < 10; i++)
					{
						if (arstCBRMixProfiles[cup, i] == null) break;
						comboP1MixPorfile.Items.Add(arstCBRMixProfiles[cup, i].name);
					}
					comboP1MixPorfile.SelectedIndex = profile;
				}
			}
		}

		/// <summary>
		/// Blend profile editing for cup tab 2, which uses arucCups[2].
		/// </summary>
		private void btnP2EditBlendProfile_Click(object sender, System.EventArgs e)
		{
			int cup;
			int profile;
	
			ES_frmVisualProfileEdit formEdit = null;
	
			if (comboP2BlendPorfile.SelectedIndex >= 0)
			{
				cup = ucGetCupIndex(arucCups[2]);
				profile = comboP2BlendPorfile.SelectedIndex;
	
				formEdit = new ES_frmVisualProfileEdit(arstCBRBlendProfiles[cup, profile],
													arstCBRCups[cup],
													stCBRConfig,
													szLanguage);
	
				if (formEdit.ShowDialog() == DialogResult.OK)
				{
					// Reload the profiles and keep the same one selected
					comboP2BlendPorfile.Items.Clear();
					for (int i = 0; i < 10; i++)
					{
						if (arstCBRBlendProfiles[cup, i] == null) break;
						comboP2BlendPorfile.Items.Add(arstCBRBlendProfiles[cup, i].name);
					}
					comboP2BlendPorfile.SelectedIndex = profile;
				}
			}
		}
	
	
	
		/// <summary>
		/// Mix profile editing for cup tab 2, which uses arucCups[2].
		/// </summary>
		private void btnP2EditMixProfile_Click(object sender, System.EventArgs e)
		{
			int cup;
			int profile;
	
			ES_frmVisualProfileEdit formEdit = null;
	
			if (comboP2MixPorfile.SelectedIndex >= 0)
			{
				cup = ucGetCupIndex(arucCups[2]);
				profile = comboP2MixPorfile.SelectedIndex;
	
				formEdit = new ES_frmVisualProfileEdit(arstCBRMixProfiles[cup, profile],
														arstCBRCups[cup],
														stCBRConfig,
														szLanguage);
	
				if (formEdit.ShowDialog() == DialogResult.OK)
				{
					// Reload the profiles and keep the same one selected
					comboP2MixPorfile.Items.Clear();
					for (int i = 0; i < 10; i++)
					{
						if (arstCBRMixProfiles[cup, i] == null) break;
						comboP2MixPorfile.Items.Add(arstCBRMixProfiles[cup, i].name);
					}
					comboP2MixPorfile.SelectedIndex = profile;
				}
			}
		}
	
	
	
		/// <summary>
		/// Blend profile editing for cup tab 3, which uses arucCups[3].
		/// </summary>
		private void btnP3EditBlendProfile_Click(object sender, System.EventArgs e)
		{
			int cup;
			int profile;
	
			ES_frmVisualProfileEdit formEdit = null;
	
			if (comboP3BlendPorfile.SelectedIndex >= 0)
			{
				cup = ucGetCupIndex(arucCups[3]);
				profile = comboP3BlendPorfile.SelectedIndex;
	
				formEdit = new ES_frmVisualProfileEdit(arstCBRBlendProfiles[cup, profile],
													arstCBRCups[cup],
													stCBRConfig,
													szLanguage);
	
				if (formEdit.ShowDialog() == DialogResult.OK)
				{
					// Reload the profiles and keep the same one selected
					comboP3BlendPorfile.Items.Clear();
					for (int i = 0; i < 10; i++)
					{
						if (arstCBRBlendProfiles[cup, i] == null) break;
						comboP3BlendPorfile.Items.Add(arstCBRBlendProfiles[cup, i].name);
					}
					comboP3BlendPorfile.SelectedIndex = profile;
				}
			}
		}
	
	
	
		/// <summary>
		/// Mix profile editing for cup tab 3, which uses arucCups[3].
		/// </summary>
		private void btnP3EditMixProfile_Click(object sender, System.EventArgs e)
		{
			int cup;
			int profile;
	
			ES_frmVisualProfileEdit formEdit = null;
	
			if (comboP3MixPorfile.SelectedIndex >= 0)
			{
				cup = ucGetCupIndex(arucCups[3]);
				profile = comboP3MixPorfile.SelectedIndex;
	
				formEdit = new ES_frmVisualProfileEdit(arstCBRMixProfiles[cup, profile],
														arstCBRCups[cup],
														stCBRConfig,
														szLanguage);
	
				if (formEdit.ShowDialog() == DialogResult.OK)
				{
					// Reload the profiles and keep the same one selected
					comboP3MixPorfile.Items.Clear();
					for (int i = 0; i < 10; i++)
					{
						if (arstCBRMixProfiles[cup, i] == null) break;
						comboP3MixPorfile.Items.Add(arstCBRMixProfiles[cup, i].name);
					}
					comboP3MixPorfile.SelectedIndex = profile;
				}
			}
		}
	
	
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				// base.Dispose(true) sits in the finally block, so the base form is still disposed
				// even if releasing the components throws.
				try { vReleaseResources(); }
				finally { base.Dispose(true); }
			}
			else { base.Dispose(false); }
		}

		/// <summary>
		/// Releases the designer's components (they own the image lists and their images).
		/// </summary>
		private void vReleaseResources()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}

		/// <summary>
		/// True when two programs of the list hold the same mixins, whatever their order.
		/// </summary>
		private bool bIsMixinsCombDuplicated()
		{
			// Checks every pair i < j among the list's programs and returns on the first match.
			// Each Mixins array is cloned before vSortAsc, so the stored order is not changed.
			// Exactly four entries are compared. For example, {3,1,x,x} and {1,3,x,x} match after
			// sorting, and two programs holding the same marker values in all slots also match.
			byte[] arucFirst, arucSecond;
			int i, j;

			for (i = 0; i < lstMixinPrograms.Items.Count; i++)
			{
				arucFirst = (byte[])arstCBRRecipes[nRecipeIndex].Program[i].Mixins.Clone();
				vSortAsc(arucFirst);
				for (j = i + 1; j < lstMixinPrograms.Items.Count; j++)
				{
					arucSecond = (byte[])arstCBRRecipes[nRecipeIndex].Program[j].Mixins.Clone();
					vSortAsc(arucSecond);
					if ((arucFirst[0] == arucSecond[0]) && (arucFirst[1] == arucSecond[1]) &&
						(arucFirst[2] == arucSecond[2]) && (arucFirst[3] == arucSecond[3]))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Shows mixin program nIndex: per cup its quantities, ice pause, blend and mix profiles,
		/// and the mixins the program uses with their quantities.
		/// </summary>
		private void vLoadMixinProgram(int nIndex)
		{
			// stProgram refers to the recipe's own cup program, so each of the four blocks reads
			// cup n into the tab Pn controls. vSetNudValue rounds and clamps each value, so a
			// stored value beyond a box's limits is shown at the limit.
			ES_PROGRAM stProgram = null;
			int nCup, nMixin;

			stProgram = arstCBRRecipes[nRecipeIndex].Program[nIndex].Program[0];
			vSetNudValue(nudP0Flavor0, dGetQtyValue(stProgram.FlavorQty[0]));
			vSetNudValue(nudP0Flavor1, dGetQtyValue(stProgram.FlavorQty[1]));
			vSetNudValue(nudP0Flavor2, dGetQtyValue(stProgram.FlavorQty[2]));
			vSetNudValue(nudP0WaterQty, dGetQtyValue(stProgram.WaterQty));
			vSetNudValue(nudP0IceQty, dGetQtyValue(stProgram.IceQty));
			vSetNudValue(nudP0IcePause, stProgram.IcePause);
			cbP0EnableBlend.Checked = (0 != stProgram.hasBlendProfile);
			vLoadProfileValues(stProgram.BlendPF, nudP0BlendRpmT2B, nudP0BlendSpeed, nudP0BlendDwellB, nudP0BlendMixM, nudP0BlendDwellM, nudP0BlendRepeatCount);
			vLoadProfileValues(stProgram.MixPF, nudP0MixRpmT2B, nudP0MixSpeed, nudP0MixDwellB, nudP0MixMixM, nudP0MixDwellM, nudP0MixRepeatCount);
			// The extended profile is loaded after the standard values. It decides whether the
			// Standard or the Extended page of the profile tab is shown.
			vLoadExtendedProfile(stProgram.ExtendedBlendPF, arstCBRBlendProfiles, arucCups[0], tabP0BlendProfile, tabP0BlendProfileStandard, tabP0BlendProfileExtended, comboP0BlendPorfile);
			vLoadExtendedProfile(stProgram.ExtendedMixPF, arstCBRMixProfiles, arucCups[0], tabP0MixProfile, tabP0MixProfileStandard, tabP0MixProfileExtended, comboP0MixPorfile);
			// These calls refresh the RPM labels directly instead of relying on ValueChanged,
			// which fires only when a box's value actually changes.
			nudProgram_ValueChanged(nudP0BlendRpmT2B, EventArgs.Empty);
			nudProgram_ValueChanged(nudP0MixRpmT2B, EventArgs.Empty);

			stProgram = arstCBRRecipes[nRecipeIndex].Program[nIndex].Program[1];
			vSetNudValue(nudP1Flavor0, dGetQtyValue(stProgram.FlavorQty[0]));
			vSetNudValue(nudP1Flavor1, dGetQtyValue(stProgram.FlavorQty[1]));
			vSetNudValue(nudP1Flavor2, dGetQtyValue(stProgram.FlavorQty[2]));
			vSetNudValue(nudP1WaterQty, dGetQtyValue(stProgram.WaterQty));
			vSetNudValue(nudP1IceQty, dGetQtyValue(stProgram.IceQty));
			vSetNudValue(nudP1IcePause, stProgram.IcePause);
			cbP1EnableBlend.Checked = (0 != stProgram.hasBlendProfile);
			vLoadProfileValues(stProgram.BlendPF, nudP1BlendRpmT2B, nudP1BlendSpeed, nudP1BlendDwellB, nudP1BlendMixM, nudP1BlendDwellM, nudP1BlendRepeatCount);
			vLoadProfileValues(stProgram.MixPF, nudP1MixRpmT2B, nudP1MixSpeed, nudP1MixDwellB, nudP1MixMixM, nudP1MixDwellM, nudP1MixRepeatCount);
			vLoadExtendedProfile(stProgram.ExtendedBlendPF, arstCBRBlendProfiles, arucCups[1], tabP1BlendProfile, tabP1BlendProfileStandard, tabP1BlendProfileExtended, comboP1BlendPorfile);
			vLoadExtendedProfile(stProgram.ExtendedMixPF, arstCBRMixProfiles, arucCups[1], tabP1MixProfile, tabP1MixProfileStandard, tabP1MixProfileExtended, comboP1MixPorfile);
			nudProgram_ValueChanged(nudP1BlendRpmT2B, EventArgs.Empty);
			nudProgram_ValueChanged(nudP1MixRpmT2B, EventArgs.Empty);

			stProgram = arstCBRRecipes[nRecipeIndex].Program[nIndex].Program[2];
			vSetNudValue(nudP2Flavor0, dGetQtyValue(stProgram.FlavorQty[0]));
			vSetNudValue(nudP2Flavor1, dGetQtyValue(stProgram.FlavorQty[1]));
			vSetNudValue(nudP2Flavor2, dGetQtyValue(stProgram.FlavorQty[2]));
			vSetNudValue(nudP2WaterQty, dGetQtyValue(stProgram.WaterQty));
			vSetNudValue(nudP2IceQty, dGetQtyValue(stProgram.IceQty));
			vSetNudValue(nudP2IcePause, stProgram.IcePause);
			cbP2EnableBlend.Checked = (0 != stProgram.hasBlendProfile);
			vLoadProfileValues(stProgram.BlendPF, nudP2BlendRpmT2B, nudP2BlendSpeed, nudP2BlendDwellB, nudP2BlendMixM, nudP2BlendDwellM, nudP2BlendRepeatCount);
			vLoadProfileValues(stProgram.MixPF, nudP2MixRpmT2B, nudP2MixSpeed, nudP2MixDwellB, nudP2MixMixM, nudP2MixDwellM, nudP2MixRepeatCount);
			vLoadExtendedProfile(stProgram.ExtendedBlendPF, arstCBRBlendProfiles, arucCups[2], tabP2BlendProfile, tabP2BlendProfileStandard, tabP2BlendProfileExtended, comboP2BlendPorfile);
			vLoadExtendedProfile(stProgram.ExtendedMixPF, arstCBRMixProfiles, arucCups[2], tabP2MixProfile, tabP2MixProfileStandard, tabP2MixProfileExtended, comboP2MixPorfile);
			nudProgram_ValueChanged(nudP2BlendRpmT2B, EventArgs.Empty);
			nudProgram_ValueChanged(nudP2MixRpmT2B, EventArgs.Empty);

			stProgram = arstCBRRecipes[nRecipeIndex].Program[nIndex].Program[3];
			vSetNudValue(nudP3Flavor0, dGetQtyValue(stProgram.FlavorQty[0]));
			vSetNudValue(nudP3Flavor1, dGetQtyValue(stProgram.FlavorQty[1]));
			vSetNudValue(nudP3Flavor2, dGetQtyValue(stProgram.FlavorQty[2]));
			vSetNudValue(nudP3WaterQty, dGetQtyValue(stProgram.WaterQty));
			vSetNudValue(nudP3IceQty, dGetQtyValue(stProgram.IceQty));
			vSetNudValue(nudP3IcePause, stProgram.IcePause);
			cbP3EnableBlend.Checked = (0 != stProgram.hasBlendProfile);
			vLoadProfileValues(stProgram.BlendPF, nudP3BlendRpmT2B, nudP3BlendSpeed, nudP3BlendDwellB, nudP3BlendMixM, nudP3BlendDwellM, nudP3BlendRepeatCount);
			vLoadProfileValues(stProgram.MixPF, nudP3MixRpmT2B, nudP3MixSpeed, nudP3MixDwellB, nudP3MixMixM, nudP3MixDwellM, nudP3MixRepeatCount);
			vLoadExtendedProfile(stProgram.ExtendedBlendPF, arstCBRBlendProfiles, arucCups[3], tabP3BlendProfile, tabP3BlendProfileStandard, tabP3BlendProfileExtended, comboP3BlendPorfile);
			vLoadExtendedProfile(stProgram.ExtendedMixPF, arstCBRMixProfiles, arucCups[3], tabP3MixProfile, tabP3MixProfileStandard, tabP3MixProfileExtended, comboP3MixPorfile);
			nudProgram_ValueChanged(nudP3BlendRpmT2B, EventArgs.Empty);
			nudProgram_ValueChanged(nudP3MixRpmT2B, EventArgs.Empty);

			for (nCup = 0; nCup < 4; nCup++)
			{
				for (nMixin = 0; nMixin < 4; nMixin++)
				{
					// arszMixinQty is a form-level [cup, mixin] buffer. vSaveMixinProgram copies
					// it back into the program, so any edits made to the buffer between a load and
					// a save are what get stored.
					arszMixinQty[nCup, nMixin] = arstCBRRecipes[nRecipeIndex].Program[nIndex].Program[nCup].MixinQty[nMixin];
				}
			}
			// The combo of mixin slot n offers None (0) and the recipe's mixin n (1).
			vSelectProgramMixin(comMixin0, arstCBRRecipes[nRecipeIndex].Program[nIndex].Mixins[0]);
			vSelectProgramMixin(comMixin1, arstCBRRecipes[nRecipeIndex].Program[nIndex].Mixins[1]);
			vSelectProgramMixin(comMixin2, arstCBRRecipes[nRecipeIndex].Program[nIndex].Mixins[2]);
			vSelectProgramMixin(comMixin3, arstCBRRecipes[nRecipeIndex].Program[nIndex].Mixins[3]);

			// These run last, after every box is set, so the tab-dependent controls and the cup
			// total reflect the loaded program.
			tabPrograms_SelectedIndexChanged(tabPrograms, EventArgs.Empty);
			vCupTotalValueChanged(tabPrograms, EventArgs.Empty);
		}

		/// <summary>
		/// Stores the page into mixin program nIndex (the reverse of vLoadMixinProgram).
		/// </summary>
		private void vSaveMixinProgram(int nIndex)
		{
			// The exact reverse of vLoadMixinProgram, written in place into the recipe's cup
			// program objects. It must run before nProgramIndex changes or the recipe data is
			// reshaped, or the page edits are lost.
			ES_PROGRAM stProgram = null;
			int nCup, nMixin;

			stProgram = arstCBRRecipes[nRecipeIndex].Program[nIndex].Program[0];
			stProgram.FlavorQty[0] = usGetQtyValue(nudP0Flavor0.Value);
			stProgram.FlavorQty[1] = usGetQtyValue(nudP0Flavor1.Value);
			stProgram.FlavorQty[2] = usGetQtyValue(nudP0Flavor2.Value);
			stProgram.WaterQty = usGetQtyValue(nudP0WaterQty.Value);
			stProgram.IceQty = usGetQtyValue(nudP0IceQty.Value);
			// Converting a decimal to byte throws OverflowException outside 0 to 255, so the
			// byte-valued boxes must keep their limits in that range.
			stProgram.IcePause = (byte)nudP0IcePause.Value;
			stProgram.hasBlendProfile = (byte)(cbP0EnableBlend.Checked ? 1 : 0);
			vSaveProfileValues(stProgram.BlendPF, nudP0BlendRpmT2B, nudP0BlendSpeed, nudP0BlendDwellB, nudP0BlendMixM, nudP0BlendDwellM, nudP0BlendRepeatCount);
			vSaveProfileValues(stProgram.MixPF, nudP0MixRpmT2B, nudP0MixSpeed, nudP0MixDwellB, nudP0MixMixM, nudP0MixDwellM, nudP0MixRepeatCount);
			stProgram.ExtendedBlendPF = nGetExtendedProfile(arstCBRBlendProfiles, arucCups[0], tabP0BlendProfile, tabP0BlendProfileExtended, comboP0BlendPorfile);
			stProgram.ExtendedMixPF = nGetExtendedProfile(arstCBRMixProfiles, arucCups[0], tabP0MixProfile, tabP0MixProfileExtended, comboP0MixPorfile);

			stProgram = arstCBRRecipes[nRecipeIndex].Program[nIndex].Program[1];
			stProgram.FlavorQty[0] = usGetQtyValue(nudP1Flavor0.Value);
			stProgram.FlavorQty[1] = usGetQtyValue(nudP1Flavor1.Value);
			stProgram.FlavorQty[2] = usGetQtyValue(nudP1Flavor2.Value);
			stProgram.WaterQty = usGetQtyValue(nudP1WaterQty.Value);
			stProgram.IceQty = usGetQtyValue(nudP1IceQty.Value);
			stProgram.IcePause = (byte)nudP1IcePause.Value;
			stProgram.hasBlendProfile = (byte)(cbP1EnableBlend.Checked ? 1 : 0);
			vSaveProfileValues(stProgram.BlendPF, nudP1BlendRpmT2B, nudP1BlendSpeed, nudP1BlendDwellB, nudP1BlendMixM, nudP1BlendDwellM, nudP1BlendRepeatCount);
			vSaveProfileValues(stProgram.MixPF, nudP1MixRpmT2B, nudP1MixSpeed, nudP1MixDwellB, nudP1MixMixM, nudP1MixDwellM, nudP1MixRepeatCount);
			stProgram.ExtendedBlendPF = nGetExtendedProfile(arstCBRBlendProfiles, arucCups[1], tabP1BlendProfile, tabP1BlendProfileExtended, comboP1BlendPorfile);
			stProgram.ExtendedMixPF = nGetExtendedProfile(arstCBRMixProfiles, arucCups[1], tabP1MixProfile, tabP1MixProfileExtended, comboP1MixPorfile);

			stProgram = arstCBRRecipes[nRecipeIndex].Program[nIndex].Program[2];
			stProgram.FlavorQty[0] = usGetQtyValue(nudP2Flavor0.Value);
			stProgram.FlavorQty[1] = usGetQtyValue(nudP2Flavor1.Value);
			stProgram.FlavorQty[2] = usGetQtyValue(nudP2Flavor2.Value);
			stProgram.WaterQty = usGetQtyValue(nudP2WaterQty.Value);
			stProgram.IceQty = usGetQtyValue(nudP2IceQty.Value);
			stProgram.IcePause = (byte)nudP2IcePause.Value;
			stProgram.hasBlendProfile = (byte)(cbP2EnableBlend.Checked ? 1 : 0);
			vSaveProfileValues(stProgram.BlendPF, nudP2BlendRpmT2B, nudP2BlendSpeed, nudP2BlendDwellB, nudP2BlendMixM, nudP2BlendDwellM, nudP2BlendRepeatCount);
			vSaveProfileValues(stProgram.MixPF, nudP2MixRpmT2B, nudP2MixSpeed, nudP2MixDwellB, nudP2MixMixM, nudP2MixDwellM, nudP2MixRepeatCount);
			stProgram.ExtendedBlendPF = nGetExtendedProfile(arstCBRBlendProfiles, arucCups[2], tabP2BlendProfile, tabP2BlendProfileExtended, comboP2BlendPorfile);
			stProgram.ExtendedMixPF = nGetExtendedProfile(arstCBRMixProfiles, arucCups[2], tabP2MixProfile, tabP2MixProfileExtended, comboP2MixPorfile);

			stProgram = arstCBRRecipes[nRecipeIndex].Program[nIndex].Program[3];
			stProgram.FlavorQty[0] = usGetQtyValue(nudP3Flavor0.Value);
			stProgram.FlavorQty[1] = usGetQtyValue(nudP3Flavor1.Value);
			stProgram.FlavorQty[2] = usGetQtyValue(nudP3Flavor2.Value);
			stProgram.WaterQty = usGetQtyValue(nudP3WaterQty.Value);
			stProgram.IceQty = usGetQtyValue(nudP3IceQty.Value);
			stProgram.IcePause = (byte)nudP3IcePause.Value;
			stProgram.hasBlendProfile = (byte)(cbP3EnableBlend.Checked ? 1 : 0);
			vSaveProfileValues(stProgram.BlendPF, nudP3BlendRpmT2B, nudP3BlendSpeed, nudP3BlendDwellB, nudP3BlendMixM, nudP3BlendDwellM, nudP3BlendRepeatCount);
			vSaveProfileValues(stProgram.MixPF, nudP3MixRpmT2B, nudP3MixSpeed, nudP3MixDwellB, nudP3MixMixM, nudP3MixDwellM, nudP3MixRepeatCount);
			stProgram.ExtendedBlendPF = nGetExtendedProfile(arstCBRBlendProfiles, arucCups[3], tabP3BlendProfile, tabP3BlendProfileExtended, comboP3BlendPorfile);
			stProgram.ExtendedMixPF = nGetExtendedProfile(arstCBRMixProfiles, arucCups[3], tabP3MixProfile, tabP3MixProfileExtended, comboP3MixPorfile);

			for (nCup = 0; nCup < 4; nCup++)
			{
				for (nMixin = 0; nMixin < 4; nMixin++)
				{
					arstCBRRecipes[nRecipeIndex].Program[nIndex].Program[nCup].MixinQty[nMixin] = arszMixinQty[nCup, nMixin];
				}
			}
			// Combo index 1 stores the recipe's mixin for that slot; any other index stores
			// MIXIN_HIDDEN. For example, if SelectedMixins[2] is 7 and comMixin2 is on 1, slot 2
			// stores 7.
			arstCBRRecipes[nRecipeIndex].Program[nIndex].Mixins[0] = (1 == comMixin0.SelectedIndex) ? arstCBRRecipes[nRecipeIndex].SelectedMixins[0] : (byte)MIXIN_DEFS.MIXIN_HIDDEN;
			arstCBRRecipes[nRecipeIndex].Program[nIndex].Mixins[1] = (1 == comMixin1.SelectedIndex) ? arstCBRRecipes[nRecipeIndex].SelectedMixins[1] : (byte)MIXIN_DEFS.MIXIN_HIDDEN;
			arstCBRRecipes[nRecipeIndex].Program[nIndex].Mixins[2] = (1 == comMixin2.SelectedIndex) ? arstCBRRecipes[nRecipeIndex].SelectedMixins[2] : (byte)MIXIN_DEFS.MIXIN_HIDDEN;
			arstCBRRecipes[nRecipeIndex].Program[nIndex].Mixins[3] = (1 == comMixin3.SelectedIndex) ? arstCBRRecipes[nRecipeIndex].SelectedMixins[3] : (byte)MIXIN_DEFS.MIXIN_HIDDEN;
		}

		/// <summary>
		/// The values 255 and 254 select item 0. Any other Id selects item 1, but only if the combo
		/// has two items; otherwise it falls back to 0. An empty combo is left unchanged.
		/// </summary>
		private void vSelectProgramMixin(ComboBox comMixin, byte ucMixinId)
		{
			if ((255 != ucMixinId) && (254 != ucMixinId) && (comMixin.Items.Count > 1))
				comMixin.SelectedIndex = 1;
			else if (comMixin.Items.Count > 0)
				comMixin.SelectedIndex = 0;
		}

		/// <summary>
		/// Quantities are held in tenths of a gram and shown in ounces or grams.
		/// </summary>
		private double dGetQtyValue(ushort usQty)
		{
			// For example, a stored 1234 becomes 123.4 g, which Module1.dLibUtilGramToOz converts
			// when the units are English.
			double dQty = usQty / 10.0;
			if (stCBRConfig.UnitsIsEnglish)
				dQty = Module1.dLibUtilGramToOz(dQty);
			return dQty;
		}

		private ushort usGetQtyValue(decimal decQty)
		{
			double dQty = (double)decQty;
			if (stCBRConfig.UnitsIsEnglish)
				dQty = Module1.dLibUtilOzToGram(dQty);
			// The reverse of dGetQtyValue. Ounces are converted back to grams, then the value is
			// scaled to tenths and rounded; for example, 123.4 g is stored as 1234.
			return (ushort)Math.Round(dQty * 10.0);
		}

		/// <summary>
		/// The value is rounded to the box's decimals and kept within its limits.
		/// </summary>
		private void vSetNudValue(NumericUpDown nud, double dValue)
		{
			// Rounding to DecimalPlaces and clamping keep the Value setter from throwing for
			// values outside Minimum and Maximum. For example, 12.345 with one decimal place is
			// shown as 12.3.
			decimal decValue = Math.Round((decimal)dValue, nud.DecimalPlaces);
			if (decValue > nud.Maximum) decValue = nud.Maximum;
			if (decValue < nud.Minimum) decValue = nud.Minimum;
			nud.Value = decValue;
		}

		/// <summary>
		/// MixM is held in tenths of a centimetre and shown in inches or centimetres.
		/// </summary>
		private void vLoadProfileValues(ES_BLEND_PROFILE stProfile, NumericUpDown nudRpmT2B, NumericUpDown nudSpeed, NumericUpDown nudDwellB,
										NumericUpDown nudMixM, NumericUpDown nudDwellM, NumericUpDown nudRepeatCount)
		{
			// For example, a stored 25 becomes 2.5 cm, or its inch value when the units are
			// English. The other fields are shown as stored.
			double dMixM = stProfile.MixM / 10.0;
			if (stCBRConfig.UnitsIsEnglish)
				dMixM = Module1.dLibUtilCentiMeterToInch(dMixM);
			vSetNudValue(nudRpmT2B, stProfile.RpmT2B);
			vSetNudValue(nudSpeed, stProfile.Speed);
			vSetNudValue(nudDwellB, stProfile.DwellB);
			vSetNudValue(nudMixM, dMixM);
			vSetNudValue(nudDwellM, stProfile.DwellM);
			vSetNudValue(nudRepeatCount, stProfile.RepeatCount);
		}

		/// <summary>
		/// The reverse of vLoadProfileValues. MixM goes back to centimetres and is stored in
		/// tenths, so 2.5 is stored as 25. All fields are cast to byte.
		/// </summary>
		private void vSaveProfileValues(ES_BLEND_PROFILE stProfile, NumericUpDown nudRpmT2B, NumericUpDown nudSpeed, NumericUpDown nudDwellB,
										NumericUpDown nudMixM, NumericUpDown nudDwellM, NumericUpDown nudRepeatCount)
		{
			double dMixM = (double)nudMixM.Value;
			if (stCBRConfig.UnitsIsEnglish)
				dMixM = Module1.dLibUtilInchToCentiMeter(dMixM);
			stProfile.RpmT2B = (byte)nudRpmT2B.Value;
			stProfile.Speed = (byte)nudSpeed.Value;
			stProfile.DwellB = (byte)nudDwellB.Value;
			stProfile.MixM = (byte)Math.Round(dMixM * 10.0);
			stProfile.DwellM = (byte)nudDwellM.Value;
			stProfile.RepeatCount = (byte)nudRepeatCount.Value;
		}

		/// <summary>
		/// A program's extended profile is the Id of one of its cup's profiles (-1: none). It is
		/// shown on the Extended page with that profile chosen.
		/// </summary>
		private void vLoadExtendedProfile(int nProfileId, ES_EXTENDED_BLEND_PROFILE[,] arstProfiles, byte ucCupId, TabControl tabProfile,
										  TabPage tabStandard, TabPage tabExtended, ComboBox comboProfile)
		{
			int i;
			// The selection is cleared first, so when no profile matches, both the combo and the
			// tab reset. A search runs only for an Id of 0 or more, a cup Id other than 255 and a
			// tab control that still holds the Extended page.
			comboProfile.SelectedIndex = -1;
			if ((nProfileId >= 0) && (255 != ucCupId) && tabProfile.TabPages.Contains(tabExtended))
			{
				// Combo index i is matched to array position i, so the combo must already list
				// this cup's profiles in array order. The loop stops at the end of the combo or at
				// the first null entry. For example, Id 12 at position 2 selects item 2.
				for (i = 0; (i < comboProfile.Items.Count) && (null != arstProfiles[ucGetCupIndex(ucCupId), i]); i++)
				{
					if (arstProfiles[ucGetCupIndex(ucCupId), i].Id == nProfileId)
					{
						comboProfile.SelectedIndex = i;
						tabProfile.SelectedTab = tabExtended;
						return;
					}
				}
			}
			tabProfile.SelectedTab = tabStandard;
		}

		private int nGetExtendedProfile(ES_EXTENDED_BLEND_PROFILE[,] arstProfiles, byte ucCupId, TabControl tabProfile, TabPage tabExtended, ComboBox comboProfile)
		{
			// An Id is returned only when the Extended page is shown and a non-null profile is
			// selected. Otherwise the result is -1, so saving while the Standard page is shown
			// clears the program's extended profile.
			if ((255 != ucCupId) && (tabProfile.SelectedTab == tabExtended) && (comboProfile.SelectedIndex >= 0)
				&& (null != arstProfiles[ucGetCupIndex(ucCupId), comboProfile.SelectedIndex]))
			{
				return arstProfiles[ucGetCupIndex(ucCupId), comboProfile.SelectedIndex].Id;
			}
			return -1;
		}

		/// <summary>
		/// The list forms work on positions in the flavour array; the recipe keeps flavour Ids.
		/// </summary>
		private void btnEditFlavorsList_Click(object sender, System.EventArgs e)
		{
			// The page is saved first so the reload at the end keeps the current edits. The
			// dialog's result is not checked: whatever the index array holds afterwards is
			// applied.
			byte[] arucFlavorsIndex = new byte[3];
			int i;

			vSaveMixinProgram(nProgramIndex);
			for (i = 0; i < 3; i++)
				arucFlavorsIndex[i] = ucGetFlavorIndex(arucFlavors[i]);
			new ES_frmEditFlavorsList(arstCBRFlavors, arucFlavorsIndex, arimgCBRIcons, stCBRMenuCounts, stCBRConfig, szLanguage).ShowDialog();
			for (i = 0; i < 3; i++)
				arucFlavors[i] = ucGetFlavorId(arucFlavorsIndex[i]);
			// Flavours are reloaded before vVerifyIcePauseDelay and the program reload, so both
			// work with the new flavour list.
			vLoadFlavors();
			vVerifyIcePauseDelay();
			vLoadMixinProgram(nProgramIndex);
		}

		/// <summary>
		/// The recipe's mixins are kept sorted; each program keeps the mixins it used and their
		/// quantities move with them.
		/// </summary>
		private unsafe void btnEditMixinsList_Click(object sender, System.EventArgs e)
		{
			// The old mixin Ids are kept so vShiftMixinsValues can compare them with the new list.
			// A returned position of 254 or above becomes MIXIN_HIDDEN.
			byte[] arucOldMixins = new byte[4];
			byte[] arucMixinsIndex = new byte[4];
			bool bUsed;
			int i, j, k;

			vSaveMixinProgram(nProgramIndex);
			for (i = 0; i < 4; i++)
			{
				arucOldMixins[i] = arstCBRRecipes[nRecipeIndex].SelectedMixins[i];
				arucMixinsIndex[i] = ucGetMixinIndex(arucOldMixins[i]);
			}
			new ES_frmEditMixinsList(arstCBRMixins, arucMixinsIndex, arimgCBRIcons, stCBRMenuCounts, stCBRConfig, szLanguage).ShowDialog();
			for (i = 0; i < 4; i++)
				arstCBRRecipes[nRecipeIndex].SelectedMixins[i] = (arucMixinsIndex[i] >= 254) ? (byte)MIXIN_DEFS.MIXIN_HIDDEN : ucGetMixinId(arucMixinsIndex[i]);
			vLoadMixins();
			// The fixed statement pins the array so its address stays valid while
			// vShiftMixinsValues uses the pointer.
			fixed (byte* pucOldMixins = arucOldMixins)
			{
				vShiftMixinsValues(pucOldMixins);
			}
			// Each of the 16 slots whose first mixin is 255 is skipped. For every other program,
			// slot j keeps the new SelectedMixins[j] only if that mixin appeared in any of the
			// program's old slots and is not 254. For example, old {5,x,x,x} with new selected
			// {9,5,...} gives {hidden,5,hidden,hidden}.
			for (i = 0; i < 16; i++)
			{
				if (255 == arstCBRRecipes[nRecipeIndex].Program[i].Mixins[0]) continue;
				byte[] arucProgramMixins = arstCBRRecipes[nRecipeIndex].Program[i].Mixins;
				byte[] arucNewMixins = new byte[4];
				for (j = 0; j < 4; j++)
				{
					bUsed = false;
					for (k = 0; k < 4; k++)
					{
						if ((254 != arstCBRRecipes[nRecipeIndex].SelectedMixins[j]) && (arucProgramMixins[k] == arstCBRRecipes[nRecipeIndex].SelectedMixins[j]))
							bUsed = true;
					}
					arucNewMixins[j] = bUsed ? arstCBRRecipes[nRecipeIndex].SelectedMixins[j] : (byte)MIXIN_DEFS.MIXIN_HIDDEN;
				}
				// A new array replaces the program's Mixins, so the loop above reads only the old
				// values.
				arstCBRRecipes[nRecipeIndex].Program[i].Mixins = arucNewMixins;
			}
			vLoadMixinProgram(nProgramIndex);
			vLoadMixinCombinations();
		}

		/// <summary>
		/// Each program follows its cup to the cup's new place; a new cup starts with defaults.
		/// </summary>
		private unsafe void btnEditCupsList_Click(object sender, System.EventArgs e)
		{
			byte[] arucOldCups = new byte[4];
			byte[] arucCupsIndex = new byte[4];
			int i;

			// The same save, convert, show the dialog, convert back and reload order as the
			// flavour editor. The old cup Ids are kept so the recipe programs can be shifted to
			// the new cup order.
			vSaveMixinProgram(nProgramIndex);
			for (i = 0; i < 4; i++)
			{
				arucOldCups[i] = arucCups[i];
				arucCupsIndex[i] = ucGetCupIndex(arucCups[i]);
			}
			new ES_frmEditCupsList(arstCBRCups, arucCupsIndex, arimgCBRIcons, stCBRMenuCounts, stCBRConfig, szLanguage).ShowDialog();
			for (i = 0; i < 4; i++)
				arucCups[i] = ucGetCupId(arucCupsIndex[i]);
			// Both arrays are pinned for the duration of the native-style call that moves each
			// cup's program.
			fixed (byte* pucOldCups = arucOldCups, pucNewCups = arucCups)
			{
				Module1.vEsShiftCupsPrograms(pucOldCups, pucNewCups, arstCBRRecipes[nRecipeIndex]);
			}
			vLoadCups();
			// Cups are reloaded before vVerifyIcePauseDelay and the program reload, so both work
			// with the new cup list.
			vVerifyIcePauseDelay();
			vLoadMixinProgram(nProgramIndex);
		}

		/// <summary>
		/// Gives the recipe the cup programs of a template picked from CUPTEMPLATES.dat.
		/// </summary>
		private unsafe void vSelectPorgarmTempalte()
		{
			// A negative index means no template was picked. The template is read into a stack
			// struct through its address and copied into the recipe. The page is not saved first,
			// so the reload replaces any unsaved edits with the template's values.
			_ES_PROGRAM_TEMPLATE stTemplate;
			string[] arszNames = Module1.arszEsGetRecipeTemplateNames();
			int nIndex = Module1.nEsSelectTemplate(arszNames, btnSelectTemplate.Text);

			if ((nIndex >= 0) && Module1.bEsReadRecipeTemplate(nIndex, &stTemplate))
			{
				Module1.vEsCopyFromProgramTemplate(&stTemplate, arstCBRRecipes[nRecipeIndex]);
				vLoadMixinProgram(nProgramIndex);
				nTemplateIndex = nIndex;
				szTemplateName = arszNames[nIndex];
				// The title is set after the reload, so any " - Custom" added by the handlers the
				// reload runs is overwritten with the plain template name.
				gbPrograms.Text = szTemplateName;
			}
		}

		/// <summary>
		/// Saves the recipe's cup programs as a template; a name already in the file is replaced.
		/// </summary>
		private unsafe void vSavePorgarmTempalte()
		{
			// The name box starts with the current template name. The page is saved only after OK,
			// so the template holds the latest edits.
			_ES_PROGRAM_TEMPLATE stTemplate;
			string[] arszNames = Module1.arszEsGetRecipeTemplateNames();
			ES_frmSaveProfileTemplate SavePrTemplate = new ES_frmSaveProfileTemplate(szLanguage);
			int nIndex;

			SavePrTemplate.Text = btnSaveTemplate.Text;
			SavePrTemplate.txtTemplateName.Text = szTemplateName;
			if (SavePrTemplate.ShowDialog() == DialogResult.OK)
			{
				vSaveMixinProgram(nProgramIndex);
				// The name lookup is an exact, case-sensitive match, and a match overwrites that
				// template. A new name is appended at the end; with three names it is written at
				// index 3.
				nIndex = Array.IndexOf(arszNames, SavePrTemplate.txtTemplateName.Text);
				if (nIndex < 0)
				{
					nIndex = arszNames.Length;
				}
				Module1.vEsCopyToProgramTemplate(&stTemplate, arstCBRRecipes[nRecipeIndex], SavePrTemplate.txtTemplateName.Text);
				// The template index, name and title change only when the write succeeds.
				if (Module1.bEsWriteRecipeTemplate(nIndex, &stTemplate))
				{
					nTemplateIndex = nIndex;
					szTemplateName = SavePrTemplate.txtTemplateName.Text;
					gbPrograms.Text = szTemplateName;
				}
			}
		}
	}
}
