/*
 * Holds the print and closing handlers of MC_frmCBRFile. Printing all recipes builds one print
 * category and hands it to vPrintCbrData. The category's title is looked up in the language
 * database for each oven language, and its index list names every recipe in order.
 */
using System;
using System.Windows.Forms;


namespace MenuConnect
{
    public partial class MC_frmCBRFile : Form
    {
        // Level One Event Handlers
        private void btnPrintRecipes_Click(object sender, System.EventArgs e)
        {
            Int32 i;
            Exception eThrown = null;

            // With no recipes, nothing is built or printed.
            if (0 == this.clsCBRMembersCount.NumRecipes) return;

            arstPrintCats = new MC_MENU_PRINT[1];
            arstPrintCats[0] = new MC_MENU_PRINT();

            arstPrintCats[0].CatIcon = Module1.imgResizeImage(lstTapPagesIconsBuff.Images[2], 43, 43);
            arstPrintCats[0].Name = new string[4];

            // A failed open only shows the error; the title lookups below still run.
            try {
                LanguageDBConnection.Open();
            }
            catch (Exception eDbConnOpen) {
                eThrown = eDbConnOpen;
                MessageBox.Show(eThrown.Message);
            }

            for (i = 0; i < this.clsOven.LanguageCount; ++i) {
                arstPrintCats[0].Name[i] = szGetText(this.clsOven.Fonts[i].Language, "PRINT_All_RECIPES");
            }
            LanguageDBConnection.Close();

            // Allocate and initialize the array of recipe indices
            arstPrintCats[0].RecipesIndex = new short[(Int32)clsCBRMembersCount.NumRecipes];
            // The indices are in identity order: with 3 recipes, RecipesIndex is {0, 1, 2} and
            // RecipeCounts is 3.
            for (i = 0; i < clsCBRMembersCount.NumRecipes; ++i) {
                arstPrintCats[0].RecipesIndex[i] = (short)i;
            }
            arstPrintCats[0].RecipeCounts = (short)clsCBRMembersCount.NumRecipes;
            vPrintCbrData();
        }

        private void MC_frmCBRFile_FormClosed(object sender, FormClosedEventArgs e)
        {
            vModifyParentView(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // base.Dispose sits in finally so the form is still released when
                // vDisposeComponents throws.
                try
                {
                    vDisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
