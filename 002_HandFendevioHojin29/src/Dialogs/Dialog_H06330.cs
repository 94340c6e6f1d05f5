using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 雇用者給与等支給額の特別控除（H06380 → H06330）の処理選択
    /// </summary>
    public class Dialog_H06330 : DialogOptionBase
    {
        public Dialog_H06330(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_, "処理選択", HojinHelp.HP_H06330_PROC_SELECT)
        {
            // 0 は有利な方、1 は措置法、それ以外は一般の控除（CalculateH06380）
            AddChoice("H06330_T_3_1_1", "適用する控除", "有利な方を適用する", "措置法による控除を適用する", "一般の控除を適用する");
            // 1 なら控除額を法人税（H03010）から、0 なら地方税（CKYOTU）の計算から差し引く
            AddCheck("H06330_T_1_1_1", "控除額を法人税から差し引く（外すと地方税から）");
        }
    }
}
