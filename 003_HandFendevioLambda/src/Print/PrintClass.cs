/*
 * Groups a form ID, its DataManager and an untyped list of draw classes, which are printed in list
 * order. DocumentName takes the name of the first entry and falls back to ID. The selection
 * methods are virtual hooks that do nothing unless overridden.
 */
using System.Collections;
using System.Data;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// 帳票印刷クラス：帳票IDとデータ、印刷する描画クラスの並び（この順に各 MaxPageNo 頁）
    /// </summary>
    public class PrintClass
    {
        /// <summary> 描画クラス（DrawClass）の並び </summary>
        protected ArrayList drawClasses = new ArrayList();

        #region コンストラクタ
        public PrintClass(string id_, DataManager dm_)
        {
            this.ID = id_;
            this.DataManager = dm_;
        }

        /// <summary>
        /// Only ID is set here; DataManager keeps its default.
        /// </summary>
        public PrintClass(string id_, DataSet ds_)
        {
            this.ID = id_;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// Returns the live list, so entries added through it are the ones DocumentName sees; the
        /// first entry is cast to DrawClass there.
        /// </summary>
        public ArrayList DrawClasses
        {
            get { return this.drawClasses; }
        }

        public string ID { get; protected set; }

        public DataManager DataManager { get; private set; }

        /// <summary> 印刷ジョブ・プレビューの題名：先頭の描画クラスの帳票名（なければ ID） </summary>
        public string DocumentName
        {
            get { return this.drawClasses.Count > 0 ? ((DrawClass)this.drawClasses[0]).DocumentName : this.ID; }
        }
        #endregion

        #region 選択印刷
        /// <summary>
        /// 画面で選んだ行の帳票を印刷対象にする。既定では描画クラスはコンストラクタで登録済みなので何もしない
        /// </summary>
        public virtual void SetSelectedItems(int item_)
        {
        }

        /// <summary>
        /// 選んだ行（true）の帳票を印刷対象にする。既定では何もしない
        /// </summary>
        public virtual void SetSelectedItems(bool[] items_)
        {
        }
        #endregion
    }
}
