/*
 * Derives the KZTMP2 form's output fields in a DataManager. The field layout matches KZTMP1, but
 * the section item texts differ. Calculate sets date markers to 4 or 0 from their partner fields
 * and copies the tax office, tax accountant and taxpayer details. It gets the taxpayer name from
 * CalculateKZDAIR.GetIraishaSimei. For each of two sections, it turns the selected item into
 * headings and four numbers. It ends by joining the office name and address. That join reads
 * KZTMP2_T_1_1_15 and _16 as written earlier in the same call, so the join must stay last.
 */
using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Hand.Fendevio;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
	/// <summary>
	/// TMP2
	/// </summary>
	public class CalculateKZTMP2 : ICalculate
	{
        #region メンバ
        /// <summary>
        /// 帳票タイトル
        /// </summary>
		public string FormName
		{
			get
			{
				// Matches the KZTMP2_ prefix of every form key Calculate reads and writes.
				return "KZTMP2";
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
                D["KZTMP2_T_1_1_3"].C = (D["KZTMP2_T_1_1_4"].C != 0) ? 4 : 0;
                // 送付年月日
                D["KZTMP2_T_1_1_5"].C = (D["KZTMP2_T_1_1_6"].C != 0) ? 4 : 0;
                // 提出年月日
                D["KZTMP2_T_1_1_9"].C = (D["KZTMP2_T_1_1_10"].C != 0) ? 4 : 0;
                // 同意年月日
                D["KZTMP2_T_1_1_35"].C = (D["KZTMP2_T_1_1_36"].C != 0) ? 4 : 0;
                // 税務署長
                D["KZTMP2_T_1_1_39"].S = D["X_ZEIMUSHOzeimushoNM"].S + "税務署長";

                // 署名（法人名）
                // 区分が0（個人）の場合には、税理士氏名
                // 区分が1（法人）の場合には、事務所の名称をセットする。
                D["KZTMP2_T_1_1_14"].S = (D["X_ZEIRISHIKBN"].C == 0) ? D["X_ZEIRISHINM"].S : D["X_ZEIRISHIJIMUSYONM"].S;

                // 事務所の名称
                // 法人は、事務所名
                D["KZTMP2_T_1_1_15"].S = D["X_ZEIRISHIJIMUSYONM"].S;

                // 税理士住所
                D["KZTMP2_T_1_1_16"].S = D["X_ZEIRISHIADR"].S;

                // 税理士連絡先①
                D["KZTMP2_T_1_1_17"].S = D["X_ZEIRISHITELtel1"].S;

                // 税理士連絡先②
                D["KZTMP2_T_1_1_18"].S = D["X_ZEIRISHITELtel2"].S;

                // 税理士連絡先③
                D["KZTMP2_T_1_1_19"].S = D["X_ZEIRISHITELtel3"].S;
                
                // 税理士氏名
                D["KZTMP2_T_1_1_20"].S = D["X_ZEIRISHINM"].S;

                // 税理士住所
                D["KZTMP2_T_1_1_21"].S = D["X_ZEIRISHIADR"].S;

                // 税理士連絡先①
                D["KZTMP2_T_1_1_22"].S = D["X_ZEIRISHITELtel1"].S;

                // 税理士連絡先②
                D["KZTMP2_T_1_1_23"].S = D["X_ZEIRISHITELtel2"].S;

                // 税理士連絡先③
                D["KZTMP2_T_1_1_24"].S = D["X_ZEIRISHITELtel3"].S;

                // 税理士会（税理士所属）
                D["KZTMP2_T_1_1_25"].S = D["X_ZEIRISHISYOZOKU"].S;

                // 税理士支部（税理士支部）
                D["KZTMP2_T_1_1_26"].S = D["X_ZEIRISHISHIBU"].S;

                // 資格番号
                D["KZTMP2_T_1_1_27"].S = D["X_ZEIRISHINumber"].S;

                // 納税義務者の氏名
                D["KZTMP2_T_1_1_30"].S = CalculateKZDAIR.GetIraishaSimei(D);

                // 納税義務者の連絡先（住所）
                D["KZTMP2_T_1_1_31"].S = D["X_NOZEISHAADR"].S;

                // 納税義務者の連絡先
                D["KZTMP2_T_1_1_32"].S = D["X_NOZEISHATELte11"].S;

                // 納税義務者の連絡先②
                D["KZTMP2_T_1_1_33"].S = D["X_NOZEISHATELte12"].S;
                
                // 納税義務者の連絡先③
                D["KZTMP2_T_1_1_34"].S = D["X_NOZEISHATELte13"].S;

                // 帳簿書類その１～２
                for (int i = 0; i <= 1; i++)
                {
                    // These are declared inside the loop, so each section starts from empty
                    // headings and zero numbers.
                    string TMP1 = string.Empty, TMP2 = string.Empty, TMP3 = string.Empty;
                    // After the switch, these go to KZTMP2_T_8_{1+i}_1 to _4. For i = 0, that is
                    // KZTMP2_T_8_1_1 to KZTMP2_T_8_1_4.
                    int AD51 = 0, AD52 = 0, AD53 = 0, AD54 = 0;
                    // Reads KZTMP2_T_6_1_1 when i = 0 and KZTMP2_T_7_1_1 when i = 1. The
                    // comparison is exact, including full-width digits and spaces, so text that
                    // differs even slightly from a label goes to default.
                    switch (D["KZTMP2_T_" + Convert.ToString(6 + i) + "_1_1"].S)
                    {
                        // AD51 and AD53 both equal the item's position from 1 to 7. Unlike KZTMP1,
                        // AD52 also equals the position for the first five cases and is 0 only for
                        // items 4 and 5.
                        case "１　相談を受けた事項":
                            // 名称
                            TMP1 = "事項";
                            // 内容
                            TMP2 = "相談の要旨";
                            // 備考
                            TMP3 = "";
                            // 51
                            AD51 = 1;
                            // 52
                            AD52 = 1;
                            // 53
                            AD53 = 1;
                            // 54
                            AD54 = 0;
                            break;
                        case "２　審査に当たって提示を受けた帳簿書類":
                            // 名称
                            TMP1 = "帳簿書類の名称";
                            // 内容
                            TMP2 = "確認した内容";
                            // 備考
                            TMP3 = "";
                            // 51
                            AD51 = 2;
                            // 52
                            AD52 = 2;
                            // 53
                            AD53 = 2;
                            // 54
                            AD54 = 0;
                            break;
                        // This is the only case that fills the third heading, and the only case
                        // where AD54 is 1. AD54 is 1 exactly when TMP3 is non-empty.
                        case "３　審査した主な事項(1)":
                            // 名称
                            TMP1 = "区分";
                            // 内容
                            TMP2 = "事項";
                            // 備考
                            TMP3 = "備考";
                            // 51
                            AD51 = 3;
                            // 52
                            AD52 = 3;
                            // 53
                            AD53 = 3;
                            // 54
                            AD54 = 1;
                            break;
                        // Environment.NewLine puts a line break inside this heading so the field
                        // shows it on two lines.
                        case "３　審査した主な事項(2)":
                            // 名称
                            TMP1 = "(1)のうち顕著な増減事" + Environment.NewLine + "項";
                            // 内容
                            TMP2 = "増減理由";
                            // 備考
                            TMP3 = "";
                            // 51
                            AD51 = 4;
                            // 52
                            AD52 = 4;
                            // 53
                            AD53 = 4;
                            // 54
                            AD54 = 0;
                            break;
                        case "３　審査した主な事項(3)":
                            // 名称
                            TMP1 = "(1)のうち会計処理方法" + Environment.NewLine + "に変更等があった事項";
                            // 内容
                            TMP2 = "変更等の理由";
                            // 備考
                            TMP3 = "";
                            // 51
                            AD51 = 5;
                            // 52
                            AD52 = 5;
                            // 53
                            AD53 = 5;
                            // 54
                            AD54 = 0;
                            break;
                        // Item 4 has no name heading and sets AD52 to 0; item 5 below follows the
                        // same pattern.
                        case "４　審査結果":
                            // 名称
                            TMP1 = "";
                            // 内容
                            TMP2 = "審査結果";
                            // 備考
                            TMP3 = "";
                            // 51
                            AD51 = 6;
                            // 52
                            AD52 = 0;
                            // 53
                            AD53 = 6;
                            // 54
                            AD54 = 0;
                            break;
                        case "５　その他":
                            // 名称
                            TMP1 = "";
                            // 内容
                            TMP2 = "その他";
                            // 備考
                            TMP3 = "";
                            // 51
                            AD51 = 7;
                            // 52
                            AD52 = 0;
                            // 53
                            AD53 = 7;
                            // 54
                            AD54 = 0;
                            break;
                        // Unmatched text, including an empty selection, clears all three headings
                        // and sets all four numbers to 0. This replaces any values left from an
                        // earlier run.
                        default:
                            // 名称
                            TMP1 = string.Empty;
                            // 内容
                            TMP2 = string.Empty;
                            // 備考
                            TMP3 = string.Empty;
                            // 51
                            AD51 = 0;
                            // 52
                            AD52 = 0;
                            // 53
                            AD53 = 0;
                            // 54
                            AD54 = 0;
                            break;
                    }
                    // 名称
                    D["KZTMP2_T_" + Convert.ToString(6 + i) + "_1_2"].S = TMP1;
                    // 内容
                    D["KZTMP2_T_" + Convert.ToString(6 + i) + "_2_2"].S = TMP2;
                    // 備考
                    D["KZTMP2_T_" + Convert.ToString(6 + i) + "_3_2"].S = TMP3;
                    // 51
                    D["KZTMP2_T_8_" + Convert.ToString(1 + i) + "_1"].I = AD51;
                    // 52
                    D["KZTMP2_T_8_" + Convert.ToString(1 + i) + "_2"].I = AD52;
                    // 53
                    D["KZTMP2_T_8_" + Convert.ToString(1 + i) + "_3"].I = AD53;
                    // 54
                    D["KZTMP2_T_8_" + Convert.ToString(1 + i) + "_4"].I = AD54;
                }
                // 事務所の名称と税理士住所の結合
                D["KZTMP2_T_9_1_1"].S = D["KZTMP2_T_1_1_15"].S + "　" + D["KZTMP2_T_1_1_16"].S.Replace("\r", "").Replace("\n", "");
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
    }
}
