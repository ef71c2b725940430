internal partial class Module1
{
    /// <summary>
    /// Writes a fixed run of five short codes into the caller's buffer, from index 0 upwards, and
    /// returns 5, the number of slots filled. The method does no bounds check, so pswFrameInst must
    /// point at room for at least five shorts. stUserSelections is not read here. The same holds
    /// for every method down to avd, except auh, which reads the options struct to choose one
    /// element.
    /// </summary>
    internal static unsafe int atd(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        // num is both the count of codes written so far and the index of the next free slot, so
        // each store is followed by num++. After the last increment it equals the length of the
        // run.
        int num = 0;
        *pswFrameInst = 0x358;
        num++;
        *(pswFrameInst + num) = 0x359;
        num++;
        *(pswFrameInst + num) = 0x31c;
        num++;
        *(pswFrameInst + num) = 0x35a;
        num++;
        *(pswFrameInst + num) = 0x35e;
        num++;
        // The returned count lets a caller advance its own write pointer by this amount and then
        // append the next run directly after it.
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes five codes and returns 5. The literal 860 is decimal notation for 0x35c, so the
    /// stored values are 0x21d, 0x35b, 0x21f, 0x35c, 0x103. The run ends with 0x103, as the runs of
    /// many later methods do.
    /// </summary>
    internal static unsafe int ate(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x21d;
        num++;
        *(pswFrameInst + num) = 0x35b;
        num++;
        *(pswFrameInst + num) = 0x21f;
        num++;
        *(pswFrameInst + num) = 860;
        num++;
        *(pswFrameInst + num) = 0x103;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes the four codes 0x250, 0x221, 0x251, 0x103 into the buffer and returns 4, so the
    /// caller needs room for four shorts.
    /// </summary>
    internal static unsafe int atf(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x250;
        num++;
        *(pswFrameInst + num) = 0x221;
        num++;
        *(pswFrameInst + num) = 0x251;
        num++;
        *(pswFrameInst + num) = 0x103;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes 0x260, 0x35d, 0x35e, 0x35f, 0x103 and returns 5. The second through fourth values are
    /// consecutive codes.
    /// </summary>
    internal static unsafe int atg(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x260;
        num++;
        *(pswFrameInst + num) = 0x35d;
        num++;
        *(pswFrameInst + num) = 0x35e;
        num++;
        *(pswFrameInst + num) = 0x35f;
        num++;
        *(pswFrameInst + num) = 0x103;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes five codes ending in 0x103 and returns 5. The fourth value, 0x342, is the only one
    /// that breaks the consecutive run 0x360 to 0x362.
    /// </summary>
    internal static unsafe int ath(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x360;
        num++;
        *(pswFrameInst + num) = 0x361;
        num++;
        *(pswFrameInst + num) = 0x362;
        num++;
        *(pswFrameInst + num) = 0x342;
        num++;
        *(pswFrameInst + num) = 0x103;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes the shortest run with a trailing 0x103, just 0x363 and 0x103, and returns 2.
    /// </summary>
    internal static unsafe int ati(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x363;
        num++;
        *(pswFrameInst + num) = 0x103;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes four codes starting with 0x23f and returns 4. There is no trailing 0x103 here, so the
    /// run length comes only from the return value.
    /// </summary>
    internal static unsafe int atj(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x23f;
        num++;
        *(pswFrameInst + num) = 0x1ed;
        num++;
        *(pswFrameInst + num) = 0x240;
        num++;
        *(pswFrameInst + num) = 0x241;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes five codes and returns 5. It starts with 0x23f, the same first code as atj. 580 is
    /// decimal for 0x244, so the last three values, 0x242 to 0x244, are consecutive.
    /// </summary>
    internal static unsafe int atk(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x23f;
        num++;
        *(pswFrameInst + num) = 0x1ee;
        num++;
        *(pswFrameInst + num) = 0x242;
        num++;
        *(pswFrameInst + num) = 0x243;
        num++;
        *(pswFrameInst + num) = 580;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes nine codes and returns 9, the second-longest run in this class. It starts with 0x1ec,
    /// as atm does. The value 0x136 here is the same code that auc writes in decimal as 310.
    /// </summary>
    internal static unsafe int atl(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x1ec;
        num++;
        *(pswFrameInst + num) = 0x1ed;
        num++;
        *(pswFrameInst + num) = 0x2fe;
        num++;
        *(pswFrameInst + num) = 0x136;
        num++;
        *(pswFrameInst + num) = 0x1f1;
        num++;
        *(pswFrameInst + num) = 0x1f2;
        num++;
        *(pswFrameInst + num) = 0x246;
        num++;
        *(pswFrameInst + num) = 0x1f3;
        num++;
        *(pswFrameInst + num) = 0x247;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes ten codes ending with 0x103 and returns 10. The literal 500 is decimal for 0x1f4. The
    /// whole run is 0x1ec, 0x248, 0x1f4, 0x249, 0x24a, 0x1f5, 0x2ff, 0x241, 0x24b, 0x103.
    /// </summary>
    internal static unsafe int atm(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x1ec;
        num++;
        *(pswFrameInst + num) = 0x248;
        num++;
        *(pswFrameInst + num) = 500;
        num++;
        *(pswFrameInst + num) = 0x249;
        num++;
        *(pswFrameInst + num) = 0x24a;
        num++;
        *(pswFrameInst + num) = 0x1f5;
        num++;
        *(pswFrameInst + num) = 0x2ff;
        num++;
        *(pswFrameInst + num) = 0x241;
        num++;
        *(pswFrameInst + num) = 0x24b;
        num++;
        *(pswFrameInst + num) = 0x103;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes the three consecutive codes 0x364, 0x365, 0x366 and returns 3.
    /// </summary>
    internal static unsafe int atn(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x364;
        num++;
        *(pswFrameInst + num) = 0x365;
        num++;
        *(pswFrameInst + num) = 0x366;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes six codes and returns 6. aum writes the same first, third, fourth and sixth values
    /// but differs in the second and fifth positions.
    /// </summary>
    internal static unsafe int ato(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x367;
        num++;
        *(pswFrameInst + num) = 0x368;
        num++;
        *(pswFrameInst + num) = 0x369;
        num++;
        *(pswFrameInst + num) = 0x36a;
        num++;
        *(pswFrameInst + num) = 0x36b;
        num++;
        *(pswFrameInst + num) = 0x36c;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes six codes ending in 0x103 and returns 6. The second and fifth values, 0x368 and
    /// 0x36b, also appear at the same positions in ato.
    /// </summary>
    internal static unsafe int atp(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x36d;
        num++;
        *(pswFrameInst + num) = 0x368;
        num++;
        *(pswFrameInst + num) = 0x36e;
        num++;
        *(pswFrameInst + num) = 0x36f;
        num++;
        *(pswFrameInst + num) = 0x36b;
        num++;
        *(pswFrameInst + num) = 0x103;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes seven codes and returns 7. atw writes the same first six values without the trailing
    /// 0x103 and returns 6.
    /// </summary>
    internal static unsafe int atq(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x110;
        num++;
        *(pswFrameInst + num) = 0x111;
        num++;
        *(pswFrameInst + num) = 0x370;
        num++;
        *(pswFrameInst + num) = 0x113;
        num++;
        *(pswFrameInst + num) = 0x371;
        num++;
        *(pswFrameInst + num) = 0x366;
        num++;
        *(pswFrameInst + num) = 0x103;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes six codes and returns 6. aup writes exactly the same sequence, so a change to one
    /// does not carry over to the other.
    /// </summary>
    internal static unsafe int atr(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x372;
        num++;
        *(pswFrameInst + num) = 0x368;
        num++;
        *(pswFrameInst + num) = 0x373;
        num++;
        *(pswFrameInst + num) = 0x374;
        num++;
        *(pswFrameInst + num) = 0x375;
        num++;
        *(pswFrameInst + num) = 0x376;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes four codes and returns 4. The literal 888 is decimal for 0x378, giving 0x377, 0x378,
    /// 0x379, 0x376. auq is the same run with 0x44d inserted before the last value.
    /// </summary>
    internal static unsafe int ats(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x377;
        num++;
        *(pswFrameInst + num) = 888;
        num++;
        *(pswFrameInst + num) = 0x379;
        num++;
        *(pswFrameInst + num) = 0x376;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes six codes ending with 0x103 and returns 6. The literal 890 is decimal for 0x37a, so
    /// the first three values, 0x37a to 0x37c, are consecutive.
    /// </summary>
    internal static unsafe int att(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 890;
        num++;
        *(pswFrameInst + num) = 0x37b;
        num++;
        *(pswFrameInst + num) = 0x37c;
        num++;
        *(pswFrameInst + num) = 0x376;
        num++;
        *(pswFrameInst + num) = 0x37d;
        num++;
        *(pswFrameInst + num) = 0x103;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes 0x37e, 0x37f, 0x126, 0x380, 0x103 and returns 5. The same 0x126 code appears in atz,
    /// aun, aut and avc.
    /// </summary>
    internal static unsafe int atu(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x37e;
        num++;
        *(pswFrameInst + num) = 0x37f;
        num++;
        *(pswFrameInst + num) = 0x126;
        num++;
        *(pswFrameInst + num) = 0x380;
        num++;
        *(pswFrameInst + num) = 0x103;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes 0x381, 0x382, 0x103 and returns 3.
    /// </summary>
    internal static unsafe int atv(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x381;
        num++;
        *(pswFrameInst + num) = 0x382;
        num++;
        *(pswFrameInst + num) = 0x103;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes the first six codes of atq without its trailing 0x103 and returns 6. A caller that
    /// swaps one method for the other changes the run length by one.
    /// </summary>
    internal static unsafe int atw(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x110;
        num++;
        *(pswFrameInst + num) = 0x111;
        num++;
        *(pswFrameInst + num) = 0x370;
        num++;
        *(pswFrameInst + num) = 0x113;
        num++;
        *(pswFrameInst + num) = 0x371;
        num++;
        *(pswFrameInst + num) = 0x366;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes five codes and returns 5. ava shares the first four values but ends with 0x376 and
    /// 0x103 instead of 0x371.
    /// </summary>
    internal static unsafe int atx(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x385;
        num++;
        *(pswFrameInst + num) = 0x386;
        num++;
        *(pswFrameInst + num) = 0x387;
        num++;
        *(pswFrameInst + num) = 0x388;
        num++;
        *(pswFrameInst + num) = 0x371;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes 0x38a, 0x38b, 0x371 and returns 3. It ends on the same 0x371 code as atx.
    /// </summary>
    internal static unsafe int aty(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x38a;
        num++;
        *(pswFrameInst + num) = 0x38b;
        num++;
        *(pswFrameInst + num) = 0x371;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes 0x126 twice and then 0x103, and returns 3. The duplicate first two entries are
    /// distinct slots, so the count still includes both.
    /// </summary>
    internal static unsafe int atz(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x126;
        num++;
        *(pswFrameInst + num) = 0x126;
        num++;
        *(pswFrameInst + num) = 0x103;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes three codes and returns 3. The literal 360 is decimal for 0x168, so the first two
    /// values, 0x168 and 0x169, are consecutive.
    /// </summary>
    internal static unsafe int aua(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 360;
        num++;
        *(pswFrameInst + num) = 0x169;
        num++;
        *(pswFrameInst + num) = 0x103;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes six codes ending with 0x103 and returns 6. 910 is decimal for 0x38e, so the first
    /// four values run from 0x38c to 0x38f.
    /// </summary>
    internal static unsafe int aub(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x38c;
        num++;
        *(pswFrameInst + num) = 0x38d;
        num++;
        *(pswFrameInst + num) = 910;
        num++;
        *(pswFrameInst + num) = 0x38f;
        num++;
        *(pswFrameInst + num) = 0x380;
        num++;
        *(pswFrameInst + num) = 0x103;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes six codes and returns 6. 310 is decimal for 0x136, so the values are 0x133, 0x134,
    /// 0x135, 0xd5, 0x136, 0x103. The 0xd5 code also closes the run in avb.
    /// </summary>
    internal static unsafe int auc(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x133;
        num++;
        *(pswFrameInst + num) = 0x134;
        num++;
        *(pswFrameInst + num) = 0x135;
        num++;
        *(pswFrameInst + num) = 0xd5;
        num++;
        *(pswFrameInst + num) = 310;
        num++;
        *(pswFrameInst + num) = 0x103;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes 0x1b9, 0x1ba, 0x103 and returns 3.
    /// </summary>
    internal static unsafe int aud(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x1b9;
        num++;
        *(pswFrameInst + num) = 0x1ba;
        num++;
        *(pswFrameInst + num) = 0x103;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes 0x117, 0x34c, 0x32c and returns 3. The second value, 0x34c, is also the second value
    /// of auk.
    /// </summary>
    internal static unsafe int aue(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x117;
        num++;
        *(pswFrameInst + num) = 0x34c;
        num++;
        *(pswFrameInst + num) = 0x32c;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes the five consecutive codes 0x34d through 0x351 and returns 5. aul begins with the
    /// same 0x34d.
    /// </summary>
    internal static unsafe int auf(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x34d;
        num++;
        *(pswFrameInst + num) = 0x34e;
        num++;
        *(pswFrameInst + num) = 0x34f;
        num++;
        *(pswFrameInst + num) = 0x350;
        num++;
        *(pswFrameInst + num) = 0x351;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes five codes and returns 5. 850 is decimal for 0x352, so the first four values, 0x352
    /// to 0x355, are consecutive, followed by 0x103.
    /// </summary>
    internal static unsafe int aug(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 850;
        num++;
        *(pswFrameInst + num) = 0x353;
        num++;
        *(pswFrameInst + num) = 0x354;
        num++;
        *(pswFrameInst + num) = 0x355;
        num++;
        *(pswFrameInst + num) = 0x103;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes four fixed codes followed by one chosen from stUserSelections, so the result is
    /// always 5 whichever branch runs.
    /// </summary>
    internal static unsafe int auh(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x390;
        num++;
        *(pswFrameInst + num) = 0x391;
        num++;
        *(pswFrameInst + num) = 0x392;
        num++;
        *(pswFrameInst + num) = 0x393;
        num++;
        // When PostCleaningCalibration is true, the fifth slot gets 0x1a8 instead of the 0x103
        // that ends many other runs. Both branches write exactly one element, so buffer size and
        // return value do not depend on the option.
        if (stUserSelections.PostCleaningCalibration)
        {
            *(pswFrameInst + num) = 0x1a8;
            num++;
        }
        else
        {
            *(pswFrameInst + num) = 0x103;
            num++;
        }
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes eleven codes and returns 11, the longest run in this class, so the buffer needs at
    /// least eleven shorts. 390 is decimal for 0x186, which follows 0x185 in the third slot.
    /// </summary>
    internal static unsafe int aui(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x10b;
        num++;
        *(pswFrameInst + num) = 0x443;
        num++;
        *(pswFrameInst + num) = 0x185;
        num++;
        *(pswFrameInst + num) = 390;
        num++;
        *(pswFrameInst + num) = 0x437;
        num++;
        *(pswFrameInst + num) = 0x447;
        num++;
        *(pswFrameInst + num) = 0x448;
        num++;
        *(pswFrameInst + num) = 0x314;
        num++;
        *(pswFrameInst + num) = 0x1aa;
        num++;
        *(pswFrameInst + num) = 0x1ab;
        num++;
        *(pswFrameInst + num) = 0x449;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes 0x110, 0x111, 0x112, 0x113, 0x116 and returns 5. auo and auz write the identical
    /// sequence, and atq and atw share its first, second and fourth values.
    /// </summary>
    internal static unsafe int auj(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x110;
        num++;
        *(pswFrameInst + num) = 0x111;
        num++;
        *(pswFrameInst + num) = 0x112;
        num++;
        *(pswFrameInst + num) = 0x113;
        num++;
        *(pswFrameInst + num) = 0x116;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes 0x364 and 0x34c and returns 2. The first value is also the first value of atn.
    /// </summary>
    internal static unsafe int auk(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x364;
        num++;
        *(pswFrameInst + num) = 0x34c;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes 0x34d and 0x44a and returns 2.
    /// </summary>
    internal static unsafe int aul(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x34d;
        num++;
        *(pswFrameInst + num) = 0x44a;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes six codes and returns 6. It matches ato except in the second slot (0x445 instead of
    /// 0x368) and the fifth (0x44b instead of 0x36b).
    /// </summary>
    internal static unsafe int aum(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x367;
        num++;
        *(pswFrameInst + num) = 0x445;
        num++;
        *(pswFrameInst + num) = 0x369;
        num++;
        *(pswFrameInst + num) = 0x36a;
        num++;
        *(pswFrameInst + num) = 0x44b;
        num++;
        *(pswFrameInst + num) = 0x36c;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes 0x300 and 0x126 and returns 2. aut and avc write exactly the same two values.
    /// </summary>
    internal static unsafe int aun(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x300;
        num++;
        *(pswFrameInst + num) = 0x126;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes the same five codes as auj and auz and returns 5.
    /// </summary>
    internal static unsafe int auo(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x110;
        num++;
        *(pswFrameInst + num) = 0x111;
        num++;
        *(pswFrameInst + num) = 0x112;
        num++;
        *(pswFrameInst + num) = 0x113;
        num++;
        *(pswFrameInst + num) = 0x116;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes the same six codes as atr and returns 6.
    /// </summary>
    internal static unsafe int aup(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x372;
        num++;
        *(pswFrameInst + num) = 0x368;
        num++;
        *(pswFrameInst + num) = 0x373;
        num++;
        *(pswFrameInst + num) = 0x374;
        num++;
        *(pswFrameInst + num) = 0x375;
        num++;
        *(pswFrameInst + num) = 0x376;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes five codes and returns 5. It is the ats sequence with 0x44d added before the final
    /// 0x376, so it needs one more slot than ats.
    /// </summary>
    internal static unsafe int auq(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x377;
        num++;
        *(pswFrameInst + num) = 0x378;
        num++;
        *(pswFrameInst + num) = 0x379;
        num++;
        *(pswFrameInst + num) = 0x44d;
        num++;
        *(pswFrameInst + num) = 0x376;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes 0x438, 0x439, 0x376 and returns 3. 0x376 is also the last or near-last value of atr,
    /// ats, att, aup, auq, ava and avb.
    /// </summary>
    internal static unsafe int aur(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x438;
        num++;
        *(pswFrameInst + num) = 0x439;
        num++;
        *(pswFrameInst + num) = 0x376;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes 0x2c9, 0x10c, 0x115 and returns 3.
    /// </summary>
    internal static unsafe int aus(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x2c9;
        num++;
        *(pswFrameInst + num) = 0x10c;
        num++;
        *(pswFrameInst + num) = 0x115;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes the same two codes as aun and avc and returns 2.
    /// </summary>
    internal static unsafe int aut(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x300;
        num++;
        *(pswFrameInst + num) = 0x126;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes 0x301 and 0x189 and returns 2.
    /// </summary>
    internal static unsafe int auu(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x301;
        num++;
        *(pswFrameInst + num) = 0x189;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes four codes and returns 4. 370 is decimal for 0x172, so the run is 0x18a, 0x177,
    /// 0x172, 0x175. auy also places 0x172 in its fourth slot.
    /// </summary>
    internal static unsafe int auv(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x18a;
        num++;
        *(pswFrameInst + num) = 0x177;
        num++;
        *(pswFrameInst + num) = 370;
        num++;
        *(pswFrameInst + num) = 0x175;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes the five consecutive codes 0x2d3 through 0x2d7 and returns 5.
    /// </summary>
    internal static unsafe int auw(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x2d3;
        num++;
        *(pswFrameInst + num) = 0x2d4;
        num++;
        *(pswFrameInst + num) = 0x2d5;
        num++;
        *(pswFrameInst + num) = 0x2d6;
        num++;
        *(pswFrameInst + num) = 0x2d7;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes 0x11c, 0x122, 0x1bf, 0x446, 0x44c and returns 5.
    /// </summary>
    internal static unsafe int aux(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x11c;
        num++;
        *(pswFrameInst + num) = 0x122;
        num++;
        *(pswFrameInst + num) = 0x1bf;
        num++;
        *(pswFrameInst + num) = 0x446;
        num++;
        *(pswFrameInst + num) = 0x44c;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes four codes and returns 4. The last one, written as decimal 370, is 0x172, the same
    /// code as the third value of auv.
    /// </summary>
    internal static unsafe int auy(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x17e;
        num++;
        *(pswFrameInst + num) = 0x18c;
        num++;
        *(pswFrameInst + num) = 0x180;
        num++;
        *(pswFrameInst + num) = 370;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes the same five codes as auj and auo and returns 5.
    /// </summary>
    internal static unsafe int auz(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x110;
        num++;
        *(pswFrameInst + num) = 0x111;
        num++;
        *(pswFrameInst + num) = 0x112;
        num++;
        *(pswFrameInst + num) = 0x113;
        num++;
        *(pswFrameInst + num) = 0x116;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes six codes and returns 6. The first four match atx, followed by 0x376 and 0x103 in
    /// place of atx's single trailing 0x371.
    /// </summary>
    internal static unsafe int ava(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x385;
        num++;
        *(pswFrameInst + num) = 0x386;
        num++;
        *(pswFrameInst + num) = 0x387;
        num++;
        *(pswFrameInst + num) = 0x388;
        num++;
        *(pswFrameInst + num) = 0x376;
        num++;
        *(pswFrameInst + num) = 0x103;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes seven codes ending with 0xd5 and returns 7. 0x376 sits in the fifth slot, and the
    /// first four values, 0x43a to 0x43d, are consecutive.
    /// </summary>
    internal static unsafe int avb(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x43a;
        num++;
        *(pswFrameInst + num) = 0x43b;
        num++;
        *(pswFrameInst + num) = 0x43c;
        num++;
        *(pswFrameInst + num) = 0x43d;
        num++;
        *(pswFrameInst + num) = 0x376;
        num++;
        *(pswFrameInst + num) = 0x43e;
        num++;
        *(pswFrameInst + num) = 0xd5;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes the same two codes as aun and aut and returns 2.
    /// </summary>
    internal static unsafe int avc(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x300;
        num++;
        *(pswFrameInst + num) = 0x126;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Writes 0x27e and 0x2e2 and returns 2.
    /// </summary>
    internal static unsafe int avd(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int num = 0;
        *pswFrameInst = 0x27e;
        num++;
        *(pswFrameInst + num) = 0x2e2;
        num++;
        int num2 = num;
        return num2;
    }

    /// <summary>
    /// Overwrites the static field ju with YesNoMaybe.Yes without reading it first, so calling it
    /// repeatedly leaves the same value.
    /// </summary>
    internal static void ave()
    {
        ju = vc_attributes.YesNoMaybe.Yes;
    }

    /// <summary>
    /// Overwrites the static field jz with YesNoMaybe.No. No other state is touched.
    /// </summary>
    internal static void avf()
    {
        jz = vc_attributes.YesNoMaybe.No;
    }

    /// <summary>
    /// Overwrites the static field jx with YesNoMaybe.Maybe.
    /// </summary>
    internal static void avg()
    {
        jx = vc_attributes.YesNoMaybe.Maybe;
    }

    /// <summary>
    /// Overwrites the static field jq with AccessType.NoAccess. Like the other setters here it
    /// takes no input and returns nothing.
    /// </summary>
    internal static void avh()
    {
        jq = vc_attributes.AccessType.NoAccess;
    }

    /// <summary>
    /// Overwrites the static field jy with AccessType.Read.
    /// </summary>
    internal static void avi()
    {
        jy = vc_attributes.AccessType.Read;
    }

    /// <summary>
    /// Overwrites the static field jp with AccessType.Write.
    /// </summary>
    internal static void avj()
    {
        jp = vc_attributes.AccessType.Write;
    }

    /// <summary>
    /// Overwrites the static field js with AccessType.ReadWrite. Each of these seven setters
    /// assigns a different field, so their call order does not matter.
    /// </summary>
    internal static void avk()
    {
        js = vc_attributes.AccessType.ReadWrite;
    }
}
