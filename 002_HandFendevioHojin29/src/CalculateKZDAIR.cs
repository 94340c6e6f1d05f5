/*
 * Derives the KZDAIR form's output fields in a DataManager from the shared X_ source fields and
 * from the form's own input fields. Calculate works through D by string key in one pass. It copies
 * the tax office, tax accountant and client details, and uses X_ZEIRISHIKBN to choose between
 * individual and corporate values. It sets each marker field to 4 or 0 from its partner field, and
 * it copies or zeroes the period dates. GetIraishaSimei builds the client name line and is also
 * called by the KZTMP1 and KZTMP2 calculations, so a change to it reaches all three forms.
 */
using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Hand.Fendevio;
using Hand.Fendevio.Lambda;
using Controls = Hand.Fendevio.Lambda.Controls;
namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 代理人の届出書
    /// </summary>
    public class CalculateKZDAIR : ICalculate
    {
        /// <summary>
        /// 依頼者の氏名を取得する
        /// </summary>
        /// <param name="D"></param>
        /// <returns></returns>
        public static string GetIraishaSimei(DataManager D)
        {
            // Starts empty so that an exception below leaves the caller with an empty string
            // instead of an error.
            string ret = string.Empty;
            try
            {
                Controls.Row clsRow = new Controls.Row();
                Controls.Cell clsCell = new Controls.Cell();
                // Sets the limit of 60 that LimitInputCheckStr receives through the cell; the Row
                // and Cell objects are created fresh on each call.
                clsCell.MaxInt = 60;
                
                ret = clsRow.LimitInputCheckStr(clsCell, D["X_NOZEISHANM"].S + "　" + D["X_DAIHYONM"].S);
            }
            catch { }
            // Each caller stores this result directly in a form field, so an empty result leaves
            // that field blank.
            return ret;
        }

        #region メンバ
        /// <summary>
        /// 帳票タイトル
        /// </summary>
        public string FormName
        {
            get
            {
                // Matches the KZDAIR_ prefix of every form key Calculate writes.
                return "KZDAIR";
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 計算
        /// </summary>
        /// <param name="D"></param>
        /// <param name="eventArgs_"></param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            // The catch only passes the exception on, so a failure stops the remaining assignments
            // and leaves the earlier ones in place.
            try
            {
                // 作成年月日
                D["KZDAIR_T_1_1_1"].C = (D["KZDAIR_T_1_1_2"].C != 0) ? 4 : 0;

                // 税務署長
                D["KZDAIR_T_1_1_5"].S = D["X_ZEIMUSHOzeimushoNM"].S + "税務署長";

                // 税理士氏名
                // 区分が法人の場合には、法人名をセットする。
                // ※当該項目は、事務所の名称を記載するとあるが、法人である場合には
                //   権威を下げないため。
                D["KZDAIR_T_1_1_6"].S = D["X_ZEIRISHIKBN"].C == 0 ? D["X_ZEIRISHINM"].S : D["X_ZEIRISHIJIMUSYONM"].S;

                // 税理士事務所
                D["KZDAIR_T_1_1_7"].S = D["X_ZEIRISHIJIMUSYONM"].S;

                // 税理士住所
                D["KZDAIR_T_1_1_8"].S = D["X_ZEIRISHIADR"].S;

                // 税理士連絡先①
                D["KZDAIR_T_1_1_9"].S = D["X_ZEIRISHITELtel1"].S;

                // 税理士連絡先②
                D["KZDAIR_T_1_1_10"].S = D["X_ZEIRISHITELtel2"].S;

                // 税理士連絡先③
                D["KZDAIR_T_1_1_11"].S = D["X_ZEIRISHITELtel3"].S;

                // 税理士所属
                D["KZDAIR_T_1_1_16"].S = D["X_ZEIRISHISYOZOKU"].S;

                // 税理士支部
                D["KZDAIR_T_1_1_17"].S = D["X_ZEIRISHISHIBU"].S;

                // 税理士番号
                // 区分が法人の場合には、法人番号をセットする
                D["KZDAIR_T_1_1_18"].S = D["X_ZEIRISHIKBN"].C == 0 ? D["X_ZEIRISHINumber"].S : D["X_ZEIRISHIHOJINNumber"].S;

                // 作成名等①
                D["KZDAIR_T_2_1_2"].C = (D["KZDAIR_T_2_1_3"].C != 0) ? 4 : 0;

                // 作成名等②
                D["KZDAIR_T_2_1_6"].S = GetIraishaSimei(D);

                // 作成名等③
                D["KZDAIR_T_2_1_7"].S = D["X_NOZEISHAADR"].S;

                // 作成名等④
                D["KZDAIR_T_2_1_8"].S = D["X_NOZEISHATELte11"].S;
                
                //作成名等⑤
                D["KZDAIR_T_2_1_9"].S = D["X_NOZEISHATELte12"].S;
                
                //作成名等⑥
                D["KZDAIR_T_2_1_10"].S = D["X_NOZEISHATELte13"].S;
                
                //参照①デフォルト① 当該
                D["KZDAIR_T_3_1_2"].C = (D["KZDAIR_T_3_1_3"].C != 0) ? 4 : 0;
                
                //参照①デフォルト② 特定
                D["KZDAIR_T_3_1_4"].C = (D["KZDAIR_T_3_1_5"].C != 0) ? 4 : 0;
                
                //参照①デフォルト③ その他
                D["KZDAIR_T_3_1_8"].C = (D["KZDAIR_T_3_1_9"].C != 0) ? 4 : 0;

                //参照②提示① 当該
                D["KZDAIR_T_3_2_2"].C = (D["KZDAIR_T_3_2_3"].C != 0) ? 4 : 0;
                
                //参照②提示② 特定
                D["KZDAIR_T_3_2_4"].C = (D["KZDAIR_T_3_2_5"].C != 0) ? 4 : 0;
                
                //参照②提示③ その他
                D["KZDAIR_T_3_2_8"].C = (D["KZDAIR_T_3_2_9"].C != 0) ? 4 : 0;
                
                //参照③計算① 当該
                D["KZDAIR_T_3_3_2"].C = (D["KZDAIR_T_3_3_3"].C != 0) ? 4 : 0;
                
                //参照③計算② 特定
                D["KZDAIR_T_3_3_4"].C = (D["KZDAIR_T_3_3_5"].C != 0) ? 4 : 0;
                
                //参照③計算③ その他
                D["KZDAIR_T_3_3_8"].C = (D["KZDAIR_T_3_3_9"].C != 0) ? 4 : 0;

                // 事業年度FROM からTO
                if (D["KZDAIR_T_5_2_1"].I == 1)
                {
                    // When KZDAIR_T_5_2_1 is 1, the start and end year, month and day of the
                    // period are copied from the X_JIGYONENDO fields.
                    D["KZDAIR_T_5_2_3"].I = D["X_JIGYONENDOFROMyy"].I;
                    D["KZDAIR_T_5_2_4"].I = D["X_JIGYONENDOFROMmm"].I;
                    D["KZDAIR_T_5_2_5"].I = D["X_JIGYONENDOFROMdd"].I;
                    D["KZDAIR_T_5_2_7"].I = D["X_JIGYONENDOTOyy"].I;
                    D["KZDAIR_T_5_2_8"].I = D["X_JIGYONENDOTOmm"].I;
                    D["KZDAIR_T_5_2_9"].I = D["X_JIGYONENDOTOdd"].I;
                }
                else
                {
                    // Any other value of KZDAIR_T_5_2_1, including 0, zeroes all six period
                    // fields.
                    D["KZDAIR_T_5_2_3"].I = 0;
                    D["KZDAIR_T_5_2_4"].I = 0;
                    D["KZDAIR_T_5_2_5"].I = 0;
                    D["KZDAIR_T_5_2_7"].I = 0;
                    D["KZDAIR_T_5_2_8"].I = 0;
                    D["KZDAIR_T_5_2_9"].I = 0;
                }
                
                // 大正・から始まるUI項目
                D["KZDAIR_T_5_1_2"].I = (D["KZDAIR_T_5_1_3"].I != 0) ? 4 : 0;
                // Reads 5_2_3 and 5_2_7 as they were just written above, so this block must stay
                // after the period block. For example, with 5_2_1 = 1 and a start year of 29
                // copied in, 5_2_2 becomes 4; with 5_2_1 = 0 it becomes 0.
                D["KZDAIR_T_5_2_2"].I = (D["KZDAIR_T_5_2_3"].I != 0) ? 4 : 0;
                D["KZDAIR_T_5_2_6"].I = (D["KZDAIR_T_5_2_7"].I != 0) ? 4 : 0;
                // The 5_1, 5_3 and 5_4 markers depend only on their partner fields as entered,
                // because this method writes none of those partners.
                D["KZDAIR_T_5_3_2"].I = (D["KZDAIR_T_5_3_3"].I != 0) ? 4 : 0;
                D["KZDAIR_T_5_3_6"].I = (D["KZDAIR_T_5_3_7"].I != 0) ? 4 : 0;
                D["KZDAIR_T_5_4_2"].I = (D["KZDAIR_T_5_4_3"].I != 0) ? 4 : 0;
                D["KZDAIR_T_5_4_6"].I = (D["KZDAIR_T_5_4_7"].I != 0) ? 4 : 0;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
    }
}
