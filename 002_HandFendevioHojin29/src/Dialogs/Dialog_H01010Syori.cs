/*
 * Shows one checkbox for H01010_T_11_1_1 with the default value 1: checking stores 1 and clearing
 * stores 0.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 別表一（一）（H01011）の処理選択
    /// </summary>
    public class Dialog_H01010Syori : DialogOptionBase
    {
        public Dialog_H01010Syori(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_, "処理選択", HojinHelp.HP_H01010_PROC_SELECT)
        {
            // 中間申告で 1 なら地方法人税の課税標準（H01010_T_8_1_*）を計算せず、地方税の帳票に「中間」を印字しない
            AddCheck("H01010_T_11_1_1", "中間申告で地方法人税の申告をしない");
        }
    }
}
