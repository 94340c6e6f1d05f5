/*
 * Shows one checkbox for H11010_T_3_1_1: checking stores 1, and clearing stores 0, the value that
 * zeroes the per-category amounts.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 土地の選択課税（H11010）の処理選択
    /// </summary>
    public class Dialog_H11010 : DialogOptionBase
    {
        public Dialog_H11010(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_, "処理選択", HojinHelp.HP_H11010_PROC_SELECT)
        {
            // 0 なら区分ごとの譲渡利益（H110101 の C19～C22）を 0 にする
            AddCheck("H11010_T_3_1_1", "土地譲渡利益金額を区分ごとに計算する");
        }
    }
}
