/*
 * Shows one checkbox for H07010_T_5_1_1: checking stores 1, so the wording is not printed, and
 * clearing stores 0.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 別表（H07010）の印字設定
    /// </summary>
    public class Dialog_H07010 : DialogOptionBase
    {
        public Dialog_H07010(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_, "印字設定", HojinHelp.HP_H07010_PRINT_SETTING)
        {
            // 個別記載の文言は H07010_T_5_1_1 が 0 のときだけ印字される（PrintH07010）
            AddCheck("H07010_T_5_1_1", "個別記載の文言を印字しない");
        }
    }
}
