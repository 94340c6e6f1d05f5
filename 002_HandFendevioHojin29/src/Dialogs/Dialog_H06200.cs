/*
 * Shows two checkboxes, each writing 1 when checked and 0 when cleared, and each written back only
 * if the user changed it.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 租税公課の明細書（H06200）の処理選択
    /// </summary>
    public class Dialog_H06200 : DialogOptionBase
    {
        public Dialog_H06200(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_, "処理選択", HojinHelp.HP_H06200_PROC_SELECT)
        {
            // 1 なら判定の割合・控除が中小企業者等のもの（CalculateH06200）
            AddCheck("H06200_T_1_1_1", "中小企業者等に該当する");
            // 0 なら控除額があるとき「選択」（CalculateH06200_1）
            AddCheck("H06200_T_5_1_4", "税額控除を選択しない");
        }
    }
}
