/*
 * Shows two checkboxes on H06260 fields even though the dialog serves form H06261; each stores 1
 * when checked and 0 when cleared.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 収益事業の一覧表（H06261 → H06260）の処理選択
    /// </summary>
    public class Dialog_H06261 : DialogOptionBase
    {
        public Dialog_H06261(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_, "処理選択", HojinHelp.HP_H06261_PROC_SELECT)
        {
            // 1 なら件数の基準 2・割合 20％、0 なら 5・10％（CalculateH06260）
            AddCheck("H06260_T_1_1_1", "中小企業者等に該当する");
            // 0 なら月数（H06260_T_6_2_6）を入力できない
            AddCheck("H06260_T_3_1_3", "月数を入力する");
        }
    }
}
