/*
 * Shows one checkbox on the same field as Dialog_C06000Syori but with value 2: it shows checked
 * only for a stored 2, and clearing it writes 0.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 市町村民税計算書（C20000・C20001）の処理選択：調整後基準税額を編集する
    /// </summary>
    public class Dialog_C20000Syori : DialogOptionBase
    {
        public Dialog_C20000Syori(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_, "処理選択", HojinHelp.HP_C20000_PROC_SELECT)
        {
            // 1 は法人税額の編集（Dialog_C06000Syori）
            AddCheck("C20000_T_1_1_4", "調整後基準税額を編集する", 2);
        }
    }
}
