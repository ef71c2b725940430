internal partial class Module1
{

	/// <summary>
	/// Writes this step's frame codes into the caller's buffer starting at index 0 and returns how
	/// many it wrote, from 2 to 6 depending on the two selections. For example, CleaningTools 1
	/// with ClothColor 2 writes 284, 295, 445, 448, 293 and returns 5. The buffer needs room for 6
	/// shorts, because pointer writes are not bounds-checked.
	/// </summary>
	internal static unsafe int arj(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// ret is the next free index and, on return, the count. Each method starts writing at
		// index 0, so a caller that chains steps must move its pointer forward by the returned
		// count.
		int ret = 0;

		pswFrameInst[ret++] = 284;
		
		pswFrameInst[ret++] = 295;
		


		// Cleaning Tools
		switch(stUserSelections.CleaningTools)
		{
			// BRUSHES AND CLOTH
			case 0:
				// Each known tool choice adds exactly two codes. A CleaningTools value outside 0
				// to 2 matches no case and adds nothing, which makes the step shorter.
				pswFrameInst[ret++] = 290;
				

				pswFrameInst[ret++] = 447;
				
				break;

			// CLOTH ONLY
			case 1:
				pswFrameInst[ret++] = 445;
				

				pswFrameInst[ret++] = 448;
				
				break;

			// WIPES ONLY
			case 2:
				pswFrameInst[ret++] = 446;
				

				pswFrameInst[ret++] = 449;
				
				break;
		}


		// Cleaning Cloth Color
		switch(stUserSelections.ClothColor)
		{
			// REQ_WHITE_CLOTH
			case 0:
				// The colour switch runs after the tool switch whatever tool was chosen. It adds
				// one code for values 0 to 2 and none for any other value.
				pswFrameInst[ret++] = 451;
				
				break;

			// REQ_BLACK_CLOTH
			case 1:
				pswFrameInst[ret++] = 450;
				
				break;

			// REQ_YELLOW_CLOTH
			case 2:
				pswFrameInst[ret++] = 293;
				
				break;
		}
		

		return ret;
	}


	/// <summary>
	/// Writes five codes in every case, and only the middle pair depends on the tool choice.
	/// </summary>
	internal static unsafe int ark(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int ret = 0;

		pswFrameInst[ret++] = 382;
		

		// Tool choices 0 and 2 share one pair. Every other value, including 1 and out-of-range
		// values, takes the else pair, unlike arj, where an unknown value adds nothing. For
		// example, CleaningTools 1 gives 382, 462, 463, 369, 370.
		if (0 == stUserSelections.CleaningTools || 2 == stUserSelections.CleaningTools)
		{
			pswFrameInst[ret++] = 396;
			

			pswFrameInst[ret++] = 384;
			
		}
		else
		{
			pswFrameInst[ret++] = 462;
			

			pswFrameInst[ret++] = 463;
			
		}


		pswFrameInst[ret++] = 369;
		

		pswFrameInst[ret++] = 370;
		


		return ret;
	}


	/// <summary>
	/// Writes five codes, or six when PersonalProtection equals 1. The optional code goes before
	/// 425 and 259, so those two stay last.
	/// </summary>
	internal static unsafe int arl(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int ret = 0;
	
		pswFrameInst[ret++] = 468;
		

		pswFrameInst[ret++] = 467;
		

		pswFrameInst[ret++] = 296;
		

		// Only the exact value 1 adds the entry; 0 or any other value skips it.
		if( 1 == stUserSelections.PersonalProtection )
		{
			pswFrameInst[ret++] = 464;
			
		}


		pswFrameInst[ret++] = 425;
		 
		

		pswFrameInst[ret++] = 259;
		 

		return ret;
	}


	/// <summary>
	/// stUserSelections is not read, so the result is the fixed run 334 to 337 and the return value
	/// is 4.
	/// </summary>
	internal static unsafe int arm(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int ret = 0;
	
		pswFrameInst[ret++] = 334;
		

		pswFrameInst[ret++] = 335;
		

		pswFrameInst[ret++] = 336;
		

		pswFrameInst[ret++] = 337;
		


		return ret;
	}


	/// <summary>
	/// Like arm, this ignores the selections, writes the consecutive codes 338 to 342 and returns
	/// 5.
	/// </summary>
	internal static unsafe int arn(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int ret = 0;

		pswFrameInst[ret++] = 338;
		

		pswFrameInst[ret++] = 339;
		

		pswFrameInst[ret++] = 340;
		

		pswFrameInst[ret++] = 341;
		

		pswFrameInst[ret++] = 342;
		


		return ret;
	}

	/// <summary>
	/// A fixed list of four codes that does not read the selections; arr writes the same four codes
	/// in the same order.
	/// </summary>
	internal static unsafe int aro(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int ret = 0;

		pswFrameInst[ret++] = 575;
	
		pswFrameInst[ret++] = 493; //REQ_BE_CAREFUL_NOT_DAMAGE

		pswFrameInst[ret++] = 576; //REQ_COVER_WITH_CLOTH

		pswFrameInst[ret++] = 577; //REQ_FLOW_WASHER


		return ret;
	}

	/// <summary>
	/// A fixed list of five codes that does not depend on the selections; ars gives identical
	/// output.
	/// </summary>
	internal static unsafe int arp(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int ret = 0;

		pswFrameInst[ret++] = 575;
	
		pswFrameInst[ret++] = 494; //REQ_DO_NOT_TOUCH
	
		pswFrameInst[ret++] = 578; //REQ_AUTO_RICK
	
		pswFrameInst[ret++] = 579; //REQ_AUTO_R_ARM

		pswFrameInst[ret++] = 580; //REQ_AUTO_F_ARM


		return ret;
	}


	/// <summary>
	/// A fixed list of four codes; returns 4 whatever the selections hold.
	/// </summary>
	internal static unsafe int arq(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int ret = 0;

		pswFrameInst[ret++] = 492;
	
		pswFrameInst[ret++] = 495;

		pswFrameInst[ret++] = 277; 
	
		pswFrameInst[ret++] = 496;


		return ret;
	}


	/// <summary>
	/// Same output as aro: four codes, and the selections are not read.
	/// </summary>
	internal static unsafe int arr(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int ret = 0;

		pswFrameInst[ret++] = 575;
	
		pswFrameInst[ret++] = 493; //REQ_BE_CAREFUL_NOT_DAMAGE

		pswFrameInst[ret++] = 576; //REQ_COVER_WITH_CLOTH

		pswFrameInst[ret++] = 577; //REQ_FLOW_WASHER


		return ret;
	}

	/// <summary>
	/// Same output as arp: five codes, and the selections are not read.
	/// </summary>
	internal static unsafe int ars(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int ret = 0;

		pswFrameInst[ret++] = 575;
	
		pswFrameInst[ret++] = 494; //REQ_DO_NOT_TOUCH
	
		pswFrameInst[ret++] = 578; //REQ_AUTO_RICK
	
		pswFrameInst[ret++] = 579; //REQ_AUTO_R_ARM

		pswFrameInst[ret++] = 580; //REQ_AUTO_F_ARM


		return ret;
	}


	/// <summary>
	/// A fixed list of nine codes, the longest run so far that has no condition, so callers need
	/// room for nine shorts.
	/// </summary>
	internal static unsafe int art(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int ret = 0;

		pswFrameInst[ret++] = 492;
	
		pswFrameInst[ret++] = 493; //REQ_BE_CAREFUL_NOT_DAMAGE

		pswFrameInst[ret++] = 766;
	
		pswFrameInst[ret++] = 310;

		pswFrameInst[ret++] = 497; 
	
		pswFrameInst[ret++] = 498;
	
		pswFrameInst[ret++] = 582;
	
		pswFrameInst[ret++] = 499;//REQ_WIPER_ARM

		pswFrameInst[ret++] = 583;//REQ_AUTO_B_DRUM

		return ret;
	}




	/* DRUM PK */
	internal static unsafe int aru(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Nine fixed codes ending in 259, a closing code that recurs in many later steps.
		int ret = 0;

		pswFrameInst[ret++] = 562;
	
		pswFrameInst[ret++] = 584;

		pswFrameInst[ret++] = 585; //REQ_AUTO_FRONT_PK

		pswFrameInst[ret++] = 586; //REPX_MAKE_SURE_REAR_DOOR

		pswFrameInst[ret++] = 501;

		pswFrameInst[ret++] = 767;
	
		pswFrameInst[ret++] = 577;

		pswFrameInst[ret++] = 587;//REQ_MANUAL_BURNISHING

		pswFrameInst[ret++] = 259;

		return ret;
	}



	/* WIPER PK */
	internal static unsafe int arv(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Four fixed codes, the last being the closing code 259.
		int ret = 0;

		pswFrameInst[ret++] = 529;
	
		pswFrameInst[ret++] = 1112;

		pswFrameInst[ret++] = 1113;

		pswFrameInst[ret++] = 259;


		return ret;
	}



	/* Plcala PK */
	internal static unsafe int arw(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Eight fixed codes; unlike most steps, this one does not end with 259. asd writes the
		// same list with 540 added before 427.
		int ret = 0;

		pswFrameInst[ret++] = 267;
	
		pswFrameInst[ret++] = 591;

		pswFrameInst[ret++] = 639;
	
		pswFrameInst[ret++] = 538;

		pswFrameInst[ret++] = 590;

		pswFrameInst[ret++] = 427; //REPX_REMOVE_GREEN_PLMJIG
	
		pswFrameInst[ret++] = 429; //REPX_INSTALL_PLCALA_PKG
	
		pswFrameInst[ret++] = 430; //REPX_GREEN_PLMJIG_ON_PLCALA

		return ret;
	}



	/* Buff Rod PK */
	internal static unsafe int arx(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Four fixed codes; ase writes the same sequence.
		int ret = 0;

		pswFrameInst[ret++] = 541;
	
		pswFrameInst[ret++] = 542;

		pswFrameInst[ret++] = 543;

		pswFrameInst[ret++] = 259;


		return ret;
	}



	/* Plcala buff rod */
	internal static unsafe int ary(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Four fixed codes; asf and asl write the same sequence, and asq adds a fifth code after
		// it.
		int ret = 0;

		pswFrameInst[ret++] = 592;
	
		pswFrameInst[ret++] = 545;

		pswFrameInst[ret++] = 593;

		pswFrameInst[ret++] = 259;


		return ret;
	}


	/* Jig */
	internal static unsafe int arz(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Six fixed codes; asm differs only in putting 433 before 398.
		int ret = 0;

		pswFrameInst[ret++] = 606;
	
		pswFrameInst[ret++] = 398;

		pswFrameInst[ret++] = 433;
	
		pswFrameInst[ret++] = 436;

		pswFrameInst[ret++] = 635;
	
		pswFrameInst[ret++] = 259;

		return ret;
	}


	/* Buff Pk */
	internal static unsafe int asa(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Four fixed codes; asn writes the same sequence.
		int ret = 0;

		pswFrameInst[ret++] = 605;
	
		pswFrameInst[ret++] = 636;

		pswFrameInst[ret++] = 620;

		pswFrameInst[ret++] = 259;

		return ret;
	}


	//Plcala counter pk
	internal static unsafe int asb(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// The shortest step that ends in the closing code: one code followed by 259, returning 2.
		int ret = 0;

		pswFrameInst[ret++] = 633;


		pswFrameInst[ret++] = 259;



		return ret;
	}


	/* Finishing Stage */
	internal static unsafe int asc(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Writes a single code and returns 1, with no closing 259.
		int ret = 0;
		pswFrameInst[ret++] = 617;


		return ret;
	}

	/* Plcala PK */
	internal static unsafe int asd(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Same first five codes as arw, then 540 before the three trailing codes, giving nine
		// entries.
		int ret = 0;

		pswFrameInst[ret++] = 267;
	
		pswFrameInst[ret++] = 591;

		pswFrameInst[ret++] = 639;
	
		pswFrameInst[ret++] = 538;

		pswFrameInst[ret++] = 590;

		pswFrameInst[ret++] = 540; //REPX_REMOVE_WHITE_PLMJIG

		pswFrameInst[ret++] = 427; //REPX_REMOVE_GREEN_PLMJIG
	
		pswFrameInst[ret++] = 429; //REPX_INSTALL_PLCALA_PKG
	
		pswFrameInst[ret++] = 430; //REPX_GREEN_PLMJIG_ON_PLCALA

		return ret;
	}



	/* Oil Flick PK */
	internal static unsafe int ase(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Output matches arx exactly; asp inserts 219 into the same run.
		int ret = 0;

		pswFrameInst[ret++] = 541;
	
		pswFrameInst[ret++] = 542;

		pswFrameInst[ret++] = 543; //PART_OIL_FLICK_PK

		pswFrameInst[ret++] = 259;


		return ret;
	}


	/* Plcala buff PK */
	internal static unsafe int asf(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Output matches ary: four codes.
		int ret = 0;

		pswFrameInst[ret++] = 592;
	
		pswFrameInst[ret++] = 545;

		pswFrameInst[ret++] = 593;

		pswFrameInst[ret++] = 259;


		return ret;
	}


	/* Detergent PK */
	internal static unsafe int asg(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Seven fixed codes; 433 comes before 398 here, as in asm.
		int ret = 0;

		pswFrameInst[ret++] = 594;
	
		pswFrameInst[ret++] = 433;

		pswFrameInst[ret++] = 398;

		pswFrameInst[ret++] = 551;

		pswFrameInst[ret++] = 595; //PART_DETERGENT_PK

		pswFrameInst[ret++] = 596;

		pswFrameInst[ret++] = 259;


		return ret;
	}


	/* Orange Jig */
	internal static unsafe int ash(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Five fixed codes ending with 259.
		int ret = 0;

		pswFrameInst[ret++] = 603;
	
		pswFrameInst[ret++] = 619;

		pswFrameInst[ret++] = 607;

		pswFrameInst[ret++] = 596;

		pswFrameInst[ret++] = 259;

		return ret;
	}


	// Orange Holder
	internal static unsafe int asi(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Three fixed codes, returning 3.
		int ret = 0;

		pswFrameInst[ret++] = 598;
	
		pswFrameInst[ret++] = 619;

		pswFrameInst[ret++] = 259;

		return ret;
	}


	/* Buff Pk */
	internal static unsafe int asj(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Six fixed codes, the same as asm except for the first code.
		int ret = 0;

		pswFrameInst[ret++] = 602;
	
		pswFrameInst[ret++] = 433;

		pswFrameInst[ret++] = 398;

		pswFrameInst[ret++] = 436;

		pswFrameInst[ret++] = 635;

		pswFrameInst[ret++] = 259;

		return ret;
	}


	// Buff Counter Pk
	internal static unsafe int ask(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Seven fixed codes; 219 sits between 620 and 542.
		int ret = 0;

		pswFrameInst[ret++] = 613;
	
		pswFrameInst[ret++] = 620;

		pswFrameInst[ret++] = 219; //PART_STAIN_BRUSH_PK

		pswFrameInst[ret++] = 542;

		pswFrameInst[ret++] = 543;

		pswFrameInst[ret++] = 612;

		pswFrameInst[ret++] = 259;

		return ret;
	}


	/* Plcala buff PK */
	internal static unsafe int asl(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Same four codes as ary and asf.
		int ret = 0;

		pswFrameInst[ret++] = 592;
	
		pswFrameInst[ret++] = 545;

		pswFrameInst[ret++] = 593;

		pswFrameInst[ret++] = 259;


		return ret;
	}


	/* Jig */
	internal static unsafe int asm(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Six fixed codes; arz has 398 and 433 in the opposite order.
		int ret = 0;

		pswFrameInst[ret++] = 606;
	
		pswFrameInst[ret++] = 433;

		pswFrameInst[ret++] = 398;

		pswFrameInst[ret++] = 436;

		pswFrameInst[ret++] = 635;

		pswFrameInst[ret++] = 259;

		return ret;
	}


	/* Buff Pk */
	internal static unsafe int asn(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Same four codes as asa.
		int ret = 0;

		pswFrameInst[ret++] = 605;
	
		pswFrameInst[ret++] = 636;

		pswFrameInst[ret++] = 620;

		pswFrameInst[ret++] = 259;

		return ret;
	}


	//Buap Counter Pk
	internal static unsafe int aso(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Three fixed codes; asb writes the same list without 398.
		int ret = 0;

		pswFrameInst[ret++] = 633;
	
		pswFrameInst[ret++] = 398;

		pswFrameInst[ret++] = 259;

		return ret;
	}

	/* Oil Flick PK */
	internal static unsafe int asp(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Five fixed codes: the arx sequence with 219 inserted after the first code.
		int ret = 0;

		pswFrameInst[ret++] = 541;
	
		pswFrameInst[ret++] = 219; //PART_STAIN_BRUSH_PK

		pswFrameInst[ret++] = 542;

		pswFrameInst[ret++] = 543; //PART_OIL_FLICK_PK

		pswFrameInst[ret++] = 259;


		return ret;
	}


	/* Plcala buff PK */
	internal static unsafe int asq(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Starts like ary but writes 640 after 259, so 259 is not the last entry and the count is
		// 5.
		int ret = 0;

		pswFrameInst[ret++] = 592;
	
		pswFrameInst[ret++] = 545;

		pswFrameInst[ret++] = 593; //PART_BUFF_PK

		pswFrameInst[ret++] = 259;

		pswFrameInst[ret++] = 640;

		return ret;
	}


	/* Insert Knob */
	internal static unsafe int asr(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// A single code, with a return value of 1.
		int ret = 0;

		pswFrameInst[ret++] = 465;

		return ret;
	}

	/// <summary>
	/// Writes 14 codes, or 15 when PostCleaningCalibration is true, so the buffer needs room for 15
	/// shorts.
	/// </summary>
	internal static unsafe int ass(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int ret = 0;
		
		pswFrameInst[ret++] = 783; //aREQ_FOR_RL
		
		pswFrameInst[ret++] = 784;
		
		pswFrameInst[ret++] = 785;
		
		pswFrameInst[ret++] = 786;
		
		pswFrameInst[ret++] = 787;
		
		pswFrameInst[ret++] = 788;
		
		pswFrameInst[ret++] = 789;
		
		pswFrameInst[ret++] = 298;
		
		pswFrameInst[ret++] = 299;
		
		pswFrameInst[ret++] = 790;
		
		pswFrameInst[ret++] = 791;
		
		pswFrameInst[ret++] = 792; //REQ_SET_PART_CODE_BUFF
		

		// PostCleaningCalibration is read as a boolean, and the extra code goes between 792 and
		// 793 only when it is true. For example, false ends the list with 792, 793, 491.
		if (stUserSelections.PostCleaningCalibration)
		{
			pswFrameInst[ret++] = 431; //REQ_AUTO_CALIB_BOARD
		}


		pswFrameInst[ret++] = 793;
		
		pswFrameInst[ret++] = 491;
		return ret;
	}


	/// <summary>
	/// Twelve fixed codes, 794 to 805 in order; the selections are not read.
	/// </summary>
	internal static unsafe int ast(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int ret = 0;

		pswFrameInst[ret++] = 794; //TITLE_REPAIRING_BUFFS

		pswFrameInst[ret++] = 795;

		pswFrameInst[ret++] = 796;

		pswFrameInst[ret++] = 797;

		pswFrameInst[ret++] = 798;

		pswFrameInst[ret++] = 799;

		pswFrameInst[ret++] = 800;

		pswFrameInst[ret++] = 801;

		pswFrameInst[ret++] = 802;

		pswFrameInst[ret++] = 803;

		pswFrameInst[ret++] = 804;

		pswFrameInst[ret++] = 805;
		return ret;
	}

	/* Dry Clothes */
	internal static unsafe int asu(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Seven consecutive codes from 806 to 812, returning 7.
		int ret = 0;

		pswFrameInst[ret++] = 806; //TITLE_DRY_CLOTHES

		pswFrameInst[ret++] = 807;

		pswFrameInst[ret++] = 808; //REQ_TURN_ON_POWER
	
		pswFrameInst[ret++] = 809;
		
		pswFrameInst[ret++] = 810;
		
		pswFrameInst[ret++] = 811;
		
		pswFrameInst[ret++] = 812; //REQ_IN_ORDER_TO_PREVENT_RUST
		
		return ret;
	}

	/* Clean Spray Nozzle */
	internal static unsafe int asv(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Nine fixed codes. 817 is written twice, at indexes 4 and 6, so the count is 9 rather
		// than the number of distinct codes.
		int ret = 0;

		pswFrameInst[ret++] = 813;
		
		pswFrameInst[ret++] = 814; //REQ_BUFF_SPRAY_NOZZL_WITH_AIR
		
		pswFrameInst[ret++] = 815;
		
		pswFrameInst[ret++] = 816; //REQ_CLEAN_BUFF_SPRAY_NOZZLE
		
		pswFrameInst[ret++] = 817;
		
		pswFrameInst[ret++] = 818;
		
		pswFrameInst[ret++] = 817;
		
		pswFrameInst[ret++] = 819;
		
		pswFrameInst[ret++] = 259;
		
		return ret;
	}

	/* Buff Pk Change */
	internal static unsafe int asw(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Four fixed codes ending in 259.
		int ret = 0;

		pswFrameInst[ret++] = 299;
		
		pswFrameInst[ret++] = 820; //SERV_REPX_PROD_BUFF_PK
		
		pswFrameInst[ret++] = 842; //REPX_INSTALL_PROD_BUFF_PK
		
		pswFrameInst[ret++] = 259;
		
		return ret;
	}

	/* Check Drive Hole */
	internal static unsafe int asx(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Six fixed codes; 822 and 825 also appear in asy and ata.
		int ret = 0;

		pswFrameInst[ret++] = 256;
		
		pswFrameInst[ret++] = 822; //SERV_REPX_CLNBUFF_MOTOR
		
		pswFrameInst[ret++] = 823;
		
		pswFrameInst[ret++] = 824;
		
		pswFrameInst[ret++] = 825; //SERV_WETCLNB_MOTOR
		
		pswFrameInst[ret++] = 259;
		
		return ret;
	}

	/* Burnishing Seal PK */
	internal static unsafe int asy(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Eight fixed codes ending in 259.
		int ret = 0;

		pswFrameInst[ret++] = 826; //REQ_SERV_REPX_CLNBUFF_WIPERB_ASM
		
		pswFrameInst[ret++] = 822;
		
		pswFrameInst[ret++] = 827;
		
		pswFrameInst[ret++] = 828;
		
		pswFrameInst[ret++] = 829;

		pswFrameInst[ret++] = 825; //SERV_WETCLNB_MOTOR
		
		pswFrameInst[ret++] = 830; //REPX_BURNISHING_SEAL_PK
		
		pswFrameInst[ret++] = 259;
		
		return ret;
	}

	/* Replace Spray Nozzle */
	internal static unsafe int asz(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Five fixed codes, opening with 806, the same first code as asu.
		int ret = 0;

		pswFrameInst[ret++] = 806;
		
		pswFrameInst[ret++] = 831; //REPLC_BUFF_SPRAY_NOZZLE
		
		pswFrameInst[ret++] = 832;
		
		pswFrameInst[ret++] = 833; //REQ_AUTO_DRYING
		
		pswFrameInst[ret++] = 259;
		
		return ret;
	}

	/* Cleaning Buff Flick PK */
	internal static unsafe int ata(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Seven fixed codes; 822, 824 and 825 recur here from asx.
		int ret = 0;

		pswFrameInst[ret++] = 835;
		
		pswFrameInst[ret++] = 836;
		
		pswFrameInst[ret++] = 822; /* MSG_SERV_REPX_CLNBUFF_MOTOR */
		
		pswFrameInst[ret++] = 839; /* SERV_REPLACE_CB_FLICK_PK */
		
		pswFrameInst[ret++] = 824;
		
		pswFrameInst[ret++] = 825;
		
		pswFrameInst[ret++] = 259;
		
		return ret;
	}

	/* Replace Undue Stain Block */
	internal static unsafe int atb(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Three fixed codes, returning 3.
		int ret = 0;

		pswFrameInst[ret++] = 263;
		
		pswFrameInst[ret++] = 838;
		
		pswFrameInst[ret++] = 259;
		
		return ret;
	}

	/// <summary>
	/// Six fixed codes that open with 783 like ass and have no closing 259.
	/// </summary>
	internal static unsafe int atc(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int ret = 0;

		pswFrameInst[ret++] = 783; //aREQ_FOR_RL

		pswFrameInst[ret++] = 591;

		pswFrameInst[ret++] = 298;

		pswFrameInst[ret++] = 854; //SERV_REPX_ROTATING_TABLE_ASM

		pswFrameInst[ret++] = 855; //SERV_ROTATING_TABLE_MOTOR

		pswFrameInst[ret++] = 858;
		return ret;
	}
}
