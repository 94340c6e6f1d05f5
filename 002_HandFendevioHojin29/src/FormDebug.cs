/*
 * Fills a debug view of the form from the shared _dataManager, looking up each entry by a string
 * key. ReDrawH05020 rebuilds a grid with one row per total, and ReDrawH06030 writes values into
 * fixed labels. Numbers are shown from the member C, mostly with the pattern "#,0", and dates are
 * built by joining three S values with 年, 月 and 日. Each method puts all of its work in a try with
 * an empty catch. An exception therefore stops the update partway with no report: the rows or
 * labels already written keep their new text and the rest keep whatever they showed before.
 */
using Hand.Fendevio.Lambda;
using System.Windows.Forms;

namespace Hand.Fendevio.Hojin29
{
    public partial class FormDebug : Hand.Fendevio.Lambda.FormBase
    {
        /// <summary>
        /// Rebuilds Grid_H05020 from scratch. It adds one row per total, in the order of the Add
        /// calls below, each row being a short code, a Japanese caption and the formatted value.
        /// </summary>
        private void ReDrawH05020()
        {
            // Any exception from a key lookup, a member access or formatting ends the loop of Adds
            // silently. The grid is left with only the rows added before the failing one, because
            // it was already cleared.
            try
            {
                // Clearing first lets the method be called again without stacking a second copy of
                // every row. It also means a failure further down leaves a shorter grid, not the
                // previous one.
                Grid_H05020.Rows.Clear();

                // Each object array fills the grid's columns in position: code, caption, value.
                // For a numeric C, "#,0" adds thousands separators and shows no decimals, so
                // 1234567 becomes "1,234,567" and -5000 becomes "-5,000".
                Grid_H05020.Rows.Add(new object[] { "A", "第六号様式(13)既納付法人税割の合計",
                    _dataManager["CSYKEI_T_1_1_1"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "B", "第六号様式(16)納付法人税割額の正の合計",
                    _dataManager["CSYKEI_T_1_1_2"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "C", "第六号様式(16)納付法人税割額の負の合計",
                    _dataManager["CSYKEI_T_1_1_3"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "D", "第六号様式(19)既納付均等割額の合計",
                    _dataManager["CSYKEI_T_1_1_4"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "E", "第六号様式(20)納付均等割額の正の合計",
                    _dataManager["CSYKEI_T_1_1_5"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "F", "第六号様式(20)納付均等税割額の負の合計",
                    _dataManager["CSYKEI_T_1_1_6"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "I", "第六号様式修正申告の場合の(13)中間申告分の合計",
                    _dataManager["CSYKEI_T_1_1_9"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "J", "第六号様式修正申告の場合の(13)確定申告分の正の合計",
                    _dataManager["CSYKEI_T_1_1_10"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "K", "第六号様式修正申告の場合の(13)確定申告分の負の合計",
                    _dataManager["CSYKEI_T_1_1_11"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "L", "第六号様式修正申告の場合の(19)中間申告分の合計",
                    _dataManager["CSYKEI_T_1_1_12"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "M", "第六号様式修正申告の場合の(19)確定申告分の正の合計",
                    _dataManager["CSYKEI_T_1_1_13"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "N", "第六号様式修正申告の場合の(19)確定申告分の負の合計",
                    _dataManager["CSYKEI_T_1_1_14"].C.ToString("#,0") });
                // HH reads CSYKEI_T_1_1_16 and closes the first key group. Keys CSYKEI_T_1_1_7, _8
                // and _15 are not read by this method.
                Grid_H05020.Rows.Add(new object[] { "HH", "第六号様式住民税・還付減少額の合計",
                    _dataManager["CSYKEI_T_1_1_16"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "O", "第六号様式(47)既納付事業税額の合計",
                    _dataManager["CSYKEI_T_2_1_1"].C.ToString("#,0") });
                // LL reads CSYKEI_T_2_1_8 but is placed between O and P. Grid order follows the
                // sequence of Add calls, not the key numbers or code letters, so moving a row
                // means moving its call.
                Grid_H05020.Rows.Add(new object[] { "LL", "第六号様式(60)既納付事業税額の合計",
                    _dataManager["CSYKEI_T_2_1_8"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "P", "第六号様式(49)納付事業税額の正の合計",
                    _dataManager["CSYKEI_T_2_1_2"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "Q", "第六号様式(49)納付事業税額の負の合計",
                    _dataManager["CSYKEI_T_2_1_3"].C.ToString("#,0") });
                // MM and NN (keys CSYKEI_T_2_1_9 and _10) sit before R, S and T (keys _4 to _6).
                // Key order and display order differ again here.
                Grid_H05020.Rows.Add(new object[] { "MM", "第六号様式(62)納付事業税額の正の合計",
                    _dataManager["CSYKEI_T_2_1_9"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "NN", "第六号様式(62)納付事業税額の負の合計",
                    _dataManager["CSYKEI_T_2_1_10"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "R", "第六号様式修正申告の場合の(47)中間申告分の合計",
                    _dataManager["CSYKEI_T_2_1_4"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "S", "第六号様式修正申告の場合の(47)確定申告分の正の合計",
                    _dataManager["CSYKEI_T_2_1_5"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "T", "第六号様式修正申告の場合の(47)確定申告分の負の合計",
                    _dataManager["CSYKEI_T_2_1_6"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "KK", "第六号様式事業税・還付減少額の合計",
                    _dataManager["CSYKEI_T_2_1_7"].C.ToString("#,0") });
                // From U onward the rows read the CSYKEI_T_3_1_n group in step with its suffix, 1
                // through 13, ending with JJ.
                Grid_H05020.Rows.Add(new object[] { "U", "第二十号様式(11)既納付法人税割の合計",
                    _dataManager["CSYKEI_T_3_1_1"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "V", "第二十号様式(13)納付法人税割額の正の合計",
                    _dataManager["CSYKEI_T_3_1_2"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "W", "第二十号様式(13)納付法人税割額の負の合計",
                    _dataManager["CSYKEI_T_3_1_3"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "X", "第二十号様式(16)既納付均等割額の合計",
                    _dataManager["CSYKEI_T_3_1_4"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "Y", "第二十号様式(17)納付均等割額の正の合計",
                    _dataManager["CSYKEI_T_3_1_5"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "Z", "第二十号様式(17)納付均等税割額の負の合計",
                    _dataManager["CSYKEI_T_3_1_6"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "AA", "第二十号様式修正申告の場合の(11)中間申告分の合計",
                    _dataManager["CSYKEI_T_3_1_7"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "BB", "第二十号様式修正申告の場合の(11)確定申告分の正の合計",
                    _dataManager["CSYKEI_T_3_1_8"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "CC", "第二十号様式修正申告の場合の(11)確定申告分の負の合計",
                    _dataManager["CSYKEI_T_3_1_9"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "DD", "第二十号様式修正申告の場合の(16)中間申告分の合計",
                    _dataManager["CSYKEI_T_3_1_10"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "EE", "第二十号様式修正申告の場合の(16)確定申告分の正の合計",
                    _dataManager["CSYKEI_T_3_1_11"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "FF", "第二十号様式修正申告の場合の(16)確定申告分の負の合計",
                    _dataManager["CSYKEI_T_3_1_12"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "JJ", "第二十号様式還付減少額の合計",
                    _dataManager["CSYKEI_T_3_1_13"].C.ToString("#,0") });
                // The last nine rows use codes (1) to (9) and read CSYKEI_T_4_1_1 to _9 with
                // matching numbers. The captions pair prefectural tax, municipal tax and business
                // tax each with an interim amount, a refund amount and a payment amount.
                Grid_H05020.Rows.Add(new object[] { "(1)", "道府県民税・中間分",
                    _dataManager["CSYKEI_T_4_1_1"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "(2)", "道府県民税・確定分・還付分",
                    _dataManager["CSYKEI_T_4_1_2"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "(3)", "道府県民税・確定分・納付分",
                    _dataManager["CSYKEI_T_4_1_3"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "(4)", "市町村民税・中間分",
                    _dataManager["CSYKEI_T_4_1_4"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "(5)", "市町村民税・確定分・還付分",
                    _dataManager["CSYKEI_T_4_1_5"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "(6)", "市町村民税・確定分・納付分",
                    _dataManager["CSYKEI_T_4_1_6"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "(7)", "事業税・中間分",
                    _dataManager["CSYKEI_T_4_1_7"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "(8)", "事業税・確定分・還付分",
                    _dataManager["CSYKEI_T_4_1_8"].C.ToString("#,0") });
                Grid_H05020.Rows.Add(new object[] { "(9)", "事業税・確定分・納付分",
                    _dataManager["CSYKEI_T_4_1_9"].C.ToString("#,0") });
            }
            catch
            {
            }

        }

        /// <summary>
        /// Writes six blocks of labels, block k running from k = 1 to 6. Each block shows
        /// H06030_T_2_8_k, two dates, H06030_T_2_10_(3k-2) through _(3k), and H06030_T_2_11_k. For
        /// k = 2 that gives 8_2, dates starting at 9_10 and 9_14, 10_4 to 10_6, and 11_2.
        /// </summary>
        private void ReDrawH06030()
        {
            // As in ReDrawH05020, the empty catch hides any failure. Labels set before the
            // exception show new values while every later label keeps its old text.
            try
            {
                // ToString() without a pattern adds no thousands separators, so a numeric 1234
                // stays "1234", unlike the "#,0" amounts further down.
                Lable_H06030_T_2_8_1.Text = _dataManager["H06030_T_2_8_1"].C.ToString();
                // A date label joins three consecutive keys. The first date of block k starts at
                // 9_(8k-6), so 9_2, 9_10 up to 9_42; with S values "5", "4" and "1" the label
                // reads "5年4月1日". The S text goes in exactly as stored, with no parsing or
                // padding.
                Lable_H06030_T_2_9_2.Text = _dataManager["H06030_T_2_9_2"].S +
                    "年" + _dataManager["H06030_T_2_9_3"].S +
                    "月" + _dataManager["H06030_T_2_9_4"].S + "日";
                // The second date of each block starts four keys later, at 9_(8k-2): 9_6, 9_14 up
                // to 9_46. Keys such as 9_1 and 9_5 between the two triples are not read here.
                Lable_H06030_T_2_9_6.Text = _dataManager["H06030_T_2_9_6"].S +
                    "年" + _dataManager["H06030_T_2_9_7"].S +
                    "月" + _dataManager["H06030_T_2_9_8"].S + "日";
                // The three 10_n amounts of block 1 use "#,0", so they carry thousands separators,
                // while the 8_k values are formatted without a pattern.
                Lable_H06030_T_2_10_1.Text = _dataManager["H06030_T_2_10_1"].C.ToString("#,0");
                Lable_H06030_T_2_10_2.Text = _dataManager["H06030_T_2_10_2"].C.ToString("#,0");
                Lable_H06030_T_2_10_3.Text = _dataManager["H06030_T_2_10_3"].C.ToString("#,0");
                Lable_H06030_T_2_11_1.Text = _dataManager["H06030_T_2_11_1"].C.ToString("#,0");
                // Block 2 starts. Its keys continue the numbering of block 1 rather than
                // restarting, so each label name and key must be advanced together when blocks are
                // added or moved.
                Lable_H06030_T_2_8_2.Text = _dataManager["H06030_T_2_8_2"].C.ToString();
                Lable_H06030_T_2_9_10.Text = _dataManager["H06030_T_2_9_10"].S +
                    "年" + _dataManager["H06030_T_2_9_11"].S +
                    "月" + _dataManager["H06030_T_2_9_12"].S + "日";
                Lable_H06030_T_2_9_14.Text = _dataManager["H06030_T_2_9_14"].S +
                    "年" + _dataManager["H06030_T_2_9_15"].S +
                    "月" + _dataManager["H06030_T_2_9_16"].S + "日";
                Lable_H06030_T_2_10_4.Text = _dataManager["H06030_T_2_10_4"].C.ToString("#,0");
                Lable_H06030_T_2_10_5.Text = _dataManager["H06030_T_2_10_5"].C.ToString("#,0");
                Lable_H06030_T_2_10_6.Text = _dataManager["H06030_T_2_10_6"].C.ToString("#,0");
                Lable_H06030_T_2_11_2.Text = _dataManager["H06030_T_2_11_2"].C.ToString("#,0");
                Lable_H06030_T_2_8_3.Text = _dataManager["H06030_T_2_8_3"].C.ToString();
                Lable_H06030_T_2_9_18.Text = _dataManager["H06030_T_2_9_18"].S +
                    "年" + _dataManager["H06030_T_2_9_19"].S +
                    "月" + _dataManager["H06030_T_2_9_20"].S + "日";
                Lable_H06030_T_2_9_22.Text = _dataManager["H06030_T_2_9_22"].S +
                    "年" + _dataManager["H06030_T_2_9_23"].S +
                    "月" + _dataManager["H06030_T_2_9_24"].S + "日";
                Lable_H06030_T_2_10_7.Text = _dataManager["H06030_T_2_10_7"].C.ToString("#,0");
                Lable_H06030_T_2_10_8.Text = _dataManager["H06030_T_2_10_8"].C.ToString("#,0");
                Lable_H06030_T_2_10_9.Text = _dataManager["H06030_T_2_10_9"].C.ToString("#,0");
                Lable_H06030_T_2_11_3.Text = _dataManager["H06030_T_2_11_3"].C.ToString("#,0");
                Lable_H06030_T_2_8_4.Text = _dataManager["H06030_T_2_8_4"].C.ToString();
                Lable_H06030_T_2_9_26.Text = _dataManager["H06030_T_2_9_26"].S +
                    "年" + _dataManager["H06030_T_2_9_27"].S +
                    "月" + _dataManager["H06030_T_2_9_28"].S + "日";
                Lable_H06030_T_2_9_30.Text = _dataManager["H06030_T_2_9_30"].S +
                    "年" + _dataManager["H06030_T_2_9_31"].S +
                    "月" + _dataManager["H06030_T_2_9_32"].S + "日";
                Lable_H06030_T_2_10_10.Text = _dataManager["H06030_T_2_10_10"].C.ToString("#,0");
                Lable_H06030_T_2_10_11.Text = _dataManager["H06030_T_2_10_11"].C.ToString("#,0");
                Lable_H06030_T_2_10_12.Text = _dataManager["H06030_T_2_10_12"].C.ToString("#,0");
                Lable_H06030_T_2_11_4.Text = _dataManager["H06030_T_2_11_4"].C.ToString("#,0");
                Lable_H06030_T_2_8_5.Text = _dataManager["H06030_T_2_8_5"].C.ToString();
                Lable_H06030_T_2_9_34.Text = _dataManager["H06030_T_2_9_34"].S +
                    "年" + _dataManager["H06030_T_2_9_35"].S +
                    "月" + _dataManager["H06030_T_2_9_36"].S + "日";
                Lable_H06030_T_2_9_38.Text = _dataManager["H06030_T_2_9_38"].S +
                    "年" + _dataManager["H06030_T_2_9_39"].S +
                    "月" + _dataManager["H06030_T_2_9_40"].S + "日";
                Lable_H06030_T_2_10_13.Text = _dataManager["H06030_T_2_10_13"].C.ToString("#,0");
                Lable_H06030_T_2_10_14.Text = _dataManager["H06030_T_2_10_14"].C.ToString("#,0");
                Lable_H06030_T_2_10_15.Text = _dataManager["H06030_T_2_10_15"].C.ToString("#,0");
                Lable_H06030_T_2_11_5.Text = _dataManager["H06030_T_2_11_5"].C.ToString("#,0");
                // Block 6 is the last. Its 10_16 to 10_18 and 11_6 labels are the final writes, so
                // they are also the first left stale by an exception anywhere earlier in the
                // method.
                Lable_H06030_T_2_8_6.Text = _dataManager["H06030_T_2_8_6"].C.ToString();
                Lable_H06030_T_2_9_42.Text = _dataManager["H06030_T_2_9_42"].S +
                    "年" + _dataManager["H06030_T_2_9_43"].S +
                    "月" + _dataManager["H06030_T_2_9_44"].S + "日";
                Lable_H06030_T_2_9_46.Text = _dataManager["H06030_T_2_9_46"].S +
                    "年" + _dataManager["H06030_T_2_9_47"].S +
                    "月" + _dataManager["H06030_T_2_9_48"].S + "日";
                Lable_H06030_T_2_10_16.Text = _dataManager["H06030_T_2_10_16"].C.ToString("#,0");
                Lable_H06030_T_2_10_17.Text = _dataManager["H06030_T_2_10_17"].C.ToString("#,0");
                Lable_H06030_T_2_10_18.Text = _dataManager["H06030_T_2_10_18"].C.ToString("#,0");
                Lable_H06030_T_2_11_6.Text = _dataManager["H06030_T_2_11_6"].C.ToString("#,0");
            }
            catch
            {
            }

        }
    }
}
