/*
 * Holds the string keys used to index DataManager, grouped into one static class per form ID. Each
 * value is the enclosing class name, an underscore and the member name, except in X, whose member
 * names differ from their values. Most keys are plain const strings. A few are nested static
 * classes whose FIELD_NAME carries the key, so callers that use either shape depend on it staying
 * as it is. Because the values are const, they are copied into calling code at build time, so
 * changing one means rebuilding every assembly that reads it.
 */
namespace Hand.Fendevio.Hojin29
{
    // 帳票ごとの項目名（DataManager のキー "帳票ID_項目"）。
    // 文字列定数は D[K01000.T_1_1_19] のように、入れ子クラスは K01000.T_1_1_40.FIELD_NAME のように使う。

    public static class CJIGYO
    {
        /// <summary>
        /// Nested-class form: the key is read through CJIGYO.D_1_C22.FIELD_NAME, not from a
        /// constant on CJIGYO itself.
        /// </summary>
        public static class D_1_C22 { public const string FIELD_NAME = "CJIGYO_D_1_C22"; }
    }

    public static class DZAIMU
    {
        public static class T_999_999_999 { public const string FIELD_NAME = "DZAIMU_T_999_999_999"; }
    }

    public static class H01010
    {
        public const string T_2_1_2 = "H01010_T_2_1_2";
    }

    public static class H01020
    {
        public const string T_6_2_1 = "H01020_T_6_2_1";
        public const string T_6_2_5 = "H01020_T_6_2_5";
    }

    public static class H04000
    {
        public const string T_12_1_1 = "H04000_T_12_1_1";
        public const string T_6_1_2 = "H04000_T_6_1_2";
        public const string T_6_1_6 = "H04000_T_6_1_6";
        public const string T_6_1_8 = "H04000_T_6_1_8";
        public const string T_8_1_2 = "H04000_T_8_1_2";
    }

    public static class H06090
    {
        public const string T_1_1_14 = "H06090_T_1_1_14";
        public const string T_1_1_26 = "H06090_T_1_1_26";
        public const string T_1_1_5 = "H06090_T_1_1_5";
    }

    public static class H06200
    {
        public const string T_1_4_6 = "H06200_T_1_4_6";
        /// <summary>
        /// The same member name T_5_1_1 also appears under H06310; the class prefix in the value
        /// keeps the two keys distinct.
        /// </summary>
        public const string T_5_1_1 = "H06200_T_5_1_1";
    }

    public static class H06260
    {
        public const string T_1_4_8 = "H06260_T_1_4_8";
        public const string T_3_1_1 = "H06260_T_3_1_1";
        public const string T_5_2_12 = "H06260_T_5_2_12";
        public const string T_6_2_11 = "H06260_T_6_2_11";
    }

    public static class H06310
    {
        public const string T_1_1_17 = "H06310_T_1_1_17";
        public const string T_5_1_1 = "H06310_T_5_1_1";
    }

    public static class H06320
    {
        public const string T_1_1_9 = "H06320_T_1_1_9";
        public const string T_4_1_1 = "H06320_T_4_1_1";
    }

    public static class H06330
    {
        public const string T_2_1_8 = "H06330_T_2_1_8";
        public const string T_2_2_8 = "H06330_T_2_2_8";
        public const string T_2_2_9 = "H06330_T_2_2_9";
    }

    public static class H06490
    {
        public const string T_1_1_12 = "H06490_T_1_1_12";
        public const string T_1_1_7 = "H06490_T_1_1_7";
    }

    public static class H06500
    {
        public const string T_1_1_12 = "H06500_T_1_1_12";
    }

    public static class H06510
    {
        public const string T_1_2_5 = "H06510_T_1_2_5";
    }

    public static class H06520
    {
        public const string T_1_1_13 = "H06520_T_1_1_13";
        public const string T_1_1_8 = "H06520_T_1_1_8";
    }

    public static class H08000
    {
        public const string T_1_1_12 = "H08000_T_1_1_12";
        public const string T_1_1_16 = "H08000_T_1_1_16";
        public const string T_1_2_12 = "H08000_T_1_2_12";
        public const string T_1_2_17 = "H08000_T_1_2_17";
        public const string T_6_1_2 = "H08000_T_6_1_2";
        public const string T_7_1_4 = "H08000_T_7_1_4";
    }

    public static class H10070
    {
        public const string T_1_2_3 = "H10070_T_1_2_3";
        public const string T_2_2_3 = "H10070_T_2_2_3";
        public const string T_6_1_1 = "H10070_T_6_1_1";
    }

    public static class H11012
    {
        public const string T_1_1_7 = "H11012_T_1_1_7";
    }

    public static class H14020
    {
        public const string T_1_2_3 = "H14020_T_1_2_3";
        public const string T_4_1_2 = "H14020_T_4_1_2";
    }

    public static class H16010
    {
        public const string T_2_1_29 = "H16010_T_2_1_29";
    }

    public static class H16020
    {
        public const string T_2_1_32 = "H16020_T_2_1_32";
    }

    public static class H16070
    {
        public const string T_1_1_1 = "H16070_T_1_1_1";
    }

    public static class HTEKIY
    {
        public const string T_1_1_1 = "HTEKIY_T_1_1_1";
        public const string T_1_1_2 = "HTEKIY_T_1_1_2";
        public const string T_1_1_3 = "HTEKIY_T_1_1_3";
    }

    public static class K01000
    {
        public const string T_1_1_19 = "K01000_T_1_1_19";
        public const string T_1_1_22 = "K01000_T_1_1_22";
        /// <summary>
        /// Only this member of K01000 uses the nested-class form, so its key is
        /// K01000.T_1_1_40.FIELD_NAME while its neighbours are read directly.
        /// </summary>
        public static class T_1_1_40 { public const string FIELD_NAME = "K01000_T_1_1_40"; }
        public const string T_1_1_42 = "K01000_T_1_1_42";
        public const string T_1_1_43 = "K01000_T_1_1_43";
        public const string T_2_1_7 = "K01000_T_2_1_7";
    }

    public static class X
    {
        /// <summary>
        /// Here the member name does not follow the value: FIELD_SHINKOKUKBNkubunCD_NAME maps to
        /// "X_SHINKOKUKBNkubunCD", so search for keys by value rather than by rebuilding the member
        /// name.
        /// </summary>
        public const string FIELD_SHINKOKUKBNkubunCD_NAME = "X_SHINKOKUKBNkubunCD";
        public const string FIELD_eLTAX_NAME = "X_eLTAX";
    }

}
