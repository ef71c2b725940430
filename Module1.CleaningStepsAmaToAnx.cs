internal partial class Module1
{
	/// <summary>
	/// Writes a fixed list of four frame codes into the caller's buffer, starting at index 0, and
	/// returns 4, the number written. No end marker is stored, so the returned count is the only
	/// record of where the list stops. The pointer must reach at least four writable shorts,
	/// because nothing here checks the buffer's length.
	/// </summary>
	internal unsafe static int ama(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// num is both the next write index and, at return, the entry count. Each store is followed
		// by exactly one increment, so after k stores num equals k and the last entry sits at
		// index k-1.
		int num = 0;
		pswFrameInst[num] = 575;
		num++;
		pswFrameInst[num] = 493;
		num++;
		pswFrameInst[num] = 576;
		num++;
		pswFrameInst[num] = 577;
		num++;
		return num;
	}

	/// <summary>
	/// Same pattern with five entries: it starts with 575 like ama but follows with 494 and three
	/// other codes, returning 5, so the buffer needs five slots.
	/// </summary>
	internal unsafe static int amb(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 575;
		num++;
		pswFrameInst[num] = 494;
		num++;
		pswFrameInst[num] = 578;
		num++;
		pswFrameInst[num] = 579;
		num++;
		pswFrameInst[num] = 580;
		num++;
		return num;
	}

	/// <summary>
	/// Writes nine codes and returns 9, so the buffer must hold at least nine shorts. Its first
	/// value, 492, is also the first value that amd writes.
	/// </summary>
	internal unsafe static int amc(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 492;
		num++;
		pswFrameInst[num] = 493;
		num++;
		pswFrameInst[num] = 766;
		num++;
		pswFrameInst[num] = 310;
		num++;
		pswFrameInst[num] = 497;
		num++;
		pswFrameInst[num] = 498;
		num++;
		pswFrameInst[num] = 582;
		num++;
		pswFrameInst[num] = 499;
		num++;
		pswFrameInst[num] = 583;
		num++;
		return num;
	}

	/// <summary>
	/// Writes ten codes and returns 10. The last one is 259, which also closes many of the lists
	/// further down.
	/// </summary>
	internal unsafe static int amd(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 492;
		num++;
		pswFrameInst[num] = 584;
		num++;
		pswFrameInst[num] = 500;
		num++;
		pswFrameInst[num] = 585;
		num++;
		pswFrameInst[num] = 586;
		num++;
		pswFrameInst[num] = 501;
		num++;
		pswFrameInst[num] = 767;
		num++;
		pswFrameInst[num] = 577;
		num++;
		pswFrameInst[num] = 587;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Writes five codes starting at index 0 and returns 5.
	/// </summary>
	internal unsafe static int ame(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 518;
		num++;
		pswFrameInst[num] = 519;
		num++;
		pswFrameInst[num] = 270;
		num++;
		pswFrameInst[num] = 280;
		num++;
		pswFrameInst[num] = 520;
		num++;
		return num;
	}

	/// <summary>
	/// Writes four codes and returns 4. Its first value, 521, also starts amg, and its third, 523,
	/// also appears third in ami.
	/// </summary>
	internal unsafe static int amf(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 521;
		num++;
		pswFrameInst[num] = 522;
		num++;
		pswFrameInst[num] = 523;
		num++;
		pswFrameInst[num] = 524;
		num++;
		return num;
	}

	/// <summary>
	/// Writes five codes and returns 5, beginning with the same 521 that amf writes first.
	/// </summary>
	internal unsafe static int amg(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 521;
		num++;
		pswFrameInst[num] = 525;
		num++;
		pswFrameInst[num] = 526;
		num++;
		pswFrameInst[num] = 527;
		num++;
		pswFrameInst[num] = 528;
		num++;
		return num;
	}

	/// <summary>
	/// Writes four codes and returns 4. None of its values occur in any other list in this group.
	/// </summary>
	internal unsafe static int amh(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 529;
		num++;
		pswFrameInst[num] = 530;
		num++;
		pswFrameInst[num] = 531;
		num++;
		pswFrameInst[num] = 532;
		num++;
		return num;
	}

	/// <summary>
	/// Writes four codes and returns 4. The third entry, 523, matches the third entry of amf.
	/// </summary>
	internal unsafe static int ami(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 533;
		num++;
		pswFrameInst[num] = 534;
		num++;
		pswFrameInst[num] = 523;
		num++;
		pswFrameInst[num] = 535;
		num++;
		return num;
	}

	/// <summary>
	/// Writes six codes and returns 6.
	/// </summary>
	internal unsafe static int amj(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 392;
		num++;
		pswFrameInst[num] = 574;
		num++;
		pswFrameInst[num] = 393;
		num++;
		pswFrameInst[num] = 296;
		num++;
		pswFrameInst[num] = 294;
		num++;
		pswFrameInst[num] = 536;
		num++;
		return num;
	}

	/// <summary>
	/// Writes eight codes and returns 8. amr writes the same sequence with 540 inserted after 590,
	/// giving nine entries, so a change to one list may need mirroring in the other.
	/// </summary>
	internal unsafe static int amk(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 267;
		num++;
		pswFrameInst[num] = 591;
		num++;
		pswFrameInst[num] = 639;
		num++;
		pswFrameInst[num] = 538;
		num++;
		pswFrameInst[num] = 590;
		num++;
		pswFrameInst[num] = 427;
		num++;
		pswFrameInst[num] = 429;
		num++;
		pswFrameInst[num] = 430;
		num++;
		return num;
	}

	/// <summary>
	/// Writes four codes ending in 259 and returns 4. ams writes the identical list, ane inserts
	/// 219 after the first value, and ant keeps 541 and 543 but swaps in 859 and 860.
	/// </summary>
	internal unsafe static int aml(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 541;
		num++;
		pswFrameInst[num] = 542;
		num++;
		pswFrameInst[num] = 543;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Writes 592, 545, 593, 259 and returns 4. amt, amz and anu produce exactly this list, and anf
	/// appends 640 to it.
	/// </summary>
	internal unsafe static int amm(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 592;
		num++;
		pswFrameInst[num] = 545;
		num++;
		pswFrameInst[num] = 593;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Writes six codes and returns 6. ana produces the same list, and amx differs only in its
	/// first value (602 instead of 606).
	/// </summary>
	internal unsafe static int amn(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 606;
		num++;
		pswFrameInst[num] = 398;
		num++;
		pswFrameInst[num] = 433;
		num++;
		pswFrameInst[num] = 436;
		num++;
		pswFrameInst[num] = 635;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Writes four codes and returns 4; anb produces the identical list.
	/// </summary>
	internal unsafe static int amo(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 605;
		num++;
		pswFrameInst[num] = 636;
		num++;
		pswFrameInst[num] = 620;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Writes two codes and returns 2. anc writes the same pair with 398 between them.
	/// </summary>
	internal unsafe static int amp(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 633;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Writes a single code and returns 1, so only one slot of the buffer is touched; ang likewise
	/// writes just one value.
	/// </summary>
	internal unsafe static int amq(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 617;
		num++;
		return num;
	}

	/// <summary>
	/// Nine-entry variant of amk: it writes the same codes with 540 at index 5, which shifts 427,
	/// 429 and 430 to indexes 6 through 8.
	/// </summary>
	internal unsafe static int amr(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 267;
		num++;
		pswFrameInst[num] = 591;
		num++;
		pswFrameInst[num] = 639;
		num++;
		pswFrameInst[num] = 538;
		num++;
		pswFrameInst[num] = 590;
		num++;
		pswFrameInst[num] = 540;
		num++;
		pswFrameInst[num] = 427;
		num++;
		pswFrameInst[num] = 429;
		num++;
		pswFrameInst[num] = 430;
		num++;
		return num;
	}

	/// <summary>
	/// Produces the same four entries as aml and returns 4.
	/// </summary>
	internal unsafe static int ams(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 541;
		num++;
		pswFrameInst[num] = 542;
		num++;
		pswFrameInst[num] = 543;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Produces the same four entries as amm and returns 4.
	/// </summary>
	internal unsafe static int amt(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 592;
		num++;
		pswFrameInst[num] = 545;
		num++;
		pswFrameInst[num] = 593;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Writes seven codes and returns 7. It contains 433 and 398 in the reverse of the order that
	/// amn and ana use.
	/// </summary>
	internal unsafe static int amu(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 594;
		num++;
		pswFrameInst[num] = 433;
		num++;
		pswFrameInst[num] = 398;
		num++;
		pswFrameInst[num] = 551;
		num++;
		pswFrameInst[num] = 595;
		num++;
		pswFrameInst[num] = 596;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Writes five codes and returns 5. It shares 619 with amw and ends with 596, 259, the same way
	/// amu ends.
	/// </summary>
	internal unsafe static int amv(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 603;
		num++;
		pswFrameInst[num] = 619;
		num++;
		pswFrameInst[num] = 607;
		num++;
		pswFrameInst[num] = 596;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Writes three codes and returns 3.
	/// </summary>
	internal unsafe static int amw(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 598;
		num++;
		pswFrameInst[num] = 619;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Writes six codes and returns 6; this is ana's list with 602 in place of the leading 606.
	/// </summary>
	internal unsafe static int amx(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 602;
		num++;
		pswFrameInst[num] = 433;
		num++;
		pswFrameInst[num] = 398;
		num++;
		pswFrameInst[num] = 436;
		num++;
		pswFrameInst[num] = 635;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Writes seven codes and returns 7. Its run 219, 542, 543 matches the middle of ane.
	/// </summary>
	internal unsafe static int amy(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 613;
		num++;
		pswFrameInst[num] = 620;
		num++;
		pswFrameInst[num] = 219;
		num++;
		pswFrameInst[num] = 542;
		num++;
		pswFrameInst[num] = 543;
		num++;
		pswFrameInst[num] = 612;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Produces the same four entries as amm and returns 4.
	/// </summary>
	internal unsafe static int amz(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 592;
		num++;
		pswFrameInst[num] = 545;
		num++;
		pswFrameInst[num] = 593;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Produces the same six entries as amn and returns 6.
	/// </summary>
	internal unsafe static int ana(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 606;
		num++;
		pswFrameInst[num] = 433;
		num++;
		pswFrameInst[num] = 398;
		num++;
		pswFrameInst[num] = 436;
		num++;
		pswFrameInst[num] = 635;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Produces the same four entries as amo and returns 4.
	/// </summary>
	internal unsafe static int anb(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 605;
		num++;
		pswFrameInst[num] = 636;
		num++;
		pswFrameInst[num] = 620;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Writes three codes and returns 3, which is amp's pair with 398 placed between them.
	/// </summary>
	internal unsafe static int anc(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 633;
		num++;
		pswFrameInst[num] = 398;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Writes five codes and returns 5, which is aml's list with 219 inserted at index 1.
	/// </summary>
	internal unsafe static int ane(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 541;
		num++;
		pswFrameInst[num] = 219;
		num++;
		pswFrameInst[num] = 542;
		num++;
		pswFrameInst[num] = 543;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Writes amm's four codes followed by 640 and returns 5. In this list 259 sits at index 3
	/// rather than at the end.
	/// </summary>
	internal unsafe static int anf(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 592;
		num++;
		pswFrameInst[num] = 545;
		num++;
		pswFrameInst[num] = 593;
		num++;
		pswFrameInst[num] = 259;
		num++;
		pswFrameInst[num] = 640;
		num++;
		return num;
	}

	/// <summary>
	/// Writes the single code 465 and returns 1.
	/// </summary>
	internal unsafe static int ang(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 465;
		num++;
		return num;
	}

	/// <summary>
	/// This is the only method here whose output depends on the options. It writes twelve fixed
	/// codes, then 431 only when PostCleaningCalibration is true, then 793 and 491. The count is
	/// therefore 15 with calibration (12 + 1 + 2) and 14 without, and the buffer must allow for 15.
	/// </summary>
	internal unsafe static int anh(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 783;
		num++;
		pswFrameInst[num] = 784;
		num++;
		pswFrameInst[num] = 785;
		num++;
		pswFrameInst[num] = 786;
		num++;
		pswFrameInst[num] = 787;
		num++;
		pswFrameInst[num] = 788;
		num++;
		pswFrameInst[num] = 789;
		num++;
		pswFrameInst[num] = 298;
		num++;
		pswFrameInst[num] = 299;
		num++;
		pswFrameInst[num] = 790;
		num++;
		pswFrameInst[num] = 791;
		num++;
		pswFrameInst[num] = 792;
		num++;
		// The optional code goes between 792 and 793, so setting the flag moves 793 and 491 one
		// index later. Code reading the result must rely on the returned count rather than a fixed
		// length or fixed positions.
		if (stUserSelections.PostCleaningCalibration)
		{
			pswFrameInst[num] = 431;
			num++;
		}
		pswFrameInst[num] = 793;
		num++;
		pswFrameInst[num] = 491;
		num++;
		return num;
	}

	/// <summary>
	/// Writes the twelve consecutive codes 794 through 805 in ascending order and returns 12.
	/// </summary>
	internal unsafe static int ani(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 794;
		num++;
		pswFrameInst[num] = 795;
		num++;
		pswFrameInst[num] = 796;
		num++;
		pswFrameInst[num] = 797;
		num++;
		pswFrameInst[num] = 798;
		num++;
		pswFrameInst[num] = 799;
		num++;
		pswFrameInst[num] = 800;
		num++;
		pswFrameInst[num] = 801;
		num++;
		pswFrameInst[num] = 802;
		num++;
		pswFrameInst[num] = 803;
		num++;
		pswFrameInst[num] = 804;
		num++;
		pswFrameInst[num] = 805;
		num++;
		return num;
	}

	/// <summary>
	/// Writes the seven consecutive codes 806 through 812 and returns 7. ano also starts with 806.
	/// </summary>
	internal unsafe static int anj(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 806;
		num++;
		pswFrameInst[num] = 807;
		num++;
		pswFrameInst[num] = 808;
		num++;
		pswFrameInst[num] = 809;
		num++;
		pswFrameInst[num] = 810;
		num++;
		pswFrameInst[num] = 811;
		num++;
		pswFrameInst[num] = 812;
		num++;
		return num;
	}

	/// <summary>
	/// Writes nine codes and returns 9. 817 appears twice, at indexes 4 and 6 with 818 between
	/// them; repeated values are stored as they are and not merged.
	/// </summary>
	internal unsafe static int ank(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 813;
		num++;
		pswFrameInst[num] = 814;
		num++;
		pswFrameInst[num] = 815;
		num++;
		pswFrameInst[num] = 816;
		num++;
		pswFrameInst[num] = 817;
		num++;
		pswFrameInst[num] = 818;
		num++;
		pswFrameInst[num] = 817;
		num++;
		pswFrameInst[num] = 819;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Writes four codes and returns 4. Its first value, 299, also appears in anh's fixed part.
	/// </summary>
	internal unsafe static int anl(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 299;
		num++;
		pswFrameInst[num] = 820;
		num++;
		pswFrameInst[num] = 842;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Writes six codes and returns 6. It has 822 at index 1 and 825 near the end, the same two
	/// values found in ann and anp.
	/// </summary>
	internal unsafe static int anm(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 256;
		num++;
		pswFrameInst[num] = 822;
		num++;
		pswFrameInst[num] = 823;
		num++;
		pswFrameInst[num] = 824;
		num++;
		pswFrameInst[num] = 825;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Writes eight codes and returns 8.
	/// </summary>
	internal unsafe static int ann(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 826;
		num++;
		pswFrameInst[num] = 822;
		num++;
		pswFrameInst[num] = 827;
		num++;
		pswFrameInst[num] = 828;
		num++;
		pswFrameInst[num] = 829;
		num++;
		pswFrameInst[num] = 825;
		num++;
		pswFrameInst[num] = 830;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Writes five codes and returns 5.
	/// </summary>
	internal unsafe static int ano(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 806;
		num++;
		pswFrameInst[num] = 831;
		num++;
		pswFrameInst[num] = 832;
		num++;
		pswFrameInst[num] = 833;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Writes seven codes and returns 7.
	/// </summary>
	internal unsafe static int anp(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 835;
		num++;
		pswFrameInst[num] = 836;
		num++;
		pswFrameInst[num] = 822;
		num++;
		pswFrameInst[num] = 839;
		num++;
		pswFrameInst[num] = 824;
		num++;
		pswFrameInst[num] = 825;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Writes three codes and returns 3.
	/// </summary>
	internal unsafe static int anq(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 263;
		num++;
		pswFrameInst[num] = 838;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Writes six codes and returns 6. It opens with 783 like anh and ends with 858.
	/// </summary>
	internal unsafe static int anr(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 783;
		num++;
		pswFrameInst[num] = 591;
		num++;
		pswFrameInst[num] = 298;
		num++;
		pswFrameInst[num] = 854;
		num++;
		pswFrameInst[num] = 855;
		num++;
		pswFrameInst[num] = 858;
		num++;
		return num;
	}

	/// <summary>
	/// Writes five codes and returns 5. Its 858 and 862 also appear in anr and anv.
	/// </summary>
	internal unsafe static int ans(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 856;
		num++;
		pswFrameInst[num] = 857;
		num++;
		pswFrameInst[num] = 796;
		num++;
		pswFrameInst[num] = 858;
		num++;
		pswFrameInst[num] = 862;
		num++;
		return num;
	}

	/// <summary>
	/// Writes five codes and returns 5.
	/// </summary>
	internal unsafe static int ant(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 541;
		num++;
		pswFrameInst[num] = 859;
		num++;
		pswFrameInst[num] = 543;
		num++;
		pswFrameInst[num] = 860;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Produces the same four entries as amm and returns 4.
	/// </summary>
	internal unsafe static int anu(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 592;
		num++;
		pswFrameInst[num] = 545;
		num++;
		pswFrameInst[num] = 593;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Writes five codes and returns 5.
	/// </summary>
	internal unsafe static int anv(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 608;
		num++;
		pswFrameInst[num] = 861;
		num++;
		pswFrameInst[num] = 862;
		num++;
		pswFrameInst[num] = 863;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Writes five codes and returns 5.
	/// </summary>
	internal unsafe static int anw(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 864;
		num++;
		pswFrameInst[num] = 865;
		num++;
		pswFrameInst[num] = 866;
		num++;
		pswFrameInst[num] = 834;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}

	/// <summary>
	/// Writes 867 and then 259 and returns 2, so only two buffer slots are used.
	/// </summary>
	internal unsafe static int anx(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		int num = 0;
		pswFrameInst[num] = 867;
		num++;
		pswFrameInst[num] = 259;
		num++;
		return num;
	}
}
