/*
 * Handles the buttons, list views, drag and print actions of a form that edits a file holding
 * Press-n-go entries, categories, recipes and icons, each shown on its own tab and split into
 * pages. Every handler turns a visible row into a position in a backing array with row + pageIndex
 * * itemsPerPage, changes that array, and then either patches the visible row in place or redraws
 * the whole page through the vUpdateViewCBR* methods. The page indexes, the arrays and the counts
 * in clsCBRMembersCount are shared by all handlers and must stay consistent with each other.
 * Category actions branch to separate E2S-star routines when the oven model matches that string.
 * Drags place the real payload on the clipboard and pass only a descriptive string to DoDragDrop.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Management;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace MenuConnect
{
	public partial class MC_frmCBRFile : System.Windows.Forms.Form
	{
		#region Button event handlers
		/// <summary>
		/// Moves the current tab's view one page forward, but only while the next page would still
		/// start inside the item count. For example, with 10 items per page and 25 items, page 1
		/// moves to page 2 because 20 &lt; 25, while page 2 stays put because 30 &lt; 25 is false.
		/// </summary>
		private void btnPageDown_Click(object sender, System.EventArgs e)
		{
			if(tabCBRFile.SelectedTab == tabCBRPressNGo)
			{
				if((nPressNGoPageIndex + 1) * nItemsPerPage < swItemsCount(arswCBRPressNGo))
				{
					nPressNGoPageIndex++;
					vUpdateViewCBRPressNGo();
				}
			}
			else if(tabCBRFile.SelectedTab == tabCBRCategories)
			{
				if((nCategoriesPageIndex + 1) * nItemsPerPage < clsCBRMembersCount.NumCategories)
				{
					nCategoriesPageIndex++;
					vUpdateViewCBRCategories();
				}
			}
			else if(tabCBRFile.SelectedTab == tabCBRRecipes)
			{
				if((nRecipesPageIndex + 1) * nItemsPerPage < clsCBRMembersCount.NumRecipes)
				{
					nRecipesPageIndex++;
					vUpdateViewCBRRecipes();
				}
			}
			else if(tabCBRFile.SelectedTab == tabCBRIcons)
			{
				// Icons use their own page size, nIconsPerPage, rather than nItemsPerPage.
				if((nIconPageIndex + 1) * nIconsPerPage < clsCBRMembersCount.NumIcons)
				{
					nIconPageIndex++;
					vUpdateViewCBRIcons();
				}
			}
			
		}
		
		/// <summary>
		/// Steps one page back on the current tab; page 0 is the floor, so the index never goes
		/// negative.
		/// </summary>
		private void btnPageUp_Click(object sender, System.EventArgs e)
		{
			if(tabCBRFile.SelectedTab == tabCBRPressNGo)
			{
				if(nPressNGoPageIndex != 0)
				{
					nPressNGoPageIndex--;
					vUpdateViewCBRPressNGo();
				}
			}
			else if(tabCBRFile.SelectedTab == tabCBRCategories)
			{
				if(nCategoriesPageIndex != 0)
				{
					nCategoriesPageIndex--;
					vUpdateViewCBRCategories();
				}
			}
			else if(tabCBRFile.SelectedTab == tabCBRRecipes)
			{
				if(nRecipesPageIndex != 0)
				{
					nRecipesPageIndex--;
					vUpdateViewCBRRecipes();
				}
			}
			else if(tabCBRFile.SelectedTab == tabCBRIcons)
			{
				if(nIconPageIndex != 0)
				{
					nIconPageIndex--;
					vUpdateViewCBRIcons();
				}
			}
		}

		/// <summary>
		/// Swaps the single selected item with the one before it, both in the backing array and on
		/// screen, and keeps the moved item selected. The icons tab has no case here, so it returns
		/// without enabling anything.
		/// </summary>
		private void btnMoveUp_Click(object sender, System.EventArgs e)
		{
			int n, nPageSelIndex, nPageIndex;
			Image imgExchange = null;
			string szExchange = null;
			short swExchange;
			MC_CATEGORY clsExchange = null;

			if(tabCBRFile.SelectedTab == tabCBRPressNGo)
			{
				if(lstViewCBRPressNGo.SelectedItems.Count != 1)
					return;
				// Global position of the selection in the backing array, counting all earlier
				// pages.
				nPageIndex = (lstViewCBRPressNGo.SelectedItems[0].Index + nPressNGoPageIndex * nItemsPerPage);
				nPageSelIndex = lstViewCBRPressNGo.SelectedItems[0].Index;
				// The first item overall cannot move up.
				if(nPageIndex <= 0)
					return;
				swExchange = arswCBRPressNGo[nPageIndex];
				arswCBRPressNGo[nPageIndex] = arswCBRPressNGo[nPageIndex - 1];
				arswCBRPressNGo[nPageIndex - 1] = swExchange;
				n = nPageIndex - 1;
				// n is the item's new global position. If it is not the last slot of a page, it is
				// still on the current page one row higher, so only the two visible rows and their
				// images are swapped. The condition also guarantees nPageSelIndex >= 1, so the
				// index - 1 is valid. Otherwise the item has crossed onto the previous page: with
				// 10 per page, moving global 20 (row 0 of page 2) gives n = 19, 19 % 10 = 9, so
				// the page becomes 1, the page is redrawn, and row 9 is selected.
				if(n % nItemsPerPage != (nItemsPerPage - 1))
				{
					lstViewCBRPressNGo.Items[nPageSelIndex].Selected = false;
					szExchange = lstViewCBRPressNGo.DisplayText[nPageSelIndex];
					lstViewCBRPressNGo.DisplayText[nPageSelIndex] = lstViewCBRPressNGo.DisplayText[nPageSelIndex - 1];
					lstViewCBRPressNGo.DisplayText[nPageSelIndex - 1] = szExchange;
					imgExchange = lstCBRPressNGoIcons.Images[nPageSelIndex];
					lstCBRPressNGoIcons.Images[nPageSelIndex] = lstCBRPressNGoIcons.Images[nPageSelIndex - 1];
					lstCBRPressNGoIcons.Images[nPageSelIndex - 1] = imgExchange;
				}
				else
				{
					nPressNGoPageIndex = n/nItemsPerPage;
					vUpdateViewCBRPressNGo();
				}
				// Reselects the moved item at its row within whichever page is now shown.
				nPageIndex = n % nItemsPerPage;
				lstViewCBRPressNGo.Items[nPageIndex].Selected = true;
			}
			else if(tabCBRFile.SelectedTab == tabCBRCategories)
			{
				if(lstViewCBRCategories.SelectedItems.Count != 1)
					return;
				// E2S-star ovens reorder categories through their own routine, skipping the array
				// swap below.
				if("eikon e2s star" == clsOven.OvenModel)
				{
					vMoveCategoryUpE2SStar();
				}
				else
				{
					nPageIndex = (lstViewCBRCategories.SelectedItems[0].Index + nCategoriesPageIndex * nItemsPerPage);
					nPageSelIndex = lstViewCBRCategories.SelectedItems[0].Index;
					if(nPageIndex <= 0)
						return;
					clsExchange = arclsCBRCategories[nPageIndex];
					arclsCBRCategories[nPageIndex] = arclsCBRCategories[nPageIndex - 1];
					arclsCBRCategories[nPageIndex - 1] = clsExchange;
					n = nPageIndex - 1;
					if(n % nItemsPerPage != (nItemsPerPage - 1))
					{
						lstViewCBRCategories.Items[nPageSelIndex].Selected = false;
						szExchange = lstViewCBRCategories.DisplayText[nPageSelIndex];
						lstViewCBRCategories.DisplayText[nPageSelIndex] = lstViewCBRCategories.DisplayText[nPageSelIndex - 1];
						lstViewCBRCategories.DisplayText[nPageSelIndex - 1] = szExchange;
						imgExchange = lstCBRCategoriesIcons.Images[nPageSelIndex];
						lstCBRCategoriesIcons.Images[nPageSelIndex] = lstCBRCategoriesIcons.Images[nPageSelIndex - 1];
						lstCBRCategoriesIcons.Images[nPageSelIndex - 1] = imgExchange;
					}
					else
					{
						nCategoriesPageIndex = n/nItemsPerPage;
						vUpdateViewCBRCategories();
					}
					nPageIndex = n % nItemsPerPage;
					lstViewCBRCategories.Items[nPageIndex].Selected = true;
					// The redraw path can drop the enabled state of the edit and delete buttons,
					// so it is set again for the still-selected category.
					btnCBREditCategory.Enabled = true;
					btnCBRDeleteCategory.Enabled = true;
				}
			}
			else if(tabCBRFile.SelectedTab == tabCBRRecipes)
			{
				if(lstViewCBRRecipes.SelectedItems.Count != 1)
					return;
				nPageIndex = (lstViewCBRRecipes.SelectedItems[0].Index + nRecipesPageIndex * nItemsPerPage);
				nPageSelIndex = lstViewCBRRecipes.SelectedItems[0].Index;
				if(nPageIndex <= 0)
					return;
				// Recipes are reordered only through the arswRecipeOrder indirection table; the
				// recipe objects in arclsCBRRecipes stay in their slots.
				swExchange = arswRecipeOrder[nPageIndex];
				arswRecipeOrder[nPageIndex] = arswRecipeOrder[nPageIndex - 1];
				arswRecipeOrder[nPageIndex - 1] = swExchange;
				n = nPageIndex - 1;
				if(n % nItemsPerPage != (nItemsPerPage - 1))
				{
					lstViewCBRRecipes.Items[nPageSelIndex].Selected = false;
					szExchange = lstViewCBRRecipes.DisplayText[nPageSelIndex];
					lstViewCBRRecipes.DisplayText[nPageSelIndex] = lstViewCBRRecipes.DisplayText[nPageSelIndex - 1];
					lstViewCBRRecipes.DisplayText[nPageSelIndex - 1] = szExchange;
					imgExchange = lstCBRRecipesIcons.Images[nPageSelIndex];
					lstCBRRecipesIcons.Images[nPageSelIndex] = lstCBRRecipesIcons.Images[nPageSelIndex - 1];
					lstCBRRecipesIcons.Images[nPageSelIndex - 1] = imgExchange;
				}
				else
				{
					nRecipesPageIndex = n/nItemsPerPage;
					vUpdateViewCBRRecipes();
				}
				// At this point nPageIndex still holds the old global position, so the call
				// receives the new position n and the old one before nPageIndex is reused as a row
				// number.
				vExchangeRecipeIndexes(n,nPageIndex);
				nPageIndex = n % nItemsPerPage;
				lstViewCBRRecipes.Items[nPageIndex].Selected = true;
				btnCBRDeleteRecipe.Enabled = true;
				btnCBREditRecipe.Enabled = true;
			}
			else
				return;
			// Reached from every tab handled above, including the E2S-star category path, so both
			// move buttons stay usable for further steps.
			btnMoveDown.Enabled = true;
			btnMoveUp.Enabled = true;
		}

		/// <summary>
		/// Mirror of btnMoveUp_Click: swaps the selected item with the next one and follows it
		/// across a page boundary when needed.
		/// </summary>
		private void btnMoveDown_Click(object sender, System.EventArgs e)
		{
			int n, nPageSelIndex, nPageIndex;
			Image imgExchange = null;
			string szExchange = null;
			short swExchange;
			MC_CATEGORY clsExchange = null;

			if(tabCBRFile.SelectedTab == tabCBRPressNGo)
			{
				if(lstViewCBRPressNGo.SelectedItems.Count != 1)
					return;
				nPageIndex = (lstViewCBRPressNGo.SelectedItems[0].Index + nPressNGoPageIndex * nItemsPerPage);
				nPageSelIndex = lstViewCBRPressNGo.SelectedItems[0].Index;
				// The last item cannot move down; swItemsCount gives the number of used Press-n-go
				// entries.
				if(nPageIndex >= (swItemsCount(arswCBRPressNGo) - 1))
					return;
				swExchange = arswCBRPressNGo[nPageIndex];
				arswCBRPressNGo[nPageIndex] = arswCBRPressNGo[nPageIndex + 1];
				arswCBRPressNGo[nPageIndex + 1] = swExchange;
				n = nPageIndex + 1;
				// A new position that is a multiple of the page size is the first row of the next
				// page. For example, with 10 per page, global 9 moves to n = 10, so page 1 is
				// shown and row 0 is selected. Any other value stays on the same page, and row + 1
				// is a valid visible row.
				if(n % nItemsPerPage != 0)
				{
					lstViewCBRPressNGo.Items[nPageSelIndex].Selected = false;
					szExchange = lstViewCBRPressNGo.DisplayText[nPageSelIndex];
					lstViewCBRPressNGo.DisplayText[nPageSelIndex] = lstViewCBRPressNGo.DisplayText[nPageSelIndex + 1];
					lstViewCBRPressNGo.DisplayText[nPageSelIndex + 1] = szExchange;
					imgExchange = lstCBRPressNGoIcons.Images[nPageSelIndex];
					lstCBRPressNGoIcons.Images[nPageSelIndex] = lstCBRPressNGoIcons.Images[nPageSelIndex + 1];
					lstCBRPressNGoIcons.Images[nPageSelIndex + 1] = imgExchange;
				}
				else
				{
					nPressNGoPageIndex = n/nItemsPerPage;
					vUpdateViewCBRPressNGo();
				}
				nPageIndex = n % nItemsPerPage;
				lstViewCBRPressNGo.Items[nPageIndex].Selected = true;
			}
			else if(tabCBRFile.SelectedTab == tabCBRCategories)
			{
				if(lstViewCBRCategories.SelectedItems.Count != 1)
					return;
				if("eikon e2s star" == clsOven.OvenModel)
				{
					vMoveCategoryDownE2SStar();
				}
				else
				{
					nPageIndex = (lstViewCBRCategories.SelectedItems[0].Index + nCategoriesPageIndex * nItemsPerPage);
					nPageSelIndex = lstViewCBRCategories.SelectedItems[0].Index;
					if(nPageIndex >= (clsCBRMembersCount.NumCategories - 1))
						return;
					clsExchange = arclsCBRCategories[nPageIndex];
					arclsCBRCategories[nPageIndex] = arclsCBRCategories[nPageIndex + 1];
					arclsCBRCategories[nPageIndex + 1] = clsExchange;
					n = nPageIndex + 1;
					if(n % nItemsPerPage != 0)
					{
						lstViewCBRCategories.Items[nPageSelIndex].Selected = false;
						szExchange = lstViewCBRCategories.DisplayText[nPageSelIndex];
						lstViewCBRCategories.DisplayText[nPageSelIndex] = lstViewCBRCategories.DisplayText[nPageSelIndex + 1];
						lstViewCBRCategories.DisplayText[nPageSelIndex + 1] = szExchange;
						imgExchange = lstCBRCategoriesIcons.Images[nPageSelIndex];
						lstCBRCategoriesIcons.Images[nPageSelIndex] = lstCBRCategoriesIcons.Images[nPageSelIndex + 1];
						lstCBRCategoriesIcons.Images[nPageSelIndex + 1] = imgExchange;
					}
					else
					{
						nCategoriesPageIndex = n/nItemsPerPage;
						vUpdateViewCBRCategories();
					}
					nPageIndex = n % nItemsPerPage;
					lstViewCBRCategories.Items[nPageIndex].Selected = true;
				}
			}
			else if(tabCBRFile.SelectedTab == tabCBRRecipes)
			{
				if(lstViewCBRRecipes.SelectedItems.Count != 1)
					return;
				nPageIndex = (lstViewCBRRecipes.SelectedItems[0].Index + nRecipesPageIndex * nItemsPerPage);
				nPageSelIndex = lstViewCBRRecipes.SelectedItems[0].Index;
				if(nPageIndex >= (clsCBRMembersCount.NumRecipes - 1))
					return;
				swExchange = arswRecipeOrder[nPageIndex];
				arswRecipeOrder[nPageIndex] = arswRecipeOrder[nPageIndex + 1];
				arswRecipeOrder[nPageIndex + 1] = swExchange;
				n = nPageIndex + 1;
				if(n % nItemsPerPage != 0)
				{
					lstViewCBRRecipes.Items[nPageSelIndex].Selected = false;
					szExchange = lstViewCBRRecipes.DisplayText[nPageSelIndex];
					lstViewCBRRecipes.DisplayText[nPageSelIndex] = lstViewCBRRecipes.DisplayText[nPageSelIndex + 1];
					lstViewCBRRecipes.DisplayText[nPageSelIndex + 1] = szExchange;
					imgExchange = lstCBRRecipesIcons.Images[nPageSelIndex];
					lstCBRRecipesIcons.Images[nPageSelIndex] = lstCBRRecipesIcons.Images[nPageSelIndex + 1];
					lstCBRRecipesIcons.Images[nPageSelIndex + 1] = imgExchange;
				}
				else
				{
					nRecipesPageIndex = n/nItemsPerPage;
					vUpdateViewCBRRecipes();
				}
				// As in move up, this passes the new position n and the old position still held in
				// nPageIndex.
				vExchangeRecipeIndexes(n,nPageIndex);
				nPageIndex = n % nItemsPerPage;
				lstViewCBRRecipes.Items[nPageIndex].Selected = true;
			}
		}

		/// <summary>
		/// Opens the recipe editor for the single selected row, mapping row to display position and
		/// then through arswRecipeOrder to the recipe slot.
		/// </summary>
		private void btnCBREditRecipe_Click(object sender, System.EventArgs e)
		{
			MC_frmEditRecipe frmEditRecipe = null;
			int		i = 0, n = 0;

			if(lstViewCBRRecipes.SelectedItems.Count == 1)
			{
				n = lstViewCBRRecipes.SelectedItems[0].Index + nRecipesPageIndex * nItemsPerPage;
				i = arswRecipeOrder[n];
				frmEditRecipe = new MC_frmEditRecipe(szLanguage, arclsCBRRecipes[i], clsOven, arimgCBRIcons);
				// The dialog receives the recipe object and the shared icon array, so after OK the
				// recipe, icon and Press-n-go views are all redrawn to show any change. Cancel
				// leaves the views untouched.
				if(frmEditRecipe.ShowDialog() == DialogResult.OK)
				{
					vUpdateViewCBRRecipes();
					lstViewCBRRecipes.Focus();
					vUpdateViewCBRIcons();
					vUpdateViewCBRPressNGo();
				}
			}
		}

		/// <summary>
		/// Deletes the selected icon after confirmation, unless it is one of the first two icons or
		/// any category or recipe still refers to it. The icon array is then compacted, and every
		/// stored icon index is shifted to match.
		/// </summary>
		private void btnCBRDeleteIcon_Click(object sender, System.EventArgs e)
		{
			int i = 0;
			string szMsgStrText = null;
			int n = 0;
			string szTemp = null;

			if(lstViewCBRIcons.SelectedItems.Count != 1)
				return;
			n = lstViewCBRIcons.SelectedItems[0].Index + nIconPageIndex * nIconsPerPage;
			// Icons 0 and 1 can never be deleted.
			if((n == 0) || (n == 1))
				return;
			// Only the first NumCategories slots are checked for categories, while all 1024 recipe
			// slots are checked with nulls skipped.
			for(i = 0; i < clsCBRMembersCount.NumCategories; i++)
			{
				if(n == arclsCBRCategories[i].IconIndex)
				{
					// A missing translation falls back to the built-in English text here and in
					// the other message lookups.
					szMsgStrText = Module1.szGetMessageText("MSG_ICON_IS_USED", szLanguage, szApplicationPath);
					if(szMsgStrText == null)
						szMsgStrText = "Icon is used";
					MessageBox.Show(szMsgStrText);
					return;
				}
			}
			for(i = 0; i < 1024; i++)
			{
				if((arclsCBRRecipes[i] != null) && (n == arclsCBRRecipes[i].IconIndex))
				{
					szMsgStrText = Module1.szGetMessageText("MSG_ICON_IS_USED", szLanguage, szApplicationPath);
					if(szMsgStrText == null)
						szMsgStrText = "Icon is used";
					MessageBox.Show(szMsgStrText);
					return;
				}
			}
			szMsgStrText = Module1.szGetMessageText("MSG_DELETE_ICON", szLanguage, szApplicationPath);
			if(szMsgStrText == null)
				szMsgStrText = "Are you sure you want to delete icon?";
			szTemp = Module1.szGetMessageText("MSG_DELETE", szLanguage, szApplicationPath);
			if(szTemp == null)
				szTemp = "Delete...";
			if(MessageBox.Show(szMsgStrText,
				szTemp, MessageBoxButtons.YesNo,
				MessageBoxIcon.Exclamation,
				MessageBoxDefaultButton.Button1) == DialogResult.No)
						return;
			// Shifts later icons down one slot and clears the freed last slot. For example,
			// deleting icon 5 of 8 moves icons 6 and 7 to slots 5 and 6, sets slot 7 to null, and
			// leaves the count at 7.
			for(i = n; i < clsCBRMembersCount.NumIcons - 1; i++)
				arimgCBRIcons[i] = arimgCBRIcons[i + 1];
			arimgCBRIcons[clsCBRMembersCount.NumIcons - 1] = null;
			clsCBRMembersCount.NumIcons--;
			// Any category or recipe pointing past the removed slot is decremented so it still
			// names the same image; in the example above, IconIndex 7 becomes 6. Indexes equal to
			// n cannot occur, because such references block the delete earlier.
			for(i = 0; i < arclsCBRRecipes.Length; i++)
			{
				if(arclsCBRRecipes[i] != null)
				{
					if(arclsCBRRecipes[i].IconIndex > n)
						arclsCBRRecipes[i].IconIndex--;
				}
			}
			for(i = 0; i < arclsCBRCategories.Length; i++)
			{
				if(arclsCBRCategories[i] != null)
				{
					if(arclsCBRCategories[i].IconIndex > n)
						arclsCBRCategories[i].IconIndex--;
				}
			}
			// If the deleted icon was the last one and sat alone at the start of its page, that
			// page is now empty, so the view steps back one page. For example, with 12 per page
			// and 13 icons, deleting index 12 leaves 12 icons, and 12 % 12 == 0 moves the view to
			// page 0.
			if((n == clsCBRMembersCount.NumIcons) &&
				(n != 0) && (n % nIconsPerPage == 0))
				nIconPageIndex--;
			vUpdateViewCBRIcons();
		}
		private void btnAddIcon_Click(object sender, System.EventArgs e)
		{
			vAddNewIcon();
		}
		#endregion

		#region ListView event handlers
		/// <summary>
		/// Starts dragging the selected recipes once the left button has been held since a
		/// MouseDown on a list and the pointer has moved at least 10 pixels from the press point on
		/// either axis.
		/// </summary>
		private void lstViewCBRRecipes_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int nSelected;
			string szFormatInfo = null;
			MC_DRAG_RECIPE[] arclsDragRecipe = null;
			short swRecipeIndex = 0;
			DataObject dtObject = null;
			DataFormats.Format frmtTemp = null;

			if((e.Button != MouseButtons.Left) || !bMouseDown)
				return;
			if(lstViewCBRRecipes.SelectedItems.Count <= 0)
				return;
			Point MyPoint = new Point();
			MyPoint.X = e.X;
			MyPoint.Y = e.Y;

			// Movement under 10 pixels on both axes is treated as a click, not a drag.
			if((Math.Abs(pntMousDownPosition.X - MyPoint.X) < 10) &&
				(Math.Abs(pntMousDownPosition.Y - MyPoint.Y) < 10))
				return;

			//Start drag & drop
			frmtTemp = DataFormats.GetFormat("CBRRecipes");
			// Each selected row is mapped through arswRecipeOrder to its recipe, and the recipe is
			// packed together with its icon image.
			arclsDragRecipe = new MC_DRAG_RECIPE[lstViewCBRRecipes.SelectedItems.Count];
			for(nSelected = 0; nSelected < lstViewCBRRecipes.SelectedItems.Count; nSelected++)
			{
				arclsDragRecipe[nSelected] = new MC_DRAG_RECIPE();
				swRecipeIndex = arswRecipeOrder[nRecipesPageIndex * nItemsPerPage +
												lstViewCBRRecipes.SelectedItems[nSelected].Index];
				arclsDragRecipe[nSelected].clsRecipe = arclsCBRRecipes[swRecipeIndex];
				arclsDragRecipe[nSelected].imgRecipeIcon = arimgCBRIcons[arclsCBRRecipes[swRecipeIndex].IconIndex];
			}
			dtObject = new DataObject(DataFormats.Serializable, arclsDragRecipe);

			// The recipe objects travel through the clipboard as serializable data. The drag
			// itself carries only the text description built below.
			Clipboard.SetDataObject(dtObject);

			//Add to clipboard " Recipe" keyword
			szFormatInfo = "";
			// The description is comma-separated: oven model, the CBRRECIPE tag, the hash code of
			// the source list view, the radiant setting, and then one language name for each oven
			// language.
			szFormatInfo = szFormatInfo + clsOven.OvenModel + ",CBRRECIPE," + Convert.ToString(sender.GetHashCode());
			szFormatInfo = szFormatInfo + "," + Convert.ToString(clsOven.udwRadiantInstalled);
			for(nSelected = 0; nSelected < clsOven.LanguageCount; ++nSelected)
			{
				szFormatInfo = szFormatInfo + "," + clsOven.Fonts[nSelected].Language;
			}
			lstViewCBRRecipes.DoDragDrop(szFormatInfo, DragDropEffects.Copy | DragDropEffects.Move);
			
		}

		private void lstViewCBRRecipes_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			bMouseDown = true;
			pntMousDownPosition.X = e.X;
			pntMousDownPosition.Y = e.Y;
		}

		/// <summary>
		/// Drags one whole category, its icon and all its recipes, using the same
		/// clipboard-plus-description scheme as recipe drags. E2S-star ovens start no drag from
		/// this list.
		/// </summary>
		private void lstViewCBRCategories_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int nSelected;
			MC_DRAG_CATEGORY clsDragCategory = null;
			string szFormatInfo = null;
			short swRecipeIndex = 0, swCategoryIndex = 0;
			DataObject dtObject = null;
			DataFormats.Format frmtTemp = null;

			if("eikon e2s star" == clsOven.OvenModel)
			{
			}
			else
			{
				if((e.Button != MouseButtons.Left) || !bMouseDown)
					return;
				if(lstViewCBRCategories.SelectedItems.Count != 1)
					return;
				Point MyPoint = new Point();
				MyPoint.X = e.X;
				MyPoint.Y = e.Y;

				if((Math.Abs(pntMousDownPosition.X - MyPoint.X) < 10) &&
					(Math.Abs(pntMousDownPosition.Y - MyPoint.Y) < 10))
					return;

				//Start drag & drop
				frmtTemp = DataFormats.GetFormat("CBRCategories");
				clsDragCategory = new MC_DRAG_CATEGORY();
				// The category is addressed by global position directly; categories have no order
				// table.
				swCategoryIndex = (short)(nCategoriesPageIndex * nItemsPerPage +
												lstViewCBRCategories.SelectedItems[0].Index);
				clsDragCategory.clsCategory = arclsCBRCategories[swCategoryIndex];
				clsDragCategory.imgIcon = arimgCBRIcons[arclsCBRCategories[swCategoryIndex].IconIndex];
				clsDragCategory.arclsDragRecipe = new MC_DRAG_RECIPE[arclsCBRCategories[swCategoryIndex].ItemsCounts];
				for(nSelected = 0; nSelected < arclsCBRCategories[swCategoryIndex].ItemsCounts; nSelected++)
				{
					clsDragCategory.arclsDragRecipe[nSelected] = new MC_DRAG_RECIPE();
					// Each recipe entry stored in the category goes through arswRecipeOrder before
					// it is used to fetch the recipe object and its icon.
					swRecipeIndex = arclsCBRCategories[swCategoryIndex].RecipesIndex[nSelected];
					swRecipeIndex = arswRecipeOrder[swRecipeIndex];
					clsDragCategory.arclsDragRecipe[nSelected].clsRecipe = arclsCBRRecipes[swRecipeIndex];
					clsDragCategory.arclsDragRecipe[nSelected].imgRecipeIcon = arimgCBRIcons[arclsCBRRecipes[swRecipeIndex].IconIndex];
				}
				dtObject = new DataObject(DataFormats.Serializable, clsDragCategory);

				Clipboard.SetDataObject(dtObject);

				//Add to clipboard " Category" keyword
				szFormatInfo = "";
				szFormatInfo = szFormatInfo + clsOven.OvenModel + ",CBRCATEGORY," + Convert.ToString(sender.GetHashCode());
				szFormatInfo = szFormatInfo + "," + Convert.ToString(clsOven.udwRadiantInstalled);
				for(nSelected = 0; nSelected < clsOven.LanguageCount; ++nSelected)
				{
					szFormatInfo = szFormatInfo + "," + clsOven.Fonts[nSelected].Language;
				}
				lstViewCBRCategories.DoDragDrop(szFormatInfo, DragDropEffects.Copy | DragDropEffects.Move);
			}
		}

		/// <summary>
		/// Arms a possible drag and records where the press happened, for the 10-pixel threshold in
		/// the MouseMove handlers.
		/// </summary>
		private void lstViewCBRCategories_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			bMouseDown = true;
			pntMousDownPosition.X = e.X;
			pntMousDownPosition.Y = e.Y;
		}

		private void lstViewCBRPressNGo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			bMouseDown = true;
			pntMousDownPosition.X = e.X;
			pntMousDownPosition.Y = e.Y;
		}

		#endregion

		/// <summary>
		/// After confirmation, removes the selected categories; E2S-star ovens use their own
		/// routine instead.
		/// </summary>
		private void btnCBRDeleteCategory_Click(object sender, System.EventArgs e)
		{
			int nCount, i;
			string szTemp = null;
			string szTitle = null;

			if(lstViewCBRCategories.SelectedItems.Count <= 0)
				return;

			szTemp = Module1.szGetMessageText("MSG_DELETE_CAT", szLanguage, szApplicationPath);
			if(szTemp == null)
				szTemp = "Are you sure you want to delete Category?";
			szTitle = Module1.szGetMessageText("MSG_DELETE", szLanguage, szApplicationPath);
			if(szTitle == null)
				szTitle = "Delete...";
			if(MessageBox.Show(szTemp,
				szTitle, MessageBoxButtons.YesNo,
				MessageBoxIcon.Exclamation,
				MessageBoxDefaultButton.Button1) == DialogResult.No)
				return;
			if("eikon e2s star" == clsOven.OvenModel)
			{
				vDeleteCategoryE2SStar();
			}
			else
			{
				int nIndex;

				nCount = lstViewCBRCategories.SelectedItems.Count;
				// All selected slots are set to null first, so the positions computed from the
				// selection still refer to the unchanged array.
				for(i = 0; i < nCount; i++)
				{
					nIndex = (nCategoriesPageIndex * nItemsPerPage + lstViewCBRCategories.SelectedItems[i].Index);
					arclsCBRCategories[nIndex] = null;
				}
				// Each null found is removed by shifting the rest left and reducing the count. The
				// scan then restarts from 0, because i = -1 becomes 0 after the loop increment,
				// which also catches nulls that were next to each other.
				for(i = 0; i < clsCBRMembersCount.NumCategories; i++)
				{
					if(arclsCBRCategories[i] == null)
					{
						for(nCount = i; nCount < clsCBRMembersCount.NumCategories - 1; nCount++)
							arclsCBRCategories[nCount] = arclsCBRCategories[nCount + 1];
						arclsCBRCategories[clsCBRMembersCount.NumCategories - 1] = null;
						clsCBRMembersCount.NumCategories--;
						i = -1;
					}
				}
				// Pulls the page back when it now starts past the end. For example, with 10 per
				// page, deleting the only item on page 2 out of 21 gives (20 - 1) / 10 = 1. With
				// no categories left, (0 - 1) / 10 truncates to page 0.
				if((nCategoriesPageIndex * nItemsPerPage) >= clsCBRMembersCount.NumCategories)
					nCategoriesPageIndex = (clsCBRMembersCount.NumCategories - 1)/nItemsPerPage;
				vUpdateViewCBRCategories();
			}
		}
		/// <summary>
		/// On every tab switch, selections are cleared and all edit, delete and move buttons are
		/// disabled until something is selected again. Move buttons are hidden on the icons tab,
		/// and page buttons are hidden on the categories tab for E2S-star ovens.
		/// </summary>
		private void tabCBRFile_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			lstViewCBRPressNGo.SelectedItems.Clear();
			lstViewCBRCategories.SelectedItems.Clear();
			lstViewCBRRecipes.SelectedItems.Clear();
			lstViewCBRIcons.SelectedItems.Clear();

			if(tabCBRIcons.Equals(tabCBRFile.SelectedTab))
			{
				btnMoveUp.Visible = false;
				btnMoveDown.Visible = false;
			}
			else
			{
				btnMoveUp.Visible = true;
				btnMoveDown.Visible = true;
			}

			if("eikon e2s star" == clsOven.OvenModel)
			{
				if(tabCBRCategories.Equals(tabCBRFile.SelectedTab))
				{
					btnPageUp.Visible = false;
					btnPageDown.Visible = false;
				}
				else
				{
					btnPageUp.Visible = true;
					btnPageDown.Visible = true;
				}
			}
			else
			{
				btnPageUp.Visible = true;
				btnPageDown.Visible = true;
			}

			btnMoveUp.Enabled = false;
			btnMoveDown.Enabled = false;
			btnCBRDeleteCategory.Enabled = false;
			btnCBREditCategory.Enabled = false;
			btnCBRDeleteRecipe.Enabled = false;
			btnCBREditRecipe.Enabled = false;
			btnCBRDeleteIcon.Enabled = false;
		}

		/// <summary>
		/// When more than one list is visible, the first one in this order gets focus: categories,
		/// then Press-n-go, then recipes.
		/// </summary>
		private void ListViewItemName_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//this command will retrieve focus for any listview, that used to display items name, 
			//if anyone of it clicked.
			//This is required to stipulate the Backspace key to delete editing field of any listviews
			if(lstViewCBRCategories.Visible)
				lstViewCBRCategories.Focus();
			else if(lstViewCBRPressNGo.Visible)
				lstViewCBRPressNGo.Focus();
			else if(lstViewCBRRecipes.Visible)
				lstViewCBRRecipes.Focus();
		}

		/// <summary>
		/// All three name lists share one owner-draw routine, which receives the list being drawn.
		/// </summary>
		private void lstViewCBRRecipes_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			vDrawListItems(e, lstViewCBRRecipes);
		}

		private void lstViewCBRPressNGo_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			vDrawListItems(e, lstViewCBRPressNGo);
		}

		private void lstViewCBRCategories_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			vDrawListItems(e, lstViewCBRCategories);
		}	

		/// <summary>
		/// Print units are set on each page's Graphics before the page content is drawn.
		/// </summary>
		private void clsPrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			Module1.vSetPrintUnits(e.Graphics);
			vPrintCbrDataPrintPage(e);
		}
		/// <summary>
		/// Prints the Press-n-go list as a single pseudo-category whose icon is the first tab-page
		/// icon resized to 43x43 and whose name comes from the language database.
		/// </summary>
		private void btnPrintPressNGo_Click(object sender, System.EventArgs e)
		{
			int i;
			Exception Ex = null;

			if(swItemsCount(arswCBRPressNGo) <= 0)
				return;
			arstPrintCats = new MC_MENU_PRINT[1];
			arstPrintCats[0] = new MC_MENU_PRINT();
			arstPrintCats[0].CatIcon = Module1.imgResizeImage(lstTapPagesIconsBuff.Images[0], 43, 43);
			arstPrintCats[0].Name = new string[4];
			// If the database connection fails to open, the error is shown and the name lookups
			// below still run.
			try 
			{
				LanguageDBConnection.Open();
			}
			catch (Exception exc)
			{
				Ex = exc;
				MessageBox.Show(Ex.Message);
			}
			// Name has four slots, filled in order of the oven's languages.
			for(i = 0; i < clsOven.LanguageCount; ++i)
			{
				arstPrintCats[0].Name[i] = szGetText(clsOven.Fonts[i].Language, "PRINT_PRESSNGO");
			}
			LanguageDBConnection.Close();
			// The print entry shares the Press-n-go array itself rather than a copy, with its used
			// length given by swItemsCount.
			arstPrintCats[0].RecipesIndex = arswCBRPressNGo;
			arstPrintCats[0].RecipeCounts = swItemsCount(arswCBRPressNGo);
			vPrintCbrData();
		}

		/// <summary>
		/// Prints the selected categories or, when none is selected, every category. Each print
		/// entry shares the category's recipe-index and name arrays.
		/// </summary>
		private void btnPrintCategories_Click(object sender, System.EventArgs e)
		{
			int i;

			if(0 == clsCBRMembersCount.NumCategories)
				return;
			if(lstViewCBRCategories.SelectedItems.Count > 0)
			{
				arstPrintCats = new MC_MENU_PRINT[lstViewCBRCategories.SelectedItems.Count];
				for(i = 0; i < lstViewCBRCategories.SelectedItems.Count; i++)
				{
					arstPrintCats[i] = new MC_MENU_PRINT();
					// Selected rows are converted to global positions on the current page, because
					// the print data refers to the full category array.
					int nIndex = lstViewCBRCategories.SelectedItems[i].Index + nCategoriesPageIndex * nItemsPerPage;
					arstPrintCats[i].CatIcon = arimgCBRIcons[arclsCBRCategories[nIndex].IconIndex];
					arstPrintCats[i].RecipeCounts = arclsCBRCategories[nIndex].ItemsCounts;
					arstPrintCats[i].RecipesIndex = arclsCBRCategories[nIndex].RecipesIndex;
					arstPrintCats[i].Name = arclsCBRCategories[nIndex].Name;
				}
			}
			else
			{
				arstPrintCats = new MC_MENU_PRINT[clsCBRMembersCount.NumCategories];
				for(i = 0; i < clsCBRMembersCount.NumCategories; i++)
				{
					arstPrintCats[i] = new MC_MENU_PRINT();
					arstPrintCats[i].CatIcon = arimgCBRIcons[arclsCBRCategories[i].IconIndex];
					arstPrintCats[i].RecipeCounts = arclsCBRCategories[i].ItemsCounts;
					arstPrintCats[i].RecipesIndex = arclsCBRCategories[i].RecipesIndex;
					arstPrintCats[i].Name = arclsCBRCategories[i].Name;
				}
			}
			vPrintCbrData();
		}
	}
}
