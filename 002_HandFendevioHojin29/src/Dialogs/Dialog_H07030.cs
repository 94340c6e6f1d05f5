/*
 * Shows two independent checkboxes, each stored as 1 when checked and 0 when cleared, and written
 * back only when changed.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 相殺表（H07030）の処理選択
    /// </summary>
    public class Dialog_H07030 : DialogOptionBase
    {
        public Dialog_H07030(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_, "処理選択", HojinHelp.HP_H07030_PROC_SELECT)
        {
            // 1 なら期中償却の償却超過額などを翌期へ連動する（CalculateH07030）
            AddCheck("H07030_T_1_1_1", "償却超過額を翌期へ連動する");
            // 0 なら過去の但し書きを引き継ぐ
            AddCheck("H07030_T_5_1_1", "全データに但し書きを適用する（過去の但し書きを引き継がない）");
        }
    }
}
