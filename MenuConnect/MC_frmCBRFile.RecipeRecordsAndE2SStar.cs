/*
 * Moves recipes between MC_RECIPE objects and fixed byte images, and runs the category, recipe and
 * PressNGo tabs of the form. Two byte layouts are handled, one with 226-byte stages and one with
 * 230-byte stages that carry four extra bytes per stage; both keep the icon at byte 0, four
 * 22-byte names from byte 1, the stage count at byte 89 and six stages from byte 90. For the
 * E2SStar model the category view follows arswMainGroupOrder, eight slots of indexes into
 * arclsCBRCategories that end at the first -1, while super groups list up to eight subcategory
 * indexes in RecipesIndex; deleting must keep both tables and clsCBRMembersCount.NumCategories in
 * step. Other models find categories, recipes and PressNGo entries by list row plus page index
 * times nItemsPerPage. Handlers set button states from the selection count, open editor dialogs on
 * the shared arrays and then rebuild the affected views.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace MenuConnect
{
	/// <summary>
	/// Summary description for MC_frmCBRFile.
	/// </summary>
	public partial class MC_frmCBRFile : System.Windows.Forms.Form
	{
		#region Privates
		/// <summary>
		/// Fills clsRecipe from the layout with 226-byte stages. Name x and instruction y are
		/// decoded with the language of clsOven.Fonts[x] and Fonts[y], so text slot and font slot
		/// must stay paired. All six stages are read whatever the stage count says, so unused
		/// stages get whatever bytes the buffer holds.
		/// </summary>
		unsafe private void vGetE3E4E5Recipe(MC_RECIPE clsRecipe, _MC_RECIPE *pstEmbeddedRecipe)
		{
			int x, y;

			// get the icon index (1 byte)
			clsRecipe.IconIndex = (byte)(*(byte*)pstEmbeddedRecipe);
			// check that the iconindex is valid
			if( clsRecipe.IconIndex >= clsCBRMembersCount.NumIcons )
				clsRecipe.IconIndex = 0;
			//--end--
			
			// read the Recipe Name
			for( x = 0; x <4; x ++ )
			{
				// Name x starts at byte 1 + 22*x, so the names sit at 1, 23, 45 and 67 and end
				// just before the stage count at byte 89.
				clsRecipe.Name[x] = Module1.szGetBTSString((sbyte*)((byte*)pstEmbeddedRecipe+1)+(22*x) ,clsOven.Fonts[x].Language);
			}
			// get the number of stages
			clsRecipe.StageCount = (sbyte)*((byte*)pstEmbeddedRecipe + 89);

			// get the stages
			for( x = 0; x < 6; x++ )
			{
				// Stage x begins at 90 + 226*x. The temperature is a two-byte value in swapped
				// byte order, stored in tenths, so a stored 2000 reads back as 200.
				clsRecipe.Stage[x].Temp =  (short)(Module1.usEndianSwap((ushort)*(short*)((byte*)pstEmbeddedRecipe+90+226*x))/10);
				// Time uses the same swapped two-byte form but is not scaled.
				clsRecipe.Stage[x].Time =  (short)Module1.usEndianSwap((ushort)(*(short*)((byte*)pstEmbeddedRecipe+90+226*x+2)));
				clsRecipe.Stage[x].Microwave = (sbyte)*((byte*)pstEmbeddedRecipe+90+226*x+4);
				clsRecipe.Stage[x].FanSpeed = (sbyte)*((byte*)pstEmbeddedRecipe+90+226*x+5);
				for(y=0 ; y< 4; y++ )
				{
						// Instruction y of stage x is at 90 + 226*x + 6 + 55*y; for stage 1,
						// instruction 2 that is 90 + 226 + 6 + 110 = 432. Six value bytes plus
						// four 55-byte instructions make the 226-byte stride.
						clsRecipe.Stage[x].Instruct[y] = Module1.szGetBTSString((sbyte*)((byte*)pstEmbeddedRecipe+90+226*x+6+55*y),clsOven.Fonts[y].Language);
		
				}
			}
		}
        
		/// <summary>
		/// Writes clsRecipe into the layout with 230-byte stages and is the reverse of
		/// vGetAsiRecipe. Each text field is encoded with szSetBTSString, copied one char per byte
		/// keeping only the low byte of each char, and then zero-padded to its field width. A null
		/// field is written as all zeros.
		/// </summary>
		unsafe private void vSetAsiRecipe(MC_RECIPE clsRecipe, _MC_ASI_RECIPE* pstEmbeddedRecipe)
		
		{
			int x, y;
			int xPos;
			// Holds the encoded form of the name or instruction currently being copied.
			string sTmp = null;

			*((byte*)pstEmbeddedRecipe) = (byte)clsRecipe.IconIndex;
			
           
			for (x = 0; x < 4; x++)
			{
				if (clsRecipe.Name[x] != null)
				{
					sTmp = Module1.szSetBTSString( clsRecipe.Name[x], clsOven.Fonts[x].Language);
					for(xPos = 0 ; xPos < sTmp.Length; ++xPos)
						*((byte*)pstEmbeddedRecipe + 1 + 22*x + xPos) = (byte)sTmp[xPos];
					// Pads the rest of the 22-byte name slot with zeros, so a 5-char encoded name
					// leaves bytes 5 to 21 of its slot cleared.
					if( xPos < 22 )
					for( ; xPos <22; ++xPos)
						*((byte*)pstEmbeddedRecipe + 1 + 22 * x + xPos) = 0;
				}
				else
				{
					// A null name still clears its whole 22-byte slot, so no earlier bytes stay in
					// the buffer.
					for( xPos = 0; xPos < 22; ++xPos)
						*((byte*)pstEmbeddedRecipe + 1 + 22 * x + xPos) = 0;
				}
				
			}
		
           
                
                
			*((byte*)pstEmbeddedRecipe+89)= (byte)clsRecipe.StageCount;
			
			// Stage blocks here are 230 bytes. Temperature is multiplied by ten and byte-swapped
			// (200 is stored as 2000). The four bytes at 226 to 229, after the last instruction,
			// hold Radiant, Elevator, Fan2Speed and DualAlternateMags.
			for(x=0;x< 6; x++)
			{
				// The count is read back as a signed byte from byte 89, just written above. Stages
				// at or past StageCount take nothing from clsRecipe.
				if( x < *((sbyte*)pstEmbeddedRecipe+89))
				{
					*(short*)((byte*)pstEmbeddedRecipe+90+230*x)    =	
						(short)Module1.usEndianSwap((ushort)(clsRecipe.Stage[x].Temp*10));
					*(short*)((byte*)pstEmbeddedRecipe+90+230*x+2)  = 
						(short)Module1.usEndianSwap((ushort)(clsRecipe.Stage[x].Time));
					*((byte*)pstEmbeddedRecipe+90+230*x+4)   = (byte)clsRecipe.Stage[x].Microwave;
					*((byte*)pstEmbeddedRecipe+90+230*x+5)   = (byte)clsRecipe.Stage[x].FanSpeed;
					*((byte*)pstEmbeddedRecipe+90+230*x+226) = (byte)clsRecipe.Stage[x].Radiant;
					*((byte*)pstEmbeddedRecipe+90+230*x+227) = (byte)clsRecipe.Stage[x].Elevator;
					*((byte*)pstEmbeddedRecipe+90+230*x+228) = (byte)clsRecipe.Stage[x].Fan2Speed;
					*((byte*)pstEmbeddedRecipe+90+230*x+229) = (byte)clsRecipe.Stage[x].DualAlternateMags;
					// Four 55-byte instruction slots start at stage offset 6, and each is encoded
					// in the language of the font at the same position.
					for(y=0;y< 4;y++)
					{
						if( clsRecipe.Stage[x].Instruct[y] != null )
						{
							sTmp = Module1.szSetBTSString( clsRecipe.Stage[x].Instruct[y], clsOven.Fonts[y].Language);
							for(xPos = 0 ; xPos < sTmp.Length; ++xPos)
								*((byte*)pstEmbeddedRecipe + 90 + 230 * x + 6 + 55 * y + xPos) = (byte)sTmp[xPos];
							// Zero-fills the rest of the 55-byte instruction slot after the
							// encoded text.
							if( xPos < 55)
							for( ; xPos <55; ++xPos)
								*((byte*)pstEmbeddedRecipe + 90 + 230 * x + 6 + 55 * y + xPos) = 0;
						}
						else
						{
							for( xPos = 0;xPos < 55; ++xPos)
								*((byte*)pstEmbeddedRecipe + 90 + 230 * x + 6 + 55 * y + xPos) = 0;
						}

					}
				}
				else
				{
					// Stages past the count pass their whole 230-byte block to Module1.memset with
					// the value 0.
					Module1.memset((byte*)pstEmbeddedRecipe+90+230*x,0,230);
				}
			}
		}

		/// <summary>
		/// Reads the layout with 230-byte stages back into clsRecipe. It matches vGetE3E4E5Recipe
		/// except for the wider stride and four extra per-stage bytes. All six stages are read
		/// regardless of StageCount.
		/// </summary>
		unsafe private void vGetAsiRecipe(MC_RECIPE clsRecipe, _MC_ASI_RECIPE* pstEmbeddedRecipe)
		{
			int x, y;

			// get the icon index (1 byte)
			clsRecipe.IconIndex = (byte)(*(byte*)pstEmbeddedRecipe);
			// check that the iconindex is valid
			if( clsRecipe.IconIndex >= clsCBRMembersCount.NumIcons )
				clsRecipe.IconIndex = 0;
			//--end--
			
			// read the Recipe Name
			for( x = 0; x <4; x ++ )
			{
				clsRecipe.Name[x] = Module1.szGetBTSString((sbyte*)((byte*)pstEmbeddedRecipe+1)+(22*x) ,clsOven.Fonts[x].Language);
			}
			// get the number of stages
			clsRecipe.StageCount = (sbyte)*((byte*)pstEmbeddedRecipe + 89);

			// get the stages
			for( x = 0; x < 6; x++ )
			{
				// With the 230-byte stride, stage 2 starts at 90 + 460 = 550. The temperature is
				// again divided by ten after the byte swap.
				clsRecipe.Stage[x].Temp =  (short)(Module1.usEndianSwap((ushort)*(short*)((byte*)pstEmbeddedRecipe+90+230*x))/10);
				clsRecipe.Stage[x].Time =  (short)Module1.usEndianSwap((ushort)(*(short*)((byte*)pstEmbeddedRecipe+90+230*x+2)));
				clsRecipe.Stage[x].Microwave = (sbyte)*((byte*)pstEmbeddedRecipe+90+230*x+4);
				clsRecipe.Stage[x].FanSpeed = (sbyte)*((byte*)pstEmbeddedRecipe+90+230*x+5);
				// The four bytes after the last instruction (offset 6 + 4*55 = 226) are the extra
				// stage settings that widen the stride from 226 to 230.
				clsRecipe.Stage[x].Radiant = (sbyte)*((byte*)pstEmbeddedRecipe+90+230*x+226);
				clsRecipe.Stage[x].Elevator = (sbyte)*((byte*)pstEmbeddedRecipe+90+230*x+227);
				clsRecipe.Stage[x].Fan2Speed = (sbyte)*((byte*)pstEmbeddedRecipe+90+230*x+228);
				clsRecipe.Stage[x].DualAlternateMags = (sbyte)*((byte*)pstEmbeddedRecipe+90+230*x+229);
				for(y=0 ; y< 4; y++ )
				{
						clsRecipe.Stage[x].Instruct[y] = Module1.szGetBTSString((sbyte*)((byte*)pstEmbeddedRecipe+90+230*x+6+55*y),clsOven.Fonts[y].Language);
		
				}
			}
		}

		//*** E3E4AGrill family-S ***
		private void vDeleteCategoryE2SStar()
		{
			// Deletes the selected super group and all its subcategories. Each removal nulls a
			// slot, decrements every larger index in arswMainGroupOrder and in super groups'
			// RecipesIndex, then compacts the array and lowers NumCategories. Example: categories
			// 0 (subs 1 and 2) and 3 with main order [0,3]. Removing sub 1 gives main [0,2] and
			// subs [-1,1]. Removing the new index 1 gives [0,1]. Removing 0 itself leaves main [0]
			// and NumCategories 1. A row must be selected.
			int xOrder,x, xCat,y, xSub;
			// Used to dispose a category object, when it implements IDisposable, before its slot
			// is set to null.
			IDisposable tmpD;

			// get the current category
			xCat = arswMainGroupOrder[lstViewCBRCategories.SelectedItems[0].Index];

			// delete all subcstegories
			for(xSub= 0; xSub < 8; ++xSub )
			{
				// A negative RecipesIndex entry is an empty subcategory slot and is skipped.
				if( (x = arclsCBRCategories[xCat].RecipesIndex[xSub]) >= 0 )
				{
					if( arclsCBRCategories[x] != null)
					{
						tmpD = arclsCBRCategories[x] as IDisposable;
						if( tmpD != null )
							tmpD.Dispose();
						arclsCBRCategories[x] = null;
					}

					arclsCBRCategories[xCat].RecipesIndex[xSub] = -1;
				
					// need to remap mainGroup
					for( xOrder = 0; xOrder < 8 ; ++xOrder )
					{
						// -1 is never greater than x, so empty main group slots stay -1 while real
						// indexes above the removed one move down by one.
						if( arswMainGroupOrder[xOrder] > x )
							--arswMainGroupOrder[xOrder];
					}

					// need to remap Sup tables
					for(xOrder = 0; xOrder < 72; ++xOrder)
					{
						// Only super groups hold subcategory indexes, so only their RecipesIndex
						// arrays are shifted; the scan covers all 72 array slots, not just
						// NumCategories.
						if( (arclsCBRCategories[xOrder] != null) &&  arclsCBRCategories[xOrder].isSuperGroup )
						{
							for( y = 0; y < 8; ++y)
							{
								if( arclsCBRCategories[xOrder].RecipesIndex[y] > x )
									--arclsCBRCategories[xOrder].RecipesIndex[y];
							}
						}
					}
				
					// remap the categories
					// find the recipe in category list to delete
					// move fol rest one place up
					for(xOrder = 0; xOrder < clsCBRMembersCount.NumCategories; ++xOrder)
					{
						// At the first null below NumCategories, later entries shift down one
						// place, the last slot is cleared and the count drops. xOrder is then set
						// to -1 so the loop restarts at 0 and catches any further null.
						if( arclsCBRCategories[xOrder] == null )
						{
							for( y= xOrder; y < (clsCBRMembersCount.NumCategories-1); ++y)
								arclsCBRCategories[y] = arclsCBRCategories[y+1];
							arclsCBRCategories[clsCBRMembersCount.NumCategories-1]=null;
							--clsCBRMembersCount.NumCategories;
							//try again everything
							xOrder= -1;
						}
					}
				}
			}

			// delete the category itself
			if( arclsCBRCategories[xCat] != null)
			{
				// The super group itself is disposed and nulled only after all its subcategories
				// are gone.
				tmpD = arclsCBRCategories[xCat] as IDisposable;
				if( tmpD != null )
					tmpD.Dispose();
				arclsCBRCategories[xCat] = null;
			}

			// need to delete the category in MainGroupTable
			for(x= 0; x < 8; ++x)
			{
				// Removes xCat from the main group table by shifting later entries left. y ends at
				// 7, so the last slot is set to -1.
				if( xCat == arswMainGroupOrder[x] )
				{
					for(y=x;y<7;++y)
						arswMainGroupOrder[y] = arswMainGroupOrder[y+1];
					arswMainGroupOrder[y] = -1;
				}
			}

			// remap it
			for(x= 0; x < 8; ++x)
			{
				// After the super group's own removal, main group indexes above xCat drop by one,
				// following the same rule as for subcategories.
				if( arswMainGroupOrder[x] > xCat )
					--arswMainGroupOrder[x];
			}

			// need to remap Sup tables
			for(x = 0; x < 72; ++x)
			{
				// Subcategory indexes above xCat in every super group drop by one to match the
				// compaction below.
				if( (arclsCBRCategories[x] != null) &&  arclsCBRCategories[x].isSuperGroup )
				{
					for( y = 0; y < 8; ++y)
					{
						if( arclsCBRCategories[x].RecipesIndex[y] > xCat )
							--arclsCBRCategories[x].RecipesIndex[y];
					}
				}
			}
			
			// remap the categories
			// find the recipe in category list to delete
			// move fol rest one place up
			for(x = 0; x < clsCBRMembersCount.NumCategories; ++x)
			{
				// Compacts the array again so the slot freed by xCat disappears and NumCategories
				// counts only live entries.
				if( arclsCBRCategories[x] == null )
				{
					for( y= x; y < (clsCBRMembersCount.NumCategories-1); ++y)
						arclsCBRCategories[y] = arclsCBRCategories[y+1];
					arclsCBRCategories[clsCBRMembersCount.NumCategories-1]=null;
					--clsCBRMembersCount.NumCategories;
					//try again everything
					x= -1;
				}
			}

			// reload Anyway
			vUpdateViewCBRCategoriesE2SStar();
		}
		
		/// <summary>
		/// Adds a super group at index NumCategories and, if the editor returns OK, places it in
		/// the first free slot of arswMainGroupOrder. It shows the repository-full message when 72
		/// categories exist or all eight main slots are used. NumCategories rises only after OK, so
		/// the editor sees the count without the new entry. On cancel the object is disposed and
		/// its slot cleared.
		/// </summary>
		private void vNewCategoryE2SStar()
		{
			String sTmp = null;
			int x;
			int xTmpCat;
			int xTmpGrp = 0;
			IDisposable tmpD;
			MC_frmEditCategory frmEditCategory = null;
			
			// 72 is the category slot count also scanned by vDeleteCategoryE2SStar.
			if(  clsCBRMembersCount.NumCategories >= 72)
			{
				sTmp = Module1.szGetMessageText("MSG_CAT_REPO_FULL", szLanguage, szApplicationPath);
				if(sTmp == null)
					sTmp = "Categories repository is full";
				MessageBox.Show(sTmp);
			}
			else
			{
				// find an empty slot for the category
				// get the position in the maingrouptable too
				for(x = 0; x < 8; ++x)
				{
					// The first -1 is the free main group slot; x reaching 8 means all eight are
					// taken.
					if( arswMainGroupOrder[x] == -1)
						break;
				}
				if( x >= 8)
				{
					sTmp = Module1.szGetMessageText("MSG_CAT_REPO_FULL", szLanguage, szApplicationPath);
					if(sTmp == null)
						sTmp = "Categories repository is full";
					MessageBox.Show(sTmp);
					return;
				}
				else
				{
					xTmpGrp = x; // save the position
				}
				
				// The new entry is appended after the live ones, so with 5 categories it goes into
				// slot 5.
				xTmpCat = clsCBRMembersCount.NumCategories;
				arclsCBRCategories[xTmpCat] = new MC_CATEGORY();
				arclsCBRCategories[xTmpCat].isSuperGroup = true;
				
				frmEditCategory = new MC_frmEditCategory( szLanguage, 
					arclsCBRCategories[xTmpCat],
					clsOven,
					clsCBRMembersCount,			// to see the number of available Icon
					arclsCBRCategories,
					arimgCBRIcons, 
					xTmpCat);
				
				if(frmEditCategory.ShowDialog() == DialogResult.OK)
				{
					// update the acount
					// update the maingroup table
					// reload the view
					clsCBRMembersCount.NumCategories += 1; //New Category added
					// The new category index is stored as short because arswMainGroupOrder holds
					// shorts.
					arswMainGroupOrder[xTmpGrp] = (short)xTmpCat;
					//back to the main categories
					vUpdateViewCBRCategoriesE2SStar();
					lstViewCBRCategories.Focus();
					

					// update in case a new picture, included one which replace
					// a default pics
					vUpdateViewCBRIcons();
				}
				else
				{
					tmpD = arclsCBRCategories[xTmpCat] as IDisposable;
					if( tmpD != null )
						tmpD.Dispose();
					arclsCBRCategories[xTmpCat] = null;
				}
			}
		}

		/// <summary>
		/// Opens the category editor for the selected row, mapped through arswMainGroupOrder, so
		/// row 1 edits arclsCBRCategories[arswMainGroupOrder[1]]. Callers must ensure a row is
		/// selected. The view is rebuilt only on OK.
		/// </summary>
		private void vEditCategoryE2SStar()
		{
			int nTmp;
			MC_frmEditCategory clsCBRFrmEditCategory = null;

			// get the order index: so that we can load the real category Index
			nTmp = arswMainGroupOrder[lstViewCBRCategories.SelectedItems[0].Index];

			clsCBRFrmEditCategory = new MC_frmEditCategory( szLanguage, 
				arclsCBRCategories[nTmp],
				clsOven,
				clsCBRMembersCount,			// to see the number of available Icon
				arclsCBRCategories, 
				arimgCBRIcons,
				nTmp);

			if (clsCBRFrmEditCategory.ShowDialog() == DialogResult.OK)
			{
				vUpdateViewCBRCategoriesE2SStar();
				lstViewCBRCategories.Focus();

				vUpdateViewCBRIcons();
			}
		}

		/// <summary>
		/// Opens the subcategory editor for the selected super group and returns early with no
		/// selection. The dialog receives the shared arrays and the main group table, and the views
		/// are rebuilt whatever the dialog result.
		/// </summary>
		private void vEditCategoryListE2SStar()
		{
			int nTmp;
			MC_frmEditSubCategories frmEditSubCategories = null;

			if (lstViewCBRCategories.SelectedItems.Count <= 0)
				return;

			// get the order index: so that we can load the real category Index
			nTmp = arswMainGroupOrder[lstViewCBRCategories.SelectedItems[0].Index];

			frmEditSubCategories = new MC_frmEditSubCategories( szLanguage, 
				arclsCBRCategories[nTmp],
				clsOven,
				clsCBRMembersCount,			// to see the number of available Icon
				arclsCBRRecipes, 
				arswRecipeOrder,
				arclsCBRCategories,
				arimgCBRIcons, 
				arswMainGroupOrder);

			frmEditSubCategories.ShowDialog();
			
			vUpdateViewCBRCategoriesE2SStar();
			lstViewCBRCategories.Focus();

			vUpdateViewCBRIcons();
		}

		/// <summary>
		/// Rebuilds the category list from arswMainGroupOrder, stopping at the first -1. The image
		/// list is cleared and refilled in the same order, so image index x belongs to row x.
		/// </summary>
		private void vUpdateViewCBRCategoriesE2SStar()
		{
			int x, Index;
			Size sizeIcon;
			sizeIcon = new Size();


			lstViewCBRCategories.BeginUpdate();
		
			lstViewCBRCategories.Items.Clear();
			lstCBRCategoriesIcons.Images.Clear(); 

			// Icons are 43 by 43 times the screen scale factors, so a horizontal scale of 1.5
			// gives 64 (64.5 truncated by the int cast).
			sizeIcon.Width = (int)(43.0 * Module1.fGetHorizontalScale());
			sizeIcon.Height= (int)(43.0 * Module1.fGetVerticalScale());

			// according to the category.
			for(x=0;x < 8; ++x)
			{
				//empty ==> exit
				if( arswMainGroupOrder[x] == -1)
					break;
				
				Index = arclsCBRCategories[arswMainGroupOrder[x]].IconIndex;
				
				// then draw the category.
				lstCBRCategoriesIcons.Images.Add(
					Module1.imgMergeButton(
					Module1.imgResizeImage(arimgCBRIcons[Index],sizeIcon.Width, sizeIcon.Height ), 
					new Bitmap(lstAppIcons.Images[0]) ) );
				// one item per x! so, index "x"!
				lstViewCBRCategories.Items.Add("",x);
				// Each row's text is the category name in the oven's current language, set by row
				// position.
				lstViewCBRCategories.DisplayText[x] = arclsCBRCategories[arswMainGroupOrder[x]].Name[clsOven.CurrentLanguage];
			}
					

			lstViewCBRCategories.EndUpdate();

			// Rebuilding drops the selection, so on the categories tab every selection-based
			// button is disabled until the selection handler enables them again.
			if( tabCBRFile.SelectedTab == tabCBRCategories)
			{
				// Disable all buttons
				btnMoveDown.Enabled = false;
				btnMoveUp.Enabled = false;
				btnCBREditCategory.Enabled = false;
				btnCBRDeleteCategory.Enabled = false;
			}

		}

		/// <summary>
		/// Swaps the selected row's main group entry with the one above it, rebuilds, and reselects
		/// the row at its new position. Only the order table changes, not arclsCBRCategories. Row 0
		/// does not move.
		/// </summary>
		private void vMoveCategoryUpE2SStar()
		{
			int x = lstViewCBRCategories.SelectedItems[0].Index;
                        
			if (x > 0)
			{
				int y;
				y = arswMainGroupOrder[x-1];
				arswMainGroupOrder[x-1] = arswMainGroupOrder[x];
				arswMainGroupOrder[x] = (short)y;
				vUpdateViewCBRCategoriesE2SStar();
				lstViewCBRCategories.Items[x-1].Selected = true;
			}
		}
		/// <summary>
		/// Swaps with the row below. The last row does not move, since Items.Count equals the
		/// number of filled main slots.
		/// </summary>
		private void vMoveCategoryDownE2SStar()
		{
			int x = lstViewCBRCategories.SelectedItems[0].Index;
                        
			if (x < lstViewCBRCategories.Items.Count - 1)
			{
				int y;
				y = arswMainGroupOrder[x+1];
				arswMainGroupOrder[x+1] = arswMainGroupOrder[x];
				arswMainGroupOrder[x] = (short)y;
				vUpdateViewCBRCategoriesE2SStar();
				lstViewCBRCategories.Items[x+1].Selected = true;
			}
		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// On the PressNGo tab, the move buttons work only with exactly one row selected.
		/// </summary>
		private void lstViewCBRPressNGo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (tabCBRFile.SelectedTab == tabCBRPressNGo)
			{
				if (lstViewCBRPressNGo.SelectedItems.Count == 1)
				{
					btnMoveUp.Enabled = true;
					btnMoveDown.Enabled = true;
				}
				else
				{
					btnMoveUp.Enabled = false;
					btnMoveDown.Enabled = false;
				}
			}
		}

		/// <summary>
		/// The row plus page offset is looked up in arswCBRPressNGo to get an order position, then
		/// in arswRecipeOrder to get the recipe index; with 10 items per page, row 2 on page 1 is
		/// entry 12. A negative recipe index marks an empty entry, and nothing opens.
		/// </summary>
		private void lstViewCBRPressNGo_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int xRecipe,xPressNGo;
			MC_frmEditRecipe fm = null;
			int xPressNGoTmp;

			if (lstViewCBRPressNGo.SelectedItems.Count > 0)
			{
				xPressNGoTmp = lstViewCBRPressNGo.SelectedItems[0].Index + (nPressNGoPageIndex * nItemsPerPage);
				xPressNGo = arswCBRPressNGo[xPressNGoTmp];
				xRecipe = arswRecipeOrder[xPressNGo];
				if( xRecipe < 0)
					return;
				fm = new MC_frmEditRecipe( szLanguage, arclsCBRRecipes[xRecipe], clsOven, arimgCBRIcons);
				if (fm.ShowDialog() == DialogResult.OK)
				{
					// reload the recipes
					// reload the PressNGo
					// loadthe current Icon
					vUpdateViewCBRIcons();
					vUpdateViewCBRRecipes();
					// after vUpdateVI
					vUpdateViewCBRPressNGo();
					lstViewCBRPressNGo.Focus();
				}
			}

		}

		/// <summary>
		/// Opens the PressNGo list editor on the shared arrays. Afterwards the view always goes
		/// back to page 0 and is rebuilt under a wait cursor, whatever the dialog returned.
		/// </summary>
		private void btnCBRPressNGoEditList_Click(object sender, System.EventArgs e)
		{
			MC_MENU_COUNT clsTmpMemberCount = null;
			MC_frmCBRPressNGoList clsCBRfrmPressNGoList = null;

			clsTmpMemberCount = new MC_MENU_COUNT();
			clsTmpMemberCount.NumCategories = clsCBRMembersCount.NumCategories;
			clsTmpMemberCount.NumIcons = clsCBRMembersCount.NumIcons;
			clsTmpMemberCount.NumRecipes = clsCBRMembersCount.NumRecipes;

			clsCBRfrmPressNGoList = new MC_frmCBRPressNGoList( szLanguage, clsOven, clsCBRMembersCount, arclsCBRRecipes, 
				arswRecipeOrder, arimgCBRIcons, arswCBRPressNGo);

			clsCBRfrmPressNGoList.ShowDialog();
			
			this.Cursor = Cursors.WaitCursor;
			nPressNGoPageIndex = 0;
			vUpdateViewCBRPressNGo();		
			this.Cursor = Cursors.Default;

			return;
		}

		/// <summary>
		/// On the categories tab, one selected row enables all four buttons, several rows enable
		/// only delete, and none disables all.
		/// </summary>
		private void lstViewCBRCategories_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (tabCBRFile.SelectedTab == tabCBRCategories)
			{
				if (lstViewCBRCategories.SelectedItems.Count == 1)
				{
					btnMoveDown.Enabled = true;
					btnMoveUp.Enabled = true;
					btnCBREditCategory.Enabled = true;
					btnCBRDeleteCategory.Enabled = true;
				}
				else if (lstViewCBRCategories.SelectedItems.Count  > 1)
				{
					btnMoveDown.Enabled = false;
					btnMoveUp.Enabled = false;
					btnCBREditCategory.Enabled = false;
					btnCBRDeleteCategory.Enabled = true;
				}
				else
				{
					btnMoveDown.Enabled = false;
					btnMoveUp.Enabled = false;
					btnCBREditCategory.Enabled = false;
					btnCBRDeleteCategory.Enabled = false;
				}
			}
		}

		/// <summary>
		/// The E2SStar model goes to the subcategory editor. Other models open the category list
		/// for the paged index. If building the dialog throws, the message is shown and nothing is
		/// refreshed.
		/// </summary>
		private void lstViewCBRCategories_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Exception err = null;

			MC_frmCBRCategoryList clsCBRfrmCategoryList = null;
			if (lstViewCBRCategories.SelectedItems.Count > 0)
			{
				if( "eikon e2s star" == clsOven.OvenModel)
				{
					vEditCategoryListE2SStar();
				}
				else
				{
					// Paged index: the row plus nCategoriesPageIndex times nItemsPerPage gives the
					// category slot.
					int nCatTmp = lstViewCBRCategories.SelectedItems[0].Index + (nCategoriesPageIndex * nItemsPerPage);
					try
					{
						clsCBRfrmCategoryList = new MC_frmCBRCategoryList(szLanguage, 
							clsOven, 
							clsCBRMembersCount, 
							arclsCBRCategories[nCatTmp], 
							arclsCBRRecipes, 
							arswRecipeOrder, 
							arimgCBRIcons);
					}
					catch ( Exception excpt)
					{
						err = excpt;
						MessageBox.Show(err.Message);
						return;
					}
					// After the list dialog closes, icons and recipes are reloaded whatever the
					// result.
					clsCBRfrmCategoryList.ShowDialog();
					// reload the icon to see drawing not really needed except because
					// category header handled
					vUpdateViewCBRIcons();

					vUpdateViewCBRRecipes();
				}
			}
		}

		private void btnCBREditCategory_Click(object sender, System.EventArgs e)
		{
			int nTmp;
			MC_frmEditCategory clsCBRFrmEditCategory = null;
			
			if (lstViewCBRCategories.SelectedItems.Count > 0)
			{
				if( "eikon e2s star" == clsOven.OvenModel)
				{
					vEditCategoryE2SStar();
				}
				else
				{
					// Other models use the paged row as the category index directly, without the
					// main group table.
					nTmp = lstViewCBRCategories.SelectedItems[0].Index + (nCategoriesPageIndex * nItemsPerPage);
					clsCBRFrmEditCategory = new MC_frmEditCategory( szLanguage, 
						arclsCBRCategories[nTmp],
						clsOven,
						clsCBRMembersCount,			// to see the number of available Icon
						arclsCBRCategories, 
						arimgCBRIcons,
						nTmp);

					if (clsCBRFrmEditCategory.ShowDialog() == DialogResult.OK)
					{

						vUpdateViewCBRCategories();
						lstViewCBRCategories.Focus();

						vUpdateViewCBRIcons();
					}
				}
			}
		}

		/// <summary>
		/// The E2SStar model goes to vNewCategoryE2SStar. Other models take the first null slot
		/// among the first 62 and show the full message when there is none. On cancel the slot is
		/// set back to null.
		/// </summary>
		private void btnCBRNewCategory_Click(object sender, System.EventArgs e)
		{
			int x;
			String sTmp = null;
			MC_frmEditCategory clsCBRFrmEditCategory = null;

			if ("eikon e2s star" == clsOven.OvenModel)
			{
				vNewCategoryE2SStar();
			}
			else
			{

				// find the first free category slot
				for( x= 0; x < 62; x++ )
				{
					if( arclsCBRCategories[x] == null)
						break;
				}
				if( x >= 62)
				{
					sTmp = Module1.szGetMessageText("MSG_CAT_REPO_FULL", szLanguage, szApplicationPath);
					if(sTmp == null)
						sTmp = "Categories repository is full";
					MessageBox.Show(sTmp);
				}
				else
				{
					arclsCBRCategories[x] = new MC_CATEGORY();

					clsCBRFrmEditCategory = new MC_frmEditCategory( szLanguage, 
						arclsCBRCategories[x],
						clsOven,
						clsCBRMembersCount,			// to see the number of available Icon
						arclsCBRCategories, 
						arimgCBRIcons,
						x);

					if(clsCBRFrmEditCategory.ShowDialog() == DialogResult.OK)
					{
						clsCBRMembersCount.NumCategories += 1; //New Category added
						// Moves to the page with the newest category: with 10 per page, 13
						// categories gives 13/10 = page 1, and 20 gives 20/11 = page 1, which
						// holds categories 11 to 20.
						if (clsCBRMembersCount.NumCategories % nItemsPerPage != 0)
							nCategoriesPageIndex = clsCBRMembersCount.NumCategories / nItemsPerPage;
						else
							nCategoriesPageIndex = clsCBRMembersCount.NumCategories / (nItemsPerPage + 1);

						vUpdateViewCBRCategories();
						lstViewCBRCategories.Focus();


						// update in case a new picture, included one which replace
						// a default pics
						vUpdateViewCBRIcons();
					}
					else
					{
						arclsCBRCategories[x] = null;
					}
				}
			}
		}

		/// <summary>
		/// Same button rule as categories: one row enables all four, several rows only delete, none
		/// disables all.
		/// </summary>
		private void lstViewCBRRecipes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (tabCBRFile.SelectedTab == tabCBRRecipes)
			{
				if (lstViewCBRRecipes.SelectedItems.Count == 1)
				{
					btnMoveDown.Enabled = true;
					btnMoveUp.Enabled = true;
					btnCBREditRecipe.Enabled = true;
					btnCBRDeleteRecipe.Enabled = true;
				}
				else if (lstViewCBRRecipes.SelectedItems.Count  > 1)
				{
					btnMoveDown.Enabled = false;
					btnMoveUp.Enabled = false;
					btnCBREditRecipe.Enabled = false;
					btnCBRDeleteRecipe.Enabled = true;
				}
				else
				{
					btnMoveDown.Enabled = false;
					btnMoveUp.Enabled = false;
					btnCBREditRecipe.Enabled = false;
					btnCBRDeleteRecipe.Enabled = false;
				}
			}
		}
		/// <summary>
		/// The row plus page offset is mapped through arswRecipeOrder to the recipe being edited.
		/// On OK, recipes are reloaded first, then icons, then PressNGo.
		/// </summary>
		private void lstViewCBRRecipes_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int xRecipe, xRecipeTmp;
			MC_frmEditRecipe fm = null;

			if (lstViewCBRRecipes.SelectedItems.Count > 0)
			{
				xRecipeTmp = lstViewCBRRecipes.SelectedItems[0].Index + ( nRecipesPageIndex * nItemsPerPage );
				xRecipe = arswRecipeOrder[xRecipeTmp];
				fm = new MC_frmEditRecipe( szLanguage, arclsCBRRecipes[xRecipe], clsOven, arimgCBRIcons);
				if (fm.ShowDialog() == DialogResult.OK)
				{
					// reload the recipes
					vUpdateViewCBRRecipes();
					lstViewCBRRecipes.Focus();

					// update in case a new picture , included one which replace a
					// default pics
					vUpdateViewCBRIcons();

					// after vUpdateVI
					vUpdateViewCBRPressNGo();
				}
			}
			else
				return;

		}
		#endregion
	}
}
