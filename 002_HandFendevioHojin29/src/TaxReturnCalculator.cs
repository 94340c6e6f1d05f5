/*
 * Computes derived columns for each row of the "C200001" table in the DataManager's T data set, in
 * one pass. Values that depend only on the DataManager are read once before the loop: the
 * filing-kind flags from X_SHINKOKUKBNkubunCD, the YENDAN and HAKKOText switches, the divisor
 * wNOBIJISSU and four account strings. Each row is then edited in a fixed order in which later
 * columns read earlier results. For example, C34 needs C30 and C31, C37 needs C34 and C35, and C43
 * needs C37 and C42. Many writes are guarded by Utility.DataFieldInputCheck on the target column,
 * so such a column is recomputed only when that check returns true. Failures are wrapped in
 * LambdaException, tagged either "BeforeLoop" or with the row index.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Hojin29
{
    public class TaxReturnCalculator : ICalculate
    {
        /// <summary>
        /// Fixed form key "C20000" exposed through ICalculate. The table actually processed is
        /// "C200001".
        /// </summary>
        public string FormName { get { return "C20000"; } }

        /// <summary>
        /// eventArgs_ is not read. All inputs come from D, through its keyed values (.I, .C, .S)
        /// and its T data set.
        /// </summary>
        public void Calculate( DataManager D, EventArgs eventArgs_ )
        {
            try
            {
                int rowCount;
                DataRow CurDataRow;

                // ループ外のフィールド取得、計算
                bool COPY_KIND_LOCALGOV_U;
                bool COPY_KIND_LOCALGOV_C;
                bool COPY_KIND_INDIVIDUAL_U;
                bool YENDAN;
                bool HAKKOText;
                decimal wNOBIJISSU;
                string wKANIXRTS;
                string wNO;
                string wBANCHI;
                string wBUILD;
                try
                {
                    // These three flags test the same code for 1, 2 and 3, so at most one of them
                    // is true. Any other code leaves all three false.
                    COPY_KIND_LOCALGOV_U = D["X_SHINKOKUKBNkubunCD"].I == 1;
                    COPY_KIND_LOCALGOV_C = D["X_SHINKOKUKBNkubunCD"].I == 2;
                    COPY_KIND_INDIVIDUAL_U = D["X_SHINKOKUKBNkubunCD"].I == 3;
                    // YENDAN switches the row math between two modes: C51, C52, C27, C31, C50 and
                    // C606 take values only when it is true, while C30 is forced to 0.
                    YENDAN = D["CKKISO_T_1_1_7"].S == "該当";
                    // HAKKOText repeats the test that the C97 step makes on CKYOTU_T_6_1_3. The
                    // branch at the end of the loop needs both.
                    HAKKOText = D["CKYOTU_T_6_1_3"].S == "要";
                    // wNOBIJISSU is the divisor for C202. A value of 0 makes C202 zero instead of
                    // dividing.
                    wNOBIJISSU = D["K01000_T_3_1_1"].C;
                    // The same three-part condition recurs for wNO, wBANCHI and wBUILD. When it
                    // holds, every account string is taken from the H01010_T_4_2_* fields,
                    // otherwise from the matching H01020_T_3_2_* fields.
                    if (D["K01000_T_1_1_19"].C == 0 || D["K01000_T_1_1_42"].I == 1 || D["K01000_T_1_1_43"].I == 1)
                    {
                        // When field _6 is 0, the text is _7 followed by _14. Otherwise it is _11
                        // with "郵便局" appended, or "" when _11 is empty, so the suffix never stands
                        // alone.
                        if (D["H01010_T_4_2_6"].C == 0)
                            wKANIXRTS = D["H01010_T_4_2_7"].S + D["H01010_T_4_2_14"].S;
                        else
                            wKANIXRTS = D["H01010_T_4_2_11"].S != "" ? D["H01010_T_4_2_11"].S + "郵便局" : "";
                    }
                    else
                    {
                        if (D["H01020_T_3_2_6"].C == 0)
                            wKANIXRTS = D["H01020_T_3_2_7"].S + D["H01020_T_3_2_14"].S;
                        else
                            wKANIXRTS = D["H01020_T_3_2_11"].S != "" ? D["H01020_T_3_2_11"].S + "郵便局" : "";
                    }
                    // Field _16 is appended to _8 unless it equals "上記以外", in which case _8 is
                    // used alone.
                    if (D["K01000_T_1_1_19"].C == 0 || D["K01000_T_1_1_42"].I == 1 || D["K01000_T_1_1_43"].I == 1)
                        wNO = D["H01010_T_4_2_16"].S != "上記以外" ? D["H01010_T_4_2_8"].S + D["H01010_T_4_2_16"].S : D["H01010_T_4_2_8"].S;
                    else
                        wNO = D["H01020_T_3_2_16"].S != "上記以外" ? D["H01020_T_3_2_8"].S + D["H01020_T_3_2_16"].S : D["H01020_T_3_2_8"].S;
                    wBANCHI = (D["K01000_T_1_1_19"].C == 0 || D["K01000_T_1_1_42"].I == 1 || D["K01000_T_1_1_43"].I == 1) ? D["H01010_T_4_2_9"].S : D["H01020_T_3_2_9"].S;
                    // Like wKANIXRTS, this switches on field _6: 0 takes _10, any other value
                    // joins _12 and _13.
                    if (D["K01000_T_1_1_19"].C == 0 || D["K01000_T_1_1_42"].I == 1 || D["K01000_T_1_1_43"].I == 1)
                        wBUILD = D["H01010_T_4_2_6"].C == 0 ? D["H01010_T_4_2_10"].S : D["H01010_T_4_2_12"].S + D["H01010_T_4_2_13"].S;
                    else
                        wBUILD = D["H01020_T_3_2_6"].C == 0 ? D["H01020_T_3_2_10"].S : D["H01020_T_3_2_12"].S + D["H01020_T_3_2_13"].S;
                }
                catch ( Exception webException )
                {
                    // Any failure while reading these row-independent values is reported under the
                    // tag "BeforeLoop", before any row is touched.
                    throw new LambdaException( "BeforeLoop", webException );
                }

                // The row count is read once. The loop only edits existing rows and never adds or
                // removes them.
                rowCount = D.T.Tables["C200001"].Rows.Count;
                for ( int N000 = 0; N000 < rowCount; N000++ )
                {
                    CurDataRow = D.T.Tables["C200001"].Rows[N000];
                    // BeginEdit holds the changes as a proposed version until EndEdit. Reads of
                    // CurDataRow[...] during the edit return that proposed version, so each step
                    // sees the values written by the steps before it.
                    CurDataRow.BeginEdit();

                    try
                    {
                        // Applies only for code 3. It sets the attribute columns of C35 and C41 to
                        // COPY_FIELD and those of C104, C105, C107 and C108 to INVALID_FIELD.
                        if ( COPY_KIND_INDIVIDUAL_U )
                        {
                            CurDataRow["A_C35"] = FieldAttribute.COPY_FIELD;
                            CurDataRow["A_C41"] = FieldAttribute.COPY_FIELD;
                            CurDataRow["A_C104"] = FieldAttribute.INVALID_FIELD;
                            CurDataRow["A_C105"] = FieldAttribute.INVALID_FIELD;
                            CurDataRow["A_C107"] = FieldAttribute.INVALID_FIELD;
                            CurDataRow["A_C108"] = FieldAttribute.INVALID_FIELD;
                        }

                        // C26 may be replaced here before C30 and C606 read it.
                        if ( Utility.DataFieldInputCheck( CurDataRow, "C26" ) )
                            CurDataRow["C26"] = D["CKYOTU_T_1_1_7"].C;

                        // C51 and C52 mirror C18 and C19 only when YENDAN is true, otherwise they
                        // are 0. C53 adds the two.
                        CurDataRow["C51"] = YENDAN ? CurDataRow["C18"] : 0;
                        CurDataRow["C52"] = YENDAN ? CurDataRow["C19"] : 0;
                        if ( Utility.DataFieldInputCheck( CurDataRow, "C53" ) )
                            CurDataRow["C53"] = (decimal)CurDataRow["C51"] + (decimal)CurDataRow["C52"];

                        // Without YENDAN, C30 is RoundDown(C26 × C28 / 100, 0) when C18 + C19 is
                        // non-zero. For example, C26 = 1000 and C28 = 3 give 30.
                        if ( Utility.DataFieldInputCheck( CurDataRow, "C30" ) )
                        {
                            if ( YENDAN )
                                CurDataRow["C30"] = 0;
                            else
                                CurDataRow["C30"] = ( (decimal)CurDataRow["C18"] + (decimal)CurDataRow["C19"] != 0 ) ?
                                    Utility.RoundDown( (decimal)CurDataRow["C26"] * (decimal)CurDataRow["C28"] / 100, 0 ) : 0;
                        }

                        // C27 scales C53 by the CKKISO_T_2_1_2 value, and C31 then takes C29
                        // percent of C27 without rounding. With C27 = 500 and C29 = 6, C31 = 30.
                        if ( Utility.DataFieldInputCheck( CurDataRow, "C27" ) )
                            CurDataRow["C27"] = YENDAN ? Utility.RoundDown( D["CKKISO_T_2_1_2"].C * (decimal)CurDataRow["C53"], 3 ) : 0;
                        if ( Utility.DataFieldInputCheck( CurDataRow, "C31" ) )
                            CurDataRow["C31"] = YENDAN ? (decimal)CurDataRow["C27"] * (decimal)CurDataRow["C29"] / 100 : 0;
                        // C30 and C31 must be set before this line. C112, C32 and C33 are then
                        // subtracted, e.g. 30 + 0 − 0 − 5 − 5 = 20 before RoundDown.
                        if ( Utility.DataFieldInputCheck( CurDataRow, "C34" ) )
                            CurDataRow["C34"] = Utility.RoundDown( (decimal)CurDataRow["C30"] + (decimal)CurDataRow["C31"] - (decimal)CurDataRow["C112"] - (decimal)CurDataRow["C32"] - (decimal)CurDataRow["C33"], 2 );

                        // C104, C105, C107 and C108 share one pattern: when the check returns
                        // false, the existing value is passed through RoundDown in place; when it
                        // returns true, the value is reset to 0.
                        if ( !Utility.DataFieldInputCheck( CurDataRow, "C104" ) )
                            CurDataRow["C104"] = Utility.RoundDown( (decimal)CurDataRow["C104"], 2 );
                        else
                            CurDataRow["C104"] = 0;
                        if ( !Utility.DataFieldInputCheck( CurDataRow, "C105" ) )
                            CurDataRow["C105"] = Utility.RoundDown( (decimal)CurDataRow["C105"], 2 );
                        else
                            CurDataRow["C105"] = 0;
                        if ( Utility.DataFieldInputCheck( CurDataRow, "C106" ) )
                            CurDataRow["C106"] = (decimal)CurDataRow["C104"] + (decimal)CurDataRow["C105"];
                        // When the check returns true, C35 takes C106 (C104 + C105), so C104 and
                        // C105 must already be settled.
                        if ( !Utility.DataFieldInputCheck( CurDataRow, "C35" ) )
                            CurDataRow["C35"] = Utility.RoundDown( (decimal)CurDataRow["C35"], 2 );
                        else
                            CurDataRow["C35"] = (decimal)CurDataRow["C106"];

                        if ( Utility.DataFieldInputCheck( CurDataRow, "C37" ) )
                        {
                            // Only a positive difference goes through RoundDown. A negative C37 is
                            // kept as is, because C102 and C111 read its sign and size.
                            CurDataRow["C37"] = (decimal)CurDataRow["C34"] - (decimal)CurDataRow["C35"] - (decimal)CurDataRow["C36"];
                            if ( (decimal)CurDataRow["C37"] > 0 )
                                CurDataRow["C37"] = Utility.RoundDown( (decimal)CurDataRow["C37"], 2 );
                        }
                        if ( Utility.DataFieldInputCheck( CurDataRow, "C38" ) )
                        {
                            // When C9 is 1, the month count comes from K01000_T_3_1_2. Otherwise
                            // it is derived from the C11/C12 and C14/C15 year-month pairs.
                            if ( (int)CurDataRow["C9"] == 1 )
                                CurDataRow["C38"] = D["K01000_T_3_1_2"].C;
                            else
                            {
                                int KID6;
                                // Whole months between the pairs. For example, C11 = 1, C12 = 4,
                                // C14 = 2, C15 = 3 gives (2 − 1) × 12 + (3 − 4) = 11.
                                KID6 = ( (int)CurDataRow["C14"] - (int)CurDataRow["C11"] ) * 12 + ( (int)CurDataRow["C15"] - (int)CurDataRow["C12"] );
                                // Adds a month when C13 is 1 and Utility.IsYMLastDay_Wareki
                                // returns true for C14/C15/C16. It removes one only when C13 is
                                // not 1, that check returns false and C13 exceeds C16 + 1.
                                if ( (int)CurDataRow["C13"] == 1 && Utility.IsYMLastDay_Wareki( (int)CurDataRow["C14"], (int)CurDataRow["C15"], (int)CurDataRow["C16"] ) )
                                    KID6 = KID6 + 1;
                                if ( (int)CurDataRow["C13"] != 1 && !Utility.IsYMLastDay_Wareki( (int)CurDataRow["C14"], (int)CurDataRow["C15"], (int)CurDataRow["C16"] ) )
                                    if ( (int)CurDataRow["C13"] > ( (int)CurDataRow["C16"] + 1 ) )
                                        KID6 = KID6 - 1;
                                // The zero test runs before the negative test, so 0 becomes 1
                                // while any negative count becomes 0.
                                if ( KID6 == 0 )
                                    KID6 = 1;
                                if ( KID6 < 0 )
                                    KID6 = 0;
                                // The month count is used when it is no more than C10;
                                // otherwise C10 is used. For example, C10 = 12 and KID6 = 13 gives
                                // 12.
                                CurDataRow["C38"] = ( (decimal)CurDataRow["C10"] >= KID6 ) ? (decimal)KID6 : (decimal)CurDataRow["C10"];
                            }
                        }
                        CurDataRow["C39"] = Utility.RoundDown( (decimal)CurDataRow["C39"], 2 );
                        // For N002 = 0..7, column C(81+N) is passed through RoundDown, then
                        // C(89+N) = C(81+N) × C(65+N) / 12. For example, C81 = 1200 and C65 = 6
                        // give C89 = 600 before RoundDown.
                        for ( int N002 = 0; N002 <= 7; N002++ )
                        {
                            string wijScale;
                            string wijKbmTx;
                            wijScale = "C" + Convert.ToString( ( 81 + N002 ) );
                            CurDataRow[wijScale] = Utility.RoundDown( (decimal)CurDataRow[wijScale], 2 );
                            wijKbmTx = "C" + Convert.ToString( ( 89 + N002 ) );
                            if ( Utility.DataFieldInputCheck( CurDataRow, wijKbmTx ) )
                                CurDataRow[wijKbmTx] = Utility.RoundDown( (decimal)CurDataRow[wijScale] * Convert.ToDecimal( CurDataRow["C" + Convert.ToString( ( 65 + N002 ) )] ) / 12, 2 );
                        }
                        decimal TOTAL;
                        // If the eight C89..C96 results add up to anything non-zero, C40 takes
                        // that sum. Otherwise it falls back to C39 × C38 / 12, e.g. 2400 × 6 / 12
                        // = 1200.
                        if ( Utility.DataFieldInputCheck( CurDataRow, "C40" ) )
                        {
                            TOTAL = 0;
                            for ( int N003 = 89; N003 <= 96; N003++ )
                            {
                                TOTAL = TOTAL + (decimal)CurDataRow["C" + Convert.ToString( N003 )];
                            }

                            if ( TOTAL != 0 )
                                CurDataRow["C40"] = TOTAL;
                            else
                                CurDataRow["C40"] = Utility.RoundDown( (decimal)CurDataRow["C39"] * Convert.ToDecimal( CurDataRow["C38"] ) / 12, 2 );
                        }

                        if ( !Utility.DataFieldInputCheck( CurDataRow, "C107" ) )
                            CurDataRow["C107"] = Utility.RoundDown( (decimal)CurDataRow["C107"], 2 );
                        else
                            CurDataRow["C107"] = 0;
                        if ( !Utility.DataFieldInputCheck( CurDataRow, "C108" ) )
                            CurDataRow["C108"] = Utility.RoundDown( (decimal)CurDataRow["C108"], 2 );
                        else
                            CurDataRow["C108"] = 0;
                        if ( Utility.DataFieldInputCheck( CurDataRow, "C109" ) )
                            CurDataRow["C109"] = (decimal)CurDataRow["C107"] + (decimal)CurDataRow["C108"];
                        // This follows the C35 pattern: C41 takes C109 (C107 + C108) when the
                        // check returns true.
                        if ( !Utility.DataFieldInputCheck( CurDataRow, "C41" ) )
                            CurDataRow["C41"] = Utility.RoundDown( (decimal)CurDataRow["C41"], 2 );
                        else
                            CurDataRow["C41"] = (decimal)CurDataRow["C109"];

                        if ( Utility.DataFieldInputCheck( CurDataRow, "C42" ) )
                        {
                            // As with C37, only a positive C42 is passed through RoundDown, and a
                            // negative one is kept.
                            CurDataRow["C42"] = (decimal)CurDataRow["C40"] - (decimal)CurDataRow["C41"];
                            if ( (decimal)CurDataRow["C42"] > 0 )
                                CurDataRow["C42"] = Utility.RoundDown( (decimal)CurDataRow["C42"], 2 );
                        }
                        // Adds only the positive parts. C37 = −500 and C42 = 200 give C43 = 200,
                        // while C102 later gets the 500.
                        if ( Utility.DataFieldInputCheck( CurDataRow, "C43" ) )
                            CurDataRow["C43"] = ( (decimal)CurDataRow["C37"] > 0 ? (decimal)CurDataRow["C37"] : 0 ) + ( (decimal)CurDataRow["C42"] > 0 ? (decimal)CurDataRow["C42"] : 0 );
                        // C44 is cleared whenever the code is neither 1 nor 2, without any input
                        // check, so C45 is then just C43.
                        if ( !COPY_KIND_LOCALGOV_U && !COPY_KIND_LOCALGOV_C )
                            CurDataRow["C44"] = 0;
                        if ( Utility.DataFieldInputCheck( CurDataRow, "C45" ) )
                            CurDataRow["C45"] = (decimal)CurDataRow["C43"] - (decimal)CurDataRow["C44"];
                        if ( Utility.DataFieldInputCheck( CurDataRow, "C47" ) )
                            CurDataRow["C47"] = (string)CurDataRow["C7"];
                        if ( Utility.DataFieldInputCheck( CurDataRow, "C49" ) )
                            CurDataRow["C49"] = (string)CurDataRow["C8"];
                        if ( Utility.DataFieldInputCheck( CurDataRow, "C50" ) )
                            CurDataRow["C50"] = YENDAN ? D["CKKISO_T_1_1_1"].C : 0;
                        if ( Utility.DataFieldInputCheck( CurDataRow, "C56" ) )
                            CurDataRow["C56"] = (decimal)CurDataRow["C54"] + (decimal)CurDataRow["C55"];
                        if ( Utility.DataFieldInputCheck( CurDataRow, "C97" ) )
                        {
                            // When CKYOTU_T_6_1_3 is "要", each row chooses "要" or "否" by whether
                            // its C17 is 1. Otherwise the row copies that field's text directly.
                            if ( D["CKYOTU_T_6_1_3"].S == "要" )
                            {
                                if ( (int)CurDataRow["C17"] == 1 )
                                    CurDataRow["C97"] = "要";
                                else
                                    CurDataRow["C97"] = "否";
                            }
                            else
                                CurDataRow["C97"] = D["CKYOTU_T_6_1_3"].S;
                        }
                        if ( Utility.DataFieldInputCheck( CurDataRow, "C98" ) )
                            CurDataRow["C98"] = wKANIXRTS;
                        if ( Utility.DataFieldInputCheck( CurDataRow, "C99" ) )
                            CurDataRow["C99"] = wNO;
                        if ( Utility.DataFieldInputCheck( CurDataRow, "C100" ) )
                            CurDataRow["C100"] = wBANCHI;
                        int DD;
                        // 預貯金種目コード
                        DD = 9;
                        // Matching ignores ASCII spaces and full-width spaces (U+3000). Blank text
                        // gives 0, the four listed words give 1 to 4, and any other text keeps 9.
                        // C110 is written whether or not C100 itself was recalculated.
                        switch ( CurDataRow["C100"].ToString().Replace( " ", "" ).Replace( "　", "" ) )
                        {
                            case "":
                                DD = 0;
                                break;
                            case "普通":
                                DD = 1;
                                break;
                            case "当座":
                                DD = 2;
                                break;
                            case "納税準備":
                                DD = 3;
                                break;
                            case "貯蓄":
                                DD = 4;
                                break;
                        }
                        CurDataRow["C110"] = DD;

                        if ( Utility.DataFieldInputCheck( CurDataRow, "C101" ) )
                            CurDataRow["C101"] = wBUILD;
                        // TOTAL is reset here because it still holds the C89..C96 sum. This
                        // unconditional assignment also gives it a definite value before its use
                        // below.
                        TOTAL = 0;
                        if ( Utility.DataFieldInputCheck( CurDataRow, "C102" ) )
                        {
                            // Adds the size of each negative C37 and C42. C37 = −500 and C42 = 200
                            // give C102 = 500.
                            TOTAL = TOTAL + ( (decimal)CurDataRow["C37"] < 0 ? -1 * (decimal)CurDataRow["C37"] : 0 );
                            TOTAL = TOTAL + ( (decimal)CurDataRow["C42"] < 0 ? -1 * (decimal)CurDataRow["C42"] : 0 );
                            CurDataRow["C102"] = TOTAL;
                        }
                        if ( Utility.DataFieldInputCheck( CurDataRow, "C111" ) )
                        {
                            // Code 3 matches COPY_KIND_INDIVIDUAL_U. Each term takes the smaller
                            // of the result and the negated C105 or C107 before
                            // Utility.NegativeToZero. With C37 = 300 and C105 = −100, the first
                            // term is Math.Min(300, 100) = 100.
                            if ( D["X_SHINKOKUKBNkubunCD"].I == 3 )
                                CurDataRow["C111"] = Utility.NegativeToZero( Math.Min( (decimal)CurDataRow["C37"], (decimal)CurDataRow["C105"] * -1 ) ) + Utility.NegativeToZero( Math.Min( (decimal)CurDataRow["C42"], (decimal)CurDataRow["C107"] * -1 ) );
                            else
                                CurDataRow["C111"] = 0;
                        }

                        // C605 and C606 are written without an input check on every row. C606 is
                        // C27 under YENDAN, otherwise C26 when C605 is non-zero, otherwise 0.
                        CurDataRow["C605"] = (decimal)CurDataRow["C18"] + (decimal)CurDataRow["C19"];
                        CurDataRow["C606"] = YENDAN ? (decimal)CurDataRow["C27"] : ( ( (decimal)CurDataRow["C605"] != 0 ) ? (decimal)CurDataRow["C26"] : 0 );
                        // C97 was settled just above, so this branch runs only when both that row
                        // value is "要" and HAKKOText is true. Otherwise the else branch clears the
                        // same columns, each still subject to its own input check.
                        if ( (string)CurDataRow["C97"] == "要" && HAKKOText != false )
                        {
                            if ( Utility.DataFieldInputCheck( CurDataRow, "C217" ) )
                                CurDataRow["C217"] = D["CKYOTU_T_1_1_1"].C;
                            if ( Utility.DataFieldInputCheck( CurDataRow, "C218" ) )
                                CurDataRow["C218"] = D["CKYOTU_T_1_1_7"].C;
                            // C219 takes C31 when C27 is non-zero, otherwise C30.
                            if ( Utility.DataFieldInputCheck( CurDataRow, "C219" ) )
                                CurDataRow["C219"] = (decimal)CurDataRow["C27"] != 0 ? (decimal)CurDataRow["C31"] : (decimal)CurDataRow["C30"];
                            if ( Utility.DataFieldInputCheck( CurDataRow, "C223" ) )
                                CurDataRow["C223"] = Utility.RoundDown( (decimal)CurDataRow["C219"] - (decimal)CurDataRow["C112"] - (decimal)CurDataRow["C32"] - (decimal)CurDataRow["C33"] - (decimal)CurDataRow["C36"], 2 );
                            // The C218 test prevents division by zero. With C219 = 1000, C217 = 3
                            // and C218 = 12, C224 = min(250, 1000) = 250, and a zero C218 leaves
                            // the full C219.
                            if ( Utility.DataFieldInputCheck( CurDataRow, "C224" ) )
                                if ( (decimal)CurDataRow["C218"] != 0 )
                                    CurDataRow["C224"] = Math.Min( Utility.RoundDown( (decimal)CurDataRow["C219"] * (decimal)CurDataRow["C217"] / (decimal)CurDataRow["C218"], 0 ), (decimal)CurDataRow["C219"] );
                                else
                                    CurDataRow["C224"] = (decimal)CurDataRow["C219"];
                            if ( Utility.DataFieldInputCheck( CurDataRow, "C225" ) )
                                CurDataRow["C225"] = (decimal)CurDataRow["C223"] - (decimal)CurDataRow["C224"];
                            TOTAL = 0;
                            for ( int N006 = 0; N006 <= 7; N006++ )
                            {
                                // These half-year figures (scale × 6/12) are written with the
                                // input check that the zeroing branch applies to the same fields.
                                if ( Utility.DataFieldInputCheck( CurDataRow, "C" + Convert.ToString( ( 258 + N006 ) ) ) )
                                    CurDataRow["C" + Convert.ToString( ( 258 + N006 ) )] = Utility.RoundDown( (decimal)CurDataRow["C" + Convert.ToString( ( 81 + N006 ) )] * 6 / 12, 2 );
                                // TOTAL adds the C258..C265 values whether or not this run
                                // recomputed them, so values kept from earlier count too.
                                TOTAL = TOTAL + (decimal)CurDataRow["C" + Convert.ToString( ( 258 + N006 ) )];
                            }
                            if ( Utility.DataFieldInputCheck( CurDataRow, "C201" ) )
                                CurDataRow["C201"] = Utility.NegativeToZero( Utility.RoundDown( (decimal)CurDataRow["C225"], 2 ) );
                            if ( Utility.DataFieldInputCheck( CurDataRow, "C202" ) )
                            {
                                // With C201 = 1200 and wNOBIJISSU = 12, C202 = 1200 × 6 / 12 =
                                // 600. A zero divisor gives 0 instead of raising
                                // DivideByZeroException.
                                if ( wNOBIJISSU != 0 )
                                    CurDataRow["C202"] = Utility.RoundDown( (decimal)CurDataRow["C201"] * 6 / wNOBIJISSU, 2 );
                                else
                                    CurDataRow["C202"] = 0;
                            }

                            if ( Utility.DataFieldInputCheck( CurDataRow, "C204" ) )
                                CurDataRow["C204"] = (decimal)CurDataRow["C202"];
                            if ( Utility.DataFieldInputCheck( CurDataRow, "C205" ) )
                                CurDataRow["C205"] = 6;
                            if ( Utility.DataFieldInputCheck( CurDataRow, "C206" ) )
                                CurDataRow["C206"] = (decimal)CurDataRow["C39"];
                            // This repeats the C40 rule for the half-period. The C258..C265 sum is
                            // used if non-zero; otherwise C206 × C205 / 12 is used, where C205 is
                            // 6 only if the check above rewrote it.
                            if ( Utility.DataFieldInputCheck( CurDataRow, "C207" ) )
                                CurDataRow["C207"] = TOTAL != 0 ? TOTAL : Utility.RoundDown( (decimal)CurDataRow["C206"] * Convert.ToDecimal( CurDataRow["C205"] ) / 12, 2 );

                            if ( Utility.DataFieldInputCheck( CurDataRow, "C208" ) )
                                CurDataRow["C208"] = (decimal)CurDataRow["C204"] + (decimal)CurDataRow["C207"];
                        }
                        else
                        {
                            if ( Utility.DataFieldInputCheck( CurDataRow, "C217" ) )
                                CurDataRow["C217"] = 0;
                            if ( Utility.DataFieldInputCheck( CurDataRow, "C218" ) )
                                CurDataRow["C218"] = 0;
                            if ( Utility.DataFieldInputCheck( CurDataRow, "C219" ) )
                                CurDataRow["C219"] = 0;
                            if ( Utility.DataFieldInputCheck( CurDataRow, "C223" ) )
                                CurDataRow["C223"] = 0;
                            if ( Utility.DataFieldInputCheck( CurDataRow, "C224" ) )
                                CurDataRow["C224"] = 0;
                            if ( Utility.DataFieldInputCheck( CurDataRow, "C225" ) )
                                CurDataRow["C225"] = 0;
                            for ( int N007 = 0; N007 <= 7; N007++ )
                            {
                                string wijMURW;
                                wijMURW = "C" + Convert.ToString( ( 258 + N007 ) );
                                if ( Utility.DataFieldInputCheck( CurDataRow, wijMURW ) )
                                    CurDataRow[wijMURW] = 0;
                            }
                            if ( Utility.DataFieldInputCheck( CurDataRow, "C201" ) )
                                CurDataRow["C201"] = 0;
                            if ( Utility.DataFieldInputCheck( CurDataRow, "C202" ) )
                                CurDataRow["C202"] = 0;
                            if ( Utility.DataFieldInputCheck( CurDataRow, "C204" ) )
                                CurDataRow["C204"] = 0;
                            if ( Utility.DataFieldInputCheck( CurDataRow, "C205" ) )
                                CurDataRow["C205"] = 0;
                            if ( Utility.DataFieldInputCheck( CurDataRow, "C206" ) )
                                CurDataRow["C206"] = 0;
                            if ( Utility.DataFieldInputCheck( CurDataRow, "C207" ) )
                                CurDataRow["C207"] = 0;
                            if ( Utility.DataFieldInputCheck( CurDataRow, "C208" ) )
                                CurDataRow["C208"] = 0;
                        }
                    }
                    catch ( Exception Exc_ )
                    {
                        // The wrapping message carries N000, the zero-based index of the row being
                        // processed.
                        throw new LambdaException( "LoopNo i=" + N000, Exc_ );
                    }

                    // EndEdit commits the proposed values of this row before the next row begins.
                    CurDataRow.EndEdit();
                }
            }
            catch ( Exception ex )
            {
                throw ex;
            }
        }
    }
}
