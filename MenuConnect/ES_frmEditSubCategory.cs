using System.Drawing;

namespace MenuConnect {
    /* ***********************************************
     * Name: ES_frmEditSubCategory
     * Description: New / edit a sub category: its icon and its name in each menu language
     *              (the recipes it lists are edited in ES_frmEditCBRSubCategoryList)
     * ********************************************* */
    public class ES_frmEditSubCategory : ES_frmEditSuperCategory {
        public ES_frmEditSubCategory(int _nCategoryIndex, ES_CATEGORY[] _arstCBRSubCategories, ES_RECIPE[] _arstCBRRecipes,
                                     short[] _arswRecipeOrder, Bitmap[] _arimgCBRIcons, ES_MENU_COUNT _stCBRMenuCounts,
                                     ES_CONFIGURATION _stCBRConfig, string szViewLanguage)
            : base(_nCategoryIndex, _arstCBRSubCategories, _arimgCBRIcons, _stCBRMenuCounts, _stCBRConfig, szViewLanguage,
                   "ES_frmEditSubCategory", "13:") {
        }
    }
}
