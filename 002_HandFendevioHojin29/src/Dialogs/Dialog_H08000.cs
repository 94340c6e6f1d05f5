/*
 * Shows one checkbox for H08000_T_6_1_2, the same key as the H08000.T_6_1_2 constant but written
 * here as a literal; checking stores 1.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 外国人管理支配会社等の明細書（H08000）の処理選択
    /// </summary>
    public class Dialog_H08000 : DialogOptionBase
    {
        public Dialog_H08000(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_, "処理選択", HojinHelp.HP_H08000_PROC_SELECT)
        {
            // 1 なら適用額明細書（HTEKIY1）の控除適用額をこの帳票から記載する（CalculateHTEKIY）
            AddCheck("H08000_T_6_1_2", "適用額明細書に適用額を記載する");
        }
    }
}
