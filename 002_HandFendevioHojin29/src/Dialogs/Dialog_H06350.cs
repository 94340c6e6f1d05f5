/*
 * Shows one checkbox whose field depends on the form name. H06370 edits H06320_T_4_1_3, and any
 * other name edits H06310_T_5_1_3; checking stores 1.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 減価償却（H06350 → H06310）・試験研究費（H06370 → H06320）の処理選択
    /// </summary>
    public class Dialog_H06350 : DialogOptionBase
    {
        public Dialog_H06350(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_, "処理選択", HojinHelp.HP_H06350_PROC_SELECT)
        {
            // 0 以外なら計算した割合に代えて一定の割合で控除額を計算する（CalculateH06350 / CalculateH06370）
            AddCheck(formName_ == "H06370" ? "H06320_T_4_1_3" : "H06310_T_5_1_3", "計算した割合に代えて一定の割合を適用する");
        }
    }
}
