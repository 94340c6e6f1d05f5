/*
 * Copies values from _dataManager into the debug form's labels for two screens, H06340 and H07010.
 * Each label gets the stored value whose key has the same suffix. Values read through C are turned
 * into text, either plainly or with "#,0" digit grouping. Values read through S are joined three
 * at a time with 年, 月 and 日 to make a date string. Neither method reads anything the other writes,
 * and each run overwrites the label text from the last run. Each method wraps all its assignments
 * in one try with an empty catch, so a failure part way through silently leaves the remaining
 * labels unchanged.
 */
using System.Windows.Forms;
using Hand.Fendevio.Lambda;


namespace Hand.Fendevio.Hojin29
{
    public partial class FormDebug : FormBase
    {
        /// <summary>
        /// ・再描画（H06340）
        /// </summary>
        private void ReDrawH06340()
        {
            // One try covers both the T_1 and the T_2 block. If any lookup or conversion in T_1
            // throws, the catch ends the method there, and every later label, all of T_2 included,
            // keeps its previous text.
            try
            {
                // ▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼
                // (H06340_T_1)表示

                label_H06340_T_1_5_1.Text = _dataManager["H06340_T_1_5_1"].C.ToString();

                // A date label reads three consecutive keys, k, k+1 and k+2, and puts 年, 月 and 日
                // after them. For example, S values "5", "4" and "1" give "5年4月1日". The parts are
                // joined exactly as stored, with no padding and no check.
                label_H06340_T_1_6_2.Text = _dataManager["H06340_T_1_6_2"].S + "年" + _dataManager["H06340_T_1_6_3"].S + "月" + _dataManager["H06340_T_1_6_4"].S + "日";

                // The second date of a row starts four keys after the first, 6_6 after 6_2, so
                // keys such as 6_5 and 6_9 are not read by this method.
                label_H06340_T_1_6_6.Text = _dataManager["H06340_T_1_6_6"].S + "年" + _dataManager["H06340_T_1_6_7"].S + "月" + _dataManager["H06340_T_1_6_8"].S + "日";

                // The "#,0" format groups digits and shows no decimals. A numeric C of 1234567
                // becomes "1,234,567" under a culture that groups with commas. A fractional value
                // is rounded to a whole number. The separator comes from the current culture.
                label_H06340_T_1_7_1.Text = _dataManager["H06340_T_1_7_1"].C.ToString("#,0");

                // Each row here reads 5_n, 6_(8n−6), 6_(8n−2), 7_n and 8_(2n), so the 8 index
                // steps by two while 5 and 7 step by one. For example, row 3 reads 5_3, 6_18,
                // 6_22, 7_3 and 8_6.
                label_H06340_T_1_8_2.Text = _dataManager["H06340_T_1_8_2"].C.ToString();

                // The plain ToString uses the default format of C's type, so unlike the 7 values
                // this number gets no grouping separators.
                label_H06340_T_1_5_2.Text = _dataManager["H06340_T_1_5_2"].C.ToString();

                label_H06340_T_1_6_10.Text = _dataManager["H06340_T_1_6_10"].S + "年" + _dataManager["H06340_T_1_6_11"].S + "月" + _dataManager["H06340_T_1_6_12"].S + "日";

                label_H06340_T_1_6_14.Text = _dataManager["H06340_T_1_6_14"].S + "年" + _dataManager["H06340_T_1_6_15"].S + "月" + _dataManager["H06340_T_1_6_16"].S + "日";

                label_H06340_T_1_7_2.Text = _dataManager["H06340_T_1_7_2"].C.ToString("#,0");

                label_H06340_T_1_8_4.Text = _dataManager["H06340_T_1_8_4"].C.ToString();

                label_H06340_T_1_5_3.Text = _dataManager["H06340_T_1_5_3"].C.ToString();

                label_H06340_T_1_6_18.Text = _dataManager["H06340_T_1_6_18"].S + "年" + _dataManager["H06340_T_1_6_19"].S + "月" + _dataManager["H06340_T_1_6_20"].S + "日";

                label_H06340_T_1_6_22.Text = _dataManager["H06340_T_1_6_22"].S + "年" + _dataManager["H06340_T_1_6_23"].S + "月" + _dataManager["H06340_T_1_6_24"].S + "日";

                label_H06340_T_1_7_3.Text = _dataManager["H06340_T_1_7_3"].C.ToString("#,0");

                label_H06340_T_1_8_6.Text = _dataManager["H06340_T_1_8_6"].C.ToString();

                // Row 4, by the same pattern: 5_4, 6_26 and 6_30, 7_4, 8_8.
                label_H06340_T_1_5_4.Text = _dataManager["H06340_T_1_5_4"].C.ToString();

                label_H06340_T_1_6_26.Text = _dataManager["H06340_T_1_6_26"].S + "年" + _dataManager["H06340_T_1_6_27"].S + "月" + _dataManager["H06340_T_1_6_28"].S + "日";

                label_H06340_T_1_6_30.Text = _dataManager["H06340_T_1_6_30"].S + "年" + _dataManager["H06340_T_1_6_31"].S + "月" + _dataManager["H06340_T_1_6_32"].S + "日";

                label_H06340_T_1_7_4.Text = _dataManager["H06340_T_1_7_4"].C.ToString("#,0");

                label_H06340_T_1_8_8.Text = _dataManager["H06340_T_1_8_8"].C.ToString();

                label_H06340_T_1_5_5.Text = _dataManager["H06340_T_1_5_5"].C.ToString();

                label_H06340_T_1_6_34.Text = _dataManager["H06340_T_1_6_34"].S + "年" + _dataManager["H06340_T_1_6_35"].S + "月" + _dataManager["H06340_T_1_6_36"].S + "日";

                label_H06340_T_1_6_38.Text = _dataManager["H06340_T_1_6_38"].S + "年" + _dataManager["H06340_T_1_6_39"].S + "月" + _dataManager["H06340_T_1_6_40"].S + "日";

                label_H06340_T_1_7_5.Text = _dataManager["H06340_T_1_7_5"].C.ToString("#,0");

                label_H06340_T_1_8_10.Text = _dataManager["H06340_T_1_8_10"].C.ToString();

                label_H06340_T_1_5_6.Text = _dataManager["H06340_T_1_5_6"].C.ToString();

                label_H06340_T_1_6_42.Text = _dataManager["H06340_T_1_6_42"].S + "年" + _dataManager["H06340_T_1_6_43"].S + "月" + _dataManager["H06340_T_1_6_44"].S + "日";

                label_H06340_T_1_6_46.Text = _dataManager["H06340_T_1_6_46"].S + "年" + _dataManager["H06340_T_1_6_47"].S + "月" + _dataManager["H06340_T_1_6_48"].S + "日";

                label_H06340_T_1_7_6.Text = _dataManager["H06340_T_1_7_6"].C.ToString("#,0");

                label_H06340_T_1_8_12.Text = _dataManager["H06340_T_1_8_12"].C.ToString();

                // 5_7 is read alone, with no dates and no 7 or 8 value after it. T_1 therefore
                // ends with six full rows plus one extra 5 value.
                label_H06340_T_1_5_7.Text = _dataManager["H06340_T_1_5_7"].C.ToString();

                // ▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲
                // ▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼
                // (H06340_T_2)表示

                label_H06340_T_2_5_1.Text = _dataManager["H06340_T_2_5_1"].C.ToString();

                // T_2 follows exactly the suffix pattern of T_1, and only the T_1/T_2 part of each
                // key and label name changes. A layout change made to one block has to be matched
                // by hand in the other.
                label_H06340_T_2_6_2.Text = _dataManager["H06340_T_2_6_2"].S + "年" + _dataManager["H06340_T_2_6_3"].S + "月" + _dataManager["H06340_T_2_6_4"].S + "日";

                label_H06340_T_2_6_6.Text = _dataManager["H06340_T_2_6_6"].S + "年" + _dataManager["H06340_T_2_6_7"].S + "月" + _dataManager["H06340_T_2_6_8"].S + "日";

                label_H06340_T_2_7_1.Text = _dataManager["H06340_T_2_7_1"].C.ToString("#,0");

                label_H06340_T_2_8_2.Text = _dataManager["H06340_T_2_8_2"].C.ToString();

                label_H06340_T_2_5_2.Text = _dataManager["H06340_T_2_5_2"].C.ToString();

                label_H06340_T_2_6_10.Text = _dataManager["H06340_T_2_6_10"].S + "年" + _dataManager["H06340_T_2_6_11"].S + "月" + _dataManager["H06340_T_2_6_12"].S + "日";

                label_H06340_T_2_6_14.Text = _dataManager["H06340_T_2_6_14"].S + "年" + _dataManager["H06340_T_2_6_15"].S + "月" + _dataManager["H06340_T_2_6_16"].S + "日";

                label_H06340_T_2_7_2.Text = _dataManager["H06340_T_2_7_2"].C.ToString("#,0");

                label_H06340_T_2_8_4.Text = _dataManager["H06340_T_2_8_4"].C.ToString();

                label_H06340_T_2_5_3.Text = _dataManager["H06340_T_2_5_3"].C.ToString();

                label_H06340_T_2_6_18.Text = _dataManager["H06340_T_2_6_18"].S + "年" + _dataManager["H06340_T_2_6_19"].S + "月" + _dataManager["H06340_T_2_6_20"].S + "日";

                label_H06340_T_2_6_22.Text = _dataManager["H06340_T_2_6_22"].S + "年" + _dataManager["H06340_T_2_6_23"].S + "月" + _dataManager["H06340_T_2_6_24"].S + "日";

                label_H06340_T_2_7_3.Text = _dataManager["H06340_T_2_7_3"].C.ToString("#,0");

                label_H06340_T_2_8_6.Text = _dataManager["H06340_T_2_8_6"].C.ToString();

                label_H06340_T_2_5_4.Text = _dataManager["H06340_T_2_5_4"].C.ToString();

                label_H06340_T_2_6_26.Text = _dataManager["H06340_T_2_6_26"].S + "年" + _dataManager["H06340_T_2_6_27"].S + "月" + _dataManager["H06340_T_2_6_28"].S + "日";

                label_H06340_T_2_6_30.Text = _dataManager["H06340_T_2_6_30"].S + "年" + _dataManager["H06340_T_2_6_31"].S + "月" + _dataManager["H06340_T_2_6_32"].S + "日";

                label_H06340_T_2_7_4.Text = _dataManager["H06340_T_2_7_4"].C.ToString("#,0");

                label_H06340_T_2_8_8.Text = _dataManager["H06340_T_2_8_8"].C.ToString();

                label_H06340_T_2_5_5.Text = _dataManager["H06340_T_2_5_5"].C.ToString();

                label_H06340_T_2_6_34.Text = _dataManager["H06340_T_2_6_34"].S + "年" + _dataManager["H06340_T_2_6_35"].S + "月" + _dataManager["H06340_T_2_6_36"].S + "日";

                label_H06340_T_2_6_38.Text = _dataManager["H06340_T_2_6_38"].S + "年" + _dataManager["H06340_T_2_6_39"].S + "月" + _dataManager["H06340_T_2_6_40"].S + "日";

                label_H06340_T_2_7_5.Text = _dataManager["H06340_T_2_7_5"].C.ToString("#,0");

                label_H06340_T_2_8_10.Text = _dataManager["H06340_T_2_8_10"].C.ToString();

                label_H06340_T_2_5_6.Text = _dataManager["H06340_T_2_5_6"].C.ToString();

                label_H06340_T_2_6_42.Text = _dataManager["H06340_T_2_6_42"].S + "年" + _dataManager["H06340_T_2_6_43"].S + "月" + _dataManager["H06340_T_2_6_44"].S + "日";

                label_H06340_T_2_6_46.Text = _dataManager["H06340_T_2_6_46"].S + "年" + _dataManager["H06340_T_2_6_47"].S + "月" + _dataManager["H06340_T_2_6_48"].S + "日";

                label_H06340_T_2_7_6.Text = _dataManager["H06340_T_2_7_6"].C.ToString("#,0");

                label_H06340_T_2_8_12.Text = _dataManager["H06340_T_2_8_12"].C.ToString();

                // As in T_1, a lone 5_7 closes the block after six full rows.
                label_H06340_T_2_5_7.Text = _dataManager["H06340_T_2_5_7"].C.ToString();

                // ▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲
            }
            catch { }
        }

        /// <summary>
        /// ・再描画（H07010）
        /// </summary>
        private void ReDrawH07010()
        {
            // Here too a single try with an empty catch covers every assignment, so the first
            // failing lookup or conversion leaves that label and all later ones as they were.
            try
            {
                // ▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼
                // (H07010_T_1)表示

                Lable_H07000_T_1_9_1.Text = _dataManager["H07010_T_1_9_1"].C.ToString("#,0");

                // The label names use the prefix H07000 while the keys use H07010. Each label is
                // paired by its suffix, so a search for a key string will not find its label.
                Lable_H07000_T_1_10_1.Text = _dataManager["H07010_T_1_10_1"].C.ToString("#,0");

                // Each row here reads 9_(2n−1), 10_(2n−1), 5_n, 6_(8n−6), 6_(8n−2) and 7_(2n−1).
                // For example, row 2 reads 9_3, 10_3, 5_2, 6_10, 6_14 and 7_3. Nine rows run up to
                // 5_9.
                Lable_H07000_T_1_5_1.Text = _dataManager["H07010_T_1_5_1"].C.ToString();

                Lable_H07000_T_1_6_2.Text = _dataManager["H07010_T_1_6_2"].S + "年" + _dataManager["H07010_T_1_6_3"].S + "月" + _dataManager["H07010_T_1_6_4"].S + "日";

                Lable_H07000_T_1_6_6.Text = _dataManager["H07010_T_1_6_6"].S + "年" + _dataManager["H07010_T_1_6_7"].S + "月" + _dataManager["H07010_T_1_6_8"].S + "日";

                // In this method the 7 index steps by two, 7_1 then 7_3, unlike H06340, where 7
                // runs 1 to 6.
                Lable_H07000_T_1_7_1.Text = _dataManager["H07010_T_1_7_1"].C.ToString("#,0");

                Lable_H07000_T_1_9_3.Text = _dataManager["H07010_T_1_9_3"].C.ToString("#,0");

                Lable_H07000_T_1_10_3.Text = _dataManager["H07010_T_1_10_3"].C.ToString("#,0");

                Lable_H07000_T_1_5_2.Text = _dataManager["H07010_T_1_5_2"].C.ToString();

                Lable_H07000_T_1_6_10.Text = _dataManager["H07010_T_1_6_10"].S + "年" + _dataManager["H07010_T_1_6_11"].S + "月" + _dataManager["H07010_T_1_6_12"].S + "日";

                Lable_H07000_T_1_6_14.Text = _dataManager["H07010_T_1_6_14"].S + "年" + _dataManager["H07010_T_1_6_15"].S + "月" + _dataManager["H07010_T_1_6_16"].S + "日";

                Lable_H07000_T_1_7_3.Text = _dataManager["H07010_T_1_7_3"].C.ToString("#,0");

                Lable_H07000_T_1_9_5.Text = _dataManager["H07010_T_1_9_5"].C.ToString("#,0");

                Lable_H07000_T_1_10_5.Text = _dataManager["H07010_T_1_10_5"].C.ToString("#,0");

                Lable_H07000_T_1_5_3.Text = _dataManager["H07010_T_1_5_3"].C.ToString();

                Lable_H07000_T_1_6_18.Text = _dataManager["H07010_T_1_6_18"].S + "年" + _dataManager["H07010_T_1_6_19"].S + "月" + _dataManager["H07010_T_1_6_20"].S + "日";

                Lable_H07000_T_1_6_22.Text = _dataManager["H07010_T_1_6_22"].S + "年" + _dataManager["H07010_T_1_6_23"].S + "月" + _dataManager["H07010_T_1_6_24"].S + "日";

                Lable_H07000_T_1_7_5.Text = _dataManager["H07010_T_1_7_5"].C.ToString("#,0");

                // Row 4 begins here, with 9_7 and 10_7. Like the 7 values, both are formatted with
                // "#,0".
                Lable_H07000_T_1_9_7.Text = _dataManager["H07010_T_1_9_7"].C.ToString("#,0");

                Lable_H07000_T_1_10_7.Text = _dataManager["H07010_T_1_10_7"].C.ToString("#,0");

                Lable_H07000_T_1_5_4.Text = _dataManager["H07010_T_1_5_4"].C.ToString();

                Lable_H07000_T_1_6_26.Text = _dataManager["H07010_T_1_6_26"].S + "年" + _dataManager["H07010_T_1_6_27"].S + "月" + _dataManager["H07010_T_1_6_28"].S + "日";

                Lable_H07000_T_1_6_30.Text = _dataManager["H07010_T_1_6_30"].S + "年" + _dataManager["H07010_T_1_6_31"].S + "月" + _dataManager["H07010_T_1_6_32"].S + "日";

                Lable_H07000_T_1_7_7.Text = _dataManager["H07010_T_1_7_7"].C.ToString("#,0");

                Lable_H07000_T_1_9_9.Text = _dataManager["H07010_T_1_9_9"].C.ToString("#,0");

                Lable_H07000_T_1_10_9.Text = _dataManager["H07010_T_1_10_9"].C.ToString("#,0");

                Lable_H07000_T_1_5_5.Text = _dataManager["H07010_T_1_5_5"].C.ToString();

                Lable_H07000_T_1_6_34.Text = _dataManager["H07010_T_1_6_34"].S + "年" + _dataManager["H07010_T_1_6_35"].S + "月" + _dataManager["H07010_T_1_6_36"].S + "日";

                Lable_H07000_T_1_6_38.Text = _dataManager["H07010_T_1_6_38"].S + "年" + _dataManager["H07010_T_1_6_39"].S + "月" + _dataManager["H07010_T_1_6_40"].S + "日";

                Lable_H07000_T_1_7_9.Text = _dataManager["H07010_T_1_7_9"].C.ToString("#,0");

                Lable_H07000_T_1_9_11.Text = _dataManager["H07010_T_1_9_11"].C.ToString("#,0");

                Lable_H07000_T_1_10_11.Text = _dataManager["H07010_T_1_10_11"].C.ToString("#,0");

                Lable_H07000_T_1_5_6.Text = _dataManager["H07010_T_1_5_6"].C.ToString();

                Lable_H07000_T_1_6_42.Text = _dataManager["H07010_T_1_6_42"].S + "年" + _dataManager["H07010_T_1_6_43"].S + "月" + _dataManager["H07010_T_1_6_44"].S + "日";

                Lable_H07000_T_1_6_46.Text = _dataManager["H07010_T_1_6_46"].S + "年" + _dataManager["H07010_T_1_6_47"].S + "月" + _dataManager["H07010_T_1_6_48"].S + "日";

                Lable_H07000_T_1_7_11.Text = _dataManager["H07010_T_1_7_11"].C.ToString("#,0");

                Lable_H07000_T_1_9_13.Text = _dataManager["H07010_T_1_9_13"].C.ToString("#,0");

                Lable_H07000_T_1_10_13.Text = _dataManager["H07010_T_1_10_13"].C.ToString("#,0");

                Lable_H07000_T_1_5_7.Text = _dataManager["H07010_T_1_5_7"].C.ToString();

                // The date keys go on past the 48 where H06340 stops: row 7 reads 6_50 to 6_52 and
                // 6_54 to 6_56.
                Lable_H07000_T_1_6_50.Text = _dataManager["H07010_T_1_6_50"].S + "年" + _dataManager["H07010_T_1_6_51"].S + "月" + _dataManager["H07010_T_1_6_52"].S + "日";

                Lable_H07000_T_1_6_54.Text = _dataManager["H07010_T_1_6_54"].S + "年" + _dataManager["H07010_T_1_6_55"].S + "月" + _dataManager["H07010_T_1_6_56"].S + "日";

                Lable_H07000_T_1_7_13.Text = _dataManager["H07010_T_1_7_13"].C.ToString("#,0");

                Lable_H07000_T_1_9_15.Text = _dataManager["H07010_T_1_9_15"].C.ToString("#,0");

                Lable_H07000_T_1_10_15.Text = _dataManager["H07010_T_1_10_15"].C.ToString("#,0");

                Lable_H07000_T_1_5_8.Text = _dataManager["H07010_T_1_5_8"].C.ToString();

                Lable_H07000_T_1_6_58.Text = _dataManager["H07010_T_1_6_58"].S + "年" + _dataManager["H07010_T_1_6_59"].S + "月" + _dataManager["H07010_T_1_6_60"].S + "日";

                Lable_H07000_T_1_6_62.Text = _dataManager["H07010_T_1_6_62"].S + "年" + _dataManager["H07010_T_1_6_63"].S + "月" + _dataManager["H07010_T_1_6_64"].S + "日";

                Lable_H07000_T_1_7_15.Text = _dataManager["H07010_T_1_7_15"].C.ToString("#,0");

                Lable_H07000_T_1_9_17.Text = _dataManager["H07010_T_1_9_17"].C.ToString("#,0");

                Lable_H07000_T_1_10_17.Text = _dataManager["H07010_T_1_10_17"].C.ToString("#,0");

                // Row 9, the last one, reads 5_9, 6_66 and 6_70, and then 7_17.
                Lable_H07000_T_1_5_9.Text = _dataManager["H07010_T_1_5_9"].C.ToString();

                Lable_H07000_T_1_6_66.Text = _dataManager["H07010_T_1_6_66"].S + "年" + _dataManager["H07010_T_1_6_67"].S + "月" + _dataManager["H07010_T_1_6_68"].S + "日";

                Lable_H07000_T_1_6_70.Text = _dataManager["H07010_T_1_6_70"].S + "年" + _dataManager["H07010_T_1_6_71"].S + "月" + _dataManager["H07010_T_1_6_72"].S + "日";

                // This is the final assignment. A row added after it would need to continue at
                // 9_19, 10_19, 5_10, 6_74, 6_78 and 7_19 to keep the pattern.
                Lable_H07000_T_1_7_17.Text = _dataManager["H07010_T_1_7_17"].C.ToString("#,0");

                // ▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲
            }
            catch { }
        }
    }
}
