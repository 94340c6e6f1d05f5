/*
 * Builds a form with two error-list controls, fills each with schema errors made by Error, and
 * writes to the console what the lists return through callbacks and export calls. The upper list
 * gets its extra column name in the constructor and a SetCellValue delegate that reads NAME from
 * the error's DataRow. The lower list is built from a kubun string alone. Each list gets a
 * TyohyoOpen delegate with its own parameter list. The Genka call comes before the Sozok call in
 * both places, so their CSV text and saved column settings share one builder and one setting
 * object.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.SchemaCheck;

namespace Hand.Fendevio.Examples
{
    /// <summary>
    /// SchemaCheck の例：減価償却用（UCErrorList_Genka）と相続・贈与用（UCErrorList_Sozok）のエラー一覧に
    /// ２件ずつ表示する。行をダブルクリックすると TyohyoOpen が受け取った値を出力し、
    /// 開いたときに CSV 出力を、閉じるときに列設定の保存を出力する。
    /// </summary>
    public class SchemaCheckExample : Form
    {
        private UCErrorList_Genka genka;
        private UCErrorList_Sozok sozok;

        public SchemaCheckExample()
        {
            this.Text = "SchemaCheck の例";
            this.Size = new Size(1100, 560);
            Panel top = new Panel();
            top.Dock = DockStyle.Top;
            top.Height = 260;
            Panel bottom = new Panel();
            bottom.Dock = DockStyle.Fill;
            // The Fill panel is added before the Top panel because Windows Forms docks controls in
            // reverse z-order. In this order the Top panel takes its 260 pixels first, and the
            // Fill panel gets only the space that is left instead of lying under the Top panel.
            this.Controls.Add(bottom);
            this.Controls.Add(top);

            // 減価償却：追加列「資産名」の値は SetCellValue が明細行から返す
            this.genka = new UCErrorList_Genka(new string[] { "資産名" });
            // columnName_ is ignored because there is only one extra column. A null row, as for
            // the SKIHON error below, gives an empty cell.
            this.genka.SetCellValue = (columnName_, ID_, dr_) => dr_ == null ? "" : dr_["NAME"].ToString();
            // row_ is an object that can be null, so it is checked before it is cast to DataRow to
            // read NAME.
            this.genka.TyohyoOpen = (ID_, kubun_, text_, fieldNo_, viewidx_, row_, C2_) =>
                Console.WriteLine("Genka TyohyoOpen: ID={0} kubun={1} text={2} fieldNo={3} viewidx={4} row={5} C2={6}",
                    ID_, kubun_, text_, fieldNo_, viewidx_, row_ == null ? "null" : ((DataRow)row_)["NAME"], C2_);
            top.Controls.Add(this.genka);
            // The first Genka error keeps a row of this table, so the table needs a NAME column
            // for both Genka callbacks above.
            DataTable skotei = new DataTable("SKOTEI");
            skotei.Columns.Add("VIEWIDX", typeof(int));
            skotei.Columns.Add("C2", typeof(int));
            skotei.Columns.Add("NAME", typeof(string));
            skotei.Rows.Add(3, 12, "営業車");
            this.genka.SetErrorList(Error("SKOTEI", "GENKA", "SKOTEI_D_1_C5", skotei.Rows[0], "固定資産", "取得価額", "必須項目です。", "0 より大きい値を入力してください。"));
            this.genka.SetErrorList(Error("SKIHON", "GENKA", "SKIHON_T_1_1", null, "基本情報", "事業年度", "日付が正しくありません。"));

            // 贈与：受贈者の明細（KZYUZO1）からは番号と氏名が列に入る
            this.sozok = new UCErrorList_Sozok("ZOUYO");
            this.sozok.TyohyoOpen = (ID_, kubun_, text_, fieldNo_, viewidx_, key1_, key2_, sortNum_) =>
                Console.WriteLine("Sozok TyohyoOpen: ID={0} kubun={1} text={2} fieldNo={3} viewidx={4} key1={5} key2={6} SortNum={7}",
                    ID_, kubun_, text_, fieldNo_, viewidx_, key1_, key2_, sortNum_);
            bottom.Controls.Add(this.sozok);
            DataTable zyuzo = new DataTable("KZYUZO1");
            zyuzo.Columns.Add("VIEWIDX", typeof(int));
            zyuzo.Columns.Add("C1", typeof(int));
            zyuzo.Columns.Add("C2", typeof(int));
            zyuzo.Columns.Add("C17", typeof(string));
            zyuzo.Rows.Add(2, 5, 7, "山田 花子");
            this.sozok.SetErrorList(Error("KZYUZO", "ZOUYO", "KZYUZO_D_1_C17", zyuzo.Rows[0], "受贈者情報（贈与税）", "受贈者氏名", "全角で入力してください。"));
            this.sozok.SetErrorList(Error("KZKIHON", "ZOUYO", "KZKIHON_T_1_1", null, "基本情報", "提出年月日", "必須項目です。", "日付が正しくありません。"));
        }

        /// <summary>
        /// エラー１件（スキーマチェックが返すもの）
        /// </summary>
        private static SchemaErrorClass Error(string ID_, string kubun_, string fieldNo_, DataRow dr_, string IDMei_, string mei_, params string[] messages_)
        {
            SchemaErrorClass error = new SchemaErrorClass { ID = ID_, Kubun = kubun_, FieldNo = fieldNo_, DataRow = dr_, IDMei = IDMei_, Mei = mei_ };
            error.Message.AddRange(messages_);
            return error;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Both lists append to one builder, Genka first, and the whole text is written once.
            StringBuilder csv = new StringBuilder();
            this.genka.CSVExport("減価償却", csv);
            this.sozok.CSVExport("贈与", csv);
            Console.Write(csv);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            ColumnSettingForSave setting = new ColumnSettingForSave();
            this.genka.GridSettingSave(setting, "減価償却");
            this.sozok.GridSettingSave(setting, "贈与");
            // The count and the first and last keys are read from the one setting object after
            // both saves.
            Console.WriteLine("GridSettingSave: " + setting.Items.Count + " 列（" + setting.Items[0].Key + " ～ " + setting.Items[setting.Items.Count - 1].Key + "）");
            // The base call, which raises the FormClosing event, comes only after the settings are
            // saved and logged.
            base.OnFormClosing(e);
        }
    }
}
