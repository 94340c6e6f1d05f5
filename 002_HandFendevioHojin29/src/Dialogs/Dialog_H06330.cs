/*
 * Builds the 処理選択 option dialog for H06330: the base class gets the data manager, form name, title
 * and help topic, then one three-way choice and one check are registered.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 雇用者給与等支給額の特別控除（H06380 → H06330）の処理選択
    /// </summary>
    public class Dialog_H06330 : DialogOptionBase
    {
        /// <summary>
        /// The choice is registered before the check, each bound to its own H06330 field number.
        /// </summary>
        public Dialog_H06330(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_, "処理選択", HojinHelp.HP_H06330_PROC_SELECT)
        {
            // 0 は有利な方、1 は措置法、それ以外は一般の控除（CalculateH06380）
            AddChoice("H06330_T_3_1_1", "適用する控除", "有利な方を適用する", "措置法による控除を適用する", "一般の控除を適用する");
            // 1 なら控除額を H03010 で差し引き、地方税の法人税額（CKYOTU）に加えない。0 なら CKYOTU に加える
            AddCheck("H06330_T_1_1_1", "中小企業者等に該当する");
        }
    }
}
