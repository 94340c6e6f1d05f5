/*
 * Shows one checkbox bound to field T_1_1_4 of C20000 for form names starting with C2, and of
 * C06000 otherwise. Checking stores 1 and clearing stores 0; a stored 2 written by
 * Dialog_C20000Syori shows as unchecked here.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 都道府県計算書（C06002・C06003 → C06000）・市町村民税計算書（C20000・C20001 → C20000）の処理選択：法人税額を編集する
    /// </summary>
    public class Dialog_C06000Syori : DialogOptionBase
    {
        public Dialog_C06000Syori(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_, "処理選択", HojinHelp.HP_C06000_PROC_SELECT)
        {
            // C20000_T_1_1_4 は 1 が法人税額、2 が調整後基準税額（Dialog_C20000Syori）の編集
            AddCheck((formName_.StartsWith("C2") ? "C20000" : "C06000") + "_T_1_1_4", "法人税額を編集する", 1);
        }
    }
}
