/*
 * Shows a three-way choice for H11012_T_4_1_1, stored as 0, 1 or 2 in the order of its texts; a
 * stored value outside that range leaves all three unselected.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 土地譲渡益に対する税額の計算表（H11012）の処理選択
    /// </summary>
    public class Dialog_H11012 : DialogOptionBase
    {
        public Dialog_H11012(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_, "処理選択", HojinHelp.HP_H11012_PROC_SELECT)
        {
            // 0 は両方、1 は第2欄（T_1_1_4）、2 は第1欄（T_1_1_2）だけを計算する（CalculateH11012）
            AddChoice("H11012_T_4_1_1", "計算する欄", "両方の欄を計算する", "第２欄だけを計算する", "第１欄だけを計算する");
        }
    }
}
