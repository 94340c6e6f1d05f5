/*
 * Builds a print-setting dialog that holds one check item under a fixed key and uses the HKANPU
 * print-setting help topic.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 還付（HKANPU）の印字設定
    /// </summary>
    public class Dialog_HKANPU : DialogOptionBase
    {
        public Dialog_HKANPU(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_, "印字設定", HojinHelp.HP_HKANPU_PRINT_SETTING)
        {
            // 1 なら税理士欄を印字しない（PrintHKANPU）
            AddCheck("HKANPU_T_4_1_1", "税理士欄を印字しない");
        }
    }
}
