using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 明細のある帳票の描画クラス。明細表の行（表 n が DataRows[n-1]）を1頁 rows_ 行ずつ、行のいちばん多い表に合わせた頁数で印刷する。
    /// レイアウトの明細（Block）は1頁 rows_ 行
    /// </summary>
    class HojinPagedDrawClass : HojinDrawClass
    {
        /// <summary>
        /// 明細表 tables_（表 1, 2 …の順）の全行を VIEWIDX 順に
        /// </summary>
        public HojinPagedDrawClass(string id_, string printdll_, DataManager dm_, int rows_, params string[] tables_)
            : base(id_, printdll_, dm_)
        {
            DataRow[][] rows = new DataRow[tables_.Length][];
            for (int i = 0; i < tables_.Length; i++)
            {
                rows[i] = dm_.T.Tables[tables_[i]].Select(string.Empty, "VIEWIDX");
            }
            SetRows(rows, rows_);
        }

        /// <summary>
        /// 選んだ行 rows_（表 1）を1頁 perPage_ 行ずつ
        /// </summary>
        public HojinPagedDrawClass(string id_, string printdll_, DataManager dm_, int perPage_, DataRow[] rows_)
            : base(id_, printdll_, dm_)
        {
            SetRows(new DataRow[][] { rows_ }, perPage_);
        }

        /// <summary>
        /// 印刷する行を替える（頁数も）
        /// </summary>
        public void SetRows(DataRow[][] rows_, int perPage_)
        {
            DataRows = rows_;
            int max = 0;
            foreach (DataRow[] rows in rows_)
            {
                max = Math.Max(max, rows.Length);
            }
            // 行がなくても1頁（枠と項目）は印刷する
            MaxPageNo = Math.Max(1, (max + perPage_ - 1) / perPage_);
        }
    }
}
