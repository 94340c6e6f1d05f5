using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;

namespace Hand.Fendevio.FendevioCommon2
{
    /// <summary>
    /// 製品共通のグリッド（UltraGrid そのもの）
    /// </summary>
    public class HandUltraGrid : UltraGrid
    {
    }

    /// <summary>
    /// 利用者ごとに保存するグリッドの列設定
    /// </summary>
    public class ColumnSettingForSave
    {
        public ColumnSettingForSave()
        {
            this.Items = new List<ColumnSettingForSaveItem>();
        }

        /// <summary>
        /// 列ごとの設定
        /// </summary>
        public List<ColumnSettingForSaveItem> Items { get; set; }
    }

    /// <summary>
    /// １列の保存設定
    /// </summary>
    public class ColumnSettingForSaveItem
    {
        public ColumnSettingForSaveItem()
        {
            this.Key = string.Empty;
            this.SortOrder = -1;
        }

        /// <summary>
        /// "タブ名-列キー"
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 並べ替えの向き
        /// </summary>
        public SortIndicator SortType { get; set; }

        /// <summary>
        /// 並べ替えの順位（-1 は並べ替えなし）
        /// </summary>
        public int SortOrder { get; set; }

        /// <summary>
        /// 列の幅（0 以下は保存なし）
        /// </summary>
        public int Width { get; set; }
    }
}
