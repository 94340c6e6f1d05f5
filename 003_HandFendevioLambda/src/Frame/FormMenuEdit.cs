/*
 * Lets the user show or hide and reorder the LEVEL 1 menu rows of one section at a time, editing a
 * copy of the MainMenu table while a second untouched copy is kept for comparison. Choosing a
 * section in the combo box refills the checked list from the edited copy in SORT order. Checking
 * an item writes VISIBLE back to its row, and the up and down buttons swap SORT values between
 * neighbours and then refill the list. On OK each edited row is compared with the original to set
 * per-section change flags, and if any row was newly hidden, the confirmation must be accepted
 * before DialogResult becomes OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 帳票メニューの設定。メニュー表（MainMenu）の写しで、区分ごとに LEVEL 1 の帳票の表示（VISIBLE）と順序（SORT）を変える。
    /// </summary>
    public class FormMenuEdit : Form
    {
        #region フィールド

        /// <summary>
        /// 区分と表示名
        /// </summary>
        private static readonly string[,] sections =
        {
            { "HOJIN", "法人税" },
            { "TIHOU", "地方税" },
            { "NOFU", "納付書" },
            { "ITIRAN", "一覧" },
        };

        /// <summary>
        /// 編集したメニュー表（表 MainMenu）を持つデータセット
        /// </summary>
        public DataSet dataSet;

        /// <summary>
        /// Untouched copy of MainMenu; buttonOK_Click compares every edited row against it, so it
        /// must not be edited.
        /// </summary>
        private readonly DataTable original;
        private readonly ComboBox comboSection = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly CheckedListBox listForms = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly FlowLayoutPanel panelMove = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 90, FlowDirection = FlowDirection.TopDown };
        private readonly Button buttonOK;
        /// <summary>
        /// True while FillList rebuilds the list, so the ItemCheck events raised by adding checked
        /// items do not write back to rows.
        /// </summary>
        private bool isFilling;

        #endregion

        /// <param name="source_">申告データ（表 MainMenu を写す）</param>
        public FormMenuEdit(DataSet source_)
        {
            // Copies are taken so that edits never reach source_ itself; the table must be named
            // MainMenu, since the indexer returns null for an unknown name and Copy would then
            // throw.
            this.original = source_.Tables["MainMenu"].Copy();
            this.dataSet = new DataSet();
            this.dataSet.Tables.Add(source_.Tables["MainMenu"].Copy());

            this.Text = "帳票メニューの設定";
            this.ClientSize = new Size(480, 460);
            for (int i = 0; i < sections.GetLength(0); i++)
            {
                this.comboSection.Items.Add(sections[i, 1]);
            }
            // Passing -1 leaves no item selected after a section change, because Math.Min(-1,
            // Count - 1) stays -1.
            this.comboSection.SelectedIndexChanged += (s, e) => this.FillList(-1);
            this.listForms.ItemCheck += this.listForms_ItemCheck;
            this.panelMove.Controls.Add(UserControlDataList.MakeButton("上へ", (s, e) => this.MoveItem(-1)));
            this.panelMove.Controls.Add(UserControlDataList.MakeButton("下へ", (s, e) => this.MoveItem(1)));
            this.Controls.Add(this.listForms);
            this.Controls.Add(this.panelMove);
            this.Controls.Add(this.comboSection);
            this.buttonOK = FrameLayout.AddOkCancel(this, "OK");
            this.buttonOK.Click += this.buttonOK_Click;
            // Set last so the SelectedIndexChanged it raises runs the first FillList only after
            // the list and its handlers exist.
            this.comboSection.SelectedIndex = 0;
        }

        #region プロパティ

        /// <summary>
        /// 変更できないか（読取専用のデータ）
        /// </summary>
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// 確認メッセージ（HOJIN021）を出すメッセージ管理
        /// </summary>
        public MessageManager MessageMan { get; set; }

        /// <summary>法人税の帳票を変えたか</summary>
        public bool IsHOJINChange { get; private set; }

        /// <summary>地方税の帳票を変えたか</summary>
        public bool IsTIHOUChange { get; private set; }

        /// <summary>納付書の帳票を変えたか</summary>
        public bool IsNOFUChange { get; private set; }

        /// <summary>一覧の帳票を変えたか</summary>
        public bool IsITIRANChange { get; private set; }

        private DataTable Menu
        {
            get { return this.dataSet.Tables["MainMenu"]; }
        }

        private string Kubun
        {
            // Items were added to comboSection in the same order as sections, so the indexes
            // match; for example, index 1 gives "TIHOU".
            get { return sections[this.comboSection.SelectedIndex, 0]; }
        }

        #endregion

        #region メソッド

        protected override void OnLoad(EventArgs e)
        {
            // Applied here rather than in the constructor, so a value given to IsReadOnly after
            // construction but before showing still takes effect.
            this.listForms.Enabled = !this.IsReadOnly;
            this.panelMove.Enabled = !this.IsReadOnly;
            base.OnLoad(e);
        }

        /// <summary>
        /// 区分の LEVEL 1 の行を SORT 順に一覧する
        /// </summary>
        private void FillList(int selectIndex_)
        {
            this.isFilling = true;
            this.listForms.Items.Clear();
            // Rows arrive sorted by SORT, so each list index matches that row's position in the
            // section's order.
            foreach (DataRow row in this.Menu.Select("KUBUN = '" + this.Kubun + "' AND LEVEL = 1", "SORT"))
            {
                // The initial check state comes from VISIBLE; the cast needs VISIBLE to hold a
                // bool, not DBNull.
                this.listForms.Items.Add(new MenuItemRow(row), (bool)row["VISIBLE"]);
            }
            // Clamps the requested index to the last item; for example, 5 with three items selects
            // index 2, and an empty list gives -1, meaning no selection.
            this.listForms.SelectedIndex = Math.Min(selectIndex_, this.listForms.Items.Count - 1);
            this.isFilling = false;
        }

        private void listForms_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the check state changes, which is why NewValue is written and
            // not the current state.
            if (!this.isFilling)
            {
                ((MenuItemRow)this.listForms.Items[e.Index]).Row["VISIBLE"] = e.NewValue == CheckState.Checked;
            }
        }

        /// <summary>
        /// 選んだ帳票を上下の帳票と SORT を入れ替えて動かす
        /// </summary>
        private void MoveItem(int step_)
        {
            int index = this.listForms.SelectedIndex;
            int other = index + step_;
            // Does nothing without a selection or at either end; moving the first item up gives
            // other = -1, and moving the last item down gives other = Count.
            if (index < 0 || other < 0 || other >= this.listForms.Items.Count)
            {
                return;
            }
            DataRow a = ((MenuItemRow)this.listForms.Items[index]).Row;
            DataRow b = ((MenuItemRow)this.listForms.Items[other]).Row;
            // Swapping SORT values leaves every other row's SORT unchanged; for example, 10 and 20
            // become 20 and 10, and FillList(other) then rereads the order and keeps the moved
            // item selected.
            object sort = a["SORT"];
            a["SORT"] = b["SORT"];
            b["SORT"] = sort;
            this.FillList(other);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            bool isHidden = false;
            bool[] changed = new bool[sections.GetLength(0)];
            foreach (DataRow row in this.Menu.Rows)
            {
                // Finds the pre-edit row by ID and KUBUN; rows with no match are skipped on the
                // next line.
                DataRow before = this.original.Select("ID = '" + row["ID"] + "' AND KUBUN = '" + row["KUBUN"] + "'").FirstOrDefault();
                // && binds tighter than ||, so a row is skipped only when both VISIBLE and SORT
                // are equal to their original values.
                if (before == null || before["VISIBLE"].Equals(row["VISIBLE"]) && before["SORT"].Equals(row["SORT"]))
                {
                    continue;
                }
                // Only a row that was visible and is now hidden triggers the confirmation; showing
                // a row or only reordering it does not.
                isHidden |= (bool)before["VISIBLE"] && !(bool)row["VISIBLE"];
                for (int i = 0; i < changed.Length; i++)
                {
                    // Marks the section whose code equals the row's KUBUN; for example, a changed
                    // TIHOU row sets changed[1].
                    changed[i] |= sections[i, 0] == (string)row["KUBUN"];
                }
            }
            // With no MessageMan, hiding goes ahead without a prompt; any answer other than
            // "HOJIN021OK" keeps the dialog open and leaves the flags unchanged.
            if (isHidden && this.MessageMan != null && this.MessageMan.MessageShow("HOJIN021") != "HOJIN021OK")
            {
                return;
            }
            // The indexes follow the order of sections: 0 HOJIN, 1 TIHOU, 2 NOFU, 3 ITIRAN.
            this.IsHOJINChange = changed[0];
            this.IsTIHOUChange = changed[1];
            this.IsNOFUChange = changed[2];
            this.IsITIRANChange = changed[3];
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        /// <summary>
        /// 一覧の１項目（メニュー行、表示は MEI）
        /// </summary>
        private class MenuItemRow
        {
            internal MenuItemRow(DataRow row_)
            {
                this.Row = row_;
            }

            internal DataRow Row { get; private set; }

            public override string ToString()
            {
                // The list displays each row's MEI column.
                return this.Row["MEI"].ToString();
            }
        }
    }
}
