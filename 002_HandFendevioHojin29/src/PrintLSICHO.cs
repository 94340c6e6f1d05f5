/*
 * Prints the C200001 table, sorted by VIEWIDX, at 12 rows per page with at least one page. The
 * zero-value handler returns false for two fields only when K01000_T_1_1_2 is 3, and returns true
 * in every other case. Rows whose condition element is "合計" print on the last page only.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    internal class PrintLSICHO: PrintClass
    {        
        public PrintLSICHO(String id_, DataManager dm_)
            : base(id_, dm_) 
        {
			this.drawClasses.Add(new DrawLSICHO(id_, PrintHojin.PRINTDATADLL, dm_));
		}

		private class DrawLSICHO : HojinDrawClass
		{            
            /// <summary>
            /// Rows per page; for example, 25 records give (25 + 11) / 12 = 3 pages.
            /// </summary>
            static readonly int _row = 12;
			public DrawLSICHO(String id_,
                              String printdll_,
                              DataManager dm_)
                : base(id_, printdll_, dm_)
			{
                String tableid = "C200001";
				this.DataRows = new System.Data.DataRow[1][];
				this.DataRows[0] = dm_.T.Tables[tableid].Select("", "VIEWIDX");
				this.MaxPageNo = (PrintUtility.RecordCount(dm_.T.Tables[tableid], "") + (_row - 1)) / _row;
                // A count of zero records is raised to one page.
                if (this.MaxPageNo < 1)
                {
                    this.MaxPageNo = 1;
                }
                this.onJyokenZero += new Hand.Fendevio.Lambda.Print.DrawClass.JyokenZero(Zero);
                this.onJudgeJyoken
                    += new Hand.Fendevio.Lambda.Print.DrawClass.judgeJyoken(JokenPrint);
			}

			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
                switch (fieldname_.ToString())
                {
                    case "LSICHO_T_2_1_1":
                    case "LSICHO_T_2_2_1":
                        // For these two fields the answer is false only when K01000_T_1_1_2 is 3.
                        return !dm_["K01000_T_1_1_2"].I.Equals(3);
                    default:
                        break;
                }
                // Every other field returns true.
                return true;
			}

            private void JokenPrint(
                ref OutRecClass outrec_,
                DataManager dm_,
                int recno_
                ) {
                //表示条件判定
                if (outrec_.Jyoken.個別判定要素.Equals("合計")) {
                    // Keeps total rows to the final page.
                    outrec_.IsPrint = (this.CurPageNo == this.MaxPageNo);
                }
            }
        }
    }
}
