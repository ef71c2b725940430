internal partial class Module1
{

    #region Methods

    /// <summary>
    /// Writes four shorts into pswFrameInst[0..3] and returns 4, the number written. The caller
    /// must pass a buffer with room for at least four entries, because pointer indexing is not
    /// bounds-checked. The values do not depend on stUserSelections.
    /// </summary>
    internal static unsafe int any(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        // index is both the next write position and, after the last post-increment, the count of
        // entries filled. Every method below follows this pattern, so its return value equals how
        // many leading slots of pswFrameInst it overwrote and the caller can read exactly that
        // many.
        int index = 0;

        pswFrameInst[index++] = 575;
        pswFrameInst[index++] = 493;
        pswFrameInst[index++] = 576;
        pswFrameInst[index++] = 577;

        result = index;

        return result;
    }

    /// <summary>
    /// Starts with the same value as any (575), then writes four other values: five entries in all,
    /// returning 5.
    /// </summary>
    internal static unsafe int anz(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 575;
        pswFrameInst[index++] = 494;
        pswFrameInst[index++] = 578;
        pswFrameInst[index++] = 579;
        pswFrameInst[index++] = 580;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes nine fixed entries starting at slot 0 and returns 9, so the buffer needs at least
    /// nine slots.
    /// </summary>
    internal static unsafe int aoa(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 492;
        pswFrameInst[index++] = 493;
        pswFrameInst[index++] = 766;
        pswFrameInst[index++] = 310;
        pswFrameInst[index++] = 497;
        pswFrameInst[index++] = 498;
        pswFrameInst[index++] = 582;
        pswFrameInst[index++] = 499;
        pswFrameInst[index++] = 583;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes ten fixed entries and returns 10. Like many sequences in this class (aoe, aof, aoi,
    /// aoj, aok, aoo, aop, aoq, aor, aos, aov, app), it ends with 259.
    /// </summary>
    internal static unsafe int aob(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 492;
        pswFrameInst[index++] = 584;
        pswFrameInst[index++] = 500;
        pswFrameInst[index++] = 585;
        pswFrameInst[index++] = 586;
        pswFrameInst[index++] = 501;
        pswFrameInst[index++] = 767;
        pswFrameInst[index++] = 577;
        pswFrameInst[index++] = 587;
        pswFrameInst[index++] = 259;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes the three consecutive values 868, 869, 870 and returns 3. aoz also begins with 868.
    /// </summary>
    internal static unsafe int aoc(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 868;
        pswFrameInst[index++] = 869;
        pswFrameInst[index++] = 870;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes six entries and returns 6. apb writes the same six values except in the second and
    /// fifth slots, where 1023 and 1031 replace 872 and 875.
    /// </summary>
    internal static unsafe int aod(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 871;
        pswFrameInst[index++] = 872;
        pswFrameInst[index++] = 873;
        pswFrameInst[index++] = 874;
        pswFrameInst[index++] = 875;
        pswFrameInst[index++] = 876;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes six entries and returns 6. It has 872 in the second slot and 875 in the fifth, the
    /// same positions those values hold in aod.
    /// </summary>
    internal static unsafe int aoe(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 877;
        pswFrameInst[index++] = 872;
        pswFrameInst[index++] = 878;
        pswFrameInst[index++] = 879;
        pswFrameInst[index++] = 875;
        pswFrameInst[index++] = 259;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes seven entries and returns 7. The first six are identical to aol's whole sequence, and
    /// the seventh is a trailing 259.
    /// </summary>
    internal static unsafe int aof(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 272;
        pswFrameInst[index++] = 273;
        pswFrameInst[index++] = 880;
        pswFrameInst[index++] = 275;
        pswFrameInst[index++] = 881;
        pswFrameInst[index++] = 870;
        pswFrameInst[index++] = 259;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes six entries and returns 6. The sequence is identical to ape's, so the two are
    /// interchangeable in what they put in the buffer.
    /// </summary>
    internal static unsafe int aog(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 882;
        pswFrameInst[index++] = 872;
        pswFrameInst[index++] = 883;
        pswFrameInst[index++] = 884;
        pswFrameInst[index++] = 885;
        pswFrameInst[index++] = 886;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes seven entries and returns 7. apf shares the 887, 888, 889 run and the final 886, but
    /// apf has no 1018 to 1020 block and adds 1033.
    /// </summary>
    internal static unsafe int aoh(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 887;
        pswFrameInst[index++] = 1018;
        pswFrameInst[index++] = 1019;
        pswFrameInst[index++] = 1020;
        pswFrameInst[index++] = 888;
        pswFrameInst[index++] = 889;
        pswFrameInst[index++] = 886;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes six fixed entries ending in 886, 893, 259 and returns 6.
    /// </summary>
    internal static unsafe int aoi(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 890;
        pswFrameInst[index++] = 891;
        pswFrameInst[index++] = 892;
        pswFrameInst[index++] = 886;
        pswFrameInst[index++] = 893;
        pswFrameInst[index++] = 259;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes five entries and returns 5. Its last two values, 896 then 259, are also the last two
    /// of aoq.
    /// </summary>
    internal static unsafe int aoj(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 894;
        pswFrameInst[index++] = 895;
        pswFrameInst[index++] = 294;
        pswFrameInst[index++] = 896;
        pswFrameInst[index++] = 259;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes three entries ending in 259 and returns 3.
    /// </summary>
    internal static unsafe int aok(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 897;
        pswFrameInst[index++] = 898;
        pswFrameInst[index++] = 259;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes six entries and returns 6. This is aof's sequence without the trailing 259, so the
    /// two differ in count by one.
    /// </summary>
    internal static unsafe int aol(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 272;
        pswFrameInst[index++] = 273;
        pswFrameInst[index++] = 880;
        pswFrameInst[index++] = 275;
        pswFrameInst[index++] = 881;
        pswFrameInst[index++] = 870;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes five entries and returns 5. The first four (901 to 904) match app's first four, but
    /// this one ends with 881 instead of app's 886, 259.
    /// </summary>
    internal static unsafe int aom(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 901;
        pswFrameInst[index++] = 902;
        pswFrameInst[index++] = 903;
        pswFrameInst[index++] = 904;
        pswFrameInst[index++] = 881;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes three entries and returns 3. It ends with 881, like aom.
    /// </summary>
    internal static unsafe int aon(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 906;
        pswFrameInst[index++] = 907;
        pswFrameInst[index++] = 881;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes three entries and returns 3. Slots 0 and 1 both receive 294, so the count includes
    /// the repeat.
    /// </summary>
    internal static unsafe int aoo(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 294;
        pswFrameInst[index++] = 294;
        pswFrameInst[index++] = 259;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes 360, 361, 259 and returns 3.
    /// </summary>
    internal static unsafe int aop(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 360;
        pswFrameInst[index++] = 361;
        pswFrameInst[index++] = 259;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes six entries and returns 6.
    /// </summary>
    internal static unsafe int aoq(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 908;
        pswFrameInst[index++] = 909;
        pswFrameInst[index++] = 910;
        pswFrameInst[index++] = 911;
        pswFrameInst[index++] = 896;
        pswFrameInst[index++] = 259;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes six entries ending in 259 and returns 6.
    /// </summary>
    internal static unsafe int aor(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 307;
        pswFrameInst[index++] = 308;
        pswFrameInst[index++] = 309;
        pswFrameInst[index++] = 213;
        pswFrameInst[index++] = 310;
        pswFrameInst[index++] = 259;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes 441, 442, 259 and returns 3.
    /// </summary>
    internal static unsafe int aos(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 441;
        pswFrameInst[index++] = 442;
        pswFrameInst[index++] = 259;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes three entries and returns 3. Its second value, 844, is also aoz's second value.
    /// </summary>
    internal static unsafe int aot(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 279;
        pswFrameInst[index++] = 844;
        pswFrameInst[index++] = 812;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes the five consecutive values 845 to 849 and returns 5. apa starts with the same 845.
    /// </summary>
    internal static unsafe int aou(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 845;
        pswFrameInst[index++] = 846;
        pswFrameInst[index++] = 847;
        pswFrameInst[index++] = 848;
        pswFrameInst[index++] = 849;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes 850 to 853 followed by 259 and returns 4 plus 1, that is 5.
    /// </summary>
    internal static unsafe int aov(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 850;
        pswFrameInst[index++] = 851;
        pswFrameInst[index++] = 852;
        pswFrameInst[index++] = 853;
        pswFrameInst[index++] = 259;

        result = index;

        return result;
    }

    /// <summary>
    /// The only method here whose count cannot vary with the selection yet whose content does. Four
    /// fixed entries are followed by exactly one chosen entry, so it returns 5 in every case.
    /// </summary>
    internal static unsafe int aow(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 912;
        pswFrameInst[index++] = 913;
        pswFrameInst[index++] = 914;
        pswFrameInst[index++] = 915;
        // The fifth slot is 424 when PostCleaningCalibration is true and 259 otherwise. For
        // example, with calibration off the buffer holds 912, 913, 914, 915, 259.
        if ((stUserSelections.PostCleaningCalibration))
        {
            pswFrameInst[index++] = 424;
        }
        else
        {
            pswFrameInst[index++] = 259;
        }

        result = index;

        return result;
    }

    /// <summary>
    /// Writes eleven fixed entries, the longest sequence here that ignores the selections, and
    /// returns 11. Several of its values (267, 389, 390, 426, 427) are ones apt writes, but here
    /// they appear without any condition.
    /// </summary>
    internal static unsafe int aox(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 267;
        pswFrameInst[index++] = 1021;
        pswFrameInst[index++] = 389;
        pswFrameInst[index++] = 390;
        pswFrameInst[index++] = 1009;
        pswFrameInst[index++] = 1027;
        pswFrameInst[index++] = 1028;
        pswFrameInst[index++] = 788;
        pswFrameInst[index++] = 426;
        pswFrameInst[index++] = 427;
        pswFrameInst[index++] = 1029;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes 272, 273, 274, 275, 278 and returns 5. apd, apo and apv write this same sequence.
    /// </summary>
    internal static unsafe int aoy(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 272;
        pswFrameInst[index++] = 273;
        pswFrameInst[index++] = 274;
        pswFrameInst[index++] = 275;
        pswFrameInst[index++] = 278;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes two entries and returns 2.
    /// </summary>
    internal static unsafe int aoz(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 868;
        pswFrameInst[index++] = 844;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes 845, 1030 and returns 2.
    /// </summary>
    internal static unsafe int apa(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 845;
        pswFrameInst[index++] = 1030;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes six entries and returns 6. This is aod's sequence with 1023 in the second slot and
    /// 1031 in the fifth.
    /// </summary>
    internal static unsafe int apb(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 871;
        pswFrameInst[index++] = 1023;
        pswFrameInst[index++] = 873;
        pswFrameInst[index++] = 874;
        pswFrameInst[index++] = 1031;
        pswFrameInst[index++] = 876;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes 768, 294 and returns 2. api and apr produce the same two entries.
    /// </summary>
    internal static unsafe int apc(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 768;
        pswFrameInst[index++] = 294;

        result = index;

        return result;
    }

    /// <summary>
    /// Same five entries as aoy, apo and apv; returns 5.
    /// </summary>
    internal static unsafe int apd(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 272;
        pswFrameInst[index++] = 273;
        pswFrameInst[index++] = 274;
        pswFrameInst[index++] = 275;
        pswFrameInst[index++] = 278;

        result = index;

        return result;
    }

    /// <summary>
    /// Same six entries as aog; returns 6.
    /// </summary>
    internal static unsafe int ape(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 882;
        pswFrameInst[index++] = 872;
        pswFrameInst[index++] = 883;
        pswFrameInst[index++] = 884;
        pswFrameInst[index++] = 885;
        pswFrameInst[index++] = 886;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes five entries ending in 886 and returns 5.
    /// </summary>
    internal static unsafe int apf(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 887;
        pswFrameInst[index++] = 888;
        pswFrameInst[index++] = 889;
        pswFrameInst[index++] = 1033;
        pswFrameInst[index++] = 886;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes 1010, 1011, 886 and returns 3.
    /// </summary>
    internal static unsafe int apg(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 1010;
        pswFrameInst[index++] = 1011;
        pswFrameInst[index++] = 886;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes three entries and returns 3.
    /// </summary>
    internal static unsafe int aph(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 713;
        pswFrameInst[index++] = 268;
        pswFrameInst[index++] = 277;

        result = index;

        return result;
    }

    /// <summary>
    /// Same two entries as apc and apr; returns 2.
    /// </summary>
    internal static unsafe int api(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 768;
        pswFrameInst[index++] = 294;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes 769, 393 and returns 2.
    /// </summary>
    internal static unsafe int apj(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 769;
        pswFrameInst[index++] = 393;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes four entries and returns 4. Its last value, 373, is also the last value apu writes.
    /// </summary>
    internal static unsafe int apk(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 394;
        pswFrameInst[index++] = 375;
        pswFrameInst[index++] = 370;
        pswFrameInst[index++] = 373;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes the five consecutive values 723 to 727 and returns 5.
    /// </summary>
    internal static unsafe int apl(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 723;
        pswFrameInst[index++] = 724;
        pswFrameInst[index++] = 725;
        pswFrameInst[index++] = 726;
        pswFrameInst[index++] = 727;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes five entries and returns 5.
    /// </summary>
    internal static unsafe int apm(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 284;
        pswFrameInst[index++] = 290;
        pswFrameInst[index++] = 447;
        pswFrameInst[index++] = 1024;
        pswFrameInst[index++] = 1032;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes four entries ending in 370 and returns 4.
    /// </summary>
    internal static unsafe int apn(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 382;
        pswFrameInst[index++] = 396;
        pswFrameInst[index++] = 384;
        pswFrameInst[index++] = 370;

        result = index;

        return result;
    }

    /// <summary>
    /// Same five entries as aoy, apd and apv; returns 5.
    /// </summary>
    internal static unsafe int apo(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 272;
        pswFrameInst[index++] = 273;
        pswFrameInst[index++] = 274;
        pswFrameInst[index++] = 275;
        pswFrameInst[index++] = 278;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes six entries and returns 6. It shares the 901 to 904 prefix with aom but ends with
    /// 886, 259.
    /// </summary>
    internal static unsafe int app(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 901;
        pswFrameInst[index++] = 902;
        pswFrameInst[index++] = 903;
        pswFrameInst[index++] = 904;
        pswFrameInst[index++] = 886;
        pswFrameInst[index++] = 259;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes seven entries and returns 7. 886 sits in the fifth slot rather than at the end.
    /// </summary>
    internal static unsafe int apq(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 1012;
        pswFrameInst[index++] = 1013;
        pswFrameInst[index++] = 1014;
        pswFrameInst[index++] = 1015;
        pswFrameInst[index++] = 886;
        pswFrameInst[index++] = 1016;
        pswFrameInst[index++] = 213;

        result = index;

        return result;
    }

    /// <summary>
    /// Same two entries as apc and api; returns 2.
    /// </summary>
    internal static unsafe int apr(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 768;
        pswFrameInst[index++] = 294;

        result = index;

        return result;
    }

    /// <summary>
    /// Writes 638, 738 and returns 2.
    /// </summary>
    internal static unsafe int aps(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 638;
        pswFrameInst[index++] = 738;

        result = index;

        return result;
    }

    /// <summary>
    /// Takes no buffer or selections and returns the fixed value 142.
    /// </summary>
    internal static int nGetMaxCleaningFramesMR7()
    {
        int result = default(int);

        result = 142;

        return result;
    }

    /// <summary>
    /// Takes no buffer or selections and returns the fixed value 728.
    /// </summary>
    internal static int nGetMaxCleaningInstMR7()
    {
        int result = default(int);

        result = 728;

        return result;
    }

    /// <summary>
    /// Builds a sequence whose length depends on three selections. Five fixed entries (267, 391,
    /// 426, 427, 491) are always written, plus up to six optional ones, so the result is between 5
    /// and 11. For example, white cloth, wipes only and gloves give 267, 423, 428, 391, 426, 427,
    /// 429, 491 and a return of 8.
    /// </summary>
    internal static unsafe int apt(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 267;

        // At most one cloth entry is added. A ClothColor that matches none of the three cases
        // writes nothing, and index does not advance.
        switch (stUserSelections.ClothColor)
        {
            case (int)ES_CLOTH_COLOR.CLOTH_COLOR_WHITE:
                pswFrameInst[index++] = 423;
                break;
            case (int)ES_CLOTH_COLOR.CLOTH_COLOR_BLACK:
                pswFrameInst[index++] = 422;
                break;
            case (int)ES_CLOTH_COLOR.CLOTH_COLOR_BLUE:
                pswFrameInst[index++] = 388;
                break;
        }

        // With CLEANTOOLS_BOTH this block and the next both run, adding 389, 390 and then 428. The
        // sponge entries therefore always precede the wipe entry.
        if (((int)ES_CLEANING_TOOLS.CLEANTOOLS_DISPOSABLE_SPONGES == stUserSelections.CleaningTools || (int)ES_CLEANING_TOOLS.CLEANTOOLS_BOTH == stUserSelections.CleaningTools))
        {
            pswFrameInst[index++] = 389;
            pswFrameInst[index++] = 390;
        }

        if (((int)ES_CLEANING_TOOLS.CLEANTOOLS_WIPES == stUserSelections.CleaningTools || (int)ES_CLEANING_TOOLS.CLEANTOOLS_BOTH == stUserSelections.CleaningTools))
        {
            pswFrameInst[index++] = 428;
        }

        // These three entries are written unconditionally, after the cloth and tool entries and
        // before the protection entries, so their slot depends on how many optional entries came
        // earlier.
        pswFrameInst[index++] = 391;
        pswFrameInst[index++] = 426;
        pswFrameInst[index++] = 427;
        // 429 is added for gloves alone and for gloves with lab coat. The lab-coat option then
        // also adds 430 below, giving two protection entries.
        if (((int)ES_PERSONAL_PROTECTION.PERSONALPROTECTION_GLOVES == stUserSelections.PersonalProtection || 
			 (int)ES_PERSONAL_PROTECTION.PERSONALPROTECTION_GLOVES_AND_LAB_COAT == stUserSelections.PersonalProtection))
        {
            pswFrameInst[index++] = 429;
        }

        if (((int)ES_PERSONAL_PROTECTION.PERSONALPROTECTION_GLOVES_AND_LAB_COAT == stUserSelections.PersonalProtection))
        {
            pswFrameInst[index++] = 430;
        }

        // 491 is always the last entry, so its slot is result minus one, anywhere from slot 4 to
        // slot 10.
        pswFrameInst[index++] = 491;

        result = index;

        return result;
    }

    /// <summary>
    /// Builds a sequence of 5 to 7 entries: 306, 923, 924, 297 and 373 are fixed, 433 is added only
    /// for gloves with lab coat, and at most one tool entry is added. For example, gloves only with
    /// sponges gives 306, 923, 924, 301, 297, 373 and returns 6.
    /// </summary>
    internal static unsafe int apu(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 306;
        // Unlike in apt, gloves alone add nothing here; only the lab-coat combination writes 433.
        if (((int)ES_PERSONAL_PROTECTION.PERSONALPROTECTION_GLOVES_AND_LAB_COAT == stUserSelections.PersonalProtection))
        {
            pswFrameInst[index++] = 433;
        }

        pswFrameInst[index++] = 923;
        pswFrameInst[index++] = 924;
        // Exactly one of 301, 443 or 444 is written for the three recognised tool values, and none
        // for any other CleaningTools value. The entry is never split into separate sponge and
        // wipe entries as in apt.
        switch (stUserSelections.CleaningTools)
        {
            case (int)ES_CLEANING_TOOLS.CLEANTOOLS_DISPOSABLE_SPONGES:
                pswFrameInst[index++] = 301;
                break;
            case (int)ES_CLEANING_TOOLS.CLEANTOOLS_WIPES:
                pswFrameInst[index++] = 443;
                break;
            case (int)ES_CLEANING_TOOLS.CLEANTOOLS_BOTH:
                pswFrameInst[index++] = 444;
                break;
        }

        // These two closing entries follow the tool entry, so they land in slots 4 and 5 or shift
        // by one when 433 or the tool entry is present or absent.
        pswFrameInst[index++] = 297;
        pswFrameInst[index++] = 373;

        result = index;

        return result;
    }

    /// <summary>
    /// Same five entries as aoy, apd and apo; returns 5.
    /// </summary>
    internal static unsafe int apv(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
    {
        int result = default(int);

        int index = 0;

        pswFrameInst[index++] = 272;
        pswFrameInst[index++] = 273;
        pswFrameInst[index++] = 274;
        pswFrameInst[index++] = 275;
        pswFrameInst[index++] = 278;

        result = index;

        return result;
    }
    #endregion

}
