/*
 * Builds the H16060 processing-option dialog with two fixed check keys, so formName_ only reaches
 * the base class; it uses the same help topic as the H16010 dialog.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 別表十六（六）（H16060）の処理選択
    /// </summary>
    public class Dialog_H16060 : DialogOptionBase
    {
        public Dialog_H16060(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_, "処理選択", HojinHelp.HP_H16010_PROC_SELECT)
        {
            // 0 なら合計欄（H16060_T_1_1_*, T_2_1_*）を入力でき、1 なら計算値だけ（CalculateH16060）
            AddCheck("H16060_T_3_1_1", "合計欄を入力しない（明細から計算する）");
            // 1 なら明細の金額欄を入力しない
            AddCheck("H16060_T_3_1_2", "明細の金額を入力しない（取り込んだ明細を使う）");
        }
    }
}
