/*
 * Shows the common-item options. Three checkboxes are stored as 1 or 0, and a three-way choice for
 * the split basis is stored as 0, 1 or 2 in the order of its texts.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 共通入力項目（CKYOTU）の処理選択
    /// </summary>
    public class Dialog_CKYOTU : DialogOptionBase
    {
        public Dialog_CKYOTU(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_, "処理選択", HojinHelp.HP_CKYOTU_PROC_SELECT)
        {
            // 1 なら軽減税率の対象所得を計算する（CalculateCKKISO）
            AddCheck("CKYOTU_T_3_1_1", "軽減税率を適用する");
            // 事業別の内訳書（Table_CJIGYO_0/1/2）と分割基準の単位（CalculateLFUKEN）が変わる
            AddChoice("CKYOTU_T_3_1_2", "分割基準", "事務所等の数と従業者の数", "従業者の数", "金額（千円）");
            // 1 なら一つの都道府県・市町村だけでも分割の該当とする（CalculateCKKISO）
            AddCheck("CKYOTU_T_9_1_1", "一つの都道府県だけでも分割法人とする");
            // Independent of T_9_1_1; each box writes only its own field, and only when changed.
            AddCheck("CKYOTU_T_9_1_2", "一つの市町村だけでも分割法人とする");
        }
    }
}
