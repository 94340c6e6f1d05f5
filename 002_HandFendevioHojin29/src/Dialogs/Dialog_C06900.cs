/*
 * Shows one checkbox with the default value 1, so checking stores 1 in C06900_T_3_1_1 and clearing
 * stores 0.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 特別区民税・都民税申告書（C06900）の印字設定
    /// </summary>
    public class Dialog_C06900 : DialogOptionBase
    {
        public Dialog_C06900(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_, "印字設定", HojinHelp.HP_C06900_PRINT_SETTING)
        {
            // 適用欄の印（C06900_T_3_1_1）は 0 のときだけ印字される（LedgerPrint06900）
            AddCheck("C06900_T_3_1_1", "適用欄の印を印字しない");
        }
    }
}
