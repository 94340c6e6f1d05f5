/*
 * Builds a processing-option dialog with two check items whose keys are built from the form name
 * passed in, so one class serves several forms with separate stored values.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 別表十六（一）（二）（四）（H16010・H16020・H16040）の処理選択
    /// </summary>
    public class Dialog_H16010 : DialogOptionBase
    {
        public Dialog_H16010(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_, "処理選択", HojinHelp.HP_H16010_PROC_SELECT)
        {
            // 中間申告データを作るとき 0 に戻される（ConvertChukan）。別表十六（六）（H16060）と同じ選択
            AddCheck(formName_ + "_T_3_1_1", "合計欄を入力しない（明細から計算する）");
            // For formName_ "H16020" this key becomes H16020_T_3_1_2.
            AddCheck(formName_ + "_T_3_1_2", "明細の金額を入力しない（取り込んだ明細を使う）");
        }
    }
}
