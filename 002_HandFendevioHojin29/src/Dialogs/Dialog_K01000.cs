/*
 * Builds a print-setting dialog with one fixed check key; because the key ignores formName_, every
 * form that opens this dialog reads and writes the same K01000_T_4_1_1 value.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 基本情報（K01000・KYOTEI）の印字設定
    /// </summary>
    public class Dialog_K01000 : DialogOptionBase
    {
        public Dialog_K01000(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_, "印字設定", HojinHelp.HP_K01000_PRINT_SETTING)
        {
            // 法人番号（K01000_T_1_1_54）は K01000_T_4_1_1 が 0 のときだけ印字される
            AddCheck("K01000_T_4_1_1", "法人番号を印字しない");
        }
    }
}
