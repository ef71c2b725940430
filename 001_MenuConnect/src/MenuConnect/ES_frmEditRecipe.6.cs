using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MenuConnect
{
	public partial class ES_frmEditRecipe : System.Windows.Forms.Form
	{
		private void btnAddMixinProg_Click(object sender, System.EventArgs e)
		{
			
			// A recipe holds at most 16 mix-in programs. Adding is ignored at that count.
			if (lstMixinPrograms.Items.Count >= 16)
			{
			}
			else
			{
				// Save the current mixin program
				vSaveMixinProgram(nProgramIndex);

				// Add new program to list
				lstMixinPrograms.Items.Add("New...");
				// The new item is always appended, so its index is the last one.
				nProgramIndex = lstMixinPrograms.Items.Count - 1;

				// Load and then save the new program to make its time current
				vLoadMixinProgram(nProgramIndex);
				// The new program is loaded and then saved right away, so its stored time matches
				// what the page shows.
				vSaveMixinProgram(nProgramIndex);

				// Move the selection to the new program
				lstMixinPrograms.Items[nProgramIndex].EnsureVisible();
				lstMixinPrograms.Items[nProgramIndex].Selected = true;
				lstMixinPrograms.Items[nProgramIndex].Text = "New...";
				lstMixinPrograms.Focus();
			}
		}



		private void btnDeleteMixinProg_Click(object sender, System.EventArgs e)
		{
			
			// Delete acts only when a program is selected.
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
					// When the removed program was at or past the last list position, the
					// selection goes back to the first program rather than past the end.
					if (lstMixinPrograms.Items.Count - 1 <= nProgramIndex)
					{
						nProgramIndex = 0;
					}

					// Load and move the selection to next program
					vLoadMixinProgram(nProgramIndex);
					// Combinations are reloaded after a delete because they follow the program
					// list.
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
			float  fCupTotal;

			// Only the cup on the visible tab is recalculated. Tabs 0 to 3 map to the P0 to P3
			// control sets.
			switch( tabPrograms.SelectedIndex )
			{
				case 0:
					// Calculate program cup total
					fCupTotal  = (float)nudP0IceQty.Value;
					fCupTotal += (float)nudP0WaterQty.Value;
					// Flavour portions count only while their box is enabled, so unused flavour
					// slots add nothing to the cup.
					if (nudP0Flavor0.Enabled )  fCupTotal += (float)nudP0Flavor0.Value;
					if (nudP0Flavor1.Enabled )  fCupTotal += (float)nudP0Flavor1.Value;
					if (nudP0Flavor2.Enabled )  fCupTotal += (float)nudP0Flavor2.Value;
					// The total is summed in float and shown to one decimal place, so binary float
					// error in sums like 0.1 + 0.2 does not show.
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

			// The label must still equal the plain template name, so " - Custom" is added only
			// once. A recipe with no template (index below 0) is never marked.
			if (nTemplateIndex >= 0 && gbPrograms.Text == szTemplateName)
			{
				gbPrograms.Text = szTemplateName + " - Custom";
			}
		}



		private void nudProgram_ValueChanged(object sender, System.EventArgs e)
		{
			// Any speed or pause edit marks the loaded template as customised, the same as a
			// quantity edit.
			if (nTemplateIndex >= 0 && gbPrograms.Text == szTemplateName)
			{
				gbPrograms.Text = szTemplateName + " - Custom";
			}

			int RPM;
			// Senders are matched by control Name, so every pause or speed box sharing this
			// handler needs a distinct Name. A box with no matching branch only gets the template
			// mark.
			if (((NumericUpDown)sender).Name == nudP0BlendRpmT2B.Name)
			{
				// Speed spin boxes hold a percentage of 13000 RPM. The multiply comes before the
				// divide so integer math keeps precision: 55 gives 55 * 13000 / 100 = 7150 RPM.
				// The (int) cast drops any fraction of the percentage first.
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
			vSelectPorgarmTempalte();
		}


		private void btnSaveTemplate_Click(object sender, System.EventArgs e)
		{
			vSavePorgarmTempalte();
		}


		private void nudProgramIcePause_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The cast drops any fractional part of the entered value before rounding.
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
		

			// Writing Value back makes the box show the rounded figure once focus leaves it.
			decimal dcValue = Convert.ToDecimal(nValue);
			((NumericUpDown)sender).Value = dcValue;
		}

	

		private void btnP0EditBlendProfile_Click(object sender, System.EventArgs e)
		{
			int cup;
			int profile;

			ES_frmVisualProfileEdit formEdit = null;

			// With no profile chosen (SelectedIndex -1), no editor opens.
			if (comboP0BlendPorfile.SelectedIndex >= 0)
			{
				// The cup slot for this tab is mapped to its index in the cup and profile tables.
				// Each tab uses its own slot, 0 to 3.
				cup = ucGetCupIndex(arucCups[0]);
				profile = comboP0BlendPorfile.SelectedIndex;

				// The editor gets the profile stored for this cup and index, along with the cup,
				// the config and the language for display.
				formEdit = new ES_frmVisualProfileEdit(arstCBRBlendProfiles[cup, profile],
													   arstCBRCups[cup],
													   stCBRConfig,
													   szLanguage);

				// Profiles are reloaded only when the editor closes with OK. A cancel leaves the
				// list as it was.
				if (formEdit.ShowDialog() == DialogResult.OK)
				{
					// Reload the profiles and keep the same one selected
					comboP0BlendPorfile.Items.Clear();
					// Each cup holds up to 10 profiles. Loading stops at the first empty slot, so
					// the list covers only the leading, gap-free profiles.
					for (int i = 0; i < 10; i++)
					{
						if (arstCBRBlendProfiles[cup, i] == null) break;
						comboP0BlendPorfile.Items.Add(arstCBRBlendProfiles[cup, i].name);
					}
					// The rebuilt list keeps the table order, so the same index selects the
					// profile that was just edited.
					comboP0BlendPorfile.SelectedIndex = profile;
				}
			}
		}



		private void btnP0EditMixProfile_Click(object sender, System.EventArgs e)
		{
			int cup;
			int profile;

			ES_frmVisualProfileEdit formEdit = null;

			if (comboP0MixPorfile.SelectedIndex >= 0)
			{
				// Mix profiles use the same cup mapping as blend profiles but come from their own
				// table.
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
				// The finally block makes sure the base form is disposed even if releasing
				// resources throws.
				try { vReleaseResources(); }
				finally { base.Dispose(true); }
			}
			else { base.Dispose(false); }
		}
	}
}
