/*
 * Shows one checkbox for H03010_T_3_1_1; checking stores 1 and clearing stores 0.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 事業の状況（H03010）の処理選択
    /// </summary>
    public class Dialog_H03010 : DialogOptionBase
    {
        public Dialog_H03010(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_, "処理選択", HojinHelp.HP_H03010_PROC_SELECT)
        {
            // 1 なら留保金額の2行（CalculateH03010）を 0 にする
            AddCheck("H03010_T_3_1_1", "留保金額の計算をしない");
        }
    }
}
