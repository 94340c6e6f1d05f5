/*
 * Fills in the HKANPU form's derived fields from values already held in the data manager,
 * including values read from other forms' fields (H04000, H05010, H07010, K01000) and X_ fields.
 * Calculate runs in one fixed order, so each later step reads values written by earlier ones:
 * T_2_1_5 feeds T_2_1_1, T_2_1_2 and T_2_1_15, and T_2_1_15 feeds T_5_2_1. The flag in T_3_1_9
 * chooses which account fields are editable, cleared or left alone. Text picked in three fields is
 * turned into numeric codes.
 */
using System;

namespace Hand.Fendevio.Hojin29 {

    /// <summary>
    /// HKANPU の算出処理
    /// </summary>
    public class CalculateHKANPU : Lambda.ICalculate {

        /// <summary>
        /// フォーム名
        /// </summary>
        public string FormName {
            get { return "HKANPU"; }
        }

        /// <summary>
        /// 計算を行います
        /// </summary>
        /// <param name="D">データマネージャ</param>
        /// <param name="eventArgs_">イベント引数</param>
        public void Calculate( Lambda.DataManager D, System.EventArgs eventArgs_ ) {
            try {
                //(HKANPU)-------------------------
                D["HKANPU_T_2_1_6"].SS = Convert.ToString( Lambda.Utility.RoundDown( D["HKANPU_T_2_1_6"].C, 2 ) );

                // A zero in T_3_1_9 protects T_3_1_10 to T_3_1_18 and opens T_3_1_19 to T_3_1_21
                // for input; any other value reverses this. The clearing steps further down follow
                // the same split.
                if ( D["HKANPU_T_3_1_9"].C == 0 ) {
                    D["HKANPU_T_3_1_10"].A = Lambda.FieldAttribute.Protect;
                    D["HKANPU_T_3_1_11"].A = Lambda.FieldAttribute.Protect;
                    D["HKANPU_T_3_1_13"].A = Lambda.FieldAttribute.Protect;
                    D["HKANPU_T_3_1_14"].A = Lambda.FieldAttribute.Protect;
                    D["HKANPU_T_3_1_16"].A = Lambda.FieldAttribute.Protect;
                    D["HKANPU_T_3_1_18"].A = Lambda.FieldAttribute.Protect;
                    D["HKANPU_T_3_1_19"].A = Lambda.FieldAttribute.Hankaku;
                    D["HKANPU_T_3_1_20"].A = Lambda.FieldAttribute.Hankaku;
                    D["HKANPU_T_3_1_21"].A = Lambda.FieldAttribute.Hankaku;
                }
                else {
                    D["HKANPU_T_3_1_10"].A = Lambda.FieldAttribute.Hankaku;
                    D["HKANPU_T_3_1_11"].A = Lambda.FieldAttribute.Hankaku;
                    D["HKANPU_T_3_1_13"].A = Lambda.FieldAttribute.Hankaku;
                    D["HKANPU_T_3_1_14"].A = Lambda.FieldAttribute.Hankaku;
                    D["HKANPU_T_3_1_16"].A = Lambda.FieldAttribute.Hankaku;
                    D["HKANPU_T_3_1_18"].A = Lambda.FieldAttribute.Hankaku;
                    D["HKANPU_T_3_1_19"].A = Lambda.FieldAttribute.Protect;
                    D["HKANPU_T_3_1_20"].A = Lambda.FieldAttribute.Protect;
                    D["HKANPU_T_3_1_21"].A = Lambda.FieldAttribute.Protect;
                }

                // Each of these flag fields is set to 4 when its paired field is non-zero, and to
                // 0 otherwise.
                D["HKANPU_T_1_1_1"].C = D["HKANPU_T_1_1_2"].C != 0 ? 4 : 0;
                // Unless the kubun code is 2, the period start and end dates are copied from the
                // X_ fields, each with a 4 before it. With code 2, all eight fields are zeroed.
                if ( D["X_SHINKOKUKBNkubunCD"].I != 2 ) {
                    D["HKANPU_T_1_1_5"].I = 4;
                    D["HKANPU_T_1_1_6"].I = D["X_JIGYONENDOFROMyy"].I;
                    D["HKANPU_T_1_1_7"].I = D["X_JIGYONENDOFROMmm"].I;
                    D["HKANPU_T_1_1_8"].I = D["X_JIGYONENDOFROMdd"].I;
                    D["HKANPU_T_1_1_9"].I = 4;
                    D["HKANPU_T_1_1_10"].I = D["X_JIGYONENDOTOyy"].I;
                    D["HKANPU_T_1_1_11"].I = D["X_JIGYONENDOTOmm"].I;
                    D["HKANPU_T_1_1_12"].I = D["X_JIGYONENDOTOdd"].I;
                }
                else {
                    D["HKANPU_T_1_1_5"].I = 0;
                    D["HKANPU_T_1_1_6"].I = 0;
                    D["HKANPU_T_1_1_7"].I = 0;
                    D["HKANPU_T_1_1_8"].I = 0;
                    D["HKANPU_T_1_1_9"].I = 0;
                    D["HKANPU_T_1_1_10"].I = 0;
                    D["HKANPU_T_1_1_11"].I = 0;
                    D["HKANPU_T_1_1_12"].I = 0;
                }
                D["HKANPU_T_1_1_13"].C = D["HKANPU_T_1_1_14"].C != 0 ? 4 : 0;
                D["HKANPU_T_1_1_17"].C = D["HKANPU_T_1_1_18"].C != 0 ? 4 : 0;
                // T_2_1_5 is the difference T_2_1_3 minus T_2_1_4, passed through NegativeToZero.
                // The later steps depend on whether it is zero.
                D["HKANPU_T_2_1_5"].C = Lambda.Utility.NegativeToZero( D["HKANPU_T_2_1_3"].C - D["HKANPU_T_2_1_4"].C );
                // T_2_1_1 is only filled in two cases. The first is H05010_T_3_5_1 at most
                // 100000000 with both K01000 fields 48 and 21 at zero. The second is
                // K01000_T_1_1_19 equal to 1 or 2. In every other case it is 0.
                if ( ( D["H05010_T_3_5_1"].C <= 100000000 && D["K01000_T_1_1_48"].I == 0 && D["K01000_T_1_1_21"].C == 0 )
                    || D["K01000_T_1_1_19"].C == 1 || D["K01000_T_1_1_19"].C == 2 ) {
                    // The H04000 value is negated before clamping, so H04000 = -5000 gives 5000,
                    // while a positive H04000 value goes in as a negative number.
                    D["HKANPU_T_2_1_1"].C = D["HKANPU_T_2_1_5"].C != 0
                        ? Lambda.Utility.NegativeToZero( -1 * D["H04000_T_13_1_1"].C )
                        : 0;
                }
                else {
                    D["HKANPU_T_2_1_1"].C = 0;
                }
                // T_2_1_2 is the smaller of H07010_T_2_1_3 and T_2_1_5; for example 300 and 700
                // give 300. It is 0 for kubun code 2.
                D["HKANPU_T_2_1_2"].C = D["X_SHINKOKUKBNkubunCD"].I != 2
                    ? Lambda.Utility.NegativeToZero( Math.Min( D["H07010_T_2_1_3"].C, D["HKANPU_T_2_1_5"].C ) )
                    : 0;
                // Fields 6 to 8 are added and fields 9 to 11 subtracted. Fields 9 to 11 are used
                // again below in the T_5_2_1 sum.
                D["HKANPU_T_2_1_12"].C = Lambda.Utility.NegativeToZero(
                    D["HKANPU_T_2_1_6"].C
                    + D["HKANPU_T_2_1_7"].C
                    + D["HKANPU_T_2_1_8"].C
                    - D["HKANPU_T_2_1_9"].C
                    - D["HKANPU_T_2_1_10"].C
                    - D["HKANPU_T_2_1_11"].C );
                D["HKANPU_T_2_1_14"].C = Lambda.Utility.NegativeToZero( D["HKANPU_T_2_1_12"].C - D["HKANPU_T_2_1_13"].C );
                // T_2_1_5 is the divisor, so a zero value skips the division and sets the result
                // to 0. For example, T_2_1_14 = 1000, T_2_1_2 = 300 and T_2_1_5 = 700 give about
                // 428.57 before RoundDown with zero places.
                if ( D["HKANPU_T_2_1_5"].C != 0 ) {
                    D["HKANPU_T_2_1_15"].C = Lambda.Utility.RoundDown( D["HKANPU_T_2_1_14"].C * D["HKANPU_T_2_1_2"].C / D["HKANPU_T_2_1_5"].C, 0 );
                }
                else {
                    D["HKANPU_T_2_1_15"].C = 0;
                }
                // When any of T_5_1_1 to T_5_1_3 makes a non-zero sum, T_5_2_1 is built from them.
                // From that sum, each of fields 9 to 11 times 0.044 (rounded down separately) is
                // taken away, and then T_5_1_4. Otherwise the value comes from T_2_1_15.
                if ( D["HKANPU_T_5_1_1"].C + D["HKANPU_T_5_1_2"].C + D["HKANPU_T_5_1_3"].C != 0 ) {
                    D["HKANPU_T_5_2_1"].C = Lambda.Utility.NegativeToZero(
                          D["HKANPU_T_5_1_1"].C
                        + D["HKANPU_T_5_1_2"].C
                        + D["HKANPU_T_5_1_3"].C
                        - Lambda.Utility.RoundDown( D["HKANPU_T_2_1_9"].C * 0.044M, 0 )
                        - Lambda.Utility.RoundDown( D["HKANPU_T_2_1_10"].C * 0.044M, 0 )
                        - Lambda.Utility.RoundDown( D["HKANPU_T_2_1_11"].C * 0.044M, 0 )
                        - D["HKANPU_T_5_1_4"].C );
                }
                else {
                    // With T_2_1_15 = 428, this is 428 × 0.044 = 18.832 before rounding.
                    D["HKANPU_T_5_2_1"].C = Lambda.Utility.RoundDown( D["HKANPU_T_2_1_15"].C * 0.044M, 0 );
                }

                D["HKANPU_T_3_1_1"].C = D["HKANPU_T_3_1_2"].C != 0 ? 4 : 0;
                D["HKANPU_T_3_1_6"].I = D["X_TEISYUTSUDAYyy"].I;
                D["HKANPU_T_3_1_7"].I = D["X_TEISYUTSUDAYmm"].I;
                D["HKANPU_T_3_1_8"].I = D["X_TEISYUTSUDAYdd"].I;
                D["HKANPU_T_3_1_5"].C = D["HKANPU_T_3_1_6"].C != 0 ? 4 : 0;
                // Clearing happens before the switch, so a zero T_3_1_9 always leads to code 0.
                // Text that matches no case leaves T_3_1_12 as it was.
                if ( D["HKANPU_T_3_1_9"].C == 0 ) {
                    D["HKANPU_T_3_1_10"].S = "";
                    D["HKANPU_T_3_1_11"].S = "";
                }
                switch ( D["HKANPU_T_3_1_11"].S ) {
                    case "": D["HKANPU_T_3_1_12"].C = 0; break;
                    case "銀行": D["HKANPU_T_3_1_12"].C = 1; break;
                    case "金庫": D["HKANPU_T_3_1_12"].C = 2; break;
                    case "組合": D["HKANPU_T_3_1_12"].C = 3; break;
                    case "農協": D["HKANPU_T_3_1_12"].C = 4; break;
                    case "漁協": D["HKANPU_T_3_1_12"].C = 5; break;
                }
                if ( D["HKANPU_T_3_1_9"].C == 0 ) {
                    D["HKANPU_T_3_1_13"].S = "";
                    D["HKANPU_T_3_1_14"].S = "";
                }
                // As above, code 9 catches the listed other value, and text not in the list leaves
                // T_3_1_15 unchanged.
                switch ( D["HKANPU_T_3_1_14"].S ) {
                    case "": D["HKANPU_T_3_1_15"].C = 0; break;
                    case "本店": D["HKANPU_T_3_1_15"].C = 1; break;
                    case "支店": D["HKANPU_T_3_1_15"].C = 2; break;
                    case "本所": D["HKANPU_T_3_1_15"].C = 3; break;
                    case "支所": D["HKANPU_T_3_1_15"].C = 4; break;
                    case "出張所": D["HKANPU_T_3_1_15"].C = 5; break;
                    case "上記以外": D["HKANPU_T_3_1_15"].C = 9; break;
                }
                if ( D["HKANPU_T_3_1_9"].C == 0 ) {
                    D["HKANPU_T_3_1_16"].S = "";
                }
                // Each account-type text maps to a fixed code. Text with no matching case keeps
                // the earlier T_3_1_17 value.
                switch ( D["HKANPU_T_3_1_16"].S ) {
                    case "": D["HKANPU_T_3_1_17"].C = 0; break;
                    case "普通": D["HKANPU_T_3_1_17"].C = 1; break;
                    case "当座": D["HKANPU_T_3_1_17"].C = 2; break;
                    case "納税準備": D["HKANPU_T_3_1_17"].C = 3; break;
                    case "通知": D["HKANPU_T_3_1_17"].C = 4; break;
                    case "別段": D["HKANPU_T_3_1_17"].C = 5; break;
                    case "貯蓄": D["HKANPU_T_3_1_17"].C = 6; break;
                    case "その他": D["HKANPU_T_3_1_17"].C = 9; break;
                }
                // Only the fields that belong to the branch that is currently protected are
                // emptied, so the editable group keeps its input.
                if ( D["HKANPU_T_3_1_9"].C == 0 ) {
                    D["HKANPU_T_3_1_18"].S = "";
                }
                else {
                    D["HKANPU_T_3_1_19"].S = "";
                    D["HKANPU_T_3_1_20"].S = "";
                    D["HKANPU_T_3_1_21"].S = "";
                }
            }
            catch ( Exception e ) {
                // Any exception from a field lookup or calculation is passed on to the caller.
                throw e;
            }
        }
    }
}
