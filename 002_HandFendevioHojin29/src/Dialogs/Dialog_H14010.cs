/*
 * Reuses the whole Dialog_H07010Syori dialog: the constructor passes both arguments unchanged and
 * adds no check items of its own.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 欠損金（H14010）の処理選択。欠損金の控除の選択は別表七（一）の処理選択と同じ項目（H07010_T_6_1_1）
    /// </summary>
    public class Dialog_H14010 : Dialog_H07010Syori
    {
        public Dialog_H14010(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_)
        {
        }
    }
}
