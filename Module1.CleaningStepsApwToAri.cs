internal partial class Module1
{
	
	/// <summary>
	/// Writes this stage's step ids into the caller's buffer, starting at index 0, and returns how
	/// many it wrote. Every method in this class follows that contract, so the caller must read
	/// exactly the returned count and pass a buffer of at least the maximum count, because nothing
	/// here checks its length. This method writes 6 or 7 entries; for example, the air hood cover
	/// switch with two wipes gives 376, 452, 453, 455, 456, 457, 373, a count of 7.
	/// </summary>
	internal static unsafe int apw(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
			// NRSteps is both the next write index and the running count, so every assignment
			// needs its increment, or the next write would overwrite it.
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 376;
			NRSteps++;

			// The protection entry goes right after the opening entry, so it moves every later
			// entry up by one index.
			if (stUserSelections.PersonalProtection == (int)ES_PersonalProtectionOption.ESPPO_AIRHOOD_COVERSWITCH)
			{
                pswFrameInst[NRSteps] = 452;
				NRSteps++;
			}

			// Exactly one of the three tool branches runs, and each adds four entries. The final
			// else catches every value other than the two wipe options, so CLEANINGSTICK and any
			// unrecognised value both get the 454, 455, 456, 458 sequence rather than nothing.
			if ((int)ES_CleaningToolsOptions.ESCTO_ONEWIPE == stUserSelections.CleaningTools)
			{
                pswFrameInst[NRSteps] = 377;
				NRSteps++;
                pswFrameInst[NRSteps] = 925;
				NRSteps++;
                pswFrameInst[NRSteps] = 288;
				NRSteps++;
                pswFrameInst[NRSteps] = 285;
				NRSteps++;

			}
			else if ((int)ES_CleaningToolsOptions.ESCTO_TWOWIPE == stUserSelections.CleaningTools)
			{
                pswFrameInst[NRSteps] = 453;
				NRSteps++;
                // 455 and 456 appear in all three branches at the same positions; only the first
                // and last of the four tool entries differ between branches.
                pswFrameInst[NRSteps] = 455;
				NRSteps++;
                pswFrameInst[NRSteps] = 456;
				NRSteps++;
                pswFrameInst[NRSteps] = 457;
				NRSteps++;
			}
			else
			{
                pswFrameInst[NRSteps] = 454;
				NRSteps++;
                pswFrameInst[NRSteps] = 455;
				NRSteps++;
                pswFrameInst[NRSteps] = 456;
				NRSteps++;
                pswFrameInst[NRSteps] = 458;
				NRSteps++;
			}
			// The closing 373 is written for any selections, so the count is never below 6.
			pswFrameInst[NRSteps] = 373;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// Fixed three-entry sequence that never reads the selections, so it always gives 713, 268, 277
	/// and a count of 3.
	/// </summary>
	internal static unsafe int apx(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 713;
			NRSteps++;
			pswFrameInst[NRSteps] = 268;
			NRSteps++;
			pswFrameInst[NRSteps] = 277;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// Fixed pair that ignores the selections; aqu writes the same two entries.
	/// </summary>
	internal static unsafe int apy(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 768;
			NRSteps++;
			pswFrameInst[NRSteps] = 294;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// Fixed pair that ignores the selections; aqv writes the same two entries.
	/// </summary>
	internal static unsafe int apz(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 769;
			NRSteps++;
			pswFrameInst[NRSteps] = 393;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// Fixed three entries ending in 259; aqw writes an identical sequence.
	/// </summary>
	internal static unsafe int aqa(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 358;
			NRSteps++;
			pswFrameInst[NRSteps] = 359;
			NRSteps++;
			pswFrameInst[NRSteps] = 259;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// Same shape as aqa, with 360 and 361 in place of 358 and 359; aqx is identical to this one.
	/// </summary>
	internal static unsafe int aqb(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 360;
			NRSteps++;
			pswFrameInst[NRSteps] = 361;
			NRSteps++;
			pswFrameInst[NRSteps] = 259;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// Gives 4 to 6 entries: an opening entry, one tool entry, three fixed entries, and an optional
	/// last entry for the air hood cover switch.
	/// </summary>
	internal static unsafe int aqc(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;

			pswFrameInst[NRSteps] = 394;
			NRSteps++;

			// The switch has no default, so a CleaningTools value outside the three options adds
			// nothing here. For example, an unknown tool without the air hood gives 394, 369, 370,
			// 373, a count of 4.
			switch (stUserSelections.CleaningTools)
			{
				case (int)ES_CleaningToolsOptions.ESCTO_ONEWIPE:
					pswFrameInst[NRSteps] = 375;
					NRSteps++;
					break;
				case (int)ES_CleaningToolsOptions.ESCTO_TWOWIPE:
					pswFrameInst[NRSteps] = 459;
					NRSteps++;
					break;
				case (int)ES_CleaningToolsOptions.ESCTO_CLEANINGSTICK:
					pswFrameInst[NRSteps] = 460;
					NRSteps++;
					break;
			}

			pswFrameInst[NRSteps] = 369;
			NRSteps++;
			pswFrameInst[NRSteps] = 370;
			NRSteps++;
			pswFrameInst[NRSteps] = 373;
			NRSteps++;

            // This check comes after 373, so unlike apw the protection entry 461 goes at the end
            // of the sequence, not near the start.
            if ((int)ES_PersonalProtectionOption.ESPPO_AIRHOOD_COVERSWITCH == stUserSelections.PersonalProtection)
            {
                pswFrameInst[NRSteps] = 461;
                NRSteps++;
            }

		return NRSteps;
	}

	/// <summary>
	/// Always the five consecutive ids 723 to 727, whatever the selections; aqz is identical.
	/// </summary>
	internal static unsafe int aqd(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 723;
			NRSteps++;
			pswFrameInst[NRSteps] = 724;
			NRSteps++;
			pswFrameInst[NRSteps] = 725;
			NRSteps++;
			pswFrameInst[NRSteps] = 726;
			NRSteps++;
			pswFrameInst[NRSteps] = 727;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// Gives 2 to 4 entries: 284, a tool-specific pair, then exactly one cloth entry.
	/// </summary>
	internal static unsafe int aqe(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;

			pswFrameInst[NRSteps] = 284;
			NRSteps++;

			// No default case, so an unknown tool skips the pair and leaves only 284 and the cloth
			// entry.
			switch (stUserSelections.CleaningTools)
			{
				case (int)ES_CleaningToolsOptions.ESCTO_ONEWIPE:
					pswFrameInst[NRSteps] = 290;
					NRSteps++;
					pswFrameInst[NRSteps] = 447;
					NRSteps++;
					break;
				case (int)ES_CleaningToolsOptions.ESCTO_TWOWIPE:
					pswFrameInst[NRSteps] = 445;
					NRSteps++;
					pswFrameInst[NRSteps] = 936;
					NRSteps++;
					break;
				case (int)ES_CleaningToolsOptions.ESCTO_CLEANINGSTICK:
					pswFrameInst[NRSteps] = 446;
					NRSteps++;
					pswFrameInst[NRSteps] = 937;
					NRSteps++;
					break;
			}


            // The cloth choice always adds exactly one entry. Blue and any unlisted colour both
            // fall to the else branch and get 451. For example, two wipes with yellow cloth gives
            // 284, 445, 936, 293, a count of 4.
            if ((int)ES_ClothColorOptions.ESCCO_YELLOW == stUserSelections.ClothColor)
            {
                pswFrameInst[NRSteps] = 293;
                NRSteps++;

            }
            else if ((int)ES_ClothColorOptions.ESCCO_LINT_FREE == stUserSelections.ClothColor)
            {
                pswFrameInst[NRSteps] = 450;
                NRSteps++;
            }
            else
            {
                pswFrameInst[NRSteps] = 451;
                NRSteps++;
            }

		return NRSteps;
	}

	/// <summary>
	/// Gives 3 to 6 entries: 382, an optional tool pair, the fixed 369, 370, then an optional
	/// mouth-mask entry at the end.
	/// </summary>
	internal static unsafe int aqf(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;

			pswFrameInst[NRSteps] = 382;
			NRSteps++;
            switch (stUserSelections.CleaningTools)
            {
                // ONEWIPE and CLEANINGSTICK share the 396, 384 pair through the stacked case
                // labels; an unknown tool writes no pair.
                case (int)ES_CleaningToolsOptions.ESCTO_ONEWIPE:
                case (int)ES_CleaningToolsOptions.ESCTO_CLEANINGSTICK:
                    pswFrameInst[NRSteps] = 396;
                    NRSteps++;
                    pswFrameInst[NRSteps] = 384;
                    NRSteps++;
                    break;
                case (int)ES_CleaningToolsOptions.ESCTO_TWOWIPE:
                    pswFrameInst[NRSteps] = 462;
                    NRSteps++;
                    pswFrameInst[NRSteps] = 463;
                    NRSteps++;
                    break;
            }


            pswFrameInst[NRSteps] = 369;
            NRSteps++;
            pswFrameInst[NRSteps] = 370;
            NRSteps++;

            // Only the mouth-mask option adds 464; the air hood option adds nothing in this
            // method.
            if ((int)ES_PersonalProtectionOption.ESPPO_MOUTHMASK == stUserSelections.PersonalProtection)
            {
                pswFrameInst[NRSteps] = 464;
                NRSteps++;
            }

		return NRSteps;
	}

	/// <summary>
	/// A single fixed entry; the count is always 1.
	/// </summary>
	internal static unsafe int aqg(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 465;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// The longest sequence in this class, 9 to 16 entries, so callers must size the buffer for at
	/// least 16 shorts. For example, CLEANINGSTICK, blue cloth, mouth mask and post-cleaning
	/// calibration give 267, 423, 389, 390, 428, 391, 397, 298, 299, 426, 427, 517, 429, 430, 431,
	/// 491.
	/// </summary>
	internal static unsafe int aqh(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{

			int NRSteps = 0;
			pswFrameInst[NRSteps] = 267;
			NRSteps++;

			// The colour switch has no default, so an unlisted colour writes nothing here.
			switch (stUserSelections.ClothColor)
			{
				case (int)ES_ClothColorOptions.ESCCO_BLUE:
					pswFrameInst[NRSteps] = 423;
					NRSteps++;
					break;
				case (int)ES_ClothColorOptions.ESCCO_LINT_FREE:
					pswFrameInst[NRSteps] = 422;
					NRSteps++;
					break;
				case (int)ES_ClothColorOptions.ESCCO_YELLOW:
					pswFrameInst[NRSteps] = 388;
					NRSteps++;
					break;
			}
			// The two tool checks overlap on CLEANINGSTICK, which gets both 389, 390 and 428.
			// ONEWIPE gets only the pair, TWOWIPE only 428, and an unknown tool gets neither.
			if ((int)ES_CleaningToolsOptions.ESCTO_ONEWIPE == stUserSelections.CleaningTools || (int)ES_CleaningToolsOptions.ESCTO_CLEANINGSTICK == stUserSelections.CleaningTools)
			{
				pswFrameInst[NRSteps] = 389;
				NRSteps++;
				pswFrameInst[NRSteps] = 390;
				NRSteps++;
			}

			if ((int)ES_CleaningToolsOptions.ESCTO_TWOWIPE== stUserSelections.CleaningTools || (int)ES_CleaningToolsOptions.ESCTO_CLEANINGSTICK == stUserSelections.CleaningTools)
			{
				pswFrameInst[NRSteps] = 428;
				NRSteps++;
			}


			pswFrameInst[NRSteps] = 391;
			NRSteps++;
			pswFrameInst[NRSteps] = 397;
			NRSteps++;
			pswFrameInst[NRSteps] = 298;
			NRSteps++;
			pswFrameInst[NRSteps] = 299;
			NRSteps++;
			pswFrameInst[NRSteps] = 426;
			NRSteps++;
			pswFrameInst[NRSteps] = 427;
			NRSteps++;

            pswFrameInst[NRSteps] = 517;
            NRSteps++;


            // Either protection option adds 429. The mouth mask also adds 430 right after it, so
            // the two checks must stay in this order.
            if ((int)ES_PersonalProtectionOption.ESPPO_AIRHOOD_COVERSWITCH == stUserSelections.PersonalProtection || (int)ES_PersonalProtectionOption.ESPPO_MOUTHMASK == stUserSelections.PersonalProtection)
            {
                pswFrameInst[NRSteps] = 429;
                NRSteps++;
            }

			if ((int)ES_PersonalProtectionOption.ESPPO_MOUTHMASK == stUserSelections.PersonalProtection)
			{
				pswFrameInst[NRSteps] = 430;
				NRSteps++;
			}

			// Post-cleaning calibration puts 431 just before the closing 491, which is always
			// written last.
			if (stUserSelections.PostCleaningCalibration)
			{
				pswFrameInst[NRSteps] = 431;
				NRSteps++;
			}


			pswFrameInst[NRSteps] = 491;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// Fixed three entries starting with 1105; the selections are not read.
	/// </summary>
	internal static unsafe int aqi(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 1105;
			NRSteps++;
			pswFrameInst[NRSteps] = 794;
			NRSteps++;
			pswFrameInst[NRSteps] = 796;
			NRSteps++;


		return NRSteps;
	}

	/// <summary>
	/// Gives 6 or 7 entries: 432, the optional mouth-mask entry 433, then 434 to 438.
	/// </summary>
	internal static unsafe int aqj(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 432;
			NRSteps++;

			if ((int)ES_PersonalProtectionOption.ESPPO_MOUTHMASK == stUserSelections.PersonalProtection)
			{
				pswFrameInst[NRSteps] = 433;
				NRSteps++;

			}
			pswFrameInst[NRSteps] = 434;
			NRSteps++;
			pswFrameInst[NRSteps] = 435;
			NRSteps++;
			pswFrameInst[NRSteps] = 436;
			NRSteps++;
			pswFrameInst[NRSteps] = 437;
			NRSteps++;
            pswFrameInst[NRSteps] = 438;
            NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// Gives 8 or 10 entries: five fixed leading entries, a tool pair, then 304, 305, 259. An
	/// unknown tool skips the pair, giving 8.
	/// </summary>
	internal static unsafe int aqk(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 300;
			NRSteps++;
			pswFrameInst[NRSteps] = 764;
			NRSteps++;
			pswFrameInst[NRSteps] = 398;
			NRSteps++;
			pswFrameInst[NRSteps] = 302;
			NRSteps++;
			pswFrameInst[NRSteps] = 303;
			NRSteps++;


			// ONEWIPE and CLEANINGSTICK share 385, 386, and TWOWIPE gets 439, 440. There is no
			// default case.
			switch (stUserSelections.CleaningTools)
			{
				case (int)ES_CleaningToolsOptions.ESCTO_ONEWIPE:
				case (int)ES_CleaningToolsOptions.ESCTO_CLEANINGSTICK:
					pswFrameInst[NRSteps] = 385;
					NRSteps++;
					pswFrameInst[NRSteps] = 386;
					NRSteps++;
					break;
				case (int)ES_CleaningToolsOptions.ESCTO_TWOWIPE:
					pswFrameInst[NRSteps] = 439;
					NRSteps++;
					pswFrameInst[NRSteps] = 440;
					NRSteps++;
					break;

			}

			pswFrameInst[NRSteps] = 304;
			NRSteps++;
			pswFrameInst[NRSteps] = 305;
			NRSteps++;
			pswFrameInst[NRSteps] = 259;
			NRSteps++;


		return NRSteps;
	}

	/// <summary>
	/// Fixed five entries. aql, aqm and aqn all put 822 second and end with 259.
	/// </summary>
	internal static unsafe int aql(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 256;
			NRSteps++;
			pswFrameInst[NRSteps] = 822;
			NRSteps++;
			pswFrameInst[NRSteps] = 257;
			NRSteps++;
			pswFrameInst[NRSteps] = 258;
			NRSteps++;
			pswFrameInst[NRSteps] = 259;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// Fixed five entries in the same layout as aql, with 260, 261, 262 in place of 256, 257, 258.
	/// </summary>
	internal static unsafe int aqm(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 260;
			NRSteps++;
			pswFrameInst[NRSteps] = 822;
			NRSteps++;
			pswFrameInst[NRSteps] = 261;
			NRSteps++;
			pswFrameInst[NRSteps] = 262;
			NRSteps++;
			pswFrameInst[NRSteps] = 259;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// Fixed five entries, identical to aql except for 421 in the third position.
	/// </summary>
	internal static unsafe int aqn(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 256;
			NRSteps++;
			pswFrameInst[NRSteps] = 822;
			NRSteps++;
			pswFrameInst[NRSteps] = 421;
			NRSteps++;
			pswFrameInst[NRSteps] = 258;
			NRSteps++;
			pswFrameInst[NRSteps] = 259;
			NRSteps++;


		return NRSteps;
	}

	/// <summary>
	/// Fixed three entries ending with 259.
	/// </summary>
	internal static unsafe int aqo(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 263;
			NRSteps++;
			pswFrameInst[NRSteps] = 264;
			NRSteps++;
			pswFrameInst[NRSteps] = 259;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// Gives 6 to 8 entries. The mouth-mask entry 433 sits second, before the fixed run 219, 923,
	/// 924, and one tool entry comes before the closing 297, 373.
	/// </summary>
	internal static unsafe int aqp(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 306;
			NRSteps++;

			if ((int)ES_PersonalProtectionOption.ESPPO_MOUTHMASK == stUserSelections.PersonalProtection)
			{
				pswFrameInst[NRSteps] = 433;
				NRSteps++;

			}
			pswFrameInst[NRSteps] = 219;
			NRSteps++;
            pswFrameInst[NRSteps] = 923;
            NRSteps++;
            pswFrameInst[NRSteps] = 924;
            NRSteps++;

			// No default case, so an unknown tool leaves out the tool entry. For example, the
			// mouth mask with an unknown tool gives 306, 433, 219, 923, 924, 297, 373, a count of
			// 7.
			switch (stUserSelections.CleaningTools)
			{
				case (int)ES_CleaningToolsOptions.ESCTO_ONEWIPE:

					pswFrameInst[NRSteps] = 301;
					NRSteps++;
					break;
				case (int)ES_CleaningToolsOptions.ESCTO_TWOWIPE:

					pswFrameInst[NRSteps] = 443;
					NRSteps++;
					break;
				case (int)ES_CleaningToolsOptions.ESCTO_CLEANINGSTICK:

					pswFrameInst[NRSteps] = 444;
					NRSteps++;
					break;
			}

			pswFrameInst[NRSteps] = 297;
			NRSteps++;
			pswFrameInst[NRSteps] = 373;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// Fixed five entries, with 1106 in fourth place; the selections are not read.
	/// </summary>
	internal static unsafe int aqq(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 272;
			NRSteps++;
			pswFrameInst[NRSteps] = 273;
			NRSteps++;
			pswFrameInst[NRSteps] = 274;
			NRSteps++;
			pswFrameInst[NRSteps] = 1106;
			NRSteps++;
			pswFrameInst[NRSteps] = 278;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// Starts like apw with 376 and the optional 452, but writes three tool entries instead of
	/// four. Its switch has no default, so an unknown tool gives only 376 (plus 452) and the
	/// closing 373: 2 to 6 entries in all.
	/// </summary>
	internal static unsafe int aqr(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 376;
			NRSteps++;
            if (stUserSelections.PersonalProtection == (int)ES_PersonalProtectionOption.ESPPO_AIRHOOD_COVERSWITCH)
            {
                pswFrameInst[NRSteps] = 452;
                NRSteps++;
            }

			switch (stUserSelections.CleaningTools)
			{
				// The ONEWIPE run 927, 928, 929 differs from apw's. The other two cases repeat
				// apw's first three tool entries without its fourth.
				case (int)ES_CleaningToolsOptions.ESCTO_ONEWIPE:

					pswFrameInst[NRSteps] = 927;
					NRSteps++;
					pswFrameInst[NRSteps] = 928;
					NRSteps++;
					pswFrameInst[NRSteps] = 929;
					NRSteps++;
					break;
				case (int)ES_CleaningToolsOptions.ESCTO_TWOWIPE:

					pswFrameInst[NRSteps] = 453;
					NRSteps++;
					pswFrameInst[NRSteps] = 455;
					NRSteps++;
					pswFrameInst[NRSteps] = 456;
					NRSteps++;
					break;
				case (int)ES_CleaningToolsOptions.ESCTO_CLEANINGSTICK:

					pswFrameInst[NRSteps] = 454;
					NRSteps++;
					pswFrameInst[NRSteps] = 455;
					NRSteps++;
					pswFrameInst[NRSteps] = 456;
					NRSteps++;
					break;
			}

			pswFrameInst[NRSteps] = 373;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// Gives 5 or 6 entries: the fixed 930 to 933, one tool entry, then 373. The TWOWIPE and
	/// CLEANINGSTICK entries, 457 and 458, match the last tool entries apw writes; ONEWIPE gets 934
	/// instead.
	/// </summary>
	internal static unsafe int aqs(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 930;
			NRSteps++;
			pswFrameInst[NRSteps] = 931;
			NRSteps++;
			pswFrameInst[NRSteps] = 932;
			NRSteps++;
			pswFrameInst[NRSteps] = 933;
			NRSteps++;

			switch (stUserSelections.CleaningTools)
			{
				case (int)ES_CleaningToolsOptions.ESCTO_ONEWIPE:

					pswFrameInst[NRSteps] = 934;
					NRSteps++;
					break;
				case (int)ES_CleaningToolsOptions.ESCTO_TWOWIPE:

					pswFrameInst[NRSteps] = 457;
					NRSteps++;
					break;
				case (int)ES_CleaningToolsOptions.ESCTO_CLEANINGSTICK:

					pswFrameInst[NRSteps] = 458;
					NRSteps++;
					break;
			}

			pswFrameInst[NRSteps] = 373;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// Fixed five entries. Like apx it starts with 713 and has 277 third, but it has 1107 in place
	/// of 268 and two more entries after.
	/// </summary>
	internal static unsafe int aqt(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 713;
			NRSteps++;
			pswFrameInst[NRSteps] = 1107;
			NRSteps++;
			pswFrameInst[NRSteps] = 277;
			NRSteps++;
			pswFrameInst[NRSteps] = 1108;
			NRSteps++;
			pswFrameInst[NRSteps] = 1109;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// The same fixed pair as apy.
	/// </summary>
	internal static unsafe int aqu(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 768;
			NRSteps++;
			pswFrameInst[NRSteps] = 294;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// The same fixed pair as apz.
	/// </summary>
	internal static unsafe int aqv(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{

			int NRSteps = 0;
			pswFrameInst[NRSteps] = 769;
			NRSteps++;
			pswFrameInst[NRSteps] = 393;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// The same fixed three entries as aqa.
	/// </summary>
	internal static unsafe int aqw(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{

			int NRSteps = 0;
			pswFrameInst[NRSteps] = 358;
			NRSteps++;
			pswFrameInst[NRSteps] = 359;
			NRSteps++;
			pswFrameInst[NRSteps] = 259;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// The same fixed three entries as aqb.
	/// </summary>
	internal static unsafe int aqx(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{

			int NRSteps = 0;
			pswFrameInst[NRSteps] = 360;
			NRSteps++;
			pswFrameInst[NRSteps] = 361;
			NRSteps++;
			pswFrameInst[NRSteps] = 259;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// The same as aqc except that ONEWIPE adds 1110 instead of 375. It gives 4 to 6 entries, and
	/// the air hood entry 461 comes last.
	/// </summary>
	internal static unsafe int aqy(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;

			pswFrameInst[NRSteps] = 394;
			NRSteps++;

			switch (stUserSelections.CleaningTools)
			{
				case (int)ES_CleaningToolsOptions.ESCTO_ONEWIPE:

					pswFrameInst[NRSteps] = 1110;
					NRSteps++;
					break;
				case (int)ES_CleaningToolsOptions.ESCTO_TWOWIPE:

					pswFrameInst[NRSteps] = 459;
					NRSteps++;
					break;
				case (int)ES_CleaningToolsOptions.ESCTO_CLEANINGSTICK:

					pswFrameInst[NRSteps] = 460;
					NRSteps++;
					break;
			}

			pswFrameInst[NRSteps] = 369;
			NRSteps++;
			pswFrameInst[NRSteps] = 370;
			NRSteps++;
			pswFrameInst[NRSteps] = 373;
			NRSteps++;

            if ((int)ES_PersonalProtectionOption.ESPPO_AIRHOOD_COVERSWITCH == stUserSelections.PersonalProtection)
            {
                pswFrameInst[NRSteps] = 461;
                NRSteps++;
            }

		return NRSteps;
	}

	/// <summary>
	/// The same five fixed ids, 723 to 727, as aqd.
	/// </summary>
	internal static unsafe int aqz(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 723;
			NRSteps++;
			pswFrameInst[NRSteps] = 724;
			NRSteps++;
			pswFrameInst[NRSteps] = 725;
			NRSteps++;
			pswFrameInst[NRSteps] = 726;
			NRSteps++;
			pswFrameInst[NRSteps] = 727;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// The same as aqe, but 1111 is written after the tool pair and before the cloth entry, giving
	/// 3 to 5 entries.
	/// </summary>
	internal static unsafe int ara(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;

			pswFrameInst[NRSteps] = 284;
			NRSteps++;

			switch (stUserSelections.CleaningTools)
			{
				case (int)ES_CleaningToolsOptions.ESCTO_ONEWIPE:
					pswFrameInst[NRSteps] = 290;
					NRSteps++;
					pswFrameInst[NRSteps] = 447;
					NRSteps++;
					break;
				case (int)ES_CleaningToolsOptions.ESCTO_TWOWIPE:
					pswFrameInst[NRSteps] = 445;
					NRSteps++;
					pswFrameInst[NRSteps] = 936;
					NRSteps++;
					break;
				case (int)ES_CleaningToolsOptions.ESCTO_CLEANINGSTICK:
					pswFrameInst[NRSteps] = 446;
					NRSteps++;
					pswFrameInst[NRSteps] = 937;
					NRSteps++;
					break;
			}
			pswFrameInst[NRSteps] = 1111;
			NRSteps++;

			// Blue and any unlisted colour fall to the else branch and get 451.
			if (stUserSelections.ClothColor == (int)ES_ClothColorOptions.ESCCO_YELLOW)
			{
				pswFrameInst[NRSteps] = 293;
				NRSteps++;

			}
			else if (stUserSelections.ClothColor == (int)ES_ClothColorOptions.ESCCO_LINT_FREE)
			{
				pswFrameInst[NRSteps] = 450;
				NRSteps++;
			}
			else
			{
				pswFrameInst[NRSteps] = 451;
				NRSteps++;
			}

		return NRSteps;
	}

	/// <summary>
	/// Always writes exactly 5 entries. Unlike aqf, the if/else sends every value other than
	/// ONEWIPE and CLEANINGSTICK, including unknown ones, to the 462, 463 pair, and there is no
	/// protection step.
	/// </summary>
	internal static unsafe int arb(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;

			pswFrameInst[NRSteps] = 382;
			NRSteps++;
            if ((int)ES_CleaningToolsOptions.ESCTO_ONEWIPE == stUserSelections.CleaningTools || (int)ES_CleaningToolsOptions.ESCTO_CLEANINGSTICK == stUserSelections.CleaningTools)
            {
                pswFrameInst[NRSteps] = 396;
                NRSteps++;
                pswFrameInst[NRSteps] = 384;
                NRSteps++;
            }
            else
            {
                pswFrameInst[NRSteps] = 462;
                NRSteps++;
                pswFrameInst[NRSteps] = 463;
                NRSteps++;
            }

			pswFrameInst[NRSteps] = 369;
			NRSteps++;
			pswFrameInst[NRSteps] = 370;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// Fixed seven entries ending with 259; the selections are not read.
	/// </summary>
	internal static unsafe int arc(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{

			int NRSteps = 0;
			pswFrameInst[NRSteps] = 307;
			NRSteps++;
			pswFrameInst[NRSteps] = 308;
			NRSteps++;
			pswFrameInst[NRSteps] = 309;
			NRSteps++;
			pswFrameInst[NRSteps] = 765;
			NRSteps++;
			pswFrameInst[NRSteps] = 213;
			NRSteps++;
			pswFrameInst[NRSteps] = 310;
			NRSteps++;
			pswFrameInst[NRSteps] = 259;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// Fixed three entries ending with 259.
	/// </summary>
	internal static unsafe int ard(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{

			int NRSteps = 0;
			pswFrameInst[NRSteps] = 441;
			NRSteps++;
			pswFrameInst[NRSteps] = 442;
			NRSteps++;
			pswFrameInst[NRSteps] = 259;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// Gives 6 or 7 entries, with the mouth-mask entry 464 in second place. The last entry is 424
	/// with post-cleaning calibration or 259 without it, so exactly one of the two is always
	/// written.
	/// </summary>
	internal static unsafe int are(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 311;
			NRSteps++;

			if ((int)ES_PersonalProtectionOption.ESPPO_MOUTHMASK == stUserSelections.PersonalProtection)
            {
                pswFrameInst[NRSteps] = 464;
                NRSteps++;

            }

			pswFrameInst[NRSteps] = 312;
			NRSteps++;
			pswFrameInst[NRSteps] = 313;
			NRSteps++;
			pswFrameInst[NRSteps] = 425;
			NRSteps++;
            pswFrameInst[NRSteps] = 1114;
            NRSteps++;
			if (stUserSelections.PostCleaningCalibration)
			{
				pswFrameInst[NRSteps] = 424;
				NRSteps++;
			}
			else
			{
				pswFrameInst[NRSteps] = 259;
				NRSteps++;
			}

		return NRSteps;
	}

	/// <summary>
	/// A shorter form of aqh, with the same cloth and tool entries but no 391, 517, calibration
	/// entry or closing 491. The air hood option adds nothing here, giving 6 to 12 entries. For
	/// example, ONEWIPE with yellow cloth and no protection gives 267, 388, 389, 390, 397, 298,
	/// 299, 426, 427, a count of 9.
	/// </summary>
	internal static unsafe int arf(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int NRSteps = 0;
		pswFrameInst[NRSteps] = 267;
		NRSteps++;

		switch (stUserSelections.ClothColor)
		{
			case (int)ES_ClothColorOptions.ESCCO_BLUE:
					pswFrameInst[NRSteps] = 423;
					NRSteps++;
					break;
			case (int)ES_ClothColorOptions.ESCCO_LINT_FREE:
					pswFrameInst[NRSteps] = 422;
					NRSteps++;
					break;
			case (int)ES_ClothColorOptions.ESCCO_YELLOW:
					pswFrameInst[NRSteps] = 388;
					NRSteps++;
					break;
		}

		if ((int)ES_CleaningToolsOptions.ESCTO_ONEWIPE == stUserSelections.CleaningTools || (int)ES_CleaningToolsOptions.ESCTO_CLEANINGSTICK == stUserSelections.CleaningTools)
		{
			pswFrameInst[NRSteps] = 389;
			NRSteps++;
			pswFrameInst[NRSteps] = 390;
			NRSteps++;

		}

		if ((int)ES_CleaningToolsOptions.ESCTO_TWOWIPE == stUserSelections.CleaningTools || (int)ES_CleaningToolsOptions.ESCTO_CLEANINGSTICK == stUserSelections.CleaningTools)
		{
			pswFrameInst[NRSteps] = 428;
			NRSteps++;
		}


		pswFrameInst[NRSteps] = 397;
		NRSteps++;
		pswFrameInst[NRSteps] = 298;
		NRSteps++;
		pswFrameInst[NRSteps] = 299;
		NRSteps++;
		pswFrameInst[NRSteps] = 426;
		NRSteps++;
		pswFrameInst[NRSteps] = 427;
		NRSteps++;

		// Here 429 and 430 both depend only on the mouth mask, so they are written together as a
		// pair.
		if ((int)ES_PersonalProtectionOption.ESPPO_MOUTHMASK == stUserSelections.PersonalProtection)
        {
            pswFrameInst[NRSteps] = 429;
            NRSteps++;
            pswFrameInst[NRSteps] = 430;
            NRSteps++;
        }

		return NRSteps;
	}

	/// <summary>
	/// Like aqj but stops after 436, giving 4 or 5 entries.
	/// </summary>
	internal static unsafe int arg(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 432;
			NRSteps++;

			if ((int)ES_PersonalProtectionOption.ESPPO_MOUTHMASK == stUserSelections.PersonalProtection)
            {
                pswFrameInst[NRSteps] = 433;
                NRSteps++;

            }
            pswFrameInst[NRSteps] = 434;
			NRSteps++;
			pswFrameInst[NRSteps] = 435;
			NRSteps++;
			pswFrameInst[NRSteps] = 436;
			NRSteps++;

		return NRSteps;
	}

	/// <summary>
	/// A single fixed entry; the count is always 1.
	/// </summary>
	internal static unsafe int arh(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 475;
			NRSteps++;

		return NRSteps;
	}


	/// <summary>
	/// A single fixed entry; the count is always 1.
	/// </summary>
	internal static unsafe int ari(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
		{
			int NRSteps = 0;
			pswFrameInst[NRSteps] = 469;
			NRSteps++;
		return NRSteps;
	}
}
