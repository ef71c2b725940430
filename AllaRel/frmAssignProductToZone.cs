/*
 * Builds a modal product picker for one zone: the constructor fills the grid from the menu file
 * and greys out any product whose hold temperature or pan size does not fit the given slot.
 * Selecting a row shows that product's details in the side panel, and a side scroll bar stands in
 * for the grid's own scroll bars. Accepting or double-clicking a row that is not greyed stores its
 * id in productId and closes the dialog with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AllaRel
{
    public partial class frmAssignProductToZone : Form
    {
        public frmAssignProductToZone(SOLROVO_MenuFile menuFile, int panSize, int holdTemp)
        {
            // Stays false if any step below throws, so the finally block disposes the half-built
            // form before the exception reaches the caller.
            bool constructed = false;
            try
            {
                InitializeComponent();
                // Must be set before initialize, which reads the product list and config from it.
                menuFile_m = menuFile;
                initialize(panSize, holdTemp);
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        #region Variables

        /// <summary>
        /// Rows the grid shows at once; used to work out how far the side scroll bar can move.
        /// </summary>
        const int NUM_ROWS = 11;

        SOLROVO_MenuFile menuFile_m;
        /// <summary>
        /// Result for the caller; reset to 0 by initialize and set only when a row is accepted.
        /// </summary>
        public uint productId;
        /// <summary>
        /// Grid row index of the current selection, set in dgvProducts_SelectionChanged just before
        /// loadProductInfo reads it.
        /// </summary>
        int currentProduct_m;

        #endregion

        #region Functions

        /// <summary>
        /// A holdTemp of 0 or less skips the temperature check, and a panSize other than 1 or 2
        /// skips the pan check.
        /// </summary>
        void initialize(int panSize, int holdTemp)
        {
            productId = 0;
            dgvProducts.Rows.Clear();
            // Stops at the first product whose id is not positive, so only the leading run of
            // valid products is listed; because rows are added in order with no gaps, row i always
            // matches product i.
            for (int i = 0; i < menuFile_m.productsCount; i++)
            {
                if (menuFile_m.products[i].id > 0)
                {
                    dgvProducts.Rows.Add();
                    // The product id is kept only in the Tag, as a string; cell 0 shows the
                    // 1-based list position, not the id.
                    dgvProducts.Rows[i].Tag = Convert.ToString(menuFile_m.products[i].id);

                    dgvProducts.Rows[i].Cells[0].Value = (i + 1);
                    dgvProducts.Rows[i].Cells[1].Value = menuFile_m.products[i].name;

                    bool mismatchFlag = false;

                    if (holdTemp  > 0)
                    {
                        // Ventless
                        if (menuFile_m.config.systemConfig == 8 ||
                            menuFile_m.config.systemConfig == 9)
                        {
                            // Here the slot's temperature tolerates a difference of up to 30: a
                            // slot at 180 accepts a product at 200 (difference 20) but not one at
                            // 215 (difference 35).
                            if (Math.Abs(holdTemp - menuFile_m.products[i].holdTemp) > 30)
                            {
                                mismatchFlag = true;
                            }
                        }
                        else if (menuFile_m.products[i].holdTemp != holdTemp)
                        {
                            mismatchFlag = true;
                        }
                    }

                    // A slot of size 1 takes only products of size 1 or less, and a slot of size 2
                    // takes products of size 2 or less.
                    if (panSize == 1)
                    {
                        if (menuFile_m.products[i].panSize > 1)
                        {
                            mismatchFlag = true;
                        }
                    }
                    else if (panSize == 2)
                    {
                        if (menuFile_m.products[i].panSize > 2)
                        {
                            mismatchFlag = true;
                        }
                    }

                    // Shade alternating lines.
                    if (i % 2 != 0)
                    {
                        Color backColor = Color.FromArgb(176, 255, 255);
                        dgvProducts.Rows[i].DefaultCellStyle.BackColor = backColor;
                    }

                    // A product that does not fit the slot is greyed out, which keeps it from being
                    // accepted.
                    if (mismatchFlag)
                    {
                        // Applied after the alternating shade, so the grey always wins on odd rows
                        // too; the accept handlers detect a mismatch by this back colour.
                        dgvProducts.Rows[i].DefaultCellStyle.BackColor = SystemColors.InactiveCaption;
                        dgvProducts.Rows[i].DefaultCellStyle.ForeColor = SystemColors.InactiveCaptionText;
                    }
                }
                else
                {
                    break;
                }
            }

            // Set max scroll range.
            if (dgvProducts.Rows.Count > NUM_ROWS)
            {
                // With 15 rows this gives Maximum 5; with the designer's LargeChange of 2, the
                // user can scroll to at most 5 - 2 + 1 = 4, which shows rows 4 through 14 as the
                // last page.
                scrollBarProducts.Maximum = (dgvProducts.Rows.Count - NUM_ROWS) + 1;
            }
            else
            {
                scrollBarProducts.Maximum = 1;
            }

            // Row size cannot be determined prior to initial build of grid.
            if (dgvProducts.Rows.Count > 0)
            {
                // Puts the first row at the top of the grid, which also sets the first row that
                // the scroll bar tracks.
                dgvProducts.FirstDisplayedScrollingRowIndex = 0;
            }
        }

        /// <summary>
        /// Fills the side panel from the product in row currentProduct_m, or clears every field
        /// when the grid is empty.
        /// </summary>
        void loadProductInfo()
        {
            SOLROVO_Product product = null;

            if (dgvProducts.Rows.Count > 0)
            {
                // Create a temporary variable to get the correct product.
                uint id = Convert.ToUInt32(dgvProducts.Rows[currentProduct_m].Tag);

                // The id stored in the row's Tag is turned back into an index into the products
                // array by the module helper.
                product = menuFile_m.products[Module1.MenuFile_getProductGroupIndex((int)id, menuFile_m)];

                txtProdId.Text = Convert.ToString(product.id);
                txtProdName.Text = product.name;

                // Hold time, warning time, product temperature and bottom type are filled only for
                // this flag value; otherwise they are blanked, while the id, name, hold temp, lid
                // and pan size are always shown.
                if (112 == product.prodGroupFlag)
                {
                    txtProdHoldTime.Text = Module1.Utility_getTimeString(product.holdTime);
                    txtProdWarnTime.Text = Module1.Utility_getTimeString(product.warnTime);
                    txtProdTemp.Text = Convert.ToString(product.prodTemp);
                    
                    if (1 == product.bottom)
                    {
                        txtProdBottomType.Text = "False";
                    }
                    else
                    {
                        txtProdBottomType.Text = "Normal";
                    }
                }
                else
                {
                    txtProdHoldTime.Text = "";
                    txtProdWarnTime.Text = "";
                    txtProdTemp.Text = "";
                    txtProdBottomType.Text = "";
                }

                txtHoldTemp.Text = Convert.ToString(product.holdTemp);

                if (1 == product.lid)
                {
                    txtProdLidType.Text = "Solid";
                }
                else if (2 == product.lid)
                {
                    txtProdLidType.Text = "Vented";
                }
                else
                {
                    txtProdLidType.Text = "None";
                }

                // Any pan size other than 1 is shown as Large.
                if (product.panSize == 1)
                {
                    txtProdPanSize.Text = "Small";
                }
                else
                {
                    txtProdPanSize.Text = "Large";
                }
            }
            else
            {
                txtProdId.Text = "";
                txtProdName.Text = "";
                txtProdHoldTime.Text = "";
                txtProdWarnTime.Text = "";
                txtHoldTemp.Text = "";
                txtProdTemp.Text = "";
                txtProdLidType.Text = "";
                txtProdBottomType.Text = "";
                txtProdPanSize.Text = "";
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Keeps the side scroll bar in step with the grid's top row, then loads the details of the
        /// newly selected row.
        /// </summary>
        private void dgvProducts_SelectionChanged(object sender, EventArgs e)
        {
            // Set the scroll bar position accordingly.
            if ((dgvProducts.FirstDisplayedScrollingRowIndex >= scrollBarProducts.Minimum))
            {
                scrollBarProducts.Value = dgvProducts.FirstDisplayedScrollingRowIndex;
            }
            else
            {
                scrollBarProducts.Value = scrollBarProducts.Minimum;
            }

            if (dgvProducts.SelectedRows.Count > 0)
            {
                currentProduct_m = dgvProducts.SelectedRows[0].Index;
                loadProductInfo();

                Color inActiveColor = SystemColors.InactiveCaption;
                if (dgvProducts.SelectedRows[0].DefaultCellStyle.BackColor != inActiveColor)
                {
                    btnAccept.Enabled = true;
                }
                else
                {
                    btnAccept.Enabled = false;
                }
                btnAccept.Enabled = true;
            }
            else
            {
                // With no selection there is nothing to accept.
                btnAccept.Enabled = false;
            }
        }

        /// <summary>
        /// The grid has its own scroll bars turned off, so this handler is the only way to page
        /// through rows beyond the first eleven.
        /// </summary>
        private void scrollBarProducts_Scroll(object sender, ScrollEventArgs e)
        {
            dgvProducts.FirstDisplayedScrollingRowIndex = scrollBarProducts.Value;
        }

        /// <summary>
        /// Greyed rows are ignored, so the dialog stays open until a fitting product is chosen or
        /// Cancel is pressed.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            if (dgvProducts.SelectedRows.Count > 0)
            {
                Color inActiveColor = SystemColors.InactiveCaption;
                if (dgvProducts.SelectedRows[0].DefaultCellStyle.BackColor != inActiveColor)
                {
                    productId = Convert.ToUInt32(dgvProducts.SelectedRows[0].Tag);

                    // Setting DialogResult closes the modal dialog; the caller then reads
                    // productId.
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Same acceptance path as the Select button, so a double-click on a greyed row does
        /// nothing.
        /// </summary>
        private void dgvProducts_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvProducts.SelectedRows.Count > 0)
            {
                // Validate that the selected product has same panSize (DefaultCellStyle backColor).
                Color inActiveColor = SystemColors.InactiveCaption;
                if (dgvProducts.SelectedRows[0].DefaultCellStyle.BackColor != inActiveColor)
                {
                    productId = Convert.ToUInt32(dgvProducts.SelectedRows[0].Tag);

                    DialogResult = DialogResult.OK;
                }
            }
        }

        #endregion
    }
}
