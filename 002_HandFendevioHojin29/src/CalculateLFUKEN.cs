/*
 * Fills the derived columns of every row in the C060001 table of a DataManager and adds many of
 * them into LFUKEN_T_2_* totals held in the same DataManager. Calculate first sets two header
 * labels, then ClearFields zeroes the numeric totals, then each row is rewritten between BeginEdit
 * and EndEdit and its results are added to the totals, so the totals are right only when
 * ClearFields runs before the loop. The value of X_SHINKOKUKBNkubunCD picks the path: code 27
 * derives the columns from the C2xx source columns and forces many outputs to zero, while any
 * other code copies and adds lower-numbered source columns, with codes 3 and 1 changing particular
 * columns. CKYOTU_T_3_1_2 and CKKISO_T_1_1_4 choose the unit labels and one amount.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using System.Data;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// Holds no fields: every input and output lives in the DataManager passed to Calculate, so one
    /// instance can serve repeated calls.
    /// </summary>
    public class CalculateLFUKEN : ICalculate
    {
        /// <summary>
        /// Returns the fixed name LFUKEN, the same prefix as every DataManager key this class
        /// writes.
        /// </summary>
        public string FormName
        {
            get { return "LFUKEN"; }
        }

        /// <summary>
        /// Reads X_SHINKOKUKBNkubunCD, CKYOTU_T_3_1_2 and CKKISO_T_1_1_4 from D, rewrites the C5xx
        /// output columns of each C060001 row and leaves the column sums in the LFUKEN_T_2_*
        /// totals; eventArgs_ is not read. Every row column read through a (decimal) cast must hold
        /// a boxed decimal, as a DBNull or an int there throws InvalidCastException.
        /// </summary>
        public void Calculate(Hand.Fendevio.Lambda.DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // The two header labels depend only on whether the code is 3: code 3 gives 既確定納付額
                // and 修正申告納付額, every other code, 27 included, gives 予定中間納付額 and 申告納付額.
                D["LFUKEN_T_1_1_1"].S = (D["X_SHINKOKUKBNkubunCD"].I == 3 ? "既確定納付額" : "予定中間納付額");
                D["LFUKEN_T_1_1_2"].S = (D["X_SHINKOKUKBNkubunCD"].I == 3 ? "修正申告納付額" : "申告納付額");

                // Must run before the loop: the totals below are built with +=, so without this
                // reset a second call would add onto the sums of the previous call.
                ClearFields(D);

                // With an empty table the body never runs, leaving every numeric total at zero and
                // the LFUKEN_T_2_1_1, _3 and _5 unit labels with whatever they held before. A
                // missing table makes Tables[...] return null, and the Rows access then throws.
                for (int i = 0; i < D.T.Tables["C060001"].Rows.Count; i++)
                {
                    DataRow dt1_02 = D.T.Tables["C060001"].Rows[i];

                    // Between BeginEdit and EndEdit the row indexer returns the proposed values,
                    // so later lines such as the C524 sum read back the amounts written a few
                    // lines earlier; all of them are committed together at EndEdit.
                    dt1_02.BeginEdit();

                    // The code is read from D, not from the row, and nothing in the loop writes
                    // it, so every row of one call takes the same branch.
                    if (D["X_SHINKOKUKBNkubunCD"].I != 27)
                    {
                        dt1_02["C501"] = dt1_02["C2"].ToString();//市町村または都道府県の名称

                        // A unit code of 2 gives the 千円 label; any other value, 0 included, gives
                        // '  人' with two leading spaces.
                        dt1_02["C502"] = (D["CKYOTU_T_3_1_2"].C == 2 ? "千円" : "  人");

                        dt1_02["C503"] = (decimal)dt1_02["C13"];

                        // Only unit code 0 carries a place count: C505 copies C14 and gets the 箇所
                        // label, while any other unit code blanks the label and stores 0.
                        if (D["CKYOTU_T_3_1_2"].C == 0)
                        {
                            dt1_02["C504"] = "箇所";
                            dt1_02["C505"] = (decimal)dt1_02["C14"];
                        }
                        else
                        {
                            dt1_02["C504"] = "";
                            dt1_02["C505"] = 0;
                        }

                        dt1_02["C506"] = "人";

                        // C507 is C11 + C12; the same sum decides C511 below when CKKISO_T_1_1_4
                        // is not 該当.
                        dt1_02["C507"] = (decimal)dt1_02["C11"] + (decimal)dt1_02["C12"];

                        // C508 adds C78 and C82; C509, C510 and C566 copy C87, C92 and C160
                        // unchanged.
                        dt1_02["C508"] = (decimal)dt1_02["C78"] + (decimal)dt1_02["C82"];
                        dt1_02["C509"] = (decimal)dt1_02["C87"];
                        dt1_02["C510"] = (decimal)dt1_02["C92"];
                        dt1_02["C566"] = (decimal)dt1_02["C160"];

                        // The marker depends on the sum of C173 to C178, not on each value, so
                        // amounts that cancel, such as 5 and -5 with the rest 0, leave it blank.
                        if((decimal)dt1_02["C173"] + (decimal)dt1_02["C174"] + (decimal)dt1_02["C175"] + (decimal)dt1_02["C176"] + (decimal)dt1_02["C177"] + (decimal)dt1_02["C178"] != 0)
                        {
                            dt1_02["C573"] = "※免除額控除後";
                        }
                        else
                        {
                            dt1_02["C573"] = "";
                        }
                        // When CKKISO_T_1_1_4 reads exactly 該当, C511 is C27; otherwise it is C26,
                        // but only when C11 + C12 is nonzero, so C11 = 0 and C12 = 0 give 0.
                        if (D["CKKISO_T_1_1_4"].S == "該当")
                        {
                            dt1_02["C511"] = (decimal)dt1_02["C27"];
                        }
                        else
                        {
                            dt1_02["C511"] = ((decimal)dt1_02["C11"] + (decimal)dt1_02["C12"] != 0 ? (decimal)dt1_02["C26"] : 0);
                        }

                        // The block C521 to C529 is built bottom-up: the four copied amounts give
                        // C524, the copies of C34 and C41 give C528, and C529 adds the two, so
                        // each subtotal must be written before the line that reads it.
                        dt1_02["C521"] = (decimal)dt1_02["C109"];
                        dt1_02["C522"] = (decimal)dt1_02["C110"];
                        dt1_02["C523"] = (decimal)dt1_02["C111"];
                        dt1_02["C568"] = (decimal)dt1_02["C165"];
                        dt1_02["C524"] = (decimal)dt1_02["C521"] + (decimal)dt1_02["C522"] + (decimal)dt1_02["C523"] + (decimal)dt1_02["C568"];
                        dt1_02["C525"] = (decimal)dt1_02["C34"];
                        dt1_02["C526"] = (decimal)dt1_02["C41"];
                        dt1_02["C528"] = (decimal)dt1_02["C525"] + (decimal)dt1_02["C526"];
                        dt1_02["C529"] = (decimal)dt1_02["C524"] + (decimal)dt1_02["C528"];
                        // C530 to C537 follow the same pattern from C114, C115, C116, C167, C37
                        // and C42, with C533 and C537 as the two subtotals.
                        dt1_02["C530"] = (decimal)dt1_02["C114"];
                        dt1_02["C531"] = (decimal)dt1_02["C115"];
                        dt1_02["C532"] = (decimal)dt1_02["C116"];
                        dt1_02["C569"] = (decimal)dt1_02["C167"];
                        dt1_02["C533"] = (decimal)dt1_02["C530"] + (decimal)dt1_02["C531"] + (decimal)dt1_02["C532"] + (decimal)dt1_02["C569"];
                        dt1_02["C534"] = (decimal)dt1_02["C37"];
                        dt1_02["C535"] = (decimal)dt1_02["C42"];
                        dt1_02["C537"] = (decimal)dt1_02["C534"] + (decimal)dt1_02["C535"];
                        // C538 collects the negative parts of C533, C534 and C535 and stays 0 when
                        // the code is 3; for example C533 = -100, C534 = 50, C535 = -20 gives
                        // -120. The int 0 written first reads back through the decimal cast only
                        // because the column's decimal DataType converts it on storage.
                        dt1_02["C538"] = 0;
                        if (D["X_SHINKOKUKBNkubunCD"].I != 3)
                        {
                            dt1_02["C538"] = (decimal)dt1_02["C538"] + ((decimal)dt1_02["C533"] < 0 ? (decimal)dt1_02["C533"] : 0);
                            dt1_02["C538"] = (decimal)dt1_02["C538"] + ((decimal)dt1_02["C534"] < 0 ? (decimal)dt1_02["C534"] : 0);
                            dt1_02["C538"] = (decimal)dt1_02["C538"] + ((decimal)dt1_02["C535"] < 0 ? (decimal)dt1_02["C535"] : 0);
                        }
                        // C539 collects the positive parts of the same three values for every
                        // code; with the example above it is 50, so C538 + C539 equals C533 + C534
                        // + C535 whenever the code is not 3.
                        dt1_02["C539"] = 0;
                        dt1_02["C539"] = (decimal)dt1_02["C539"] + ((decimal)dt1_02["C533"] > 0 ? (decimal)dt1_02["C533"] : 0);
                        dt1_02["C539"] = (decimal)dt1_02["C539"] + ((decimal)dt1_02["C534"] > 0 ? (decimal)dt1_02["C534"] : 0);
                        dt1_02["C539"] = (decimal)dt1_02["C539"] + ((decimal)dt1_02["C535"] > 0 ? (decimal)dt1_02["C535"] : 0);
                        // C512 to C520 combine the two blocks column by column (C512 = C521 + C530
                        // and so on), with C515 and C519 as subtotals and C520 as their sum; they
                        // read C521 to C535, so this group cannot move above them.
                        dt1_02["C512"] = (decimal)dt1_02["C521"] + (decimal)dt1_02["C530"];
                        dt1_02["C513"] = (decimal)dt1_02["C522"] + (decimal)dt1_02["C531"];
                        dt1_02["C514"] = (decimal)dt1_02["C523"] + (decimal)dt1_02["C532"];
                        dt1_02["C567"] = (decimal)dt1_02["C568"] + (decimal)dt1_02["C569"];
                        dt1_02["C515"] = (decimal)dt1_02["C512"] + (decimal)dt1_02["C513"] + (decimal)dt1_02["C514"] + (decimal)dt1_02["C567"];
                        dt1_02["C516"] = (decimal)dt1_02["C525"] + (decimal)dt1_02["C534"];
                        dt1_02["C517"] = (decimal)dt1_02["C526"] + (decimal)dt1_02["C535"];
                        dt1_02["C519"] = (decimal)dt1_02["C516"] + (decimal)dt1_02["C517"];
                        dt1_02["C520"] = (decimal)dt1_02["C515"] + (decimal)dt1_02["C519"];
                        // C540 to C543 copy C118, C119, C120 and C168 and add them.
                        dt1_02["C540"] = (decimal)dt1_02["C118"];
                        dt1_02["C541"] = (decimal)dt1_02["C119"];
                        dt1_02["C542"] = (decimal)dt1_02["C120"];
                        dt1_02["C570"] = (decimal)dt1_02["C168"];
                        dt1_02["C543"] = (decimal)dt1_02["C540"] + (decimal)dt1_02["C541"] + (decimal)dt1_02["C542"] + (decimal)dt1_02["C570"];
                        // C544 is C44 minus C42, where C42 first goes through
                        // Utility.NegativeToZero and the difference goes through it again; C545 is
                        // the smaller of C42 and C44 passed through the same helper. Both read C42
                        // and C44 straight from the row, not from C535.
                        dt1_02["C544"] = Utility.NegativeToZero((decimal)dt1_02["C44"] - Utility.NegativeToZero((decimal)dt1_02["C42"]));
                        dt1_02["C545"] = Utility.NegativeToZero(Math.Min((decimal)dt1_02["C42"], (decimal)dt1_02["C44"]));
                        dt1_02["C546"] = (decimal)dt1_02["C544"] + (decimal)dt1_02["C545"];
                        dt1_02["C547"] = (decimal)dt1_02["C543"] + (decimal)dt1_02["C546"];
                        // C548, C549, C550 and C571 are C530 - C540, C531 - C541, C532 - C542 and
                        // C569 - C570, each forced to 0 when the code is 3; C551 adds the four.
                        dt1_02["C548"] = (D["X_SHINKOKUKBNkubunCD"].I == 3 ? 0 : (decimal)dt1_02["C530"] - (decimal)dt1_02["C540"]);
                        dt1_02["C549"] = (D["X_SHINKOKUKBNkubunCD"].I == 3 ? 0 : (decimal)dt1_02["C531"] - (decimal)dt1_02["C541"]);
                        dt1_02["C550"] = (D["X_SHINKOKUKBNkubunCD"].I == 3 ? 0 : (decimal)dt1_02["C532"] - (decimal)dt1_02["C542"]);
                        dt1_02["C571"] = (D["X_SHINKOKUKBNkubunCD"].I == 3 ? 0 : (decimal)dt1_02["C569"] - (decimal)dt1_02["C570"]);
                        dt1_02["C551"] = (decimal)dt1_02["C548"] + (decimal)dt1_02["C549"] + (decimal)dt1_02["C550"] + (decimal)dt1_02["C571"];
                        // C552 and C553 subtract C544 and C545 from C534 and C535, again 0 for
                        // code 3; C555 is their sum.
                        dt1_02["C552"] = (D["X_SHINKOKUKBNkubunCD"].I == 3 ? 0 : (decimal)dt1_02["C534"] - (decimal)dt1_02["C544"]);
                        dt1_02["C553"] = (D["X_SHINKOKUKBNkubunCD"].I == 3 ? 0 : (decimal)dt1_02["C535"] - (decimal)dt1_02["C545"]);
                        dt1_02["C555"] = (decimal)dt1_02["C552"] + (decimal)dt1_02["C553"];
                        // C556 and C557 split C551, C552 and C553 into negative and positive parts
                        // the same way C538 and C539 do; with code 3 all three inputs are 0, so
                        // both end as 0.
                        dt1_02["C556"] = 0;
                        if (D["X_SHINKOKUKBNkubunCD"].I != 3)
                        {
                            dt1_02["C556"] = (decimal)dt1_02["C556"] + ((decimal)dt1_02["C551"] < 0 ? (decimal)dt1_02["C551"] : 0);
                            dt1_02["C556"] = (decimal)dt1_02["C556"] + ((decimal)dt1_02["C552"] < 0 ? (decimal)dt1_02["C552"] : 0);
                            dt1_02["C556"] = (decimal)dt1_02["C556"] + ((decimal)dt1_02["C553"] < 0 ? (decimal)dt1_02["C553"] : 0);
                        }
                        dt1_02["C557"] = 0;
                        dt1_02["C557"] = (decimal)dt1_02["C557"] + ((decimal)dt1_02["C551"] > 0 ? (decimal)dt1_02["C551"] : 0);
                        dt1_02["C557"] = (decimal)dt1_02["C557"] + ((decimal)dt1_02["C552"] > 0 ? (decimal)dt1_02["C552"] : 0);
                        dt1_02["C557"] = (decimal)dt1_02["C557"] + ((decimal)dt1_02["C553"] > 0 ? (decimal)dt1_02["C553"] : 0);
                        // C558 to C565 are filled only for code 1, copying C221, C222, C223, C258,
                        // C204 and C207; every other code gets 0 in all of them, so C561, C564 and
                        // C565 are 0 too.
                        dt1_02["C558"] = (D["X_SHINKOKUKBNkubunCD"].I == 1 ? (decimal)dt1_02["C221"] : 0);
                        dt1_02["C559"] = (D["X_SHINKOKUKBNkubunCD"].I == 1 ? (decimal)dt1_02["C222"] : 0);
                        dt1_02["C560"] = (D["X_SHINKOKUKBNkubunCD"].I == 1 ? (decimal)dt1_02["C223"] : 0);
                        dt1_02["C572"] = (D["X_SHINKOKUKBNkubunCD"].I == 1 ? (decimal)dt1_02["C258"] : 0);
                        dt1_02["C561"] = (decimal)dt1_02["C558"] + (decimal)dt1_02["C559"] + (decimal)dt1_02["C560"] + (decimal)dt1_02["C572"];
                        dt1_02["C562"] = (D["X_SHINKOKUKBNkubunCD"].I == 1 ? (decimal)dt1_02["C204"] : 0);
                        dt1_02["C563"] = (D["X_SHINKOKUKBNkubunCD"].I == 1 ? (decimal)dt1_02["C207"] : 0);
                        dt1_02["C564"] = (decimal)dt1_02["C562"] + (decimal)dt1_02["C563"];
                        dt1_02["C565"] = (decimal)dt1_02["C561"] + (decimal)dt1_02["C564"];

                        //被呼出の変数
                        D["LFUKEN_T_2_1_1"].S = (D["CKYOTU_T_3_1_2"].C == 2 ? "千円" : "  人");
                        // These labels are rewritten on each row but depend only on D, so every
                        // row writes the same text; they follow the same rules as C502 and C504
                        // above, with 人 fixed as for C506.
                        D["LFUKEN_T_2_1_3"].S = (D["CKYOTU_T_3_1_2"].C == 0 ? "箇所" : "");
                        D["LFUKEN_T_2_1_5"].S = "人";

                        // Each total adds the matching row column, so LFUKEN_T_2_1_2 ends as the
                        // sum of C503 over all rows: two rows with C503 = 10 and 15 leave 25. A
                        // new output column needs both a += line here and a reset in ClearFields,
                        // or its total keeps growing across calls.
                        D["LFUKEN_T_2_1_2"].C += (decimal)dt1_02["C503"];
                        D["LFUKEN_T_2_1_4"].C += (decimal)dt1_02["C505"];
                        D["LFUKEN_T_2_1_6"].C += (decimal)dt1_02["C507"];
                        D["LFUKEN_T_2_2_1"].C += (decimal)dt1_02["C508"];
                        D["LFUKEN_T_2_2_2"].C += (decimal)dt1_02["C509"];
                        D["LFUKEN_T_2_2_3"].C += (decimal)dt1_02["C510"];
                        D["LFUKEN_T_2_2_5"].C += (decimal)dt1_02["C566"];
                        D["LFUKEN_T_2_2_4"].C += (decimal)dt1_02["C511"];

                        D["LFUKEN_T_2_3_1"].C += (decimal)dt1_02["C512"];
                        D["LFUKEN_T_2_3_2"].C += (decimal)dt1_02["C513"];
                        D["LFUKEN_T_2_3_3"].C += (decimal)dt1_02["C514"];
                        D["LFUKEN_T_2_3_10"].C += (decimal)dt1_02["C567"];
                        D["LFUKEN_T_2_3_4"].C += (decimal)dt1_02["C515"];
                        D["LFUKEN_T_2_3_5"].C += (decimal)dt1_02["C516"];
                        D["LFUKEN_T_2_3_6"].C += (decimal)dt1_02["C517"];
                        D["LFUKEN_T_2_3_8"].C += (decimal)dt1_02["C519"];
                        D["LFUKEN_T_2_3_9"].C += (decimal)dt1_02["C520"];

                        D["LFUKEN_T_2_4_1"].C += (decimal)dt1_02["C521"];
                        D["LFUKEN_T_2_4_2"].C += (decimal)dt1_02["C522"];
                        D["LFUKEN_T_2_4_3"].C += (decimal)dt1_02["C523"];
                        D["LFUKEN_T_2_4_10"].C += (decimal)dt1_02["C568"];
                        D["LFUKEN_T_2_4_4"].C += (decimal)dt1_02["C524"];
                        D["LFUKEN_T_2_4_5"].C += (decimal)dt1_02["C525"];
                        D["LFUKEN_T_2_4_6"].C += (decimal)dt1_02["C526"];
                        D["LFUKEN_T_2_4_8"].C += (decimal)dt1_02["C528"];
                        D["LFUKEN_T_2_4_9"].C += (decimal)dt1_02["C529"];

                        D["LFUKEN_T_2_5_1"].C += (decimal)dt1_02["C530"];
                        D["LFUKEN_T_2_5_2"].C += (decimal)dt1_02["C531"];
                        D["LFUKEN_T_2_5_3"].C += (decimal)dt1_02["C532"];
                        D["LFUKEN_T_2_5_11"].C += (decimal)dt1_02["C569"];
                        D["LFUKEN_T_2_5_4"].C += (decimal)dt1_02["C533"];
                        D["LFUKEN_T_2_5_5"].C += (decimal)dt1_02["C534"];
                        D["LFUKEN_T_2_5_6"].C += (decimal)dt1_02["C535"];
                        D["LFUKEN_T_2_5_8"].C += (decimal)dt1_02["C537"];
                        D["LFUKEN_T_2_5_9"].C += (decimal)dt1_02["C538"];
                        D["LFUKEN_T_2_5_10"].C += (decimal)dt1_02["C539"];

                        D["LFUKEN_T_2_6_1"].C += (decimal)dt1_02["C540"];
                        D["LFUKEN_T_2_6_2"].C += (decimal)dt1_02["C541"];
                        D["LFUKEN_T_2_6_3"].C += (decimal)dt1_02["C542"];
                        D["LFUKEN_T_2_6_9"].C += (decimal)dt1_02["C570"];
                        D["LFUKEN_T_2_6_4"].C += (decimal)dt1_02["C543"];
                        D["LFUKEN_T_2_6_5"].C += (decimal)dt1_02["C544"];
                        D["LFUKEN_T_2_6_6"].C += (decimal)dt1_02["C545"];
                        D["LFUKEN_T_2_6_7"].C += (decimal)dt1_02["C546"];
                        D["LFUKEN_T_2_6_8"].C += (decimal)dt1_02["C547"];

                        D["LFUKEN_T_2_7_1"].C += (decimal)dt1_02["C548"];
                        D["LFUKEN_T_2_7_2"].C += (decimal)dt1_02["C549"];
                        D["LFUKEN_T_2_7_3"].C += (decimal)dt1_02["C550"];
                        D["LFUKEN_T_2_7_11"].C += (decimal)dt1_02["C571"];
                        D["LFUKEN_T_2_7_4"].C += (decimal)dt1_02["C551"];
                        D["LFUKEN_T_2_7_5"].C += (decimal)dt1_02["C552"];
                        D["LFUKEN_T_2_7_6"].C += (decimal)dt1_02["C553"];
                        D["LFUKEN_T_2_7_8"].C += (decimal)dt1_02["C555"];
                        D["LFUKEN_T_2_7_9"].C += (decimal)dt1_02["C556"];
                        D["LFUKEN_T_2_7_10"].C += (decimal)dt1_02["C557"];

                        D["LFUKEN_T_2_8_1"].C += (decimal)dt1_02["C558"];
                        D["LFUKEN_T_2_8_2"].C += (decimal)dt1_02["C559"];
                        D["LFUKEN_T_2_8_3"].C += (decimal)dt1_02["C560"];
                        D["LFUKEN_T_2_8_9"].C += (decimal)dt1_02["C572"];
                        D["LFUKEN_T_2_8_4"].C += (decimal)dt1_02["C561"];
                        D["LFUKEN_T_2_8_5"].C += (decimal)dt1_02["C562"];
                        D["LFUKEN_T_2_8_6"].C += (decimal)dt1_02["C563"];
                        D["LFUKEN_T_2_8_7"].C += (decimal)dt1_02["C564"];
                        D["LFUKEN_T_2_8_8"].C += (decimal)dt1_02["C565"];
                    }
                    else
                    {
                        // For code 27 the name is still copied, but the unit labels, the marker
                        // C573 and the amounts C503 to C511 and C566 are blanked or zeroed.
                        dt1_02["C501"] = dt1_02["C2"].ToString();//市町村または都道府県の名称

                        dt1_02["C502"] = "";

                        dt1_02["C503"] = 0;

                        dt1_02["C504"] = ""; ;
                        dt1_02["C505"] = 0;

                        dt1_02["C506"] = "";

                        dt1_02["C507"] = 0;

                        dt1_02["C508"] = 0;
                        dt1_02["C509"] = 0;
                        dt1_02["C510"] = 0;
                        dt1_02["C566"] = 0;

                        dt1_02["C573"] = "";

                        dt1_02["C511"] = 0;

                        // Here C512 to C520 come straight from C221, C222, C223, C258, C204 and
                        // C207, and the C521 and C530 groups are derived from them afterwards, the
                        // reverse of the order in the other branch.
                        dt1_02["C512"] = (decimal)dt1_02["C221"];
                        dt1_02["C513"] = (decimal)dt1_02["C222"];
                        dt1_02["C514"] = (decimal)dt1_02["C223"];
                        dt1_02["C567"] = (decimal)dt1_02["C258"];
                        dt1_02["C515"] = (decimal)dt1_02["C512"] + (decimal)dt1_02["C513"] + (decimal)dt1_02["C514"] + (decimal)dt1_02["C567"];
                        dt1_02["C516"] = (decimal)dt1_02["C204"];
                        dt1_02["C517"] = (decimal)dt1_02["C207"];
                        dt1_02["C519"] = (decimal)dt1_02["C516"] + (decimal)dt1_02["C517"];
                        dt1_02["C520"] = (decimal)dt1_02["C515"] + (decimal)dt1_02["C519"];
                        // C226 is shared out in the order C258, C223, C222, C221: each amount is
                        // capped by C226 minus the full amounts that come before it in that order.
                        // Example: C226 = 100, C258 = 30, C223 = 40, C222 = 20, C221 = 20 gives
                        // Math.Min results 30, 40, 20 and 10 for C569, C532, C531 and C530, adding
                        // to 100, before Utility.NegativeToZero is applied.
                        dt1_02["C530"] = Utility.NegativeToZero(Math.Min((decimal)dt1_02["C221"], (decimal)dt1_02["C226"] - (decimal)dt1_02["C222"] - (decimal)dt1_02["C223"] - (decimal)dt1_02["C258"]));
                        dt1_02["C531"] = Utility.NegativeToZero(Math.Min((decimal)dt1_02["C222"], (decimal)dt1_02["C226"] - (decimal)dt1_02["C223"] - (decimal)dt1_02["C258"]));
                        dt1_02["C532"] = Utility.NegativeToZero(Math.Min((decimal)dt1_02["C223"], (decimal)dt1_02["C226"] - (decimal)dt1_02["C258"]));
                        dt1_02["C569"] = Utility.NegativeToZero(Math.Min((decimal)dt1_02["C258"], (decimal)dt1_02["C226"]));
                        dt1_02["C533"] = (decimal)dt1_02["C530"] + (decimal)dt1_02["C531"] + (decimal)dt1_02["C532"] + (decimal)dt1_02["C569"];
                        // C534 floors C204 at 0 with Math.Max; C535 is the smaller of C207 and
                        // C208, passed through Utility.NegativeToZero.
                        dt1_02["C534"] = Math.Max((decimal)dt1_02["C204"], 0);
                        dt1_02["C535"] = Utility.NegativeToZero(Math.Min((decimal)dt1_02["C207"], (decimal)dt1_02["C208"]));
                        dt1_02["C537"] = (decimal)dt1_02["C534"] + (decimal)dt1_02["C535"];
                        // C538 is always 0 on this path, while C539 still adds the positive parts
                        // of C533, C534 and C535; in the example above C533 = 100 contributes 100.
                        dt1_02["C538"] = 0;
                        dt1_02["C539"] = 0;
                        dt1_02["C539"] = (decimal)dt1_02["C539"] + ((decimal)dt1_02["C533"] > 0 ? (decimal)dt1_02["C533"] : 0);
                        dt1_02["C539"] = (decimal)dt1_02["C539"] + ((decimal)dt1_02["C534"] > 0 ? (decimal)dt1_02["C534"] : 0);
                        dt1_02["C539"] = (decimal)dt1_02["C539"] + ((decimal)dt1_02["C535"] > 0 ? (decimal)dt1_02["C535"] : 0);
                        // C521 to C568 hold what is left of each source amount after its share
                        // above: in the example C521 = 20 - 10 = 10 and the other three are 0.
                        dt1_02["C521"] = (decimal)dt1_02["C512"] - (decimal)dt1_02["C530"];
                        dt1_02["C522"] = (decimal)dt1_02["C513"] - (decimal)dt1_02["C531"];
                        dt1_02["C523"] = (decimal)dt1_02["C514"] - (decimal)dt1_02["C532"];
                        dt1_02["C568"] = (decimal)dt1_02["C567"] - (decimal)dt1_02["C569"];
                        dt1_02["C524"] = (decimal)dt1_02["C521"] + (decimal)dt1_02["C522"] + (decimal)dt1_02["C523"] + (decimal)dt1_02["C568"];
                        // C525 can be negative only when C204 is negative, since C516 comes
                        // from C204 while C534 is C204 floored at 0.
                        dt1_02["C525"] = (decimal)dt1_02["C516"] - (decimal)dt1_02["C534"];
                        // C526 is likewise C207 minus its capped part in C535; C528 and C529 then
                        // add up the remainders.
                        dt1_02["C526"] = (decimal)dt1_02["C517"] - (decimal)dt1_02["C535"];
                        dt1_02["C528"] = (decimal)dt1_02["C525"] + (decimal)dt1_02["C526"];
                        dt1_02["C529"] = (decimal)dt1_02["C524"] + (decimal)dt1_02["C528"];
                        // Every column from C540 to C565 is zero here, so none of the later
                        // differences or code-1 copies apply on this path.
                        dt1_02["C540"] = 0;
                        dt1_02["C541"] = 0;
                        dt1_02["C542"] = 0;
                        dt1_02["C570"] = 0;
                        dt1_02["C543"] = 0;
                        dt1_02["C544"] = 0;
                        dt1_02["C545"] = 0;
                        dt1_02["C546"] = 0;
                        dt1_02["C547"] = 0;
                        dt1_02["C548"] = 0;
                        dt1_02["C549"] = 0;
                        dt1_02["C550"] = 0;
                        dt1_02["C571"] = 0;
                        dt1_02["C551"] = 0;
                        dt1_02["C552"] = 0;
                        dt1_02["C553"] = 0;
                        dt1_02["C555"] = 0;
                        dt1_02["C556"] = 0;
                        dt1_02["C557"] = 0;
                        dt1_02["C558"] = 0;
                        dt1_02["C559"] = 0;
                        dt1_02["C560"] = 0;
                        dt1_02["C572"] = 0;
                        dt1_02["C561"] = 0;
                        dt1_02["C562"] = 0;
                        dt1_02["C563"] = 0;
                        dt1_02["C564"] = 0;
                        dt1_02["C565"] = 0;

                        //被呼出の変数
                        D["LFUKEN_T_2_1_1"].S = "";
                        // Blanked for code 27, the same as LFUKEN_T_2_1_1 just above.
                        D["LFUKEN_T_2_1_3"].S = "";
                        D["LFUKEN_T_2_1_5"].S = "";

                        // These totals and the LFUKEN_T_2_6 to 2_8 groups below are assigned 0,
                        // not added to, so they stay 0 for the whole call, matching the zeroed row
                        // columns; only the 2_3, 2_4 and 2_5 groups accumulate on this path.
                        D["LFUKEN_T_2_1_2"].C = 0;
                        D["LFUKEN_T_2_1_4"].C = 0;
                        D["LFUKEN_T_2_1_6"].C = 0;
                        D["LFUKEN_T_2_2_1"].C = 0;
                        D["LFUKEN_T_2_2_2"].C = 0;
                        D["LFUKEN_T_2_2_3"].C = 0;
                        D["LFUKEN_T_2_2_4"].C = 0;
                        D["LFUKEN_T_2_2_5"].C = 0;

                        // Same += pairing as in the other branch, so LFUKEN_T_2_3_1 ends as the
                        // sum of C221 over all rows.
                        D["LFUKEN_T_2_3_1"].C += (decimal)dt1_02["C512"];
                        D["LFUKEN_T_2_3_2"].C += (decimal)dt1_02["C513"];
                        D["LFUKEN_T_2_3_3"].C += (decimal)dt1_02["C514"];
                        D["LFUKEN_T_2_3_10"].C += (decimal)dt1_02["C567"];
                        D["LFUKEN_T_2_3_4"].C += (decimal)dt1_02["C515"];
                        D["LFUKEN_T_2_3_5"].C += (decimal)dt1_02["C516"];
                        D["LFUKEN_T_2_3_6"].C += (decimal)dt1_02["C517"];
                        D["LFUKEN_T_2_3_8"].C += (decimal)dt1_02["C519"];
                        D["LFUKEN_T_2_3_9"].C += (decimal)dt1_02["C520"];

                        D["LFUKEN_T_2_4_1"].C += (decimal)dt1_02["C521"];
                        D["LFUKEN_T_2_4_2"].C += (decimal)dt1_02["C522"];
                        D["LFUKEN_T_2_4_3"].C += (decimal)dt1_02["C523"];
                        D["LFUKEN_T_2_4_10"].C += (decimal)dt1_02["C568"];
                        D["LFUKEN_T_2_4_4"].C += (decimal)dt1_02["C524"];
                        D["LFUKEN_T_2_4_5"].C += (decimal)dt1_02["C525"];
                        D["LFUKEN_T_2_4_6"].C += (decimal)dt1_02["C526"];
                        D["LFUKEN_T_2_4_8"].C += (decimal)dt1_02["C528"];
                        D["LFUKEN_T_2_4_9"].C += (decimal)dt1_02["C529"];

                        // LFUKEN_T_2_5_9 adds C538, which is always 0 on this path, so that total
                        // stays 0.
                        D["LFUKEN_T_2_5_1"].C += (decimal)dt1_02["C530"];
                        D["LFUKEN_T_2_5_2"].C += (decimal)dt1_02["C531"];
                        D["LFUKEN_T_2_5_3"].C += (decimal)dt1_02["C532"];
                        D["LFUKEN_T_2_5_4"].C += (decimal)dt1_02["C533"];
                        D["LFUKEN_T_2_5_5"].C += (decimal)dt1_02["C534"];
                        D["LFUKEN_T_2_5_6"].C += (decimal)dt1_02["C535"];
                        D["LFUKEN_T_2_5_8"].C += (decimal)dt1_02["C537"];
                        D["LFUKEN_T_2_5_9"].C += (decimal)dt1_02["C538"];
                        D["LFUKEN_T_2_5_10"].C += (decimal)dt1_02["C539"];
                        D["LFUKEN_T_2_5_11"].C += (decimal)dt1_02["C569"];

                        D["LFUKEN_T_2_6_1"].C = 0;
                        D["LFUKEN_T_2_6_2"].C = 0;
                        D["LFUKEN_T_2_6_3"].C = 0;
                        D["LFUKEN_T_2_6_9"].C = 0;
                        D["LFUKEN_T_2_6_4"].C = 0;
                        D["LFUKEN_T_2_6_5"].C = 0;
                        D["LFUKEN_T_2_6_6"].C = 0;
                        D["LFUKEN_T_2_6_7"].C = 0;
                        D["LFUKEN_T_2_6_8"].C = 0;

                        D["LFUKEN_T_2_7_1"].C = 0;
                        D["LFUKEN_T_2_7_2"].C = 0;
                        D["LFUKEN_T_2_7_3"].C = 0;
                        D["LFUKEN_T_2_7_11"].C = 0;
                        D["LFUKEN_T_2_7_4"].C = 0;
                        D["LFUKEN_T_2_7_5"].C = 0;
                        D["LFUKEN_T_2_7_6"].C = 0;
                        D["LFUKEN_T_2_7_8"].C = 0;
                        D["LFUKEN_T_2_7_9"].C = 0;
                        D["LFUKEN_T_2_7_10"].C = 0;

                        D["LFUKEN_T_2_8_1"].C = 0;
                        D["LFUKEN_T_2_8_2"].C = 0;
                        D["LFUKEN_T_2_8_3"].C = 0;
                        D["LFUKEN_T_2_8_9"].C = 0;
                        D["LFUKEN_T_2_8_4"].C = 0;
                        D["LFUKEN_T_2_8_5"].C = 0;
                        D["LFUKEN_T_2_8_6"].C = 0;
                        D["LFUKEN_T_2_8_7"].C = 0;
                        D["LFUKEN_T_2_8_8"].C = 0;
                    }

                    // Commits the proposed values of this row; the next row opens its own edit.
                    dt1_02.EndEdit();
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a failed decimal cast, reaches the caller with the totals
                // holding the sums of the rows already processed.
                throw ex;
            }
        }

        /// <summary>
        /// 集計用変数をクリア
        /// </summary>
        private void ClearFields(DataManager D_)
        {
            // Zeroes every numeric total that Calculate adds to. The string labels LFUKEN_T_2_1_1,
            // _3 and _5 and the two header labels are left alone because Calculate overwrites them
            // instead of appending.
            D_["LFUKEN_T_2_1_2"].C = 0;
            D_["LFUKEN_T_2_1_4"].C = 0;
            D_["LFUKEN_T_2_1_6"].C = 0;
            D_["LFUKEN_T_2_2_1"].C = 0;
            D_["LFUKEN_T_2_2_2"].C = 0;
            D_["LFUKEN_T_2_2_3"].C = 0;
            D_["LFUKEN_T_2_2_4"].C = 0;
            D_["LFUKEN_T_2_2_5"].C = 0;
            D_["LFUKEN_T_2_3_1"].C = 0;
            D_["LFUKEN_T_2_3_2"].C = 0;
            D_["LFUKEN_T_2_3_3"].C = 0;
            D_["LFUKEN_T_2_3_4"].C = 0;
            D_["LFUKEN_T_2_3_5"].C = 0;
            D_["LFUKEN_T_2_3_6"].C = 0;
            D_["LFUKEN_T_2_3_8"].C = 0;
            D_["LFUKEN_T_2_3_9"].C = 0;
            D_["LFUKEN_T_2_3_10"].C = 0;
            D_["LFUKEN_T_2_4_1"].C = 0;
            D_["LFUKEN_T_2_4_2"].C = 0;
            D_["LFUKEN_T_2_4_3"].C = 0;
            D_["LFUKEN_T_2_4_4"].C = 0;
            D_["LFUKEN_T_2_4_5"].C = 0;
            D_["LFUKEN_T_2_4_6"].C = 0;
            D_["LFUKEN_T_2_4_8"].C = 0;
            D_["LFUKEN_T_2_4_9"].C = 0;
            D_["LFUKEN_T_2_4_10"].C = 0;
            D_["LFUKEN_T_2_5_1"].C = 0;
            D_["LFUKEN_T_2_5_2"].C = 0;
            D_["LFUKEN_T_2_5_3"].C = 0;
            D_["LFUKEN_T_2_5_4"].C = 0;
            D_["LFUKEN_T_2_5_5"].C = 0;
            D_["LFUKEN_T_2_5_6"].C = 0;
            D_["LFUKEN_T_2_5_8"].C = 0;
            D_["LFUKEN_T_2_5_9"].C = 0;
            D_["LFUKEN_T_2_5_10"].C = 0;
            D_["LFUKEN_T_2_5_11"].C = 0;
            D_["LFUKEN_T_2_6_1"].C = 0;
            D_["LFUKEN_T_2_6_2"].C = 0;
            D_["LFUKEN_T_2_6_3"].C = 0;
            D_["LFUKEN_T_2_6_4"].C = 0;
            D_["LFUKEN_T_2_6_5"].C = 0;
            D_["LFUKEN_T_2_6_6"].C = 0;
            D_["LFUKEN_T_2_6_7"].C = 0;
            D_["LFUKEN_T_2_6_8"].C = 0;
            D_["LFUKEN_T_2_6_9"].C = 0;
            D_["LFUKEN_T_2_7_1"].C = 0;
            D_["LFUKEN_T_2_7_2"].C = 0;
            D_["LFUKEN_T_2_7_3"].C = 0;
            D_["LFUKEN_T_2_7_4"].C = 0;
            D_["LFUKEN_T_2_7_5"].C = 0;
            D_["LFUKEN_T_2_7_6"].C = 0;
            D_["LFUKEN_T_2_7_8"].C = 0;
            D_["LFUKEN_T_2_7_9"].C = 0;
            D_["LFUKEN_T_2_7_10"].C = 0;
            D_["LFUKEN_T_2_7_11"].C = 0;
            D_["LFUKEN_T_2_8_1"].C = 0;
            D_["LFUKEN_T_2_8_2"].C = 0;
            D_["LFUKEN_T_2_8_3"].C = 0;
            D_["LFUKEN_T_2_8_4"].C = 0;
            D_["LFUKEN_T_2_8_5"].C = 0;
            D_["LFUKEN_T_2_8_6"].C = 0;
            D_["LFUKEN_T_2_8_7"].C = 0;
            D_["LFUKEN_T_2_8_8"].C = 0;
            D_["LFUKEN_T_2_8_9"].C = 0;

        }
    }
}
