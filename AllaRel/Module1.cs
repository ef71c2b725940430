using System;
using AllaRel;

/*
 *  Helpers of the SOLROVO menu file (folder 003)
 */
internal partial class Module1
{
    /*
     *  Default configuration of a new menu file: SOLROVO 5 x 4, English, font size 28
     */
    public static void DefaultMenu_setDefaultConfig(SOLROVO_Configuration config)
    {
        config.systemConfig = 6;
        config.useFirst = false;
        config.useGroupDots = false;
        config.splitView = false;
        config.individualDayParts = false;
        config.fontSize = 28;
        config.language = 0;
        config.productsMd5 = "";
    }

    /*
     *  Sets the default values of all product entries of a new menu file and returns the number
     *  of products it starts with (none)
     */
    public static int DefaultMenu_setDefaultProducts(SOLROVO_Product[] products)
    {
        for (int i = 0; i < products.Length; ++i)
        {
            products[i].id = 0;
            products[i].prodGroupFlag = 0;
            products[i].name = "";
            products[i].holdTime = 1800;
            products[i].warnTime = 300;
            products[i].holdTemp = 120;
            products[i].prodTemp = 120;
            products[i].fanSpeed = 0;
            products[i].lid = 0;
            products[i].bottom = 0;
            products[i].panSize = 1;
        }
        return 0;
    }

    /*
     *  Returns the array index of the entry with the given id (id 0 gives the first free
     *  entry), 0 if none, so that a grid row whose Tag is not set yet reads a valid entry
     */
    public static int MenuFile_getProductGroupIndex(int id, SOLROVO_MenuFile menuFile)
    {
        for (int i = 0; i < menuFile.products.Length; ++i)
        {
            if (menuFile.products[i].id == (uint)id)
            {
                return i;
            }
        }
        return 0;
    }

    /*
     *  Number of products (flag 112) in the menu file
     */
    public static int MenuFile_getMaxProducts(SOLROVO_MenuFile menuFile)
    {
        return MenuFile_countEntries(menuFile, 112);
    }

    /*
     *  Number of product groups (flag 103) in the menu file
     */
    public static int MenuFile_getMaxGroups(SOLROVO_MenuFile menuFile)
    {
        return MenuFile_countEntries(menuFile, 103);
    }

    private static int MenuFile_countEntries(SOLROVO_MenuFile menuFile, int prodGroupFlag)
    {
        int count = 0;
        for (int i = 0; i < menuFile.products.Length && menuFile.products[i].id != 0; ++i)
        {
            if (menuFile.products[i].prodGroupFlag == prodGroupFlag)
            {
                ++count;
            }
        }
        return count;
    }

    /*
     *  Copies every value of one entry into another
     */
    public static void MenuFile_copyProductGroup(SOLROVO_Product source, SOLROVO_Product destination)
    {
        destination.id = source.id;
        destination.prodGroupFlag = source.prodGroupFlag;
        destination.name = source.name;
        destination.holdTime = source.holdTime;
        destination.warnTime = source.warnTime;
        destination.holdTemp = source.holdTemp;
        destination.prodTemp = source.prodTemp;
        destination.fanSpeed = source.fanSpeed;
        destination.lid = source.lid;
        destination.bottom = source.bottom;
        destination.panSize = source.panSize;
        for (int i = 0; i < 8; ++i)
        {
            destination.productsList[i] = source.productsList[i];
        }
        destination.defaultProd = source.defaultProd;
    }

    /*
     *  Sorts the used entries by id, so products (1..255) come first and groups
     *  (0x40000001..) after them
     */
    public static void MenuFile_sortProductsGroups(SOLROVO_MenuFile menuFile)
    {
        SOLROVO_Product product;
        int i, j;

        for (i = 1; i < menuFile.productsCount; ++i)
        {
            product = menuFile.products[i];
            for (j = i; j > 0 && menuFile.products[j - 1].id > product.id; --j)
            {
                menuFile.products[j] = menuFile.products[j - 1];
            }
            menuFile.products[j] = product;
        }
    }

    /*
     *  Returns the lowest product id (1..255) that no entry uses, 0 if all are used
     */
    public static uint MenuFile_getNewProductId(SOLROVO_MenuFile menuFile)
    {
        for (uint id = 1; id <= 255; ++id)
        {
            if (menuFile.products[MenuFile_getProductGroupIndex((int)id, menuFile)].id != id)
            {
                return id;
            }
        }
        return 0;
    }

    /*
     *  Seconds as "HH:mm:ss"
     */
    public static string Utility_getTimeString(uint seconds)
    {
        return String.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, (seconds / 60) % 60, seconds % 60);
    }

    /*
     *  Seconds as a time of today, for the time pickers
     */
    public static DateTime Utility_getTimeValue(uint seconds)
    {
        return DateTime.Today.AddSeconds(seconds);
    }

    /*
     *  Time of day of a time picker value in seconds
     */
    public static uint Utility_getTimeSeconds(DateTime time)
    {
        return (uint)(time.Hour * 3600 + time.Minute * 60 + time.Second);
    }
}
