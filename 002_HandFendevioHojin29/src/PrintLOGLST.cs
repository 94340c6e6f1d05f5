/*
 * Prints the data set table named by the id as a numbered list of 20 rows per page. The
 * constructor adds one DrawLOGLST, which takes all rows of that table as one group. Its field
 * handler fills the INDEX column with each row's one-based number, and the footer shows
 * "current/total" pages.
 */
using System;
using System.Linq;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29 {
    internal class PrintLOGLST : PrintClass {
        public System.Data.DataSet datasetManager;

        public PrintLOGLST(String id_, System.Data.DataSet ds_) : base(id_, ds_) {
            drawClasses.Add(new DrawLOGLST(id_, PrintHojin.PRINTDATADLL, ds_));
            ((DrawClass)drawClasses[0]).TargetFlags = 1;
        }

        class DrawLOGLST : DrawClass {
            public DrawLOGLST(string id_,  string printdll_, System.Data.DataSet ds_) 
                                            :base(id_, printdll_, ds_) {
                // Rows per page; for example, 41 rows give (41 + 19) / 20 = 3 pages. An empty
                // table leaves MaxPageNo as the base class set it.
                int div = 20;
                int ct = ds_.Tables[id_].Rows.Count;
                if (ct > 0) {
                    this.MaxPageNo = (ct + (div - 1)) / div;
                }
                this.DataRows = new System.Data.DataRow[1][];
                this.DataRows[0] = ds_.Tables[id_].Select();

                this.onJudgeJyoken
                    += new Hand.Fendevio.Lambda.Print.DrawClass.judgeJyoken(JokenPrint);
            }

            private void JokenPrint(ref OutRecClass outrec_,
                                    DataManager dm_,
                                    int recno_) {
                //印刷条件判定

                switch (outrec_.FieldName.要素１) {
                    case "INDEX":
                        // recno_ counts from zero, so the first record prints as "1".
                        outrec_.Text[0] = (recno_ + 1).ToString();
                        break;
                }
            }

            protected override bool DrawHeader(ref OutRecClass outrec_) {
                // Always returns false and leaves the header record unchanged.
                return false;
            }

            protected override bool DrawFooter(ref OutRecClass outrec_) {
                outrec_.Position.Alignment |= System.Drawing.StringAlignment.Center;
                outrec_.Text[0] = String.Format("{0}/{1}", this.CurPageNo, this.MaxPageNo);
                return true;
            }
        }
    }
}
