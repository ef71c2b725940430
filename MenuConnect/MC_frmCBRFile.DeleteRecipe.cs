namespace MenuConnect
{
    public partial class MC_frmCBRFile
    {
        /// <summary>
        /// Removes the recipe at display position swRecipeOrder from the repository, the order
        /// list, the quick-start list and every group. Positions after it shift down by one, so
        /// every stored position greater than swRecipeOrder is decremented to keep pointing at the
        /// same recipe.
        /// </summary>
        private void vDeleteRecipe(short swRecipeOrder)
        {
            int i;

            short swRecipeIndexValue;

            /*Deletes the recipe into the CBR repository.*/

            /*Gets the index where the recipe info is placed in the CBR repository*/
            swRecipeIndexValue = arswRecipeOrder[swRecipeOrder];
            // The repository slot becomes free for reuse; swInsertRecipeToCbrFile takes the first
            // null slot it finds.
            arclsCBRRecipes[swRecipeIndexValue] = null;

            /*Fixes the element in the order vector*/
            for (i = swRecipeOrder; i < arswRecipeOrder.Length - 1; i++)
            {
                arswRecipeOrder[i] = arswRecipeOrder[i + 1];
            }
            // After the shift i equals Length - 1, so the last entry is marked empty with -1.
            arswRecipeOrder[i] = -1;

            clsCBRMembersCount.NumRecipes--;

            /*Deletes the recipe from the Reacipe Press N Go, if it exists*/
            for (i = 0; i < 64; i++)
            {
                if (arswCBRPressNGo[i] == swRecipeOrder)
                {
                    break;
                }
            }
            // i stays 64 only when the recipe is absent from the quick-start list; then nothing is
            // shifted.
            if (i < 64)
            {
                for (; i < 63; i++)
                {
                    arswCBRPressNGo[i] = arswCBRPressNGo[i + 1];
                }
                arswCBRPressNGo[i] = -1;
            }

            /*Updates the press n go recipes indexes*/
            for (i = 0; i < 64; i++)
            {
                // This runs after the removal so the deleted position itself is gone before the
                // remaining ones are renumbered. Empty entries are -1 and are never greater, so
                // they are left as they are.
                if (arswCBRPressNGo[i] > swRecipeOrder)
                {
                    arswCBRPressNGo[i]--;
                }
            }

            /*Deletes the recipe into the categories*/
            for (i = 0; i < 62; i++)
            {
                if (arclsCBRCategories[i] != null)
                {
                    int j;
                    for (j = 0; j < 64; j++)
                    {
                        // Each group holds up to 64 positions; a group that does not contain the
                        // recipe still needs the renumbering below.
                        if (arclsCBRCategories[i].RecipesIndex[j] == swRecipeOrder)
                        {
                            break;
                        }
                    }
                    if (j < 64)
                    {
                        for (; j < 63; j++)
                        {
                            arclsCBRCategories[i].RecipesIndex[j] = arclsCBRCategories[i].RecipesIndex[j + 1];
                        }
                        arclsCBRCategories[i].RecipesIndex[j] = -1;
                        // ItemsCounts drops only when the recipe was found in this group.
                        arclsCBRCategories[i].ItemsCounts--;
                    }

                    for (j = 0; j < 64; j++)
                    {
                        if (arclsCBRCategories[i].RecipesIndex[j] > swRecipeOrder)
                        {
                            arclsCBRCategories[i].RecipesIndex[j]--;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Same removal for the E2S Star layout: the quick-start list and each group are scanned
        /// over 8 entries, up to 72 groups are visited, and super groups are skipped.
        /// </summary>
        private void vDeleteRecipeE2SStar(short swRecipeOrder)
        {
            int i, j;

            short swRecipeIndexValue;

            /*Deletes the recipe into the CBR repository.*/

            /*Gets the index where the recipe info is placed in the CBR repository*/
            swRecipeIndexValue = arswRecipeOrder[swRecipeOrder];
            arclsCBRRecipes[swRecipeIndexValue] = null;

            /*Fixes the element in the order vector*/
            for (i = swRecipeOrder; i < arswRecipeOrder.Length - 1; i++)
            {
                arswRecipeOrder[i] = arswRecipeOrder[i + 1];
            }
            arswRecipeOrder[i] = -1;

            clsCBRMembersCount.NumRecipes--;

            /*Deletes the recipe from the Reacipe Press N Go, if it exists*/
            for (i = 0; i < 8; i++)
            {
                if (arswCBRPressNGo[i] == swRecipeOrder)
                {
                    break;
                }
            }
            if (i < 64)
            {
                for (; i < 63; i++)
                {
                    arswCBRPressNGo[i] = arswCBRPressNGo[i + 1];
                }
                arswCBRPressNGo[i] = -1;
            }

            /*Updates the press n go recipes indexes*/
            for (i = 0; i < 8; i++)
            {
                if (arswCBRPressNGo[i] > swRecipeOrder)
                {
                    arswCBRPressNGo[i]--;
                }
            }

            /*Deletes the recipe into the categories*/
            for (i = 0; i < 72; i++)
            {
                if (arclsCBRCategories[i] != null && arclsCBRCategories[i].isSuperGroup == false)
                {
                    // Only regular groups store recipe positions here, so super groups are neither
                    // searched nor renumbered.
                    for (j = 0; j < 8; j++)
                    {
                        if (arclsCBRCategories[i].RecipesIndex[j] == swRecipeOrder)
                        {
                            break;
                        }
                    }
                    if (j < 8)
                    {
                        for (; j < 7; j++)
                        {
                            arclsCBRCategories[i].RecipesIndex[j] = arclsCBRCategories[i].RecipesIndex[j + 1];
                        }
                        arclsCBRCategories[i].RecipesIndex[j] = -1;
                        arclsCBRCategories[i].ItemsCounts--;
                    }

                    for (j = 0; j < 8; j++)
                    {
                        if (arclsCBRCategories[i].RecipesIndex[j] > swRecipeOrder)
                        {
                            arclsCBRCategories[i].RecipesIndex[j]--;
                        }
                    }
                }
            }
        }

    }

} 
