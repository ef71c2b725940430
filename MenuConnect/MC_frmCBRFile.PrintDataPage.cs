using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace MenuConnect
{
	/// <summary>
	/// Summary description for MC_frmCBRFile.
	/// </summary>
	public partial class MC_frmCBRFile : Form
	{
		#region vPrintCbrDataPrintPage
		/// <summary>
		/// vPrintCbrDataPrintPage helps build the necessary
		/// pages to show the users downloaded CBR file.
		/// </summary>
		private void vPrintCbrDataPrintPage(PrintPageEventArgs e)
		{
			// Prints one page per call and keeps its place in the Module1 print indices between
			// calls. Those indices must be reset before each print job starts.
			int i;
			//Define variables.
			float fltXPos;
			float fltYPos;
			StringFormat sf = null;
			Pen pn = null;
			MC_RECIPE clsTempRecipe = null;
			Font fnt = null;
			string szString = null;
			float XPos;
			float YPos;
			int catIndex;
			int langIndex;

			pn = new Pen(Color.Black, 1);
			sf = new StringFormat();

			//Determine if it is the last page needed.
			if (Module1.nPrintCatIndex >= arstPrintCats.Length)
			{
				//If we have already printed the last page we need 
				//to exit.
				e.HasMorePages = false;
			}
			else
			{
				XPos = 0;
				YPos = 0;
				//Print header and footer.
				langIndex = arnPrintLanguages[Module1.nPrintLangIndex];
				sf.Alignment = StringAlignment.Center;
				sf.LineAlignment = StringAlignment.Center;
				fnt = new Font("Arial", 10, FontStyle.Regular);

				// 413.5 is the horizontal centre line, and sf centres both the title and the page
				// number on it.
				fltXPos = (float)413.5;
				fltYPos = (float)20;

				e.Graphics.DrawString(Text, fnt, Brushes.Black, 
					fltXPos, fltYPos, sf);

				fnt = new Font("Arial", 10, FontStyle.Regular);

				fltXPos = (float)413.5;
				// Puts the page number near the bottom edge. It is 1-based, so the first page
				// shows 1.
				fltYPos = (float)1110;

				e.Graphics.DrawString(Convert.ToString(
					Module1.nPrintPageIndex + 1), fnt, Brushes.Black, 
					fltXPos, fltYPos, sf);

				//Determine if it is settings page and print it.
				if (Module1.bPrintSettingsPage == true)
				{
					//Print page with over temp and all messages.
					vPrintSettingPage(e);
					// Clears the flag so the next page returns to category and recipe pages.
					Module1.bPrintSettingsPage = false;
				}
				else
				{
					//Print info for each recipe.
					fltXPos = (float)50;
					fltYPos = (float)50;

					//Print category icon and category name.
					if (Module1.nPrintRecipeIndex == 0)
					{
						// The icon is drawn scaled into a 43x43 box, but the name and the rule
						// below it are placed using the icon's own Width and Height.
						e.Graphics.DrawImage(
							arstPrintCats[Module1.nPrintCatIndex].CatIcon, 
							fltXPos, fltYPos, 43, 43);

						e.Graphics.DrawRectangle(
							pn, fltXPos, fltYPos, 43, 43);

						sf.Alignment = StringAlignment.Near;
						sf.LineAlignment = StringAlignment.Center;

						if(arstPrintCats[Module1.nPrintCatIndex].Name[langIndex] != null)
						{
							fnt = new Font("Arial", 12, FontStyle.Bold);
							fltXPos = (float)(fltXPos + ((float)
								arstPrintCats[Module1.nPrintCatIndex].CatIcon.Width) + 10);
							fltYPos = (float)(fltYPos + ((float)
								arstPrintCats[Module1.nPrintCatIndex].CatIcon.Height
								/ 2));

							szString = arstPrintCats[Module1.nPrintCatIndex].Name[
								langIndex].Replace('\n', ' ');

							e.Graphics.DrawString(szString, fnt, Brushes.Red, 
								fltXPos, fltYPos, sf);
						}

						fltXPos = (float)50;
						fltYPos = (float)(50 + (float)
							(arstPrintCats[Module1.nPrintCatIndex].CatIcon.Height) + 10);


						e.Graphics.DrawLine(pn, fltXPos, fltYPos, 
							(float)(fltXPos + 710), fltYPos);
					}
		
					//Draw the information for 5 recipes or less
					//for each page.
					XPos = fltXPos;
					// YPos starts at 0, so this is the rule's Y plus 10. On continuation pages
					// fltYPos is still 50, so recipes start at 60.
					YPos = (float)(YPos + (fltYPos + 10));
					for (i = 0; i < 5; i++)
					{
						//Make sure we do not print more recipies than there 
						//are in category.
						if (Module1.nPrintRecipeIndex >= 
							arstPrintCats[Module1.nPrintCatIndex].RecipeCounts)
						{
							break;
						}
						// Two lookups: the category's local list gives a position in the display
						// order, and arswRecipeOrder turns that into the index in arclsCBRRecipes.
						catIndex = arswRecipeOrder[
							arstPrintCats[Module1.nPrintCatIndex].RecipesIndex[
							Module1.nPrintRecipeIndex]];
						
						clsTempRecipe = arclsCBRRecipes[catIndex];

						//Architecture correction:  Print Recipe icon from recipe, not folder.
						e.Graphics.DrawImage(arimgCBRIcons[clsTempRecipe.IconIndex], XPos, YPos, 43, 43);

						//Print recipe name.
						if (clsTempRecipe.Name[langIndex] != null)
						{
							fnt = new Font("Arial", 10);
							fltXPos = (float)(XPos + ((float)arimgCBRIcons[
								clsTempRecipe.IconIndex].Width) + 10);
							fltYPos = YPos;

							szString = clsTempRecipe.Name[langIndex].Replace('\n', ' ');

							e.Graphics.DrawString(szString, fnt, Brushes.Red, 
								fltXPos, fltYPos);
						}

						//Print the stage grid.
						fltYPos = (float)(YPos + 25);
						// StageCount + 1 vertical lines mark off StageCount columns, each 110
						// wide. With 3 stages there are lines at offsets 10, 120, 230 and 340 past
						// the icon.
						for(int j = 0; j < clsTempRecipe.StageCount + 1; j++)
						{
							fltXPos = (float)(XPos + ((float)
								arimgCBRIcons[clsTempRecipe.IconIndex].Width)
								+ ((float)j * 110) + 10);

							// An extra radiant row adds 15 to the grid height, so the lines are
							// 145 long instead of 130. This test must match the one for the
							// radiant row further down.
							if( ("eikon e2" == clsOven.OvenModel || "eikon e6" == clsOven.OvenModel) 
								&& (2 == clsOven.udwRadiantInstalled) )
							{
								e.Graphics.DrawLine(pn, fltXPos, fltYPos, 
									fltXPos, (float)(fltYPos+  145)); 
							}
							else
							{
								e.Graphics.DrawLine(pn, fltXPos, fltYPos, 
									fltXPos, (float)(fltYPos + 130)); 
							}
						}

						//Print the stage names.
						sf.LineAlignment = StringAlignment.Center;
						sf.Alignment = StringAlignment.Center;
						fnt = new Font("Arial", 8, FontStyle.Bold);
						fltYPos = (float)(YPos + 30);

						for (int j = 0; j < clsTempRecipe.StageCount; j++)
						{
							// Column centre: icon width + 10 + 55 + j*110. The stage names come
							// from label rows 0 to StageCount-1, so the label table needs at least
							// that many stage rows.
							fltXPos = (float)(XPos + ((float)
								arimgCBRIcons[clsTempRecipe.IconIndex].Width)
								+ ((float)j * 110) + 55 + 10);

							//Print the stage names.
							e.Graphics.DrawString(
								arszPrintLabels[j, Module1.nPrintLangIndex], fnt, 
								Brushes.Black, fltXPos, fltYPos, sf);
						}

						//Print the instructions for each stage.
						sf.LineAlignment = StringAlignment.Near;
						sf.Alignment = StringAlignment.Center;
						fnt = new Font("Arial", 6, FontStyle.Regular);
						// Each row below moves down by a fixed step: 15 here, then 60 to leave
						// room for the instructions, then 15 per settings row.
						fltYPos = (float)(fltYPos + 15);
						for (int j = 0; j < clsTempRecipe.StageCount; j++)
						{
							fltXPos = (float)(XPos + ((float)
								arimgCBRIcons[clsTempRecipe.IconIndex].Width)
								+ ((float)j * 110) + 55 + 10);

							e.Graphics.DrawString(clsTempRecipe.Stage[j].Instruct
								[langIndex], fnt, Brushes.Red, fltXPos, fltYPos, sf);
						}

						//Print stage prediction heading.
						sf.LineAlignment = StringAlignment.Center;
						sf.Alignment = StringAlignment.Near;
						
						fnt = new Font("Arial", 8, FontStyle.Bold);
						fltYPos = (float)(fltYPos + 60);
						for (int j = 0; j < clsTempRecipe.StageCount; j++)
						{
							fltXPos = (float)(XPos + 
								((float)arimgCBRIcons[clsTempRecipe.IconIndex].Width)
								+ ((float)j * 110) + 10);

							//Print the heading.
							e.Graphics.DrawString(
								arszPrintLabels[6, Module1.nPrintLangIndex], fnt, 
								Brushes.Black, fltXPos, fltYPos, sf);
						}

						//Print the temp for each stage.
						sf.LineAlignment = StringAlignment.Center;
						sf.Alignment = StringAlignment.Near;
						fnt = new Font("Arial", 8, FontStyle.Bold);

						for (int j = 0; j < clsTempRecipe.StageCount; j++)
						{
							// Values start 85 into their column, to the right of the heading that
							// starts at the column's left edge.
							fltXPos = (float)(XPos + ((float)
								arimgCBRIcons[clsTempRecipe.IconIndex].Width)
								+ ((float)j * 110) + 55 + 30);

							// When TempUnit is true the stored value is printed unchanged with
							// label 11. Otherwise it goes through the Celsius conversion and gets
							// label 10.
							if(clsOven.TempUnit)
							{
								szString = string.Concat(Convert.ToString(
									clsTempRecipe.Stage[j].Temp), 
									arszPrintLabels[11, Module1.nPrintLangIndex]);
							}
							else
							{
								//If the temprature is 0, print it as 0. 
								//Otherwise print temp in C
								if (0 == clsTempRecipe.Stage[j].Temp)
								{
									szString = Convert.ToString(
										clsTempRecipe.Stage[j].Temp);
								}
								else
								{
									szString = Convert.ToString(Module1.
										nLibUtilConvertToCelsius(
										(int)clsTempRecipe.Stage[j].Temp));
								}

								szString = string.Concat(szString, 
									arszPrintLabels[10, Module1.nPrintLangIndex]);
							}

							//Print the temp.
							e.Graphics.DrawString(szString, fnt, Brushes.Red, 
								fltXPos, fltYPos, sf);
						}

						//Print settings grid heading for cook time.
						sf.LineAlignment = StringAlignment.Center;
						sf.Alignment = StringAlignment.Near;
						fnt = new Font("Arial", 8, FontStyle.Bold);
						fltYPos = (float)(fltYPos + 15);
						for (int j = 0; j < clsTempRecipe.StageCount; j++)
						{
							fltXPos = (float)(XPos + ((float)
								arimgCBRIcons[clsTempRecipe.IconIndex].Width)
								+ ((float)j * 110) + 10);

							//Print the heading.
							e.Graphics.DrawString(arszPrintLabels[7, Module1.nPrintLangIndex],
								fnt, Brushes.Black, fltXPos, fltYPos, sf);
						}

						//Print the cook time for each stage.
						sf.LineAlignment = StringAlignment.Center;
						sf.Alignment = StringAlignment.Near;
						fnt = new Font("Arial", 8, FontStyle.Bold);
						for (int j = 0; j < clsTempRecipe.StageCount; j++)
						{
							fltXPos = (float)(XPos + ((float)
								arimgCBRIcons[clsTempRecipe.IconIndex].Width)
								+ ((float)j * 110) + 55 + 30);

							// Time is in seconds and is printed as mm:ss with leading zeros. For
							// example 125 becomes "02:05" and 600 becomes "10:00". From 6000
							// seconds on, the minutes take three digits.
							if( (clsTempRecipe.Stage[j].Time / 60) < 10)
							{
								szString = "0";
							}
							else
							{
								szString = "";
							}
							szString = string.Concat(szString, 
								string.Concat(Convert.ToString(
								clsTempRecipe.Stage[j].Time / 60), ":"));
							if( (clsTempRecipe.Stage[j].Time % 60) < 10)
							{
								szString = string.Concat(szString, "0");
							}
							szString = string.Concat(szString, Convert.ToString(
								clsTempRecipe.Stage[j].Time % 60));

							//Print the cooktime.
							e.Graphics.DrawString(szString, fnt, Brushes.Red, 
								fltXPos, fltYPos, sf);
						}

						//Print settings grid heading for fan speed.
						sf.LineAlignment = StringAlignment.Center;
						sf.Alignment = StringAlignment.Near;
						fnt = new Font("Arial", 8, FontStyle.Bold);
						fltYPos = (float)(fltYPos + 15);
						for (int j = 0; j < clsTempRecipe.StageCount; j++)
						{
							fltXPos = (float)(XPos + ((float)
								arimgCBRIcons[clsTempRecipe.IconIndex].Width)
								+ ((float)j * 110) + 10);

							//Print the heading.
							e.Graphics.DrawString(arszPrintLabels[9, Module1.nPrintLangIndex],
								fnt, Brushes.Black, fltXPos, fltYPos, sf);
						}

						//Print the fan speed for each stage.
						sf.LineAlignment = StringAlignment.Center;
						sf.Alignment = StringAlignment.Near;
						fnt = new Font("Arial", 8, FontStyle.Bold);
						for (int j = 0; j < clsTempRecipe.StageCount; j++)
						{
							// On the e3 and e5 models a fixed label replaces the fan percentage.
							// It is right-aligned to the column's right edge at offset 120.
							if( ("eikon e3" == clsOven.OvenModel) 
								|| ("eikon e5" == clsOven.OvenModel) )
							{
								fltXPos = (float)(XPos + ((float)
									arimgCBRIcons[
									clsTempRecipe.IconIndex].Width) + 
									((float)j * 110) + 110 + 10);

								szString = arszPrintLabels[12, Module1.nPrintLangIndex];
								// Leaves sf set to Far for the rest of this loop. The next row
								// sets Near again before drawing.
								sf.Alignment = StringAlignment.Far;
							}
							else
							{
								fltXPos = (float)(XPos + ((float)
									arimgCBRIcons[
									clsTempRecipe.IconIndex].Width) + 
									((float)j * 110) + 55 + 30);

								szString = string.Concat(Convert.ToString(
									(byte)clsTempRecipe.Stage[j].
									FanSpeed), "%");
							}

							//Print the fan speed.
							e.Graphics.DrawString(szString, fnt, Brushes.Red, 
								fltXPos, fltYPos, sf);
						}

						//Print settings grid heading for %MW.
						sf.LineAlignment = StringAlignment.Center;
						sf.Alignment = StringAlignment.Near;
						fnt = new Font("Arial", 8, FontStyle.Bold);
						fltYPos = (float)(fltYPos + 15);
						for (int j = 0; j < clsTempRecipe.StageCount; j++)
						{
							fltXPos = (float)(XPos + ((float)
								arimgCBRIcons[clsTempRecipe.IconIndex].Width)
								+ ((float)j * 110) + 10);

							//Print the heading.
							e.Graphics.DrawString(arszPrintLabels[8, Module1.nPrintLangIndex],
								fnt, Brushes.Black, fltXPos, fltYPos, sf);
						}
						
						//Print the % MW for each stage.
						sf.LineAlignment = StringAlignment.Center;
						sf.Alignment = StringAlignment.Near;
						fnt = new Font("Arial", 8, FontStyle.Bold);
						for (int j = 0; j < clsTempRecipe.StageCount; j++)
						{
							fltXPos = (float)(XPos + ((float)
								arimgCBRIcons[clsTempRecipe.IconIndex].Width)
								+ ((float)j * 110) + 55 + 30);

							sf.Alignment = StringAlignment.Near;
							
							szString = string.Concat(Convert.ToString(
								(byte)clsTempRecipe.Stage[j].
								Microwave), "%");

							//Print the % MW.
							e.Graphics.DrawString(szString, fnt, Brushes.Red, 
								fltXPos, fltYPos, sf);
						}

						//Print % Radiant if "EIKON e2"/"EIKON e6" with radiant installed.
						if( ("eikon e2" == clsOven.OvenModel)
							|| ("eikon e6" == clsOven.OvenModel) )
						{
							// Only the value 2 counts as radiant fitted.
							if(2 == clsOven.udwRadiantInstalled)
							{
								//Print settings grid heading for % Radiant.
								sf.LineAlignment = StringAlignment.Center;
								sf.Alignment = StringAlignment.Near;
								fnt = new Font("Arial", 8, FontStyle.Bold);
								fltYPos = (float)(fltYPos + 15);
								for (int j = 0; j < clsTempRecipe.StageCount; j++)
								{
									fltXPos = (float)(XPos + ((float)
										arimgCBRIcons[clsTempRecipe.IconIndex].Width)
										+ ((float)j * 110) + 10);

									//Print the heading.
									e.Graphics.DrawString(arszPrintLabels[45, Module1.nPrintLangIndex],
										fnt, Brushes.Black, fltXPos, fltYPos, sf);
								}

								//Print the % Radiant for each stage.
								sf.LineAlignment = StringAlignment.Center;
								sf.Alignment = StringAlignment.Near;
								fnt = new Font("Arial", 8, FontStyle.Bold);
								for (int j = 0; j < clsTempRecipe.StageCount; j++)
								{
									fltXPos = (float)(XPos + ((float)
										arimgCBRIcons[clsTempRecipe.IconIndex].Width)
										+ ((float)j * 110) + 55 + 30);

									sf.Alignment = StringAlignment.Near;
							
									szString = string.Concat(Convert.ToString(
										(byte)clsTempRecipe.Stage[j].Radiant), "%");

									//Print the % Radiant.
									e.Graphics.DrawString(szString, fnt, Brushes.Red, 
										fltXPos, fltYPos, sf);
								}
							}
						}
						
						//Print below as stage lines.
						fltXPos = (float)50;
						fltYPos = (float)(fltYPos + 15);
						e.Graphics.DrawLine(pn, fltXPos, fltYPos, 
							(float)(fltXPos + 710), fltYPos);
						// The next recipe starts 10 below this recipe's closing rule.
						YPos = (float)(fltYPos + 10);
						
						// Advances inside the loop so the page-end checks below see how far this
						// category got.
						Module1.nPrintRecipeIndex++;
					}
				}

				//Increment the page count.
				Module1.nPrintPageIndex++;

				//Determine if we need to go to next section or category.
				if (Module1.nPrintRecipeIndex >= 
					arstPrintCats[Module1.nPrintCatIndex].RecipeCounts)
				{
					Module1.nPrintRecipeIndex = 0;
					Module1.nPrintCatIndex++;
				}

				if (Module1.nPrintCatIndex >= arstPrintCats.Length)
				{
					Module1.nPrintCatIndex = 0;
					Module1.nPrintLangIndex++;

					//Last thing we need to do is print
					//the over temp and messages.
					Module1.bPrintSettingsPage = true;
				}

				// HasMorePages is set from the language position only, so each call prints exactly
				// one page until every listed language is done.
				if (Module1.nPrintLangIndex >= arnPrintLanguages.Length)
				{
					e.HasMorePages = false;
				}
				else
				{
					e.HasMorePages = true;
				}
			}
		}
		#endregion
    }
}
