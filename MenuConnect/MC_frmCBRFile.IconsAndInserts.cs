/*
 * Adds images and recipes to the form's in-memory CBR repository and owner-draws recipe tiles in a
 * list view. vAddNewIcon loads the image files the user picks, resizes each to 43x43, appends it
 * to the icon array up to a cap of 256, then recomputes the icon page and refreshes the icon view.
 * swInsertRecipeToCbrFile puts a dropped recipe in the first free slot of the recipe array and
 * either reuses a matching icon or appends a new one. It then places the recipe at position 0 of
 * the order array, so it increments the positions stored in the press-n-go list and in the
 * categories. vDrawListItems paints one tile, blending the icon toward gray and shading the
 * caption area when the item is selected.
 */
using System;

using System.IO;

using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;

namespace MenuConnect
{
    /************************************************************/
    /*      FUNCIONES PARA ADICIONAR NUEVOS ICONOS / RECETAS	*/
    /************************************************************/
    //
    // fncion : vAddNewIcon
    //
    // Objetivo : Agregar una nueva imagen al CBR file, verificando primero
    // que exista el espacio suficiente.
    //
    // Parametros : Ninguno.
    //
    // RetornO : Ninguno.
    //
    //
    public partial class MC_frmCBRFile
    {
        void vAddNewIcon()
        {
            Image img = null;
            string szMessage = null;

            ushort u;

            Exception ex = null;

            // The 256 cap is checked before the dialog opens and again after each append, so a
            // multi-file selection stops once the array is full.
            if (clsCBRMembersCount.NumIcons >= 256)
            {
                szMessage = Module1.szGetMessageText("MSG_ICONS_REPO_FULL", szLanguage, szApplicationPath);

                if (szMessage == null)
                {
                    szMessage = "Icons repository is full";
                }
                MessageBox.Show(szMessage);
            }
            else
            {
                dlgOpenFile.Filter = "JPEG (*.jpg)|*.jpg|All Files|*.*";

                if (dlgOpenFile.ShowDialog() == DialogResult.OK)
                {

                    Cursor = Cursors.WaitCursor;
                    // Files are loaded in turn. A load failure shows the exception message,
                    // restores the cursor and returns, so icons from earlier files stay stored but
                    // the page index and view are not updated.
                    for (u = 0; u < dlgOpenFile.FileNames.Length; u++)
                    {
                        try
                        {
                            img = Image.FromFile(dlgOpenFile.FileNames[u]);
                        }
                        catch (Exception exc)
                        {
                            ex = exc as Exception;
                            MessageBox.Show(ex.Message);
                            Cursor = Cursors.Default;
                            return;
                        }

                        /*Resize the image to 43x43 pixels*/
                        img = Module1.imgResizeImage(img, 43, 43);

                        Module1.vConvertTransparentColor((Bitmap)img);


                        /*Copy the image++++++++++ just in case the image is not converted to the right format*/
                        arimgCBRIcons[clsCBRMembersCount.NumIcons] = new Bitmap(img);
                        // NumIcons is both the icon count and the next free slot, so it is
                        // advanced only after the copy is stored.
                        clsCBRMembersCount.NumIcons++;
                        if (clsCBRMembersCount.NumIcons >= 256)
                        {
                            break;
                        }
                    }

                    // With nIconsPerPage of 10 and 23 icons, 23 % 10 is 3, so the page is 23 / 10
                    // = 2. When the count is an exact multiple, the else branch divides by
                    // nIconsPerPage + 1 instead, so 20 icons give 20 / 11 = 1.
                    if (clsCBRMembersCount.NumIcons % nIconsPerPage != 0)
                    {
                        nIconPageIndex = clsCBRMembersCount.NumIcons / nIconsPerPage;
                    }
                    else
                    {
                        nIconPageIndex = clsCBRMembersCount.NumIcons / (nIconsPerPage + 1);
                    }

                    // The view is refreshed only after the page index is set, so it shows that
                    // page.
                    vUpdateViewCBRIcons();

                    Cursor = Cursors.Default;
                }
            }
        }

        

        //
        // fncion : swInsertRecipeToCbrFile
        //
        // Objetivo : Agregar una receta al CBR file
        //
        // Parametros : clsDragRecipe, receta e icono a agregar.
        //
        // RetornO : Indice de la receta en el repositorio, o -1 si no hay espacio.
        //
        //
        short swInsertRecipeToCbrFile(MC_DRAG_RECIPE clsDragRecipe)
        {
            // Starts at 0, and that slot is used if the free-slot search finds no null entry.
            short swRecipeIndex = 0;
            int i;
            string szMessage = null;
            int j;
            short swHaveIcon, swOut;
            string szTmp = null;
            szTmp = clsDragRecipe.clsRecipe.Name[clsOven.CurrentLanguage];

            //Search in the repo to see if the image already exists
            swHaveIcon = Module1.swIsIconExist(clsDragRecipe.imgRecipeIcon, arimgCBRIcons);

            // A new icon slot is needed only when no matching icon exists, so a full icon array
            // blocks the insert only in that case. Both full cases show a localized message, with
            // English text if the lookup returns null, and return -1.
            if (swHaveIcon < 0 && clsCBRMembersCount.NumIcons >= 256)
            {
                szMessage = Module1.szGetMessageText("MSG_ICONS_REPO_FULL", szLanguage, szApplicationPath);

                if (szMessage == null)
                {
                    szMessage = "Icons repository is full";
                }
                MessageBox.Show(szMessage);
                swOut = -1;
            }
            else if (clsCBRMembersCount.NumRecipes >= 1024)
            {
                szMessage = Module1.szGetMessageText("MSG_RECIPES_REPO_FULL", szLanguage, szApplicationPath);

                if (szMessage == null)
                {
                    szMessage = "Recipes repository is full";
                }
                MessageBox.Show(szMessage);
                swOut = -1;

            }
            else
            {
                //Looks for an free index in the recipes repository
                for (i = 0; i < 1024; i++)
                {
                    // vDeleteRecipe nulls the slot of a deleted recipe, so freed slots are reused
                    // here before higher ones.
                    if (arclsCBRRecipes[i] == null)
                    {
                        swRecipeIndex = (short)i;
                        break;
                    }
                }

                //stores the recipe in the repo
                arclsCBRRecipes[swRecipeIndex] = clsDragRecipe.clsRecipe;
                clsCBRMembersCount.NumRecipes++;

                // A non-negative result is used as the index of an existing icon, so recipes with
                // the same image share one icon entry.
                if (swHaveIcon >= 0)
                {
                    //Has the same image, only store the index.
                    arclsCBRRecipes[swRecipeIndex].IconIndex = swHaveIcon;
                }
                else
                {
                    //Stores the image in the CBR File
                    arimgCBRIcons[clsCBRMembersCount.NumIcons] = clsDragRecipe.imgRecipeIcon;

                    //Add the icon index in the recipe profile
                    arclsCBRRecipes[swRecipeIndex].IconIndex = clsCBRMembersCount.NumIcons;

                    clsCBRMembersCount.NumIcons++;
                }

                //Shifts the recipe list
                for (i = clsCBRMembersCount.NumRecipes - 1; i > 0; i--)
                {
                    arswRecipeOrder[i] = arswRecipeOrder[i - 1];
                }
                arswRecipeOrder[0] = swRecipeIndex;

                /*Fixes the press n go recipes orders*/
                for (i = 0; i < 64; i++)
                {
                    if (arswCBRPressNGo[i] >= 0)
                    {
                        arswCBRPressNGo[i]++;
                    }
                }

                /*Updates the categories recipes indexes*/
                for (i = 0; i < 62; i++)
                {
                    if (arclsCBRCategories[i] != null)
                    {
                        for (j = 0; j < 64; j++)
                        {
                            if (arclsCBRCategories[i].RecipesIndex[j] > -1)
                            {
                                arclsCBRCategories[i].RecipesIndex[j]++;
                            }
                        }
                    }
                }

                /*Everything is ready to go!*/
                swOut = swRecipeIndex;
            }

            // Returns the repository slot index, not the order position, or -1 when either array
            // is full.
            return swOut;

        }


        /// <summary>
        /// Owner-draws one recipe tile at the item's bounds, where the list lays it out and takes its
        /// clicks.
        /// </summary>
        void vDrawListItems(DrawListViewItemEventArgs clsDrawItemEventArgs, ListViewNF clsListView)
        {
            int i;
            int j;

            Bitmap bitmapRecipeIcon = null;
            Bitmap fadedIcon = null;

            Graphics g = null;
            StringFormat format = null;

            Brush textBrush;

            g = clsDrawItemEventArgs.Graphics;

            string texto = clsListView.DisplayText[clsDrawItemEventArgs.ItemIndex];
            bitmapRecipeIcon = (Bitmap)clsListView.LargeImageList.Images[clsDrawItemEventArgs.Item.ImageIndex];


            format = new StringFormat();
            format.Alignment = StringAlignment.Center;

            // Text is measured within the tile width and a height of about two font lines, so the
            // caption highlight covers at most two lines.
            SizeF textBounds = g.MeasureString(texto, clsListView.Font, new SizeF((float)(clsListView.TileSize.Width), (float)(clsListView.Font.GetHeight(g) * 2.0 + 1.5)), format);

            // Fixed pixel offsets are scaled by Module1's screen factors. The text x is the
            // caption's center, because the centered StringFormat centers the string on that
            // point.
            PointF textOrigin = new PointF((float)(46.5 * Module1.fGetHorizontalScale()), (float)(65.0 * Module1.fGetVerticalScale()));
            PointF imageOrigin = new PointF((float)(19.0 * Module1.fGetHorizontalScale()), (float)(6.0 * Module1.fGetVerticalScale()));
       
            if (clsDrawItemEventArgs.Item.Selected)
            {
                fadedIcon = new Bitmap(clsListView.LargeImageList.ImageSize.Width, clsListView.LargeImageList.ImageSize.Height);
                // Each pixel is averaged with Color.Gray (128,128,128). A white pixel, for
                // example, becomes (255+128)/2 = 191 per channel, and FromArgb(r, g, b) makes it
                // opaque.
                for (i = 0; i < bitmapRecipeIcon.Width; i++)
                {
                    for (j = 0; j < bitmapRecipeIcon.Height; j++)
                    {
                        Color c;

                        byte r, gg, b;

                        r = (byte)((bitmapRecipeIcon.GetPixel(i, j).R + Color.Gray.R) / 2);
                        gg = (byte)((bitmapRecipeIcon.GetPixel(i, j).G + Color.Gray.G) / 2);
                        b = (byte)((bitmapRecipeIcon.GetPixel(i, j).B + Color.Gray.B) / 2);

                        c = Color.FromArgb(r, gg, b);
                        fadedIcon.SetPixel(i, j, c);
                    }
                }

                g.DrawImage(fadedIcon, (float)clsDrawItemEventArgs.Bounds.X + imageOrigin.X, (float)clsDrawItemEventArgs.Bounds.Y + imageOrigin.Y);

                textBrush = new SolidBrush(SystemColors.ActiveCaptionText);

                // The highlight is shifted left by half the measured width so that it lines up
                // under the centered text drawn at the same origin.
                g.FillRectangle(new SolidBrush(SystemColors.ActiveCaption), (float)clsDrawItemEventArgs.Bounds.X + textOrigin.X - textBounds.Width / 2, (float)clsDrawItemEventArgs.Bounds.Y + textOrigin.Y, textBounds.Width, textBounds.Height);
            }
            else
            {
                // Draw the icon image.
                g.DrawImage(bitmapRecipeIcon, (float)clsDrawItemEventArgs.Bounds.X + imageOrigin.X, (float)clsDrawItemEventArgs.Bounds.Y + imageOrigin.Y);

                textBrush = new SolidBrush(clsListView.ForeColor);
            }

            // Drawn last so the text sits on top of the highlight rectangle.
            g.DrawString(texto, clsListView.Font, textBrush, (float)clsDrawItemEventArgs.Bounds.X + textOrigin.X, (float)clsDrawItemEventArgs.Bounds.Y + textOrigin.Y, format);
 

        }

    }
} 
