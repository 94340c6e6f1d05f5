/*
 * Shows one checkbox whose field depends on the form. H05010 edits H05010_T_4_1_1, and any other
 * form name, such as H04000, edits H04000_T_14_1_1; both store 1 or 0.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 別表二（H04000）・別表五（一）（H05010）の処理選択
    /// </summary>
    public class Dialog_H04000 : DialogOptionBase
    {
        public Dialog_H04000(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_, "処理選択", HojinHelp.HP_H04000_PROC_SELECT)
        {
            if (formName_ == "H05010")
            {
                // 中間申告データを作るとき 0 に戻される処理選択
                AddCheck("H05010_T_4_1_1", "処理選択を適用する");
            }
            else
            {
                // 0 なら住民税・事業税の減免理由の欄を表示しない（ConvertOpen）
                AddCheck("H04000_T_14_1_1", "住民税・事業税の減免理由を入力する");
            }
        }
    }
}
