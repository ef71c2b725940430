/*
 * Edits one menu file: the product list, the product groups and, for two day parts, which product
 * or group sits in each slot of each holding zone. All state lives in menuFile_m, whose products
 * array has 100 slots kept packed from index 0, with an id of 0 marking the first unused slot.
 * Buttons and dialogs change that array in place, and most edits then call loadMenuFile, which
 * rebuilds both grids, restores the selected rows and lays out the day-part buttons again. The
 * day-part buttons come from the designer and are mapped to zone and slot positions through
 * dayPartControls, which is rebuilt for the current system configuration. Before the configuration
 * dialog opens and before each write, an MD5 of all product names is stored in the configuration.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace AllaRel
{
    public partial class frmMenuFile : Form
    {
        /*================================
         * 
         * Private Fields
         * 
         =================================*/

        private SOLROVO_MenuFile menuFile_m;

        /// <summary>
        /// Index of the selected row in dgvProducts, not an index into menuFile_m.products; -1 when
        /// the grid is empty. Callers set it before loadMenuFile to choose which row gets selected
        /// after the rebuild.
        /// </summary>
        private int currentProduct_m;
        /// <summary>
        /// Index of the selected row in dgvGroups, handled the same way as currentProduct_m; -1
        /// when there are no groups.
        /// </summary>
        private int currentGroup_m;

        /// <summary>
        /// Maps [zone row, slot 0..2] to the designer buttons for the active system configuration;
        /// loadDayParts fills it, and cells the layout does not use stay null. assignProduct and
        /// removeProduct find the clicked button here, and removeProduct uses a null third cell to
        /// tell the two-slot layouts from the three-slot ones.
        /// </summary>
        private Button[,] dayPartControls;
        /// <summary>
        /// The zone button that received the last MouseDown, kept so that keyHoldTimer_Tick knows
        /// which slot to clear when the press is held long enough.
        /// </summary>
        private object dayPartRemoveObject;
        /*====================================
         * 
         * Public Fields
         * 
         =====================================*/

        public string menuFileName_m;
        /// <summary>
        /// Set to true by initialize only when a new file's configuration dialog returns OK or an
        /// existing file is read without error; it stays false otherwise, even though the form
        /// still shows the default menu.
        /// </summary>
        public Boolean menuFileInitialized;

        /*===================================
         * 
         * Constructors and Destrucotrs
         * 
         ====================================*/

        public frmMenuFile(string fileName)
        {
            // If building the controls or loading the menu throws, the catch releases the form
            // before the exception reaches the caller, so no half-built form is left behind.
            try
            {
                InitializeComponent();
                // Must be assigned before initialize runs, because initialize treats a null name
                // as a new, untitled menu and any other value as a path to read.
                menuFileName_m = fileName;
                initialize();
            }
            catch
            {
                // Calls the Form base directly, so the window handle and child controls are
                // released here; the overriding Dispose of this class is bypassed.
                base.Dispose(true);
                // Rethrows with the original stack so the caller sees the real failure.
                throw;
            }
        }



        /// <summary>
        /// The components container owns keyHoldTimer, so it must be disposed together with the
        /// form; the base call sits in a finally block so the form is still released if disposing
        /// the container throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if ((components != null))
                    {
                        // Disposed through IDisposable; the null check above already makes the
                        // second test always true.
                        System.IDisposable tempVar = components;
                        if ((tempVar != null))
                        {
                            tempVar.Dispose();
                        }
                    }
                }
                finally
                {
                    // Runs even if the container's Dispose threw.
                    base.Dispose(true);
                }
            }
            else
            {
                // Finalizer path: managed members such as the timer container are not touched
                // here, only the base class is told to clean up.
                base.Dispose(false);
            }
        }



        /*===============================
         * 
         * Private Methods
         * 
         ===============================*/

        /*
         *  Initializes frmMenuFile
         */
        private void initialize()
        {
            // Order matters: initializeMenuFile must run first, because it creates menuFile_m with
            // default values and, by setting the day-part combo box, already runs loadDayParts
            // against that default data.
            frmConfig frmConfiguration = null;
            // Reset so that a cancelled dialog or a failed read leaves the flag false.
            menuFileInitialized = false;
            // Both grids start with their first row selected when loadMenuFile restores the
            // selection.
            currentProduct_m = 0;
            currentGroup_m = 0;

            /* Initialize the base file */
            initializeMenuFile();

            /* Create a new menu file or read saved file */
            if (menuFileName_m == null)
            {
                // The configuration dialog shows the configuration, so the name hash is brought up
                // to date with the default products before it opens.
                updateProductsMd5();
                // The dialog receives the configuration object held by menuFile_m, the same one
                // loadMenuFile later reads to pick the day-part layout.
                frmConfiguration = new frmConfig(menuFile_m.config);
                if (DialogResult.OK == frmConfiguration.ShowDialog())
                {
                    // Only OK marks the new menu as ready; on cancel the defaults are still loaded
                    // below but the flag stays false.
                    menuFileInitialized = true;
                    // A new menu has no file name yet, so the title shows none.
                    Text = "SOLROVO -";
                }
                frmConfiguration.Dispose();      /* Mono would crash finalizing the closed dialog */
            }
            else if (readMenuFile())
            {
                // readMenuFile has replaced menuFile_m with the file's contents.
                menuFileInitialized = true;
            }
            else
            {
                // readMenuFile leaves menuFile_m untouched on failure, so the defaults built above
                // are what gets loaded next.
                MessageBox.Show("File read error");
            }

            /* Load the menu file */
            loadMenuFile();
        }

        /*
         *  Initializes base SOLROVO_MenuFile
         */
        private void initializeMenuFile()
        {
            // Loop counter shared by the product and day-part loops below.
            int i;

            /*
             * Allocate memory and set all values to zero in menuFile structure
             */
            menuFile_m = new SOLROVO_MenuFile();
            // A fresh configuration that Module1 fills with default values in the next call.
            menuFile_m.config = new SOLROVO_Configuration();

            // The system configuration chosen here decides the zone count and button layout used
            // by loadDayParts.
            Module1.DefaultMenu_setDefaultConfig(menuFile_m.config);

            // Fixed capacity of 100 entries for products and groups together; addProduct,
            // duplicateProduct, addGroup and duplicateGroup refuse to add once productsCount
            // reaches 100.
            menuFile_m.products = new SOLROVO_Product[100];
            // Every slot gets an object, so later code can index any of the 100 entries without
            // null checks.
            for (i = 0; i < 100; ++i)
            {
                menuFile_m.products[i] = new SOLROVO_Product();
                // An id of 0 marks an unused slot; loadMenuFile and updateProductsMd5 stop
                // scanning at the first such slot.
                menuFile_m.products[i].id = 0;
                menuFile_m.products[i].defaultProd = 0;
                // Member list with room for 8 ids, used when the entry is a group; unused places
                // hold 0, and members are kept packed to the left by the edit and delete code.
                menuFile_m.products[i].productsList = new uint[8];
                for (int j = 0; j < 8; ++j)
                {
                    menuFile_m.products[i].productsList[j] = 0;
                }
            }
            // The default products are written into the first slots, and the count returned by
            // Module1 becomes productsCount.
            menuFile_m.productsCount = Module1.DefaultMenu_setDefaultProducts(menuFile_m.products);
            // Two day parts, indexed the same way as the combo box items, so index 0 is Breakfast
            // and index 1 is Lunch/Dinner.
            menuFile_m.dayParts = new SOLROVO_DayPart[2];
            for (i = 0; i < 2; ++i)
            {
                menuFile_m.dayParts[i] = new SOLROVO_DayPart();
                // Up to 10 zones with 3 slots each; slot 2 is only laid out by system
                // configurations 10 and 12, the others use slots 0 and 1.
                menuFile_m.dayParts[i].productsList = new uint[10, 3];
                for (int j = 0; j < 10; ++j)
                {
                    menuFile_m.dayParts[i].productsList[j, 0] = 0;
                    menuFile_m.dayParts[i].productsList[j, 1] = 0;
                    menuFile_m.dayParts[i].productsList[j, 2] = 0;
                }
            }
            // Changing the index raises SelectedIndexChanged, which runs loadDayParts, so
            // menuFile_m and its configuration must already exist at this point.
            comboBoxDayPart.SelectedIndex = 0;
        }

        /*
         *  Edits system configuration
         */
        private void editConfig()
        {
            // Opens the configuration dialog for the current menu and redraws everything if the
            // user confirms.
            frmConfig frmConfiguration = null;

            // Refreshes the name hash so the dialog sees a value that matches the current product
            // names.
            updateProductsMd5();
            frmConfiguration = new frmConfig(menuFile_m.config);
            if (DialogResult.OK == frmConfiguration.ShowDialog())
            {
                // A full reload is needed because a new system configuration changes the zone
                // count and the buttons shown; loadDayParts also clears day-part entries beyond
                // the new zone count for most configurations.
                loadMenuFile();
            }
            frmConfiguration.Dispose();      /* Mono would crash finalizing the closed dialog */
        }

        /*
         *  Saves MenuFile before exit
         */
        private void saveBeforeExit(FormClosingEventArgs e)
        {
            // Asks whether to save when the form closes: Yes saves through the MDI parent, No lets
            // the form close unsaved, Cancel keeps it open.
            String promt = null;

            if (menuFileName_m != null)
            {
                // Names the file so the user can tell which window is asking when several are
                // open.
                promt = "Save file " + menuFileName_m;
            }
            else
            {
                // A new menu that was never saved has no file name.
                promt = "Save file Untitled";
            }

            // The three buttons map to the three outcomes handled below.
            DialogResult ret = MessageBox.Show(promt, "Save",
                                                    MessageBoxButtons.YesNoCancel);
            if (DialogResult.Yes == ret)
            {
                // The cast requires the MDI parent to be a frmMain.
                Activate();     /* saveMenuFile saves the active window */
                (MdiParent as frmMain).saveMenuFile();
            }
            else if (DialogResult.Cancel == ret)
            {
                // Stops the close, so the form stays open with its unsaved data.
                e.Cancel = true;
            }
        }

        /*
         *  Loads all menu controls with values
         */
        private void loadMenuFile()
        {
            // Row counter for the grid being filled; it doubles as the index of the next row to
            // add.
            int productsRowCount = 0;
            // Load products tab
            int prev_product = currentProduct_m;
            // The current indexes are saved first, because clearing and adding rows raises
            // SelectionChanged, whose handler overwrites currentProduct_m and currentGroup_m.
            int prev_group = currentGroup_m;

            // Clearing rows raises SelectionChanged, which is why the indexes were saved above.
            dgvProducts.Rows.Clear();
            productsRowCount = 0;
            // Products and groups share one packed array, so the scan stops at the first unused
            // slot instead of checking all 100.
            for (int i = 0; i < menuFile_m.products.Length; ++i)
            {
                if (menuFile_m.products[i].id > 0)
                {
                    // Entries with flag 112 are listed in the products grid; entries with flag 103
                    // go to the groups grid below.
                    if (menuFile_m.products[i].prodGroupFlag == 112)
                    {
                        dgvProducts.Rows.Add();
                        // The row Tag keeps the entry's id as a string; handlers convert it back
                        // and look up the array index, so rows stay tied to entries even after
                        // entries move in the array.
                        dgvProducts.Rows[productsRowCount].Tag = Convert.ToString(menuFile_m.products[i].id);
                        // The first column shows a 1-based row number, not the id; the third
                        // product row shows 3 whatever its id is.
                        dgvProducts.Rows[productsRowCount].Cells[0].Value = productsRowCount + 1;
                        dgvProducts.Rows[productsRowCount].Cells[1].Value = menuFile_m.products[i].name;
                        // Every second row (the second, fourth and so on) gets a tinted
                        // background.
                        if (productsRowCount % 2 != 0)
                        {
                            Color backColor;
                            backColor = Color.FromArgb(0xB0, 0xFF, 0xFF);
                            dgvProducts.Rows[productsRowCount].DefaultCellStyle.BackColor = backColor;
                        }
                        // Only rows that were actually added advance the counter, so groups
                        // between products leave no gaps in the grid.
                        productsRowCount++;
                    }
                }
                else
                {
                    // First unused slot reached; the rest of the array is empty.
                    break;
                }
            }
            // The grid shows 11 rows and has no scroll bar of its own, so the separate scroll bar
            // covers the extra rows. With LargeChange 2 the highest value a user can reach is
            // Maximum - 1, so for 15 rows Maximum is 5, the top value is 4, and showing rows 4 to
            // 14 makes the last row visible.
            if (dgvProducts.Rows.Count > 11)
            {
                scrollBarProducts.Maximum = (dgvProducts.Rows.Count - 11) + 1;
            }
            else
            {
                // With LargeChange 2 and Maximum 1 the thumb fills the track, so the bar cannot
                // move when all rows fit.
                scrollBarProducts.Maximum = 1;
            }
            if (dgvProducts.Rows.Count > 0)
            {
                // Restores the saved index; addProduct and duplicateProduct set it to the last row
                // before calling here, so the new entry gets selected.
                currentProduct_m = prev_product;
                // Example: 15 rows with the last row selected gives Min(14, 5 - 1) = 4, so the top
                // row is 4 and row 14 is at the bottom of the 11-row view.
                dgvProducts.FirstDisplayedScrollingRowIndex = Math.Min(currentProduct_m, scrollBarProducts.Maximum - 1);    /* Mono scrolls past the last row */
                dgvProducts.ClearSelection();     /* Mono keeps the row it selected on Add */
                // Selecting the row raises SelectionChanged, and that handler sets
                // currentProduct_m and fills the product info panel, so no direct loadProductInfo
                // call is made on this path.
                dgvProducts.Rows[currentProduct_m].Selected = true;
            }
            else
            {
                // -1 marks that nothing is selected; loadProductInfo checks the row count and
                // clears the labels.
                currentProduct_m = -1;
                loadProductInfo();
            }


            // Load Product Groups Tab

            dgvGroups.Rows.Clear();
            // Counter reset for the groups grid, which is filled the same way as the products
            // grid.
            productsRowCount = 0;
            for (int i = 0; i < menuFile_m.products.Length; ++i)
            {
                if (menuFile_m.products[i].id > 0)
                {
                    // Only entries with flag 103 are groups; the member-list code elsewhere checks
                    // for the same value.
                    if (menuFile_m.products[i].prodGroupFlag == 103)
                    {
                        dgvGroups.Rows.Add();
                        // Same id-as-string Tag as in the products grid, read back by the group
                        // handlers.
                        dgvGroups.Rows[productsRowCount].Tag = Convert.ToString(menuFile_m.products[i].id);
                        dgvGroups.Rows[productsRowCount].Cells[0].Value = productsRowCount + 1;
                        dgvGroups.Rows[productsRowCount].Cells[1].Value = menuFile_m.products[i].name;
                        // Same alternating row tint as the products grid.
                        if (productsRowCount % 2 != 0)
                        {
                            Color backColor;
                            backColor = Color.FromArgb(0xB0, 0xFF, 0xFF);
                            dgvGroups.Rows[productsRowCount].DefaultCellStyle.BackColor = backColor;
                        }
                        productsRowCount++;
                    }
                }
                else
                {
                    // First unused slot: no more products or groups follow.
                    break;
                }
            }
            if (dgvGroups.Rows.Count > 11)
            {
                // Same 11-visible-row scroll range as the products grid.
                scrollBarGroups.Maximum = (dgvGroups.Rows.Count - 11) + 1;
            }
            else
            {
                scrollBarGroups.Maximum = 1;
            }
            if (dgvGroups.Rows.Count > 0)
            {
                // Restores the saved group index; addGroup and duplicateGroup point it at the last
                // group before reloading.
                currentGroup_m = prev_group;
                // Same clamping as for products, keeping the top row within the scroll range.
                dgvGroups.FirstDisplayedScrollingRowIndex = Math.Min(currentGroup_m, scrollBarGroups.Maximum - 1);    /* Mono scrolls past the last row */
                dgvGroups.ClearSelection();     /* Mono keeps the row it selected on Add */
                dgvGroups.Rows[currentGroup_m].Selected = true;
                // Fills the group panel directly in addition to what the SelectionChanged handler
                // does.
                loadGroupInfo();
            }
            else
            {
                // No groups: -1 marks that nothing is selected and loadGroupInfo clears the
                // labels.
                currentGroup_m = -1;
                loadGroupInfo();
            }

            //Day-Parts tab
            loadDayParts();
        }

        /*
         *  Loads product info to controls
         */
        private void loadProductInfo()
        {
            // Fills the product info panel from the entry behind the selected row, or blanks it
            // when the grid is empty.
            SOLROVO_Product rowProduct = null;
            if (dgvProducts.Rows.Count > 0)
            {
                // The row Tag holds the id; MenuFile_getProductGroupIndex turns it into the array
                // position, which changes whenever entries are deleted or shifted.
                UInt32 prodId = Convert.ToUInt32(dgvProducts.Rows[currentProduct_m].Tag);
                rowProduct = menuFile_m.products[Module1.MenuFile_getProductGroupIndex((int)prodId, menuFile_m)];

                txtProdId.Text = Convert.ToString(rowProduct.id);
                txtProdName.Text = rowProduct.name;
                // Hold and warning times are stored as numbers and shown in the format produced by
                // Utility_getTimeString.
                txtProdHoldTime.Text = Module1.Utility_getTimeString(rowProduct.holdTime);
                txtProdWarnTime.Text = Module1.Utility_getTimeString(rowProduct.warnTime);
                txtProdTemp.Text = Convert.ToString(rowProduct.prodTemp);
                txtHoldTemp.Text = Convert.ToString(rowProduct.holdTemp);
                txtFanSpeed.Text = Convert.ToString(rowProduct.fanSpeed);

                // Lid code 1 is shown as Solid and 2 as Vented; any other value is shown as None.
                if (1 == rowProduct.lid)
                {
                    txtProdLidType.Text = "Solid";
                }
                else if (2 == rowProduct.lid)
                {
                    txtProdLidType.Text = "Vented";
                }
                else
                {
                    txtProdLidType.Text = "None";
                }

                // Bottom code 1 is shown as False; every other value is shown as Normal.
                if (1 == rowProduct.bottom)
                {
                    txtProdBottomType.Text = "False";
                }
                else
                {
                    txtProdBottomType.Text = "Normal";
                }

                // Pan size 1 is shown as Small and 2 as Large; any other value, including 3, is
                // shown as X Large.
                if (rowProduct.panSize == 1)
                {
                    txtProdPanSize.Text = "Small";
                }
                else if (rowProduct.panSize == 2)
                {
                    txtProdPanSize.Text = "Large";
                }
                else
                {
                    txtProdPanSize.Text = "X Large";
                }
            }
            else
            {
                // Empty grid: every value label is blanked so no data from a deleted product stays
                // on screen.
                txtProdId.Text = "";
                txtProdName.Text = "";
                txtProdHoldTime.Text = "";
                txtProdWarnTime.Text = "";
                txtHoldTemp.Text = "";
                txtProdTemp.Text = "";
                txtFanSpeed.Text = "";
                txtProdLidType.Text = "";
                txtProdBottomType.Text = "";
                txtProdPanSize.Text = "";
            }
        }

        /*
         *  Adds new product to menufile
         */
        private void addProduct()
        {
            // Opens the product dialog for a new entry if there is room among the 100 slots.
            frmEditProduct edit_product = null;

            /* Check the limit of 100 */
            if (menuFile_m.productsCount < 100)
            {
                // Both numeric arguments are 0 here, whereas editProduct passes the edited id as
                // the first argument and duplicateProduct passes the source id as the second, so
                // this call asks for a blank new product.
                edit_product = new frmEditProduct(0, 0, menuFile_m);
                if (edit_product.ShowDialog() == DialogResult.OK)
                {
                    // Points the selection at the last product row so loadMenuFile selects it; for
                    // example, if MenuFile_getMaxProducts returns 12, row 11 is selected.
                    currentProduct_m = Module1.MenuFile_getMaxProducts(menuFile_m) - 1;
                    loadMenuFile();
                }
                edit_product.Dispose();      /* Mono would crash finalizing the closed dialog */
            }
            else
            {
                // The 100-slot limit counts products and groups together, hence the combined
                // wording.
                System.Windows.Forms.MessageBox.Show("Max number of products/groups reached. Can not add more products");
            }
        }

        /*
         *  Edits selected product 
         */
        private void editProduct()
        {
            // Edits the selected product, then cleans up groups and day parts that can no longer
            // hold it. maxDayPartItems is the zone count for the system configuration; it bounds
            // the day-part loops and is passed to deleteEmptyGroups.
            int maxDayPartItems = 0;
            int i;
            int j;
            int k;
            SOLROVO_DayPart dayPart = null;
            uint prodId;
            int productIndex;
            int prevPanSize;
            int prevHoldTemp; 
            int prevLid;
            frmEditProduct edit_product = null;

            // Zone count per system configuration: 5 and 10 have 5 zones, 12 has 6, 6 has 10, 7
            // and 9 have 4, 8 has 2 and 11 has 3. Any other value leaves 0, so the day-part loops
            // below do not run.
            switch (menuFile_m.config.systemConfig)
            {
                case 5:
                    maxDayPartItems = 5;
                    break;
                case 10:
                    maxDayPartItems = 5;
                    break;
                case 12:
                    maxDayPartItems = 6;
                    break;
                case 6:
                    maxDayPartItems = 10;
                    break;
                case 7:
                    maxDayPartItems = 4;
                    break;
                case 8:
                    maxDayPartItems = 2;
                    break;
                case 9:
                    maxDayPartItems = 4;
                    break;
                case 11:
                    maxDayPartItems = 3;
                    break;
            }
            // Converts the selected row to an id and then to an array position; callers check that
            // a row is selected first.
            prodId = Convert.ToUInt32(dgvProducts.Rows[currentProduct_m].Tag);
            productIndex = Module1.MenuFile_getProductGroupIndex((int)prodId, menuFile_m);
            // Pan size, hold temperature and lid are recorded before the dialog so changes to them
            // can be detected afterwards.
            prevPanSize = menuFile_m.products[productIndex].panSize;
            prevHoldTemp = (int)menuFile_m.products[productIndex].holdTemp;
            prevLid = menuFile_m.products[productIndex].lid;
            // The id is passed as the first argument, which opens the dialog on this existing
            // product.
            edit_product = new frmEditProduct((int)prodId, 0, menuFile_m);
            if (edit_product.ShowDialog() == DialogResult.OK)
            {
                prodId = menuFile_m.products[productIndex].id;      /* the dialog may change the id */
                /* Update groups if required */
                if (prevPanSize != menuFile_m.products[productIndex].panSize ||
                    prevHoldTemp != (int)menuFile_m.products[productIndex].holdTemp ||
                    prevLid != menuFile_m.products[productIndex].lid)
                {
                    // When pan size, hold temperature or lid changed, the product is taken out of
                    // every group that lists it; only the first productsCount entries are checked.
                    for (i = 0; i < menuFile_m.productsCount; ++i)
                    {
                        if (menuFile_m.products[i].prodGroupFlag == 103) /* A product group */
                        {
                            for (j = 0; j < 8; ++j)
                            {
                                if (menuFile_m.products[i].productsList[j] == prodId)
                                {
                                    // Keeps the group's default index pointing at the same member
                                    // after the removal. Example: members [4, 9, 7] with default 2
                                    // (id 7); removing id 9 at j = 1 lowers the default to 1,
                                    // which still points at 7 in [4, 7, 0]. If the removed member
                                    // was the default, the default falls back to 0.
                                    if (menuFile_m.products[i].defaultProd == j)
                                    {
                                        menuFile_m.products[i].defaultProd = 0;
                                    }
                                    else if (menuFile_m.products[i].defaultProd > j)
                                    {
                                        menuFile_m.products[i].defaultProd = (byte)(menuFile_m.products[i].defaultProd - 1);
                                    }

                                    // Shifts the later members one place to the left so the list
                                    // stays packed; after the loop k is 7 and the freed last place
                                    // is zeroed.
                                    for (k = j; k < 7; ++k)
                                    {
                                        menuFile_m.products[i].productsList[k] = menuFile_m.products[i].productsList[k + 1];
                                    }
                                    menuFile_m.products[i].productsList[k] = 0;
                                    // Only the first occurrence of the id is removed from each
                                    // group.
                                    break;
                                }
                            }
                        }
                    }
                }

                /* Check if the referenced group exist otherwise delete all empty groups */
                deleteEmptyGroups(maxDayPartItems);

                /* Update daypart if required */
                if (prevPanSize != menuFile_m.products[productIndex].panSize)
                {
                    // Configurations 10 and 12 use three slots per zone, so a size change may move
                    // or clear the product in any of the three slots.
                    if (menuFile_m.config.systemConfig == 10 ||
                        menuFile_m.config.systemConfig == 12)
                    {
                        // Both day parts are fixed, not only the one shown in the combo box.
                        for (i = 0; i < 2; ++i)
                        {
                            dayPart = menuFile_m.dayParts[i];
                            for (j = 0; j < maxDayPartItems; ++j)
                            {
                                // Only size-1 products stay in slot 2, so the product is cleared
                                // from slot 2 unless its new size is 1.
                                if (menuFile_m.products[productIndex].panSize != 1 &&
                                    dayPart.productsList[j, 2] == prodId)
                                {
                                    dayPart.productsList[j, 2] = 0;
                                }
                                // A size above 2 cannot sit in slot 1 either, so it is cleared
                                // there as well.
                                if (menuFile_m.products[productIndex].panSize > 2)
                                {
                                    if (dayPart.productsList[j, 1] == prodId)
                                    {
                                        dayPart.productsList[j, 1] = 0;
                                    }
                                }
                                else if (menuFile_m.products[productIndex].panSize == 2 &&
                                        dayPart.productsList[j, 1] == prodId &&
                                        dayPart.productsList[j, 2] != 0)
                                {
                                    // A size-2 product in slot 1 with another product in slot 2
                                    // has too little room, so the slot-2 product moves into slot 1
                                    // and slot 2 is emptied, leaving the edited product out of
                                    // that zone.
                                    dayPart.productsList[j, 1] = dayPart.productsList[j, 2];
                                    dayPart.productsList[j, 2] = 0;
                                }

                                // When the product is in slot 0, what happens depends on its new
                                // size; in each branch, if the row holds other products, they move
                                // left and the edited product is dropped from the zone.
                                if (dayPart.productsList[j, 0] == prodId)
                                {
                                    // Example: zone [5, 8, 9] and product 5 changed to size 3:
                                    // slot 1 is non-zero, so the row becomes [8, 9, 0].
                                    if (menuFile_m.products[productIndex].panSize == 3)
                                    {
                                        if (dayPart.productsList[j, 1] != 0 ||
                                            dayPart.productsList[j, 2] != 0)
                                        {
                                            dayPart.productsList[j, 0] = dayPart.productsList[j, 1];
                                            dayPart.productsList[j, 1] = dayPart.productsList[j, 2];
                                            dayPart.productsList[j, 2] = 0;
                                        }
                                    }
                                    // Size 2 in slot 0 with a partner in slot 1: the partner and
                                    // the slot-2 value move left, so [5, 8, 0] becomes [8, 0, 0].
                                    if (menuFile_m.products[productIndex].panSize == 2 &&
                                        dayPart.productsList[j, 1] != 0)
                                    {
                                        dayPart.productsList[j, 0] = dayPart.productsList[j, 1];
                                        dayPart.productsList[j, 1] = dayPart.productsList[j, 2];
                                        dayPart.productsList[j, 2] = 0;
                                    }
                                    // Size 1 in slot 0: the next occupied slot moves into slot 0;
                                    // for [5, 0, 9] the slot-2 product moves, giving [9, 0, 0].
                                    if (menuFile_m.products[productIndex].panSize == 1)
                                    {
                                        if (dayPart.productsList[j, 1] != 0)
                                        {
                                            dayPart.productsList[j, 0] = dayPart.productsList[j, 1];
                                            dayPart.productsList[j, 1] = dayPart.productsList[j, 2];
                                            dayPart.productsList[j, 2] = 0;
                                        }
                                        else if (dayPart.productsList[j, 2] != 0)
                                        {
                                            dayPart.productsList[j, 0] = dayPart.productsList[j, 2];
                                            dayPart.productsList[j, 2] = 0;

                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // In two-slot configurations nothing is changed when the old size was 2.
                        // Otherwise the product is cleared from slot 1, and if it is in slot 0
                        // with a partner in slot 1, the partner takes slot 0 and slot 1 is
                        // emptied.
                        if (prevPanSize != 2)
                        {
                            for (i = 0; i < 2; ++i)
                            {
                                dayPart = menuFile_m.dayParts[i];
                                for (j = 0; j < maxDayPartItems; ++j)
                                {
                                    if (dayPart.productsList[j, 1] == prodId)
                                    {
                                        dayPart.productsList[j, 1] = 0;
                                    }
                                    if (dayPart.productsList[j, 0] == prodId)
                                    {
                                        if (dayPart.productsList[j, 1] != 0)
                                        {
                                            dayPart.productsList[j, 0] = dayPart.productsList[j, 1];
                                            dayPart.productsList[j, 1] = 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Reload so the grids, the info panel and the day-part buttons show the edited
                // data.
                loadMenuFile();
            }
            edit_product.Dispose();      /* Mono would crash finalizing the closed dialog */
        }

        /*
         *  Duplicates product
         */
        private void duplicateProduct()
        {
            // The source id is read before the limit check, so a row must be selected;
            // btnDuplicate_Click ensures that.
            frmEditProduct edit_product = null;
            UInt32 prodId = Convert.ToUInt32(dgvProducts.Rows[currentProduct_m].Tag);

            /* Check the limit of 100 */
            if (menuFile_m.productsCount < 100)
            {
                // Passes the selected product's id as the second argument with 0 as the first, so
                // the dialog works on a new entry based on the selected one.
                edit_product = new frmEditProduct(0, (int)prodId, menuFile_m);
                if (edit_product.ShowDialog() == DialogResult.OK)
                {
                    // As in addProduct, the last product row is selected after the reload.
                    currentProduct_m = Module1.MenuFile_getMaxProducts(menuFile_m) - 1;
                    loadMenuFile();
                }
                edit_product.Dispose();      /* Mono would crash finalizing the closed dialog */
            }
            else
            {
                // The same 100-slot limit as addProduct.
                System.Windows.Forms.MessageBox.Show("Max number of products/groups reached. Can not add more products");
            }
        }

        /*
         *  Deletes selected product and all referenced groups from daypart
         */
        private void deleteProduct()
        {
            // Deletes the selected product after a confirmation, shifts the array, removes the
            // product from group member lists, drops groups that become empty and takes the
            // product out of both day parts.
            int i, j, k, maxDayPartItems = 0;

            if (System.Windows.Forms.MessageBox.Show("Delete selected product?", "Delete...", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                /* Find max number of items per daypart */
                if (menuFile_m.config.systemConfig == 5)
                {
                    // Same configuration-to-zone-count table as editProduct; for unlisted
                    // configurations the count stays 0 and no day-part slot is touched.
                    maxDayPartItems = 5;
                }
                else if (menuFile_m.config.systemConfig == 10)
                {
                    maxDayPartItems = 5;
                }
                else if (menuFile_m.config.systemConfig == 12)
                {
                    maxDayPartItems = 6;
                }
                else if (menuFile_m.config.systemConfig == 6)
                {
                    maxDayPartItems = 10;
                }
                else if (menuFile_m.config.systemConfig == 7)
                {
                    maxDayPartItems = 4;
                }
                else if (menuFile_m.config.systemConfig == 8)
                {
                    maxDayPartItems = 2;
                }
                else if (menuFile_m.config.systemConfig == 9)
                {
                    maxDayPartItems = 4;
                }
                else if (menuFile_m.config.systemConfig == 11)
                {
                    maxDayPartItems = 3;
                }
                // The id is read before the shift below, because the shift overwrites the entry.
                UInt32 prodId = Convert.ToUInt32(dgvProducts.Rows[currentProduct_m].Tag);
                int productIndex = Module1.MenuFile_getProductGroupIndex((int)prodId, menuFile_m);

                /* Move all the other product to previous array element */
                for (i = productIndex; i < 99; ++i)
                {
                    // Copies each following slot onto the previous one, from the deleted position
                    // up to index 98, which closes the gap and keeps the array packed.
                    Module1.MenuFile_copyProductGroup(menuFile_m.products[i + 1], menuFile_m.products[i]);
                }
                // After the loop i is 99, so the last slot is marked unused.
                menuFile_m.products[i].id = 0;
                menuFile_m.productsCount = menuFile_m.productsCount - 1;


                /* Set highlighted item to last item */
                if (currentProduct_m >= Module1.MenuFile_getMaxProducts(menuFile_m))
                {
                    // When currentProduct_m is not below the count returned by
                    // MenuFile_getMaxProducts, it moves to that count minus one, so deleting the
                    // last row selects the row above it.
                    currentProduct_m = Module1.MenuFile_getMaxProducts(menuFile_m) - 1;
                }

                /* Delete all References from product groups */
                for (i = 0; i < menuFile_m.productsCount; ++i)
                {
                    // Removes the deleted id from every group's member list, with the same
                    // default-index adjustment and left shift used in editProduct.
                    if (menuFile_m.products[i].prodGroupFlag == 103) /* A product group */
                    {
                        for (j = 0; j < 8; ++j)
                        {
                            if (menuFile_m.products[i].productsList[j] == prodId)
                            {
                                if (menuFile_m.products[i].defaultProd == j)
                                {
                                    menuFile_m.products[i].defaultProd = 0;
                                }
                                else if (menuFile_m.products[i].defaultProd > j)
                                {
                                    menuFile_m.products[i].defaultProd = (byte)(menuFile_m.products[i].defaultProd - 1);
                                }

                                // Closes the gap in the member list and zeroes the freed last
                                // place.
                                for (k = j; k < 7; ++k)
                                {
                                    menuFile_m.products[i].productsList[k] = menuFile_m.products[i].productsList[k + 1];
                                }
                                menuFile_m.products[i].productsList[k] = 0;
                                break;
                            }
                        }
                    }
                }

                /* Delete empty groups and update daypart */
                deleteEmptyGroups(maxDayPartItems);

                /* Delete product referenced in day-parts */
                for (i = 0; i < 2; ++i)
                {
                    for (j = 0; j < maxDayPartItems; ++j)
                    {
                        // The product leaves slot 2 first, then slot 1, then slot 0, so each later
                        // step sees the values moved by the earlier ones.
                        if (menuFile_m.dayParts[i].productsList[j, 2] == prodId)
                        {
                            menuFile_m.dayParts[i].productsList[j, 2] = 0;
                        }

                        if (menuFile_m.dayParts[i].productsList[j, 1] == prodId)
                        {
                            // In three-slot layouts the slot-2 product moves into slot 1; for
                            // example, [3, 5, 7] with 5 deleted becomes [3, 7, 0].
                            if (menuFile_m.config.systemConfig == 10 || menuFile_m.config.systemConfig == 12)
                            {
                                menuFile_m.dayParts[i].productsList[j, 1] = menuFile_m.dayParts[i].productsList[j, 2];
                                menuFile_m.dayParts[i].productsList[j, 2] = 0;
                            }
                            else
                            {
                                // Two-slot layouts just empty slot 1.
                                menuFile_m.dayParts[i].productsList[j, 1] = 0;
                            }
                        }

                        if (menuFile_m.dayParts[i].productsList[j, 0] == prodId)
                        {
                            // In three-slot layouts everything left of the gap moves left: [5, 8,
                            // 9] becomes [8, 9, 0], and [5, 0, 9] becomes [9, 0, 0].
                            if (menuFile_m.config.systemConfig == 10 || menuFile_m.config.systemConfig == 12)
                            {
                                if (menuFile_m.dayParts[i].productsList[j, 1] != 0)
                                {
                                    menuFile_m.dayParts[i].productsList[j, 0] = menuFile_m.dayParts[i].productsList[j, 1];
                                    menuFile_m.dayParts[i].productsList[j, 1] = menuFile_m.dayParts[i].productsList[j, 2];
                                    menuFile_m.dayParts[i].productsList[j, 2] = 0;
                                }
                                else
                                {
                                    menuFile_m.dayParts[i].productsList[j, 0] = menuFile_m.dayParts[i].productsList[j, 2];
                                    menuFile_m.dayParts[i].productsList[j, 2] = 0;
                                }
                            }
                            else
                            {
                                // Two-slot layouts move the slot-1 product into slot 0, which is 0
                                // when slot 1 was empty.
                                menuFile_m.dayParts[i].productsList[j, 0] = menuFile_m.dayParts[i].productsList[j, 1];
                                menuFile_m.dayParts[i].productsList[j, 1] = 0;
                            }
                        }
                    }
                }

                // Reload so the grids and buttons match the changed array.
                loadMenuFile();
            }
        }

        /*
         *  Loads group info to controls
         */
        private void loadGroupInfo()
        {
            // Fills the group info panel from the selected group's entry, or blanks it when there
            // are no groups.
            SOLROVO_Product rowProduct = null;

            if (dgvGroups.Rows.Count > 0)
            {
                // Tag id to array position, as in loadProductInfo.
                UInt32 prodId = Convert.ToUInt32(dgvGroups.Rows[currentGroup_m].Tag);
                rowProduct = menuFile_m.products[Module1.MenuFile_getProductGroupIndex((int)prodId, menuFile_m)];

                txtGroupId.Text = Convert.ToString(rowProduct.id);
                txtGroupName.Text = rowProduct.name;
                // Only the hold temperature, lid and pan size are shown for a group; the codes are
                // translated with the same tables as in loadProductInfo.
                txtGroupTemp.Text = Convert.ToString(rowProduct.holdTemp);

                if (1 == rowProduct.lid)
                {
                    txtGroupLid.Text = "Solid";
                }
                else if (2 == rowProduct.lid)
                {
                    txtGroupLid.Text = "Vented";
                }
                else
                {
                    txtGroupLid.Text = "None";
                }

                if (rowProduct.panSize == 1)
                {
                    txtGroupSize.Text = "Small";
                }
                else if (rowProduct.panSize == 2)
                {
                    txtGroupSize.Text = "Large";
                }
                else
                {
                    txtGroupSize.Text = "X Large";
                }
            }
            else
            {
                // No groups: every value label is blanked.
                txtGroupId.Text = "";
                txtGroupName.Text = "";
                txtGroupTemp.Text = "";
                txtGroupLid.Text = "";
                txtGroupSize.Text = "";
            }
        }

        /*
         *  Adds new group to the menu file
         */
        private void addGroup()
        {
            // Opens the group dialog for a new group if there is room among the 100 shared slots.
            frmEditGroup edit_product = null;

            /* Check the limit of 100 */
            if (menuFile_m.productsCount < 100)
            {
                // Both numeric arguments are 0, giving a blank new group, just like addProduct.
                edit_product = new frmEditGroup(0, 0, menuFile_m);
                if (edit_product.ShowDialog() == DialogResult.OK)
                {
                    // Selects the last group row after the reload, using the group count returned
                    // by MenuFile_getMaxGroups.
                    currentGroup_m = Module1.MenuFile_getMaxGroups(menuFile_m) - 1;
                    loadMenuFile();
                }
                edit_product.Dispose();      /* Mono would crash finalizing the closed dialog */
            }
            else
            {
                // The limit is shared with products, so a full product list also blocks new
                // groups.
                System.Windows.Forms.MessageBox.Show("Max number of products/groups reached. Can not add more products");
            }
        }

        /*
         *  Duplicates group
         */
        private void duplicateGroup()
        {
            // Creates a new group based on the selected one, within the 100-slot limit.
            frmEditGroup edit_product = null;
            UInt32 productId;

            // Read before the limit check, so a group row must be selected;
            // btnDuplicateGroup_Click ensures that.
            productId = Convert.ToUInt32(dgvGroups.Rows[currentGroup_m].Tag);

            /* Check the limit of 100 */
            if (menuFile_m.productsCount < 100)
            {
                // The source group's id goes in the second argument, as in duplicateProduct.
                edit_product = new frmEditGroup(0, (int)productId, menuFile_m);
                if (edit_product.ShowDialog() == DialogResult.OK)
                {
                    // Selects the last group row, where the copy is expected.
                    currentGroup_m = Module1.MenuFile_getMaxGroups(menuFile_m) - 1;
                    loadMenuFile();
                }
                edit_product.Dispose();      /* Mono would crash finalizing the closed dialog */
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Max number of products/groups reached. Can not add more groups");
            }
        }

        /*
         *  Edits group info
         */
        private void editGroup()
        {
            // Edits the selected group and, if its pan size changed, removes it from day-part
            // slots it can no longer fill; unlike editProduct, member lists and empty groups are
            // not touched.
            int maxDayPartItems = 0;
            int i;
            int j;
            SOLROVO_DayPart dayPart = null;
            UInt32 productId;
            int productIndex;
            int prevPanSize;
            int prevHoldTemp;
            frmEditGroup edit_product = null;

            // Tag id to array position, taken before the dialog so the old values can be compared
            // afterwards.
            productId = Convert.ToUInt32(dgvGroups.Rows[currentGroup_m].Tag);
            productIndex = Module1.MenuFile_getProductGroupIndex((int)productId, menuFile_m);
            prevPanSize = menuFile_m.products[productIndex].panSize;
            prevHoldTemp = (int)menuFile_m.products[productIndex].holdTemp;

            // The group's id is the first argument, which opens the dialog on the existing group.
            edit_product = new frmEditGroup((int)productId, 0, menuFile_m);
            if (edit_product.ShowDialog() == DialogResult.OK)
            {
                /* Update daypart if required */
                if (menuFile_m.config.systemConfig == 5)
                {
                    // Same configuration-to-zone-count table as the other editing methods;
                    // unlisted configurations leave 0 and skip the day-part loop.
                    maxDayPartItems = 5;
                }
                else if (menuFile_m.config.systemConfig == 6)
                {
                    maxDayPartItems = 10;
                }
                else if (menuFile_m.config.systemConfig == 7)
                {
                    maxDayPartItems = 4;
                }
                else if (menuFile_m.config.systemConfig == 8)
                {
                    maxDayPartItems = 2;
                }
                else if (menuFile_m.config.systemConfig == 9)
                {
                    maxDayPartItems = 4;
                }
                else if (menuFile_m.config.systemConfig == 10)
                {
                    maxDayPartItems = 5;
                }
                else if (menuFile_m.config.systemConfig == 12)
                {
                    maxDayPartItems = 6;
                }
                else if (menuFile_m.config.systemConfig == 11)
                {
                    maxDayPartItems = 3;
                }
                // Only a change of pan size triggers the day-part cleanup here.
                if (prevPanSize != menuFile_m.products[productIndex].panSize)
                {
                    // As for two-slot products: nothing changes when the old size was 2; otherwise
                    // the group leaves slot 1, and in slot 0 it gives way to a partner in slot 1.
                    if (prevPanSize != 2)
                    {
                        for (i = 0; i < 2; ++i)
                        {
                            dayPart = menuFile_m.dayParts[i];
                            for (j = 0; j < maxDayPartItems; ++j)
                            {
                                if (dayPart.productsList[j, 1] == productId)
                                {
                                    dayPart.productsList[j, 1] = 0;
                                }
                                if (dayPart.productsList[j, 0] == productId)
                                {
                                    if (dayPart.productsList[j, 1] != 0)
                                    {
                                        dayPart.productsList[j, 0] = dayPart.productsList[j, 1];
                                        dayPart.productsList[j, 1] = 0;
                                    }
                                }
                            }
                        }
                    }
                }

                // Reload so the grid, group panel and day-part buttons show the edited group.
                loadMenuFile();
            }
            edit_product.Dispose();      /* Mono would crash finalizing the closed dialog */
        }

        /*
         * Deletes group and all the references it has in daypart
         */
        private void deleteGroup()
        {
            // Deletes the selected group after a confirmation, shifts the array and removes the
            // group's id from both day parts.
            int i, j, maxDayPartItems = 0;
            UInt32 productId;
            if (System.Windows.Forms.MessageBox.Show("Delete selected group?", "Delete...", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The id is read before the shift overwrites the entry.
                productId = Convert.ToUInt32(dgvGroups.Rows[currentGroup_m].Tag);
                int productIndex = Module1.MenuFile_getProductGroupIndex((int)productId, menuFile_m);

                /* Move all the other product to previous array element */
                for (i = productIndex; i < 99; ++i)
                {
                    // Same left shift as in deleteProduct, from the deleted position up to index
                    // 98.
                    Module1.MenuFile_copyProductGroup(menuFile_m.products[i + 1], menuFile_m.products[i]);
                }
                // After the loop i is 99, so the last slot is marked unused.
                menuFile_m.products[i].id = 0;
                menuFile_m.productsCount = menuFile_m.productsCount - 1;


                /* Set highlighted item to last item */
                if (currentGroup_m >= Module1.MenuFile_getMaxGroups(menuFile_m))
                {
                    // Keeps the group selection inside the new group count.
                    currentGroup_m = Module1.MenuFile_getMaxGroups(menuFile_m) - 1;
                }

                /* Delete product referenced in day-parts */
                for (i = 0; i < 2; ++i)
                {
                    // The zone count is recomputed on each pass over the two day parts; the result
                    // is the same both times.
                    if (menuFile_m.config.systemConfig == 5)
                    {
                        maxDayPartItems = 5;
                    }
                    else if (menuFile_m.config.systemConfig == 6)
                    {
                        maxDayPartItems = 10;
                    }
                    else if (menuFile_m.config.systemConfig == 7)
                    {
                        maxDayPartItems = 4;
                    }
                    else if (menuFile_m.config.systemConfig == 8)
                    {
                        maxDayPartItems = 2;
                    }
                    else if (menuFile_m.config.systemConfig == 9)
                    {
                        maxDayPartItems = 4;
                    }
                    else if (menuFile_m.config.systemConfig == 10)
                    {
                        maxDayPartItems = 5;
                    }
                    else if (menuFile_m.config.systemConfig == 12)
                    {
                        maxDayPartItems = 6;
                    }
                    else if (menuFile_m.config.systemConfig == 11)
                    {
                        maxDayPartItems = 3;
                    }
                    // All configurations use the two-slot rule here: slot 2 and slot 1 are
                    // cleared, and a match in slot 0 takes the slot-1 value.
                    for (j = 0; j < maxDayPartItems; ++j)
                    {
                        if (menuFile_m.dayParts[i].productsList[j, 2] == productId)
                        {
                            menuFile_m.dayParts[i].productsList[j, 2] = 0;
                        }
                        if (menuFile_m.dayParts[i].productsList[j, 1] == productId)
                        {
                            menuFile_m.dayParts[i].productsList[j, 1] = 0;
                        }
                        if (menuFile_m.dayParts[i].productsList[j, 0] == productId)
                        {
                            menuFile_m.dayParts[i].productsList[j, 0] = menuFile_m.dayParts[i].productsList[j, 1];
                            menuFile_m.dayParts[i].productsList[j, 1] = 0;
                        }
                    }
                }

                // Reload so the deleted group disappears from the grid and the buttons.
                loadMenuFile();
            }
        }

        /*
         *  Loads day part for given selected day-part
         */
        private void loadDayParts()
        {
            // Lays out the day-part buttons for the system configuration and shows the day part
            // selected in the combo box. The layout also works as a check: entries that do not fit
            // next to their neighbours are cleared in menuFile_m. maxDayPartItems drives the
            // vertical offset and the trimming of unused zones; maxSupportedItems is the number of
            // rows filled.
            int maxDayPartItems = 0, maxSupportedItems = 0, i, j;
            Size buttonSize;
            Point buttonLocation, panelLocation;
            Point tabControlLocation;
            Size tabControlSize;
            SOLROVO_Product product = null;
            SOLROVO_DayPart dayPart = null;

            /* Initialize all the pointers to null */
            if (dayPartControls == null)
            {
                // Allocated once and cleared on every call, so no button from a previous
                // configuration stays mapped.
                dayPartControls = new Button[10, 3];
            }
            for (i = 0; i < 10; ++i)
            {
                for (j = 0; j < 3; ++j)
                {
                    dayPartControls[i, j] = null;
                }
            }

            /* Remove all items first */
            pnlRightDisplay.Visible = false;
            // Every zone button is hidden first, and each configuration below shows only the ones
            // it uses.
            btnBin0.Visible = false;
            btnBin1.Visible = false;
            btnBin2.Visible = false;
            btnBin3.Visible = false;
            btnBin4.Visible = false;
            btnBin5.Visible = false;
            btnBin6.Visible = false;
            btnBin7.Visible = false;
            btnBin8.Visible = false;
            btnBin9.Visible = false;
            btnBin10.Visible = false;
            btnBin11.Visible = false;
            btnBin12.Visible = false;
            btnBin13.Visible = false;
            btnBin14.Visible = false;
            btnBin15.Visible = false;
            btnBin16.Visible = false;
            btnBin17.Visible = false;
            btnBin18.Visible = false;
            btnBin19.Visible = false;
            btnBin20.Visible = false;
            btnBin21.Visible = false;
            btnBin22.Visible = false;
            btnBin23.Visible = false;
            btnBin24.Visible = false;
            btnBin25.Visible = false;
            btnBin26.Visible = false;
            btnBin27.Visible = false;
            // Each case maps zone rows to buttons, shows them and places the left panel. In the
            // designer, row 0 of each panel is the bottom button pair (y 212) and later rows go
            // upward in steps of 42.
            switch (menuFile_m.config.systemConfig)
            {
                case 6:
                    {
                        // Configuration 6: ten rows, alternating between the left panel (bins 0 to
                        // 9) and the right panel (bins 10 to 19), so rows 0 and 1 are the bottom
                        // pairs of the left and right panels.
                        maxDayPartItems = 5;
                        dayPartControls[0, 0] = btnBin0;
                        dayPartControls[0, 1] = btnBin1;
                        btnBin0.Visible = true;
                        btnBin1.Visible = true;

                        dayPartControls[1, 0] = btnBin10;
                        dayPartControls[1, 1] = btnBin11;
                        btnBin10.Visible = true;
                        btnBin11.Visible = true;

                        dayPartControls[2, 0] = btnBin2;
                        dayPartControls[2, 1] = btnBin3;
                        btnBin2.Visible = true;
                        btnBin3.Visible = true;

                        dayPartControls[3, 0] = btnBin12;
                        dayPartControls[3, 1] = btnBin13;
                        btnBin12.Visible = true;
                        btnBin13.Visible = true;

                        dayPartControls[4, 0] = btnBin4;
                        dayPartControls[4, 1] = btnBin5;
                        btnBin4.Visible = true;
                        btnBin5.Visible = true;

                        dayPartControls[5, 0] = btnBin14;
                        dayPartControls[5, 1] = btnBin15;
                        btnBin14.Visible = true;
                        btnBin15.Visible = true;

                        dayPartControls[6, 0] = btnBin6;
                        dayPartControls[6, 1] = btnBin7;
                        btnBin6.Visible = true;
                        btnBin7.Visible = true;

                        dayPartControls[7, 0] = btnBin16;
                        dayPartControls[7, 1] = btnBin17;
                        btnBin16.Visible = true;
                        btnBin17.Visible = true;

                        dayPartControls[8, 0] = btnBin8;
                        dayPartControls[8, 1] = btnBin9;
                        btnBin8.Visible = true;
                        btnBin9.Visible = true;

                        dayPartControls[9, 0] = btnBin18;
                        dayPartControls[9, 1] = btnBin19;
                        btnBin18.Visible = true;
                        btnBin19.Visible = true;

                        // All ten rows are filled; maxDayPartItems 5 only sets the vertical offset
                        // computed after the switch.
                        maxSupportedItems = 10;
                        #region
                        // The left panel moves to the left edge so the right panel fits beside it.
                        pnlLeftDisplay.Location = new Point(8, 33);
                        pnlLeftDisplay.Size = new Size(212, 251);
                        pnlRightDisplay.Visible = true;
                        #endregion
                        break;
                    }
                case 5:
                    {
                        // Configuration 5: five two-slot rows in the left panel only.
                        maxDayPartItems = 5;
                        dayPartControls[0, 0] = btnBin0;
                        dayPartControls[0, 1] = btnBin1;
                        btnBin0.Visible = true;
                        btnBin1.Visible = true;

                        dayPartControls[1, 0] = btnBin2;
                        dayPartControls[1, 1] = btnBin3;
                        btnBin2.Visible = true;
                        btnBin3.Visible = true;

                        dayPartControls[2, 0] = btnBin4;
                        dayPartControls[2, 1] = btnBin5;
                        btnBin4.Visible = true;
                        btnBin5.Visible = true;

                        dayPartControls[3, 0] = btnBin6;
                        dayPartControls[3, 1] = btnBin7;
                        btnBin6.Visible = true;
                        btnBin7.Visible = true;

                        dayPartControls[4, 0] = btnBin8;
                        dayPartControls[4, 1] = btnBin9;
                        btnBin8.Visible = true;
                        btnBin9.Visible = true;

                        maxSupportedItems = 5;
                        #region
                        // Centres the single 212-pixel panel on the tab page.
                        pnlLeftDisplay.Location = new Point(117, 33);
                        pnlLeftDisplay.Size = new Size(212, 251);

                        // Zones 5 to 9 do not exist in this layout, so slots 0 and 1 of those
                        // zones are cleared in both day parts.
                        for (i = 0; i < 2; ++i) /* Reset values */
                        {
                            for (j = maxDayPartItems; j < 10; ++j)
                            {
                                menuFile_m.dayParts[i].productsList[j, 0] = 0;
                                menuFile_m.dayParts[i].productsList[j, 1] = 0;
                            }
                        }
                        #endregion
                        break;
                    }
                case 10:
                    {
                        // Configuration 10: five rows with three slots; bins 20 to 24 form a third
                        // column at x 212.
                        maxDayPartItems = 5;
                        dayPartControls[0, 0] = btnBin0;
                        dayPartControls[0, 1] = btnBin1;
                        dayPartControls[0, 2] = btnBin20;
                        btnBin0.Visible = true;
                        btnBin1.Visible = true;
                        btnBin20.Visible = true;
                        
                        dayPartControls[1, 0] = btnBin2;
                        dayPartControls[1, 1] = btnBin3;
                        dayPartControls[1, 2] = btnBin21;
                        btnBin2.Visible = true;
                        btnBin3.Visible = true;
                        btnBin21.Visible = true;

                        dayPartControls[2, 0] = btnBin4;
                        dayPartControls[2, 1] = btnBin5;
                        dayPartControls[2, 2] = btnBin22;
                        btnBin4.Visible = true;
                        btnBin5.Visible = true;
                        btnBin22.Visible = true;

                        dayPartControls[3, 0] = btnBin6;
                        dayPartControls[3, 1] = btnBin7;
                        dayPartControls[3, 2] = btnBin23;
                        btnBin6.Visible = true;
                        btnBin7.Visible = true;
                        btnBin23.Visible = true;

                        dayPartControls[4, 0] = btnBin8;
                        dayPartControls[4, 1] = btnBin9;
                        dayPartControls[4, 2] = btnBin24;
                        btnBin8.Visible = true;
                        btnBin9.Visible = true;
                        btnBin24.Visible = true;

                        maxSupportedItems = 5;
                        #region
                        // Widened to 317 pixels to hold three 105-pixel columns, and shifted left
                        // to stay centred.
                        pnlLeftDisplay.Location = new Point(65 , 33);
                        pnlLeftDisplay.Size = new Size(317, 251);
                        // Clears all three slots of the unused zones 5 to 9 in both day parts.
                        for (i = 0; i < 2; ++i) /* Reset values */
                        {
                            for (j = maxDayPartItems; j < 10; ++j)
                            {
                                menuFile_m.dayParts[i].productsList[j, 0] = 0;
                                menuFile_m.dayParts[i].productsList[j, 1] = 0;
                                menuFile_m.dayParts[i].productsList[j, 2] = 0;
                            }
                        }
                        #endregion
                        break;
                    }
                case 12:
                    {
                        // Configuration 12: like 10 with a sixth row at the top made of bins 25,
                        // 26 and 27.
                        maxDayPartItems = 6;
                        dayPartControls[0, 0] = btnBin0;
                        dayPartControls[0, 1] = btnBin1;
                        dayPartControls[0, 2] = btnBin20;
                        btnBin0.Visible = true;
                        btnBin1.Visible = true;
                        btnBin20.Visible = true;

                        dayPartControls[1, 0] = btnBin2;
                        dayPartControls[1, 1] = btnBin3;
                        dayPartControls[1, 2] = btnBin21;
                        btnBin2.Visible = true;
                        btnBin3.Visible = true;
                        btnBin21.Visible = true;

                        dayPartControls[2, 0] = btnBin4;
                        dayPartControls[2, 1] = btnBin5;
                        dayPartControls[2, 2] = btnBin22;
                        btnBin4.Visible = true;
                        btnBin5.Visible = true;
                        btnBin22.Visible = true;

                        dayPartControls[3, 0] = btnBin6;
                        dayPartControls[3, 1] = btnBin7;
                        dayPartControls[3, 2] = btnBin23;
                        btnBin6.Visible = true;
                        btnBin7.Visible = true;
                        btnBin23.Visible = true;

                        dayPartControls[4, 0] = btnBin8;
                        dayPartControls[4, 1] = btnBin9;
                        dayPartControls[4, 2] = btnBin24;
                        btnBin8.Visible = true;
                        btnBin9.Visible = true;
                        btnBin24.Visible = true;

                        dayPartControls[5, 0] = btnBin25;
                        dayPartControls[5, 1] = btnBin26;
                        dayPartControls[5, 2] = btnBin27;
                        btnBin25.Visible = true;
                        btnBin26.Visible = true;
                        btnBin27.Visible = true;

                        maxSupportedItems = 6;
                        #region
                        pnlLeftDisplay.Location = new Point(65, 33);
                        pnlLeftDisplay.Size = new Size(317, 251);
                        // Only zones 6 to 9 are cleared here, because six zones are in use.
                        for (i = 0; i < 2; ++i) /* Reset values */
                        {
                            for (j = maxDayPartItems; j < 10; ++j)
                            {
                                menuFile_m.dayParts[i].productsList[j, 0] = 0;
                                menuFile_m.dayParts[i].productsList[j, 1] = 0;
                                menuFile_m.dayParts[i].productsList[j, 2] = 0;
                            }
                        }
                        #endregion
                        break;
                    }
                case 7:
                    {
                        // Configuration 7: four two-slot rows in the centred left panel.
                        maxDayPartItems = 4;
                        dayPartControls[0, 0] = btnBin0;
                        dayPartControls[0, 1] = btnBin1;
                        btnBin0.Visible = true;
                        btnBin1.Visible = true;

                        dayPartControls[1, 0] = btnBin2;
                        dayPartControls[1, 1] = btnBin3;
                        btnBin2.Visible = true;
                        btnBin3.Visible = true;

                        dayPartControls[2, 0] = btnBin4;
                        dayPartControls[2, 1] = btnBin5;
                        btnBin4.Visible = true;
                        btnBin5.Visible = true;

                        dayPartControls[3, 0] = btnBin6;
                        dayPartControls[3, 1] = btnBin7;
                        btnBin6.Visible = true;
                        btnBin7.Visible = true;

                        maxSupportedItems = 4;
                        #region
                        pnlLeftDisplay.Location = new Point(117, 33);
                        pnlLeftDisplay.Size = new Size(212, 251);

                        // Zones 4 to 9 are cleared in both day parts.
                        for (i = 0; i < 2; ++i) /* Reset values */
                        {
                            for (j = maxDayPartItems; j < 10; ++j)
                            {
                                menuFile_m.dayParts[i].productsList[j, 0] = 0;
                                menuFile_m.dayParts[i].productsList[j, 1] = 0;
                            }
                        }
                        #endregion
                        break;
                    }
                case 11:
                    {
                        // Configuration 11: three two-slot rows in the left panel.
                        maxDayPartItems = 3;
                        dayPartControls[0, 0] = btnBin0;
                        dayPartControls[0, 1] = btnBin1;
                        btnBin0.Visible = true;
                        btnBin1.Visible = true;

                        dayPartControls[1, 0] = btnBin2;
                        dayPartControls[1, 1] = btnBin3;
                        btnBin2.Visible = true;
                        btnBin3.Visible = true;

                        dayPartControls[2, 0] = btnBin4;
                        dayPartControls[2, 1] = btnBin5;
                        btnBin4.Visible = true;
                        btnBin5.Visible = true;

                        maxSupportedItems = 3;
                        #region
                        pnlLeftDisplay.Location = new Point(117, 33);
                        pnlLeftDisplay.Size = new Size(212, 251);

                        // Zones 3 to 9 are cleared.
                        for (i = 0; i < 2; ++i) /* Reset values */
                        {
                            for (j = maxDayPartItems; j < 10; ++j)
                            {
                                menuFile_m.dayParts[i].productsList[j, 0] = 0;
                                menuFile_m.dayParts[i].productsList[j, 1] = 0;
                            }
                        }
                        #endregion
                        break;
                    }
                case 8:
                    {
                        // Configuration 8: two two-slot rows in the left panel.
                        maxDayPartItems = 2;
                        dayPartControls[0, 0] = btnBin0;
                        dayPartControls[0, 1] = btnBin1;
                        btnBin0.Visible = true;
                        btnBin1.Visible = true;

                        dayPartControls[1, 0] = btnBin2;
                        dayPartControls[1, 1] = btnBin3;
                        btnBin2.Visible = true;
                        btnBin3.Visible = true;

                        maxSupportedItems = 2;
                        #region
                        pnlLeftDisplay.Location = new Point(117, 33);
                        pnlLeftDisplay.Size = new Size(212, 251);

                        // Zones 2 to 9 are cleared.
                        for (i = 0; i < 2; ++i) /* Reset values */
                        {
                            for (j = maxDayPartItems; j < 10; ++j)
                            {
                                menuFile_m.dayParts[i].productsList[j, 0] = 0;
                                menuFile_m.dayParts[i].productsList[j, 1] = 0;
                            }
                        }
                        #endregion
                        break;
                    }
                case 9:
                    {
                        // Configuration 9: four rows alternating between the two panels, as in
                        // configuration 6 but with only the bottom two pairs of each panel;
                        // nothing is cleared for this configuration.
                        maxDayPartItems = 2;
                        dayPartControls[0, 0] = btnBin0;
                        dayPartControls[0, 1] = btnBin1;
                        btnBin0.Visible = true;
                        btnBin1.Visible = true;

                        dayPartControls[1, 0] = btnBin10;
                        dayPartControls[1, 1] = btnBin11;
                        btnBin10.Visible = true;
                        btnBin11.Visible = true;

                        dayPartControls[2, 0] = btnBin2;
                        dayPartControls[2, 1] = btnBin3;
                        btnBin2.Visible = true;
                        btnBin3.Visible = true;

                        dayPartControls[3, 0] = btnBin12;
                        dayPartControls[3, 1] = btnBin13;
                        btnBin12.Visible = true;
                        btnBin13.Visible = true;

                        // Four rows are filled while maxDayPartItems 2 sets the vertical offset.
                        maxSupportedItems = 4;
                        #region
                        pnlLeftDisplay.Location = new Point(8, 33);
                        pnlLeftDisplay.Size = new Size(212, 251);
                        pnlRightDisplay.Visible = true;
                        #endregion
                        break;
                    }
            }

            tabControlLocation = comboBoxDayPart.Location;
            tabControlSize = comboBoxDayPart.Size;
            panelLocation = pnlLeftDisplay.Location;
            // Top of the panel = combo box bottom + 6 - (6 - zone count) * 42 / 2, where 42 is the
            // button height 36 plus a 6-pixel gap. With the designer values (combo box at y 6,
            // height 21) the base is 33; 6 zones give 33, 5 give 12 and 2 give -51, which moves
            // the lower-anchored rows up and centres them.
            pnlLeftDisplay.Location = new Point(panelLocation.X, (tabControlLocation.Y + tabControlSize.Height + 6) -
                                                        ((6 - maxDayPartItems) * 42) / 2);
            tabControlLocation = comboBoxDayPart.Location;
            tabControlSize = comboBoxDayPart.Size;
            panelLocation = pnlRightDisplay.Location;
            // The right panel gets the same vertical offset so the rows of both panels line up.
            pnlRightDisplay.Location = new Point(panelLocation.X, (tabControlLocation.Y + tabControlSize.Height + 6) -
                                                        ((6 - maxDayPartItems) * 42) / 2);

            // Only the day part chosen in the combo box is shown; its index matches the dayParts
            // array.
            dayPart = menuFile_m.dayParts[comboBoxDayPart.SelectedIndex];
            // One pass per row; each row's slot buttons are resized and moved according to the
            // sizes of the products in it.
            for (i = 0; i < maxSupportedItems; ++i)
            {
                if (10 == menuFile_m.config.systemConfig ||
                        12 == menuFile_m.config.systemConfig)
                {
                    // Three-slot layouts: a row spans 315 pixels, which is three 105-pixel columns
                    // including the gaps.
                    if (dayPart.productsList[i, 0] > 0)
                    {
                        int productIndex;
                        productIndex = Module1.MenuFile_getProductGroupIndex((int)dayPart.productsList[i, 0], menuFile_m);
                        product = menuFile_m.products[productIndex];
                        dayPartControls[i, 0].Text = product.name;
                        // Size 3 fills the whole row, so slots 1 and 2 are cleared in the data and
                        // their buttons hidden.
                        if (product.panSize == 3)
                        {
                            dayPart.productsList[i, 1] = 0;
                            dayPart.productsList[i, 2] = 0;
                            buttonSize = dayPartControls[i, 0].Size;
                            dayPartControls[i, 0].Size = new Size(315, buttonSize.Height);
                            dayPartControls[i, 1].Visible = false;
                            dayPartControls[i, 2].Visible = false;
                        }
                        else if (product.panSize == 2)
                        {
                            buttonSize = dayPartControls[i, 0].Size;
                            dayPartControls[i, 0].Size = new Size(212, buttonSize.Height);
                            dayPartControls[i, 1].Visible = true;
                            buttonLocation = dayPartControls[i, 2].Location;
                            buttonLocation = dayPartControls[i, 2].Location;
                            dayPartControls[i, 1].Location = new Point(buttonLocation.X, buttonLocation.Y);
                            buttonSize = dayPartControls[i, 0].Size;
                            dayPartControls[i, 1].Size = new Size(105, buttonSize.Height);
                            dayPartControls[i, 2].Visible = false;
                            if (dayPart.productsList[i, 1] > 0)
                            {
                                productIndex = Module1.MenuFile_getProductGroupIndex((int)dayPart.productsList[i, 1], menuFile_m);
                                product = menuFile_m.products[productIndex];
                                dayPartControls[i, 1].Text = product.name;
                            }
                            else
                            {
                                dayPartControls[i, 1].Text = "";
                            }
                        }
                        else
                        {
                            // Size 1 in slot 0 takes one column; the slot-1 button is placed 2
                            // pixels to its right, and what follows depends on the slot-1 product.
                            buttonSize = dayPartControls[i, 0].Size;
                            dayPartControls[i, 0].Size = new Size(105, buttonSize.Height);
                            dayPartControls[i, 1].Visible = true;
                            buttonLocation = dayPartControls[i, 0].Location;
                            buttonLocation = dayPartControls[i, 0].Location;
                            buttonSize = dayPartControls[i, 0].Size;
                            dayPartControls[i, 1].Location = new Point(buttonLocation.X + buttonSize.Width + 2, buttonLocation.Y);
                            if (dayPart.productsList[i, 1] > 0)
                            {
                                productIndex = Module1.MenuFile_getProductGroupIndex((int)dayPart.productsList[i, 1], menuFile_m);
                                product = menuFile_m.products[productIndex];
                                // A size-2 product in slot 1 fills the two remaining columns, so
                                // slot 2 is cleared and hidden.
                                if (product.panSize == 2)
                                {
                                    buttonSize = dayPartControls[i, 1].Size;
                                    dayPartControls[i, 1].Size = new Size(212, buttonSize.Height);
                                    dayPartControls[i, 1].Text = product.name;
                                    dayPart.productsList[i, 2] = 0;
                                    dayPartControls[i, 2].Visible = false;
                                }
                                else if (product.panSize == 1)
                                {
                                    dayPartControls[i, 1].Text = product.name;
                                    dayPartControls[i, 2].Visible = true;
                                    buttonSize = dayPartControls[i, 0].Size;
                                    dayPartControls[i, 1].Size = new Size(105, buttonSize.Height);
                                    if (dayPart.productsList[i, 2] > 0)
                                    {
                                        productIndex = Module1.MenuFile_getProductGroupIndex((int)dayPart.productsList[i, 2], menuFile_m);
                                        product = menuFile_m.products[productIndex];
                                        if (product.panSize == 1)
                                        {
                                            dayPartControls[i, 2].Text = product.name;
                                        }
                                        else
                                        {
                                            // A slot-2 product that is not size 1 no longer fits,
                                            // so it is cleared and slot 1 widens over the third
                                            // column.
                                            buttonSize = dayPartControls[i, 1].Size;
                                            dayPartControls[i, 1].Size = new Size(212, buttonSize.Height);
                                            dayPartControls[i, 2].Visible = false;
                                            dayPart.productsList[i, 2] = 0;
                                            dayPartControls[i, 2].Text = "";
                                        }
                                    }
                                    else
                                    {
                                        dayPartControls[i, 2].Text = "";
                                    }
                                }
                                else
                                {
                                    // Any other size in slot 1 does not fit beside slot 0, so it
                                    // is cleared and slot 1 becomes a blank 212-pixel button.
                                    buttonSize = dayPartControls[i, 1].Size;
                                    dayPartControls[i, 1].Size = new Size(212, buttonSize.Height);
                                    dayPartControls[i, 2].Visible = false;
                                    dayPart.productsList[i, 1] = 0;
                                    dayPartControls[i, 1].Text = "";
                                }
                            }
                            else
                            {
                                // An empty slot 1 is shown as one wide button covering both
                                // remaining columns; assignProduct then offers size 2 for it.
                                buttonSize = dayPartControls[i, 1].Size;
                                dayPartControls[i, 1].Size = new Size(212, buttonSize.Height);
                                dayPartControls[i, 2].Visible = false;
                                dayPartControls[i, 1].Text = "";
                            }
                        }
                    }
                    else
                    {
                        // An empty row shows one full-width slot-0 button; assignProduct offers
                        // size 3 for it.
                        buttonSize = dayPartControls[i, 0].Size;
                        dayPartControls[i, 0].Size = new Size(315, buttonSize.Height);
                        dayPartControls[i, 1].Visible = false;
                        dayPartControls[i, 2].Visible = false;
                        dayPartControls[i, 0].Text = "";
                    }
                }
                else
                {
                    // Two-slot layouts: a row spans 212 pixels, two 105-pixel columns plus the
                    // gap.
                    if (dayPart.productsList[i, 0] > 0)
                    {
                        int productIndex;
                        productIndex = Module1.MenuFile_getProductGroupIndex((int)dayPart.productsList[i, 0], menuFile_m);
                        product = menuFile_m.products[productIndex];
                        dayPartControls[i, 0].Text = product.name;
                        // Size 2 fills the row, so slot 1 is cleared and hidden.
                        if (product.panSize == 2)
                        {
                            dayPart.productsList[i, 1] = 0;
                            buttonSize = dayPartControls[i, 0].Size;
                            dayPartControls[i, 0].Size = new Size(212, buttonSize.Height);
                            dayPartControls[i, 1].Visible = false;
                        }
                        else
                        {
                            // Any other size takes one column, with the slot-1 button placed
                            // beside it.
                            buttonSize = dayPartControls[i, 0].Size;
                            dayPartControls[i, 0].Size = new Size(105, buttonSize.Height);
                            dayPartControls[i, 1].Visible = true;
                            buttonLocation = dayPartControls[i, 0].Location;
                            buttonLocation = dayPartControls[i, 0].Location;
                            buttonSize = dayPartControls[i, 0].Size;
                            dayPartControls[i, 1].Location = new Point(buttonLocation.X + buttonSize.Width + 2, buttonLocation.Y);
                            if (dayPart.productsList[i, 1] > 0)
                            {
                                productIndex = Module1.MenuFile_getProductGroupIndex((int)dayPart.productsList[i, 1], menuFile_m);
                                product = menuFile_m.products[productIndex];
                                // Only a size-1 product may share the row; anything else is
                                // cleared from slot 1.
                                if (product.panSize == 1)
                                {
                                    dayPartControls[i, 1].Text = product.name;
                                }
                                else
                                {
                                    dayPart.productsList[i, 1] = 0;
                                    dayPartControls[i, 1].Text = "";
                                }
                            }
                            else
                            {
                                dayPartControls[i, 1].Text = "";
                            }
                        }
                    }
                    else
                    {
                        // An empty row shows one full-width slot-0 button.
                        buttonSize = dayPartControls[i, 0].Size;
                        dayPartControls[i, 0].Size = new Size(212, buttonSize.Height);
                        dayPartControls[i, 1].Visible = false;
                        dayPartControls[i, 0].Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Handles a click on a zone button: finds its row and slot, works out which pan size and
        /// hold temperature fit there, lets the user pick a product or group, stores its id in that
        /// slot and redraws.
        /// </summary>
        private void assignProduct(Object sender)
        {
            int i, buttonIndex1 = 0, buttonIndex2 = 0, maxItems = 0;
            SOLROVO_DayPart dayPart = null;
            int productIndex;
            int size, holdTemp;
            frmAssignProductToZone assign_product = null;

            // Sorts the products and groups before the selection dialog opens.
            Module1.MenuFile_sortProductsGroups(menuFile_m);
            dayPart = menuFile_m.dayParts[comboBoxDayPart.SelectedIndex];
            // Same configuration-to-zone-count table; it bounds the search for the clicked button.
            if (menuFile_m.config.systemConfig == 6)
            {
                maxItems = 10;
            }
            else if (menuFile_m.config.systemConfig == 5)
            {
                maxItems = 5;
            }
            else if (menuFile_m.config.systemConfig == 7)
            {
                maxItems = 4;
            }
            else if (menuFile_m.config.systemConfig == 8)
            {
                maxItems = 2;
            }
            else if (menuFile_m.config.systemConfig == 9)
            {
                maxItems = 4;
            }
            else if (menuFile_m.config.systemConfig == 10)
            {
                maxItems = 5;
            }
            else if (menuFile_m.config.systemConfig == 12)
            {
                maxItems = 6;
            }
            else if (menuFile_m.config.systemConfig == 11)
            {
                maxItems = 3;
            }
            // Finds the clicked button in the map; on a match, break leaves i below maxItems.
            for (i = 0; i < maxItems; ++i)
            {
                if (object.Equals(sender, dayPartControls[i, 0]))
                {
                    buttonIndex1 = i;
                    buttonIndex2 = 0;
                    break;
                }
                else if (object.Equals(sender, dayPartControls[i, 1]))
                {
                    buttonIndex1 = i;
                    buttonIndex2 = 1;
                    break;
                }
                else if (object.Equals(sender, dayPartControls[i, 2]))
                {
                    buttonIndex1 = i;
                    buttonIndex2 = 2;
                    break;
                }
            }
            // The loop finished without a match, so i equals maxItems.
            if (i >= maxItems)
            {
                System.Windows.Forms.MessageBox.Show("Error in calling function assignProduct. UI control not found");
            }
            else
            {
                Color darkGray = Color.DarkGray;
                // Darkens the button while the dialog is open; Refresh paints it at once because
                // the modal dialog blocks normal painting.
                dayPartControls[buttonIndex1, buttonIndex2].BackColor = darkGray;
                dayPartControls[buttonIndex1, buttonIndex2].Refresh();
                if (10 == menuFile_m.config.systemConfig || 12 == menuFile_m.config.systemConfig)
                {
                    // Slot 2 holds only a size-1 product, which must fit the hold temperature of
                    // the slot-0 product.
                    if (2 == buttonIndex2)
                    {
                        productIndex = (int)dayPart.productsList[buttonIndex1, 0];
                        productIndex = Module1.MenuFile_getProductGroupIndex(productIndex, menuFile_m);
                        holdTemp = (int)menuFile_m.products[productIndex].holdTemp;
                        size = 1;
                    }
                    else if (1 == buttonIndex2)
                    {
                        productIndex = (int)dayPart.productsList[buttonIndex1, 0];
                        productIndex = Module1.MenuFile_getProductGroupIndex(productIndex, menuFile_m);
                        // The hold temperature also comes from the slot-0 product.
                        holdTemp = (int)menuFile_m.products[productIndex].holdTemp;
                        // Slot 1 may take size 2 while slot 2 is empty and slot 0 holds size 1,
                        // because the pan then spans slots 1 and 2. Otherwise only size 1 fits.
                        if (dayPart.productsList[buttonIndex1, 2] > 0 ||
                            menuFile_m.products[productIndex].panSize == 2)
                        {
                            size = 1;
                        }
                        else
                        {
                            size = 2;
                        }
                    }
                    else
                    {
                        // Slot 0 in a three-slot row: if slot 1 is filled the choice is size 1
                        // with slot 1's temperature; if only slot 2 is filled it is size 2 with
                        // slot 2's temperature; for an empty row it is size 3 with temperature 0.
                        // Example: row [0, 0, 7] offers size 2 at product 7's hold temperature.
                        if (dayPart.productsList[buttonIndex1, 1] > 0)
                        {
                            productIndex = (int)dayPart.productsList[buttonIndex1, 1];
                            productIndex = Module1.MenuFile_getProductGroupIndex(productIndex, menuFile_m);
                            holdTemp = (int)menuFile_m.products[productIndex].holdTemp;
                            size = 1;
                        }
                        else if (dayPart.productsList[buttonIndex1, 2] > 0)
                        {
                            productIndex = (int)dayPart.productsList[buttonIndex1, 2];
                            productIndex = Module1.MenuFile_getProductGroupIndex(productIndex, menuFile_m);
                            holdTemp = (int)menuFile_m.products[productIndex].holdTemp;
                            size = 2;
                        }
                        else
                        {
                            holdTemp = 0;
                            size = 3;
                        }
                    }
                }
                else
                {
                    // Slot 1 in a two-slot row must be size 1 and match the slot-0 product's hold
                    // temperature.
                    if (1 == buttonIndex2)
                    {
                        productIndex = (int)dayPart.productsList[buttonIndex1, 0];
                        productIndex = Module1.MenuFile_getProductGroupIndex(productIndex, menuFile_m);
                        holdTemp = (int)menuFile_m.products[productIndex].holdTemp;
                        size = 1;
                    }
                    else if (dayPart.productsList[buttonIndex1, 1] > 0)
                    {
                        productIndex = (int)dayPart.productsList[buttonIndex1, 1];
                        productIndex = Module1.MenuFile_getProductGroupIndex(productIndex, menuFile_m);
                        holdTemp = (int)menuFile_m.products[productIndex].holdTemp;
                        size = 1;
                    }
                    else
                    {
                        // An empty two-slot row accepts size 2; temperature 0 is passed when there
                        // is no neighbour to match.
                        holdTemp = 0;
                        size = 2;
                    }
                }
                // The dialog is only opened when the products grid has at least one row.
                if (dgvProducts.Rows.Count > 0)
                {
                    assign_product = new frmAssignProductToZone(menuFile_m, size, holdTemp);
                    if (assign_product.ShowDialog() == DialogResult.OK)
                    {
                        // The chosen id is written into the exact slot; loadDayParts then lays out
                        // the row again and may clear neighbours that no longer fit.
                        dayPart.productsList[buttonIndex1, buttonIndex2] = assign_product.productId;
                        loadDayParts();
                    }
                    assign_product.Dispose();      /* Mono would crash finalizing the closed dialog */
                }

                // The normal colour is restored whether or not a product was assigned.
                Color lightGray = Color.LightGray;
                dayPartControls[buttonIndex1, buttonIndex2].BackColor = lightGray;
            }
        }

        /// <summary>
        /// Clears one zone slot after the button was held down (see keyHoldTimer_Tick), then moves
        /// the remaining products of the row to the left.
        /// </summary>
        private void removeProduct(Object sender)
        {
            int i, buttonIndex1 = 0, buttonIndex2 = 0, maxItems = 0;
            SOLROVO_DayPart dayPart = null;

            // Works on the day part currently selected in the combo box.
            dayPart = menuFile_m.dayParts[comboBoxDayPart.SelectedIndex];
            // Same configuration-to-zone-count table as assignProduct.
            if (menuFile_m.config.systemConfig == 6)
            {
                maxItems = 10;
            }
            else if (menuFile_m.config.systemConfig == 5)
            {
                maxItems = 5;
            }
            else if (menuFile_m.config.systemConfig == 10)
            {
                maxItems = 5;
            }
            else if (menuFile_m.config.systemConfig == 12)
            {
                maxItems = 6;
            }
            else if (menuFile_m.config.systemConfig == 7)
            {
                maxItems = 4;
            }
            else if (menuFile_m.config.systemConfig == 8)
            {
                maxItems = 2;
            }
            else if (menuFile_m.config.systemConfig == 9)
            {
                maxItems = 4;
            }
            else if (menuFile_m.config.systemConfig == 11)
            {
                maxItems = 3;
            }
            // Same button search as in assignProduct.
            for (i = 0; i < maxItems; ++i)
            {
                if (object.Equals(sender, dayPartControls[i, 0]))
                {
                    buttonIndex1 = i;
                    buttonIndex2 = 0;
                    break;
                }
                else if (object.Equals(sender, dayPartControls[i, 1]))
                {
                    buttonIndex1 = i;
                    buttonIndex2 = 1;
                    break;
                }
                else if (object.Equals(sender, dayPartControls[i, 2]))
                {
                    buttonIndex1 = i;
                    buttonIndex2 = 2;
                    break;
                }
            }
            if (i >= maxItems)
            {
                System.Windows.Forms.MessageBox.Show("Error in calling function assignProduct. UI control not found");
            }
            else
            {
                Color darkGray = Color.DarkGray;
                // Darkens the button during the confirmation and paints it at once.
                dayPartControls[buttonIndex1, buttonIndex2].BackColor = darkGray;
                dayPartControls[buttonIndex1, buttonIndex2].Refresh();

                // Empty slots are not asked about.
                if (0 < dayPart.productsList[buttonIndex1, buttonIndex2])
                {
                    if (System.Windows.Forms.MessageBox.Show("Remove product/group assignment?", "Remove...", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Clearing slot 0 moves slot 1 into slot 0; in three-slot rows slot 2 also
                        // moves into slot 1, so [5, 8, 9] becomes [8, 9, 0].
                        if (0 == buttonIndex2)
                        {
                            dayPart.productsList[buttonIndex1, 0] = dayPart.productsList[buttonIndex1, 1];
                            // A mapped third button means the row uses the three-slot layout.
                            if (dayPartControls[buttonIndex1, 2] != null)
                            {
                                dayPart.productsList[buttonIndex1, 1] = dayPart.productsList[buttonIndex1, 2];
                                dayPart.productsList[buttonIndex1, 2] = 0;
                            }
                            else
                            {
                                dayPart.productsList[buttonIndex1, 1] = 0;
                                dayPart.productsList[buttonIndex1, 2] = 0;
                            }
                        }
                        else if (1 == buttonIndex2)
                        {
                            // Clearing slot 1 in a three-slot row pulls the slot-2 product left;
                            // otherwise slot 1 is just emptied.
                            if (dayPartControls[buttonIndex1, 2] != null)
                            {
                                dayPart.productsList[buttonIndex1, 1] = dayPart.productsList[buttonIndex1, 2];
                                dayPart.productsList[buttonIndex1, 2] = 0;
                            }
                            else
                            {
                                dayPart.productsList[buttonIndex1, 1] = 0;
                                dayPart.productsList[buttonIndex1, 2] = 0;
                            }
                        }
                        else
                        {
                            // Slot 2 is the last slot, so nothing needs to move.
                            dayPart.productsList[buttonIndex1, 2] = 0;
                        }

                        // Redraws the row; loadDayParts may also clear neighbours that no longer
                        // fit.
                        loadDayParts();
                    }
                }
                Color lightGray = Color.LightGray;
                dayPartControls[buttonIndex1, buttonIndex2].BackColor = lightGray;
            }
        }

        /*
         * Deletes empty groups and update day-part accordingly
         */
        private void deleteEmptyGroups(int zoneCount)
        {
            // Removes groups whose member list has become empty and takes their ids out of both
            // day parts; zoneCount limits the day-part scan. prodId keeps the removed group's id
            // after the shift overwrites its entry.
            int i, j, k, prodId = -1;
            Boolean productsDeleted = false;
            for (i = 0; i < menuFile_m.productsCount; ++i)
            {
                if (menuFile_m.products[i].prodGroupFlag == 103)
                {
                    // A group counts as empty when its first member is 0; this relies on members
                    // being kept packed to the left, as editProduct and deleteProduct do.
                    if (menuFile_m.products[i].productsList[0] == 0) /* Empty Group */
                    {
                        prodId = (int)menuFile_m.products[i].id;
                        // Shifts the later entries down over the removed group; after the loop j
                        // is productsCount - 1, the last used slot, which is then marked unused.
                        for (j = i; j < (menuFile_m.productsCount - 1); ++j)
                        {
                            Module1.MenuFile_copyProductGroup(menuFile_m.products[j + 1], menuFile_m.products[j]);
                        }
                        menuFile_m.products[j].id = 0;
                        menuFile_m.productsCount = menuFile_m.productsCount - 1;

                        /* Delete product referenced in day-parts */
                        for (j = 0; j < 2; ++j)
                        {
                            // Three-slot layouts close the gap by moving later slots left,
                            // following the same rules as deleteProduct.
                            if (menuFile_m.config.systemConfig == 10 ||
                                    menuFile_m.config.systemConfig == 12)
                            {
                                for (k = 0; k < zoneCount; ++k)
                                {
                                    if (menuFile_m.dayParts[j].productsList[k, 1] == prodId)
                                    {
                                        menuFile_m.dayParts[j].productsList[k, 1] = menuFile_m.dayParts[j].productsList[k, 2];
                                        menuFile_m.dayParts[j].productsList[k, 2] = 0;
                                    }
                                    if (menuFile_m.dayParts[j].productsList[k, 0] == prodId)
                                    {
                                        if (menuFile_m.dayParts[j].productsList[k, 1] != 0)
                                        {
                                            menuFile_m.dayParts[j].productsList[k, 0] = menuFile_m.dayParts[j].productsList[k, 1];
                                            menuFile_m.dayParts[j].productsList[k, 1] = menuFile_m.dayParts[j].productsList[k, 2];
                                            menuFile_m.dayParts[j].productsList[k, 2] = 0;
                                        }
                                        else if (menuFile_m.dayParts[j].productsList[k, 2] != 0)
                                        {
                                            menuFile_m.dayParts[j].productsList[k, 0] = menuFile_m.dayParts[j].productsList[k, 2];
                                            menuFile_m.dayParts[j].productsList[k, 2] = 0;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Two-slot layouts empty slot 1, or move slot 1 into slot 0 when
                                // the group was in slot 0.
                                for (k = 0; k < zoneCount; ++k)
                                {
                                    if (menuFile_m.dayParts[j].productsList[k, 1] == prodId)
                                    {
                                        menuFile_m.dayParts[j].productsList[k, 1] = 0;
                                    }
                                    if (menuFile_m.dayParts[j].productsList[k, 0] == prodId)
                                    {
                                        menuFile_m.dayParts[j].productsList[k, 0] = menuFile_m.dayParts[j].productsList[k, 1];
                                        menuFile_m.dayParts[j].productsList[k, 1] = 0;
                                    }
                                }
                            }
                        }
                        // i is set to 0 because the shift moved later entries down; the loop's
                        // increment then resumes the scan at index 1.
                        i = 0;
                        productsDeleted = true;
                    }
                }
            }
            if (productsDeleted)
            {
                // The group selection goes back to the first row, and one message covers all
                // removed groups.
                currentGroup_m = 0;
                MessageBox.Show("Empty groups are deleted");
            }
        }


        /* Generate the md5 progmem array of product names 
         * for inmate programming 
         */
        private unsafe void calculateMd5(byte* input, byte* md5Hash, int size)
        {
            // Copies size bytes from input into a managed array, hashes them with MD5 and writes
            // the 16-byte digest to md5Hash; the caller must provide at least 16 writable bytes
            // there.
            int i;
            Byte[] productsData = null;
            Byte[] hash;
            System.Security.Cryptography.MD5 md5Crypto = null;
            hash = null;

            i = 0;
            productsData = new Byte[size];
            for (i = 0; i < size; ++i)
            {
                productsData[i] = *(input + i);
            }
            md5Crypto = System.Security.Cryptography.MD5.Create();
            // ComputeHash returns the 16-byte MD5 digest.
            hash = md5Crypto.ComputeHash(productsData);

            // Copies the digest to the caller's buffer.
            for (i = 0; i < 16; ++i)
            {
                *(md5Hash + i) = hash[i];
            }
        }

        /*
         *  Updates the md5 of the product names (null-terminated, in menu order) in the
         *  configuration
         */
        private unsafe void updateProductsMd5()
        {
            // The hash input is every entry's name as UTF-8 followed by a zero byte, in array
            // order; names "A" and "BC" give the bytes 41 00 42 43 00. An empty list hashes zero
            // bytes.
            MemoryStream productsData = new MemoryStream();
            Byte[] input;
            Byte[] md5Hash = new Byte[16];
            Byte[] name;

            // Stops at the first unused slot, so all products and groups in the packed part of the
            // array are included.
            for (int i = 0; i < menuFile_m.products.Length && menuFile_m.products[i].id > 0; ++i)
            {
                name = System.Text.Encoding.UTF8.GetBytes(menuFile_m.products[i].name);
                productsData.Write(name, 0, name.Length);
                productsData.WriteByte(0);
            }
            input = productsData.ToArray();
            // Pins both managed arrays so their addresses stay fixed while calculateMd5 reads and
            // writes through pointers.
            fixed (byte* pInput = input, pMd5Hash = md5Hash)
            {
                calculateMd5(pInput, pMd5Hash, input.Length);
            }
            // Stored as 32 lower-case hex digits without separators; BitConverter gives
            // "0A-1B-..." and this turns it into "0a1b...".
            menuFile_m.config.productsMd5 = BitConverter.ToString(md5Hash).Replace("-", "").ToLower();
        }

        /*
         *  Reads the menu file menuFileName_m; false if it can not be read
         */
        private bool readMenuFile()
        {
            // The file is read into a new object, so menuFile_m is replaced only after a complete
            // read.
            SOLROVO_MenuFile menuFile = new SOLROVO_MenuFile();

            try
            {
                // The using block closes the file even when reading throws.
                using (BinaryReader reader = new BinaryReader(File.OpenRead(menuFileName_m)))
                {
                    menuFile.read(reader);
                }
            }
            catch (Exception)
            {
                // Any failure, whether opening or parsing, returns false and leaves menuFile_m
                // unchanged.
                return false;
            }
            // Replaces the in-memory menu only on success.
            menuFile_m = menuFile;
            return true;
        }

        /*
         *  Writes the menu file to fileName; false if it can not be written
         */
        public bool writeMenuFile(string fileName)
        {
            // Refreshes the name hash first so the saved configuration matches the product names
            // written with it.
            updateProductsMd5();
            try
            {
                // File.Create replaces any existing file; the writer closes the stream when the
                // block ends.
                using (BinaryWriter writer = new BinaryWriter(File.Create(fileName)))
                {
                    menuFile_m.write(writer);
                }
            }
            catch (Exception)
            {
                // Any exception while creating or writing the file is reported as false.
                return false;
            }
            return true;
        }

        /*===========================
         * 
         *  Event Handlers
         * 
         *===========================*/

        private void btnConfiguration_Click(Object sender, EventArgs e)
        {
            // Opens the configuration dialog; editConfig reloads the form if the user confirms.
            editConfig();
        }

        /// <summary>
        /// The scroll value is used directly as the top visible row; loadMenuFile keeps the
        /// reachable values within the grid's rows.
        /// </summary>
        private void scrollBarProducts_Scroll(Object sender, ScrollEventArgs e)
        {
            // The grid has no scroll bar of its own, so this is the only way the mouse can scroll
            // it.
            dgvProducts.FirstDisplayedScrollingRowIndex = scrollBarProducts.Value;
        }

        /// <summary>
        /// Keeps the external scroll bar in step when the selection moves the grid, then records
        /// the new row and fills the info panel.
        /// </summary>
        private void dgvProducts_SelectionChanged(Object sender, EventArgs e)
        {
            // The first displayed row index is -1 when the grid has no rows, so the scroll value
            // falls back to the bar's minimum.
            if (dgvProducts.FirstDisplayedScrollingRowIndex >= scrollBarProducts.Minimum)
            {
                scrollBarProducts.Value = dgvProducts.FirstDisplayedScrollingRowIndex;
            }
            else
            {
                scrollBarProducts.Value = scrollBarProducts.Minimum;
            }
            if (dgvProducts.SelectedRows.Count > 0)
            {
                // Records the selected row index, which the edit, delete and duplicate methods
                // read.
                currentProduct_m = dgvProducts.SelectedRows[0].Index;
                loadProductInfo();
            }
        }

        /// <summary>
        /// Same direct scrolling as for the products grid.
        /// </summary>
        private void scrollBarGroups_Scroll(Object sender, ScrollEventArgs e)
        {
            dgvGroups.FirstDisplayedScrollingRowIndex = scrollBarGroups.Value;
        }

        /// <summary>
        /// Mirrors dgvProducts_SelectionChanged for the groups grid and its info panel.
        /// </summary>
        private void dgvGroups_SelectionChanged(Object sender, EventArgs e)
        {
            if (dgvGroups.FirstDisplayedScrollingRowIndex >= scrollBarGroups.Minimum)
            {
                scrollBarGroups.Value = dgvGroups.FirstDisplayedScrollingRowIndex;
            }
            else
            {
                scrollBarGroups.Value = scrollBarGroups.Minimum;
            }
            if (dgvGroups.SelectedRows.Count > 0)
            {
                // Records the selected group row, which the group edit, delete and duplicate
                // methods read.
                currentGroup_m = dgvGroups.SelectedRows[0].Index;
                loadGroupInfo();
            }
        }

        /// <summary>
        /// Adding needs no selection, so there is no guard here.
        /// </summary>
        private void btnAddProd_Click(Object sender, EventArgs e)
        {
            addProduct();
        }
        
        private void btnEditProd_Click(Object sender, EventArgs e)
        {
            // editProduct reads the row at currentProduct_m, so it only runs when a row is
            // selected.
            if (dgvProducts.SelectedRows.Count > 0)
            {
                editProduct();
            }
        }
        
        /// <summary>
        /// A double click on a row edits it, the same as the Edit button.
        /// </summary>
        private void dgvProducts_CellMouseDoubleClick(Object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvProducts.SelectedRows.Count > 0)
            {
                editProduct();
            }
        }
        
        /// <summary>
        /// deleteProduct reads the selected row's Tag, so a selection is required.
        /// </summary>
        private void btnDeleteProd_Click(Object sender, EventArgs e)
        {
            if (dgvProducts.SelectedRows.Count > 0)
            {
                deleteProduct();
            }
        }
        
        /// <summary>
        /// Adding a group needs no selection.
        /// </summary>
        private void btnAddGroup_Click(Object sender, EventArgs e)
        {
            addGroup();
        }
        
        /// <summary>
        /// editGroup reads the row at currentGroup_m, so a selected group is required.
        /// </summary>
        private void btnEditGroup_Click(Object sender, EventArgs e)
        {
            if (dgvGroups.SelectedRows.Count > 0)
            {
                editGroup();
            }
        }
        
        /// <summary>
        /// A double click edits the group, the same as the Edit button.
        /// </summary>
        private void dgvGroups_CellMouseDoubleClick(Object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvGroups.SelectedRows.Count > 0)
            {
                editGroup();
            }
        }
        
        /// <summary>
        /// deleteGroup needs a selected row to read the group id from.
        /// </summary>
        private void btnDeleteGroup_Click(Object sender, EventArgs e)
        {
            if (dgvGroups.SelectedRows.Count > 0)
            {
                deleteGroup();
            }
        }

        /// <summary>
        /// Switching between the two day parts redraws the buttons from the other dayParts entry.
        /// </summary>
        private void comboBoxDayPart_SelectedIndexChanged(Object sender, EventArgs e)
        {
            loadDayParts();
            // Moves focus away from the combo box once the choice is made.
            tabMain.Focus();
        }

        /// <summary>
        /// A normal click opens the assignment dialog for the clicked zone slot.
        /// </summary>
        private void btnZoneDayPart_Click(Object sender, EventArgs e)
        {
            assignProduct(sender);
        }

        private void btnZoneDayPart_KeyDown(Object sender, KeyEventArgs e)
        {
        }
        
        private void btnZoneDayPart_KeyUp(Object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Every close goes through the save prompt, and Cancel there keeps the form open.
        /// </summary>
        private void frmMenuFile_FormClosing(Object sender, FormClosingEventArgs e)
        {
            saveBeforeExit(e);
        }
        
        /// <summary>
        /// duplicateProduct needs a selected row as the copy source.
        /// </summary>
        private void btnDuplicate_Click(Object sender, EventArgs e)
        {
            if (dgvProducts.SelectedRows.Count > 0)
            {
                duplicateProduct();
            }
        }
        
        /// <summary>
        /// duplicateGroup needs a selected group as the copy source.
        /// </summary>
        private void btnDuplicateGroup_Click(Object sender, EventArgs e)
        {
            if (dgvGroups.SelectedRows.Count > 0)
            {
                duplicateGroup();
            }
        }

        /// <summary>
        /// Fires after the 1000 ms interval while a zone button is still held; stopping first makes
        /// it fire only once per press.
        /// </summary>
        private void keyHoldTimer_Tick(object sender, EventArgs e)
        {
            keyHoldTimer.Stop();
            // Uses the button remembered at MouseDown, because the timer event does not carry one.
            removeProduct(dayPartRemoveObject);
        }

        /// <summary>
        /// Pressing a zone button starts the one-second hold timer and remembers the button for the
        /// tick handler.
        /// </summary>
        private void btnZoneDayPart_MouseDown(object sender, MouseEventArgs e)
        {
            keyHoldTimer.Start();
            dayPartRemoveObject = sender;
        }

        /// <summary>
        /// Releasing before the interval ends stops the timer, so a short press only acts as a
        /// click.
        /// </summary>
        private void btnZoneDayPart_MouseUp(object sender, MouseEventArgs e)
        {
            if (keyHoldTimer.Enabled)
            {
                keyHoldTimer.Stop();
            }
        }

        /// <summary>
        /// Moving the pointer off the button also cancels the hold, so the slot is not cleared by
        /// accident.
        /// </summary>
        private void btnZoneDayPart_MouseLeave(object sender, EventArgs e)
        {
            if (keyHoldTimer.Enabled)
            {
                keyHoldTimer.Stop();
            }
        }
    }
}
