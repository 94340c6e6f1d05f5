/*
 * Prints the rows of the data set table named by the id as a paged list of 30 rows per page. The
 * constructor adds one DrawDATLST, which holds every row of that table as a single row group and
 * sets the page count. Its field handler fills the folder field from the configured select
 * directory and sizes its stretch. The footer override writes a centred "current/total" page
 * number.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29 {
    internal class PrintDATLST : PrintClass {
        public DataSet datasetManager;

        public PrintDATLST(String id_, DataSet ds_) : base(id_, ds_) {
            // The draw class is created with the same id, so the id names both this print and the
            // table it reads.
            drawClasses.Add(new DrawDATLST(id_, PrintHojin.PRINTDATADLL, ds_));
            ((DrawClass)drawClasses[0]).TargetFlags = 1;
        }

        class DrawDATLST : DrawClass {
            public DrawDATLST(string id_, string printdll_, DataSet ds_)
                : base(id_, printdll_, ds_) {
                // Rows per page; for example, 61 rows give (61 + 29) / 30 = 3 pages.
                int div = 30;
                int ct = ds_.Tables[id_].Rows.Count;
                // An empty table leaves MaxPageNo at whatever the base class set.
                if (ct > 0) {
                    this.MaxPageNo = (ct + (div - 1)) / div;
                }
                // One group holding all rows of the table, in the order Select returns them.
                this.DataRows = new DataRow[1][];
                this.DataRows[0] = ds_.Tables[id_].Select();

                this.onJudgeJyoken
                    += new Hand.Fendevio.Lambda.Print.DrawClass.judgeJyoken(JokenPrint);
            }

            private void JokenPrint(
                ref OutRecClass outrec_,
                DataManager dm_,
                int recno_) {
                //印刷条件判定

                switch (outrec_.FieldName.ToString()) {
                    case "DATLST_Folder":
                        // 印刷長さ判定
                        outrec_.Text[0] = Utility.GetEllipsisString(
                            ConfigManager.GetInstance().Setting.SelectDirectory, 100);
                        // Width is judged in Shift_JIS bytes, where wide characters count as two
                        // bytes, rather than in characters.
                        int tsize = Encoding.GetEncoding("Shift_JIS").GetByteCount(outrec_.Text[0]);
                        // Under 300 bytes stretches to 1.2, 300 to 399 bytes stays at 1.0, and 400
                        // bytes or more narrows to 0.85; for example, 320 bytes gives 1.0.
                        if (tsize < 300) {
                            outrec_.Stretch = 1.2F;
                        }
                        else if (tsize < 400) {
                            outrec_.Stretch = 1.0F;
                        }
                        else {
                            outrec_.Stretch = 0.85F;
                        }
                        break;

                    default:
                        break;
                }
            }

            protected override bool DrawHeader(ref OutRecClass outrec_) {
                // Always returns false and leaves the header record unchanged.
                return false;
            }

            protected override bool DrawFooter(ref OutRecClass outrec_) {
                // フッタ部頁数を中寄せにする 
                outrec_.Position.Alignment |= System.Drawing.StringAlignment.Center;
                // For example, page 2 of 3 prints as "2/3".
                outrec_.Text[0] = String.Format("{0}/{1}", this.CurPageNo, this.MaxPageNo);
                return true;
            }
        }
    }
}
