/*
 * First in the calculator list, it removes input marks from tax columns whose processing selection
 * does not allow editing. Those columns then fall back to calculated values when later calculators
 * run.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 都道府県・市町村民税計算書の処理選択（C06000_T_1_1_4、C20000_T_1_1_4）。「編集する」を選んでいない税額の列は、
    /// 入力した値の印を消して計算した値に戻す（処理選択・データ繰越など、選択がどこで外れても）。
    /// </summary>
    public class CalculateC06000Syori : ICalculate
    {
        public string FormName
        {
            get { return "C06000"; }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            ClearInput(D, "C060001", "C26", D["C06000_T_1_1_4"].I == 1);
            ClearInput(D, "C200001", "C26", D["C20000_T_1_1_4"].I == 1);
            // C20000_T_1_1_4 = 1 keeps input marks in C26 and clears them in C27. A value of 2
            // does the reverse, and any other value clears both.
            ClearInput(D, "C200001", "C27", D["C20000_T_1_1_4"].I == 2);
        }

        private static void ClearInput(DataManager D_, string tableName_, string column_, bool isEditable_)
        {
            if (isEditable_ == false)
            {
                // Only cells marked INPUT are reset to NONE; other attribute values are left as
                // they are.
                foreach (DataRow row in D_.T.Tables[tableName_].Select("A_" + column_ + " = " + (int)FieldAttribute.INPUT))
                {
                    row["A_" + column_] = FieldAttribute.NONE;
                }
            }
        }
    }
}
