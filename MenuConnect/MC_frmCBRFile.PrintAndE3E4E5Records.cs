/*
 * Builds a printout of the loaded recipe file, rescales the form for the display, and packs one
 * recipe into a fixed binary layout. vPrintCbrData resets the shared Module1 print counters, gets
 * the list of print languages, and loads 46 label strings per language from LanguageDBConnection
 * into arszPrintLabels. It then sends clsPrintDocument to the printer on A4 paper, so the labels
 * and arnPrintLanguages are ready before Print is called. vUiDpiScale multiplies sizes and
 * positions by the scale factors from Module1. vSetE3E4E5Recipe writes an MC_RECIPE through a raw
 * pointer: an icon byte, four 22-byte names, a stage count at byte 89, and six 226-byte stage
 * blocks from byte 90.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace MenuConnect
{
    public partial class MC_frmCBRFile : System.Windows.Forms.Form
    {
        /// <summary>
        /// Printing runs in fixed steps: reset the counters, choose languages, load the label text,
        /// close the database, show the print dialog, then print. Each failure path shows the
        /// exception message and stops. Cancelling the language dialog returns before the database
        /// is opened.
        /// </summary>
        private void vPrintCbrData()
        {
            long lCatIndex;
            long lIndex;
            PaperSize clsPaperSize = default;
            MC_frmSelectPrintLanguages frmSelPrint = default;
            Exception ex;

            clsPaperSize = null;
            ex = null;

            //Set up print labels
            arszPrintLabels = new string[46, 4];
            // The counters and the settings-page flag start again from zero and true on every
            // call, so a second print job starts at the first category, recipe, language and page,
            // not where the last one stopped.
            Module1.nPrintCatIndex = 0; //Used for CBR File
            Module1.nPrintRecipeIndex = 0; /// Used for CBR File          
            Module1.nPrintLangIndex = 0; /// Used for CBR File          
            Module1.nPrintPageIndex = 0; /// Used for CFG File
            Module1.bPrintSettingsPage = true; /// Used for CFG File

            //Get printing laguages if > 1
            if (clsOven.LanguageCount > 1)
            {
                // When there is more than one language, the user picks which ones to print. Their
                // indexes into clsOven.Fonts become the print languages, and the columns of
                // arszPrintLabels follow that order.
                frmSelPrint = new MC_frmSelectPrintLanguages(szLanguage, clsOven);
                if (frmSelPrint.ShowDialog() == DialogResult.OK)
                {
                    arnPrintLanguages = frmSelPrint.arnPrintLanguages;
                }
                else
                {
                    return;
                }
            }
            else
            {
                // With a single language there is nothing to choose, so printing uses only font
                // index 0.
                arnPrintLanguages = new int[1];
                arnPrintLanguages[0] = 0;
            }

            try
            {
                // If the connection fails to open, the message is shown and nothing is printed;
                // the label table stays allocated but empty.
                LanguageDBConnection.Open();
            }
            catch (Exception ex1)
            {
                ex = ex1;
                MessageBox.Show(ex.Message);
                return;
            }

            // Fills arszPrintLabels so that row n holds label n and each column holds one selected
            // language. The array has four columns, which sets the room for selected languages at
            // four.
            for (lIndex = 0L; lIndex < arnPrintLanguages.Length; lIndex++)
            {
                // The lookup keys run from PRINT_LBL_0 to PRINT_LBL_45, and each is looked up in
                // the language of the selected font. For example, the second selected language
                // uses clsOven.Fonts[arnPrintLanguages[1]].Language.
                for (lCatIndex = 0L; lCatIndex < 46; lCatIndex++)
                    arszPrintLabels[lCatIndex, lIndex] = szGetText(clsOven.Fonts[arnPrintLanguages[lIndex]].Language, "PRINT_LBL_" + Convert.ToString(lCatIndex));
            }

            // All label text is read before this point, so the connection can be closed before the
            // print dialog is shown and before the print run starts.
            LanguageDBConnection.Close();

            try
            {
                // Printing happens only when the dialog returns OK; any other result ends the
                // method quietly.
                if (clsPrintDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // PaperSize measures in hundredths of an inch, so 827 by 1169 is 8.27 by
                        // 11.69 inches, the A4 size. RawKind is also set so that the driver sees
                        // the standard A4 kind.
                        clsPaperSize = new PaperSize("A4", 827, 1169);
                        clsPaperSize.RawKind = (int)System.Drawing.Printing.PaperKind.A4;

                        clsPrintDocument.DefaultPageSettings.PaperSize = clsPaperSize;
                        // Print starts the page events of clsPrintDocument, which render using the
                        // counters and labels prepared above. An exception from the printer is
                        // shown as a message and is not rethrown.
                        clsPrintDocument.Print();
                    }
                    catch (Exception ex1)
                    {
                        ex = ex1;
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            catch (Exception ex1)
            {
                // This outer catch handles exceptions thrown by the print dialog itself, such as
                // when no printer is set up.
                ex = ex1;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Each control's current size, location and background image are multiplied by the
        /// horizontal and vertical factors. Because the method scales whatever values are there
        /// now, running it twice would apply the scale twice.
        /// </summary>
        private void vUiDpiScale()
        {
            float fHorzScale, fVertScale;
            Size clsSize = default;
            Point clsLocation = default;

            // Both factors come from Module1. A factor of 1 leaves every value unchanged, apart
            // from the image resizes and the icons added to the lists below.
            fHorzScale = Module1.fGetHorizontalScale();
            fVertScale = Module1.fGetVerticalScale();

            //me
            clsSize.Width = (int)(Size.Width * (double)fHorzScale);
            // Casting to int truncates each result. For example, a height of 450 with a factor of
            // 1.25 gives 562.5, which becomes 562.
            clsSize.Height = (int)(Size.Height * (double)fVertScale);
            Size = clsSize;

            //btnAddIcon
            clsSize.Width = (int)(btnAddIcon.Size.Width * (double)fHorzScale);
            // Every button block follows the same three steps: scale the button size, replace its
            // background image with a resized copy, and scale its location.
            clsSize.Height = (int)(btnAddIcon.Size.Height * (double)fVertScale);
            btnAddIcon.Size = clsSize;
            // The image is scaled from its own pixel size, not from the button's size. For
            // example, a 32 by 32 image at factors 1.5 and 1.5 becomes 48 by 48. Each button must
            // already have a BackgroundImage, because Width is read from it.
            clsSize.Width = (int)(btnAddIcon.BackgroundImage.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnAddIcon.BackgroundImage.Height * (double)fVertScale);
            btnAddIcon.BackgroundImage = Module1.imgResizeImage(btnAddIcon.BackgroundImage, clsSize.Width, clsSize.Height);
            // Location scales from the form's top-left corner. For example, X = 100 at a factor of
            // 1.5 moves to 150, so the spacing between controls grows in proportion.
            clsLocation.X = (int)(btnAddIcon.Location.X * (double)fHorzScale);
            clsLocation.Y = (int)(btnAddIcon.Location.Y * (double)fVertScale);
            btnAddIcon.Location = clsLocation;

            //btnCBRDeleteCategory
            clsSize.Width = (int)(btnCBRDeleteCategory.Size.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnCBRDeleteCategory.Size.Height * (double)fVertScale);
            btnCBRDeleteCategory.Size = clsSize;
            clsSize.Width = (int)(btnCBRDeleteCategory.BackgroundImage.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnCBRDeleteCategory.BackgroundImage.Height * (double)fVertScale);
            btnCBRDeleteCategory.BackgroundImage = Module1.imgResizeImage(btnCBRDeleteCategory.BackgroundImage, clsSize.Width, clsSize.Height);
            clsLocation.X = (int)(btnCBRDeleteCategory.Location.X * (double)fHorzScale);
            clsLocation.Y = (int)(btnCBRDeleteCategory.Location.Y * (double)fVertScale);
            btnCBRDeleteCategory.Location = clsLocation;

            //btnCBRDeleteIcon
            clsSize.Width = (int)(btnCBRDeleteIcon.Size.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnCBRDeleteIcon.Size.Height * (double)fVertScale);
            btnCBRDeleteIcon.Size = clsSize;
            clsSize.Width = (int)(btnCBRDeleteIcon.BackgroundImage.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnCBRDeleteIcon.BackgroundImage.Height * (double)fVertScale);
            btnCBRDeleteIcon.BackgroundImage = Module1.imgResizeImage(btnCBRDeleteIcon.BackgroundImage, clsSize.Width, clsSize.Height);
            clsLocation.X = (int)(btnCBRDeleteIcon.Location.X * (double)fHorzScale);
            clsLocation.Y = (int)(btnCBRDeleteIcon.Location.Y * (double)fVertScale);
            btnCBRDeleteIcon.Location = clsLocation;

            //btnCBRDeleteRecipe
            clsSize.Width = (int)(btnCBRDeleteRecipe.Size.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnCBRDeleteRecipe.Size.Height * (double)fVertScale);
            btnCBRDeleteRecipe.Size = clsSize;
            clsSize.Width = (int)(btnCBRDeleteRecipe.BackgroundImage.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnCBRDeleteRecipe.BackgroundImage.Height * (double)fVertScale);
            btnCBRDeleteRecipe.BackgroundImage = Module1.imgResizeImage(btnCBRDeleteRecipe.BackgroundImage, clsSize.Width, clsSize.Height);
            clsLocation.X = (int)(btnCBRDeleteRecipe.Location.X * (double)fHorzScale);
            clsLocation.Y = (int)(btnCBRDeleteRecipe.Location.Y * (double)fVertScale);
            btnCBRDeleteRecipe.Location = clsLocation;

            //btnCBREditCategory
            clsSize.Width = (int)(btnCBREditCategory.Size.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnCBREditCategory.Size.Height * (double)fVertScale);
            btnCBREditCategory.Size = clsSize;
            clsSize.Width = (int)(btnCBREditCategory.BackgroundImage.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnCBREditCategory.BackgroundImage.Height * (double)fVertScale);
            btnCBREditCategory.BackgroundImage = Module1.imgResizeImage(btnCBREditCategory.BackgroundImage, clsSize.Width, clsSize.Height);
            clsLocation.X = (int)(btnCBREditCategory.Location.X * (double)fHorzScale);
            clsLocation.Y = (int)(btnCBREditCategory.Location.Y * (double)fVertScale);
            btnCBREditCategory.Location = clsLocation;

            //btnCBREditRecipe
            clsSize.Width = (int)(btnCBREditRecipe.Size.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnCBREditRecipe.Size.Height * (double)fVertScale);
            btnCBREditRecipe.Size = clsSize;
            clsSize.Width = (int)(btnCBREditRecipe.BackgroundImage.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnCBREditRecipe.BackgroundImage.Height * (double)fVertScale);
            btnCBREditRecipe.BackgroundImage = Module1.imgResizeImage(btnCBREditRecipe.BackgroundImage, clsSize.Width, clsSize.Height);
            clsLocation.X = (int)(btnCBREditRecipe.Location.X * (double)fHorzScale);
            clsLocation.Y = (int)(btnCBREditRecipe.Location.Y * (double)fVertScale);
            btnCBREditRecipe.Location = clsLocation;

            //btnCBRIconsEditList
            clsSize.Width = (int)(btnCBRIconsEditList.Size.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnCBRIconsEditList.Size.Height * (double)fVertScale);
            btnCBRIconsEditList.Size = clsSize;
            clsSize.Width = (int)(btnCBRIconsEditList.BackgroundImage.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnCBRIconsEditList.BackgroundImage.Height * (double)fVertScale);
            btnCBRIconsEditList.BackgroundImage = Module1.imgResizeImage(btnCBRIconsEditList.BackgroundImage, clsSize.Width, clsSize.Height);
            clsLocation.X = (int)(btnCBRIconsEditList.Location.X * (double)fHorzScale);
            clsLocation.Y = (int)(btnCBRIconsEditList.Location.Y * (double)fVertScale);
            btnCBRIconsEditList.Location = clsLocation;

            //btnCBRNewCategory
            clsSize.Width = (int)(btnCBRNewCategory.Size.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnCBRNewCategory.Size.Height * (double)fVertScale);
            btnCBRNewCategory.Size = clsSize;
            clsSize.Width = (int)(btnCBRNewCategory.BackgroundImage.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnCBRNewCategory.BackgroundImage.Height * (double)fVertScale);
            btnCBRNewCategory.BackgroundImage = Module1.imgResizeImage(btnCBRNewCategory.BackgroundImage, clsSize.Width, clsSize.Height);
            clsLocation.X = (int)(btnCBRNewCategory.Location.X * (double)fHorzScale);
            clsLocation.Y = (int)(btnCBRNewCategory.Location.Y * (double)fVertScale);
            btnCBRNewCategory.Location = clsLocation;

            //btnCBRNewRecipe
            clsSize.Width = (int)(btnCBRNewRecipe.Size.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnCBRNewRecipe.Size.Height * (double)fVertScale);
            btnCBRNewRecipe.Size = clsSize;
            clsSize.Width = (int)(btnCBRNewRecipe.BackgroundImage.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnCBRNewRecipe.BackgroundImage.Height * (double)fVertScale);
            btnCBRNewRecipe.BackgroundImage = Module1.imgResizeImage(btnCBRNewRecipe.BackgroundImage, clsSize.Width, clsSize.Height);
            clsLocation.X = (int)(btnCBRNewRecipe.Location.X * (double)fHorzScale);
            clsLocation.Y = (int)(btnCBRNewRecipe.Location.Y * (double)fVertScale);
            btnCBRNewRecipe.Location = clsLocation;

            //btnCBRPressNGoEditList
            clsSize.Width = (int)(btnCBRPressNGoEditList.Size.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnCBRPressNGoEditList.Size.Height * (double)fVertScale);
            btnCBRPressNGoEditList.Size = clsSize;
            clsSize.Width = (int)(btnCBRPressNGoEditList.BackgroundImage.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnCBRPressNGoEditList.BackgroundImage.Height * (double)fVertScale);
            btnCBRPressNGoEditList.BackgroundImage = Module1.imgResizeImage(btnCBRPressNGoEditList.BackgroundImage, clsSize.Width, clsSize.Height);
            clsLocation.X = (int)(btnCBRPressNGoEditList.Location.X * (double)fHorzScale);
            clsLocation.Y = (int)(btnCBRPressNGoEditList.Location.Y * (double)fVertScale);
            btnCBRPressNGoEditList.Location = clsLocation;

            //btnMoveDown
            clsSize.Width = (int)(btnMoveDown.Size.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnMoveDown.Size.Height * (double)fVertScale);
            btnMoveDown.Size = clsSize;
            clsSize.Width = (int)(btnMoveDown.BackgroundImage.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnMoveDown.BackgroundImage.Height * (double)fVertScale);
            btnMoveDown.BackgroundImage = Module1.imgResizeImage(btnMoveDown.BackgroundImage, clsSize.Width, clsSize.Height);
            clsLocation.X = (int)(btnMoveDown.Location.X * (double)fHorzScale);
            clsLocation.Y = (int)(btnMoveDown.Location.Y * (double)fVertScale);
            btnMoveDown.Location = clsLocation;

            //btnMoveUp
            clsSize.Width = (int)(btnMoveUp.Size.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnMoveUp.Size.Height * (double)fVertScale);
            btnMoveUp.Size = clsSize;
            clsSize.Width = (int)(btnMoveUp.BackgroundImage.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnMoveUp.BackgroundImage.Height * (double)fVertScale);
            btnMoveUp.BackgroundImage = Module1.imgResizeImage(btnMoveUp.BackgroundImage, clsSize.Width, clsSize.Height);
            clsLocation.X = (int)(btnMoveUp.Location.X * (double)fHorzScale);
            clsLocation.Y = (int)(btnMoveUp.Location.Y * (double)fVertScale);
            btnMoveUp.Location = clsLocation;

            //btnOvenConfig
            clsSize.Width = (int)(btnOvenConfig.Size.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnOvenConfig.Size.Height * (double)fVertScale);
            btnOvenConfig.Size = clsSize;
            clsSize.Width = (int)(btnOvenConfig.BackgroundImage.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnOvenConfig.BackgroundImage.Height * (double)fVertScale);
            btnOvenConfig.BackgroundImage = Module1.imgResizeImage(btnOvenConfig.BackgroundImage, clsSize.Width, clsSize.Height);
            clsLocation.X = (int)(btnOvenConfig.Location.X * (double)fHorzScale);
            clsLocation.Y = (int)(btnOvenConfig.Location.Y * (double)fVertScale);
            btnOvenConfig.Location = clsLocation;

            //btnPageDown
            clsSize.Width = (int)(btnPageDown.Size.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnPageDown.Size.Height * (double)fVertScale);
            btnPageDown.Size = clsSize;
            clsSize.Width = (int)(btnPageDown.BackgroundImage.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnPageDown.BackgroundImage.Height * (double)fVertScale);
            btnPageDown.BackgroundImage = Module1.imgResizeImage(btnPageDown.BackgroundImage, clsSize.Width, clsSize.Height);
            clsLocation.X = (int)(btnPageDown.Location.X * (double)fHorzScale);
            clsLocation.Y = (int)(btnPageDown.Location.Y * (double)fVertScale);
            btnPageDown.Location = clsLocation;

            //btnPageUp
            clsSize.Width = (int)(btnPageUp.Size.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnPageUp.Size.Height * (double)fVertScale);
            btnPageUp.Size = clsSize;
            clsSize.Width = (int)(btnPageUp.BackgroundImage.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnPageUp.BackgroundImage.Height * (double)fVertScale);
            btnPageUp.BackgroundImage = Module1.imgResizeImage(btnPageUp.BackgroundImage, clsSize.Width, clsSize.Height);
            clsLocation.X = (int)(btnPageUp.Location.X * (double)fHorzScale);
            clsLocation.Y = (int)(btnPageUp.Location.Y * (double)fVertScale);
            btnPageUp.Location = clsLocation;

            //btnPrintCategories
            clsSize.Width = (int)(btnPrintCategories.Size.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnPrintCategories.Size.Height * (double)fVertScale);
            btnPrintCategories.Size = clsSize;
            clsSize.Width = (int)(btnPrintCategories.BackgroundImage.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnPrintCategories.BackgroundImage.Height * (double)fVertScale);
            btnPrintCategories.BackgroundImage = Module1.imgResizeImage(btnPrintCategories.BackgroundImage, clsSize.Width, clsSize.Height);
            clsLocation.X = (int)(btnPrintCategories.Location.X * (double)fHorzScale);
            clsLocation.Y = (int)(btnPrintCategories.Location.Y * (double)fVertScale);
            btnPrintCategories.Location = clsLocation;

            //btnPrintPressNGo
            clsSize.Width = (int)(btnPrintPressNGo.Size.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnPrintPressNGo.Size.Height * (double)fVertScale);
            btnPrintPressNGo.Size = clsSize;
            clsSize.Width = (int)(btnPrintPressNGo.BackgroundImage.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnPrintPressNGo.BackgroundImage.Height * (double)fVertScale);
            btnPrintPressNGo.BackgroundImage = Module1.imgResizeImage(btnPrintPressNGo.BackgroundImage, clsSize.Width, clsSize.Height);
            clsLocation.X = (int)(btnPrintPressNGo.Location.X * (double)fHorzScale);
            clsLocation.Y = (int)(btnPrintPressNGo.Location.Y * (double)fVertScale);
            btnPrintPressNGo.Location = clsLocation;

            //btnPrintRecipes
            clsSize.Width = (int)(btnPrintRecipes.Size.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnPrintRecipes.Size.Height * (double)fVertScale);
            btnPrintRecipes.Size = clsSize;
            clsSize.Width = (int)(btnPrintRecipes.BackgroundImage.Width * (double)fHorzScale);
            clsSize.Height = (int)(btnPrintRecipes.BackgroundImage.Height * (double)fVertScale);
            btnPrintRecipes.BackgroundImage = Module1.imgResizeImage(btnPrintRecipes.BackgroundImage, clsSize.Width, clsSize.Height);
            clsLocation.X = (int)(btnPrintRecipes.Location.X * (double)fHorzScale);
            clsLocation.Y = (int)(btnPrintRecipes.Location.Y * (double)fVertScale);
            btnPrintRecipes.Location = clsLocation;

            //lstViewCBRCategories
            clsSize.Width = (int)(lstViewCBRCategories.Size.Width * (double)fHorzScale);
            // List views have no background image, so their tile size is scaled instead, keeping
            // each tile in proportion to the enlarged list.
            clsSize.Height = (int)(lstViewCBRCategories.Size.Height * (double)fVertScale);
            lstViewCBRCategories.Size = clsSize;
            clsSize.Width = (int)(lstViewCBRCategories.TileSize.Width * (double)fHorzScale);
            clsSize.Height = (int)(lstViewCBRCategories.TileSize.Height * (double)fVertScale);
            lstViewCBRCategories.TileSize = clsSize;
            clsLocation.X = (int)(lstViewCBRCategories.Location.X * (double)fHorzScale);
            clsLocation.Y = (int)(lstViewCBRCategories.Location.Y * (double)fVertScale);
            lstViewCBRCategories.Location = clsLocation;

            //lstViewCBRIcons
            clsSize.Width = (int)(lstViewCBRIcons.Size.Width * (double)fHorzScale);
            clsSize.Height = (int)(lstViewCBRIcons.Size.Height * (double)fVertScale);
            lstViewCBRIcons.Size = clsSize;
            clsSize.Width = (int)(lstViewCBRIcons.TileSize.Width * (double)fHorzScale);
            clsSize.Height = (int)(lstViewCBRIcons.TileSize.Height * (double)fVertScale);
            lstViewCBRIcons.TileSize = clsSize;
            clsLocation.X = (int)(lstViewCBRIcons.Location.X * (double)fHorzScale);
            clsLocation.Y = (int)(lstViewCBRIcons.Location.Y * (double)fVertScale);
            lstViewCBRIcons.Location = clsLocation;

            //lstViewCBRPressNGo
            clsSize.Width = (int)(lstViewCBRPressNGo.Size.Width * (double)fHorzScale);
            clsSize.Height = (int)(lstViewCBRPressNGo.Size.Height * (double)fVertScale);
            lstViewCBRPressNGo.Size = clsSize;
            clsSize.Width = (int)(lstViewCBRPressNGo.TileSize.Width * (double)fHorzScale);
            clsSize.Height = (int)(lstViewCBRPressNGo.TileSize.Height * (double)fVertScale);
            lstViewCBRPressNGo.TileSize = clsSize;
            clsLocation.X = (int)(lstViewCBRPressNGo.Location.X * (double)fHorzScale);
            clsLocation.Y = (int)(lstViewCBRPressNGo.Location.Y * (double)fVertScale);
            lstViewCBRPressNGo.Location = clsLocation;

            //lstViewCBRRecipes
            clsSize.Width = (int)(lstViewCBRRecipes.Size.Width * (double)fHorzScale);
            clsSize.Height = (int)(lstViewCBRRecipes.Size.Height * (double)fVertScale);
            lstViewCBRRecipes.Size = clsSize;
            clsSize.Width = (int)(lstViewCBRRecipes.TileSize.Width * (double)fHorzScale);
            clsSize.Height = (int)(lstViewCBRRecipes.TileSize.Height * (double)fVertScale);
            lstViewCBRRecipes.TileSize = clsSize;
            clsLocation.X = (int)(lstViewCBRRecipes.Location.X * (double)fHorzScale);
            clsLocation.Y = (int)(lstViewCBRRecipes.Location.Y * (double)fVertScale);
            lstViewCBRRecipes.Location = clsLocation;

            //tabCBRFile
            clsSize.Width = (int)(tabCBRFile.Size.Width * (double)fHorzScale);
            clsSize.Height = (int)(tabCBRFile.Size.Height * (double)fVertScale);
            tabCBRFile.Size = clsSize;
            // ItemSize sets the tab headers, so they grow along with the tab control.
            clsSize.Width = (int)(tabCBRFile.ItemSize.Width * (double)fHorzScale);
            clsSize.Height = (int)(tabCBRFile.ItemSize.Height * (double)fVertScale);
            tabCBRFile.ItemSize = clsSize;
            clsLocation.X = (int)(tabCBRFile.Location.X * (double)fHorzScale);
            clsLocation.Y = (int)(tabCBRFile.Location.Y * (double)fVertScale);
            tabCBRFile.Location = clsLocation;

            //ImageLists
            clsSize.Width = (int)(lstAppIcons.ImageSize.Width * (double)fHorzScale);
            // The size of lstAppIcons is scaled first, and then each image in lstAppIconsBuff is
            // resized to that new size and added. The buffer list keeps the source images.
            clsSize.Height = (int)(lstAppIcons.ImageSize.Height * (double)fVertScale);
            lstAppIcons.ImageSize = clsSize;
            // The loop runs from 0 to Count - 1 over the buffer; when the buffer is empty, nothing
            // is added.
            for (int i = 0; i <= lstAppIconsBuff.Images.Count - 1; i++)
                lstAppIcons.Images.Add(Module1.imgResizeImage(lstAppIconsBuff.Images[i], clsSize.Width, clsSize.Height));

            // These image lists only get a new ImageSize here; no images are added to them in this
            // method.
            clsSize.Width = (int)(lstCBRCategoriesIcons.ImageSize.Width * (double)fHorzScale);
            clsSize.Height = (int)(lstCBRCategoriesIcons.ImageSize.Height * (double)fVertScale);
            lstCBRCategoriesIcons.ImageSize = clsSize;

            clsSize.Width = (int)(lstCBRIcons.ImageSize.Width * (double)fHorzScale);
            clsSize.Height = (int)(lstCBRIcons.ImageSize.Height * (double)fVertScale);
            lstCBRIcons.ImageSize = clsSize;

            clsSize.Width = (int)(lstCBRPressNGoIcons.ImageSize.Width * (double)fHorzScale);
            clsSize.Height = (int)(lstCBRPressNGoIcons.ImageSize.Height * (double)fVertScale);
            lstCBRPressNGoIcons.ImageSize = clsSize;

            clsSize.Width = (int)(lstCBRRecipesIcons.ImageSize.Width * (double)fHorzScale);
            clsSize.Height = (int)(lstCBRRecipesIcons.ImageSize.Height * (double)fVertScale);
            lstCBRRecipesIcons.ImageSize = clsSize;

            clsSize.Width = (int)(lstDefaultCBRIcons.ImageSize.Width * (double)fHorzScale);
            clsSize.Height = (int)(lstDefaultCBRIcons.ImageSize.Height * (double)fVertScale);
            lstDefaultCBRIcons.ImageSize = clsSize;

            clsSize.Width = (int)(lstTapPagesIcons.ImageSize.Width * (double)fHorzScale);
            clsSize.Height = (int)(lstTapPagesIcons.ImageSize.Height * (double)fVertScale);
            lstTapPagesIcons.ImageSize = clsSize;
            // Tab icons are rebuilt the same way from lstTapPagesIconsBuff. The loop also links
            // tab page i to icon i, so the tab control needs at least as many pages as there are
            // buffer images.
            for (int i = 0; i <= lstTapPagesIconsBuff.Images.Count - 1; i++)
            {
                lstTapPagesIcons.Images.Add(Module1.imgResizeImage(lstTapPagesIconsBuff.Images[i], clsSize.Width, clsSize.Height));
                // Icon i is added just before this line, so index i is valid as long as the list
                // held no images when the loop began.
                tabCBRFile.TabPages[i].ImageIndex = i;
            }
        }

        /// <summary>
        /// Writes the recipe into the buffer pointed to by pstEmbeddedRecipe. The buffer must hold
        /// at least 90 + 6 * 226 = 1446 writable bytes: 1 icon byte, 4 * 22 = 88 name bytes, 1
        /// count byte, then six stage blocks.
        /// </summary>
        private unsafe void vSetE3E4E5Recipe(MC_RECIPE clsRecipe, _MC_RECIPE* pstEmbeddedRecipe)
        {
            int nIndex, nLangIndex, nStepCount;
            string szTemp = null;
            // The struct is treated as plain bytes so that fields can be written at fixed offsets,
            // whatever the layout of the _MC_RECIPE declaration.
            sbyte* pbRecipe = (sbyte*)pstEmbeddedRecipe;
            sbyte* pbStage;

            //Convert to E3/E4/E5 recipe struct
            pbRecipe[0] = (sbyte)clsRecipe.IconIndex;
            // The name for language L takes bytes 1 + L * 22 through 22 + L * 22. For example,
            // language 2 fills bytes 45 to 66.
            for (nLangIndex = 0; nLangIndex < 4; nLangIndex++)
            {
                if (clsRecipe.Name[nLangIndex] != null)
                {
                    szTemp = Module1.szSetBTSString(clsRecipe.Name[nLangIndex], clsOven.Fonts[nLangIndex].Language);
                    // Each converted character is cast to sbyte, which keeps only its low 8 bits.
                    // Names longer than 22 characters are cut at 22, so a full-length name has no
                    // terminating zero.
                    for (nIndex = 0; nIndex < szTemp.Length && nIndex < 22; nIndex++)
                        pbRecipe[1 + nLangIndex * 22 + nIndex] = (sbyte)szTemp[nIndex];
                    // Shorter names are padded with zeros up to 22 bytes, so no bytes from an
                    // earlier recipe remain in the field.
                    if (nIndex < 22)
                    {
                        for (; nIndex < 22; nIndex++)
                            pbRecipe[1 + nLangIndex * 22 + nIndex] = (sbyte)0;
                    }
                }
                else
                {
                    // A language with no name gets 22 zero bytes, and clsOven.Fonts is not read
                    // for that language.
                    for (nIndex = 0; nIndex < 22; nIndex++)
                        pbRecipe[1 + nLangIndex * 22 + nIndex] = (sbyte)0;
                }
            }

            // The stage count is stored as a single byte at offset 89, just after the 88 name
            // bytes.
            pbRecipe[89] = (sbyte)clsRecipe.StageCount;
            for (nStepCount = 0; nStepCount < 6; nStepCount++)
            {
                // Stage n starts at byte 90 + n * 226. For example, stage 5 starts at 1220 and
                // ends at byte 1445, the last byte of the buffer.
                pbStage = pbRecipe + 90 + nStepCount * 226;
                // The count byte just written is read back here. Stages below StageCount are
                // filled in; later stages, up to the sixth, are cleared.
                if (nStepCount < pbRecipe[89])
                {
                    *(short*)pbStage = (short)Module1.usEndianSwap((ushort)(clsRecipe.Stage[nStepCount].Temp * 10));
                    *(short*)(pbStage + 2) = (short)Module1.usEndianSwap((ushort)clsRecipe.Stage[nStepCount].Time);
                    // Bytes 0 to 3 of each stage hold Temp * 10 and Time, each passed through
                    // Module1.usEndianSwap and written as 16-bit values; for example, a Temp of
                    // 180 is stored from 1800. Bytes 4 and 5 hold the microwave and fan speed
                    // values as single bytes.
                    pbStage[4] = (sbyte)clsRecipe.Stage[nStepCount].Microwave;
                    pbStage[5] = (sbyte)clsRecipe.Stage[nStepCount].FanSpeed;
                    // The instruction for language L uses stage bytes 6 + L * 55 through 60 + L *
                    // 55. The four instructions end at byte 225, which fills the 226-byte block.
                    for (nLangIndex = 0; nLangIndex < 4; nLangIndex++)
                    {
                        if (clsRecipe.Stage[nStepCount].Instruct[nLangIndex] != null)
                        {
                            szTemp = Module1.szSetBTSString(clsRecipe.Stage[nStepCount].Instruct[nLangIndex], clsOven.Fonts[nLangIndex].Language);
                            // Like the names, instructions are cut at 55 characters, and shorter
                            // ones are padded with zeros below.
                            for (nIndex = 0; nIndex < szTemp.Length && nIndex < 55; nIndex++)
                                pbStage[6 + nLangIndex * 55 + nIndex] = (sbyte)szTemp[nIndex];
                            if (nIndex < 55)
                            {
                                for (; nIndex < 55; nIndex++)
                                    pbStage[6 + nLangIndex * 55 + nIndex] = (sbyte)0;
                            }
                        }
                        else
                        {
                            // A missing instruction is stored as 55 zero bytes.
                            for (nIndex = 0; nIndex < 55; nIndex++)
                                pbStage[6 + nLangIndex * 55 + nIndex] = (sbyte)0;
                        }
                    }
                }
                else
                {
                    // Unused stage blocks are cleared with 226 zero bytes, so the output does not
                    // depend on what the buffer held before.
                    Module1.memset(pbStage, 0, 226u);
                }
            }
        }
    }
}
