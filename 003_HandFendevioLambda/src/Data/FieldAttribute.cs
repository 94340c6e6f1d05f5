/*
 * Defines the attribute codes that DataManager.GetAttribute and SetAttribute exchange through
 * FieldValue.A.
 */
namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 項目属性（入力可否・色・計算種別）
    /// 値は保存データに書かれるので、一度決めた値は変えないこと。
    /// </summary>
    public enum FieldAttribute
    {
        NONE = 0,
        /// <summary>
        /// Each member after NONE takes the previous value plus one, so EDIT is 1,
        /// ZenZenTokuteiFugou 2 and PROTECT 3. Inserting or reordering a name would shift the
        /// number of every later member, so new names go at the end. Names that differ only in
        /// case, such as PROTECT and Protect, are separate values.
        /// </summary>
        EDIT, ZenZenTokuteiFugou, PROTECT, INPUT, Import, Protect, DISABLE, AUTO, BLUE, GRAY,
        Key, 表面再計算, NOT, 入力, Dmmy, NyuryokuKanou, Zenjigyo, 水, WHITE, 計算不要,
        Hyouji, Hankaku, 転記, UNDER_WHITE, 読取, 数値計算値, NyuryokuFuka, Edit, RONLY_SEL_UJ, 茶,
        YELLOW, UnEdit, Wren_Dis, AUTOCALC, RONLY_SEL, SELECT, WriteOnly, ReadOnly, Wren, Hikari,
        UNLOCK, INVALID_FIELD, Zero, Computational, WINDOWCOLOR, F, BlackOut, READ_ONLY, DirectInput, NoInputFocus,
        付加_プロテクト, Nyuryoku, FreeEnterOver, COPY_FIELD, R_OVERRIDE, Normal2, UndisplayDisabled, RealNumberInput, HardEdit, HtmlBox,
        hyoji, 付加_プロテクト_黄, jukushibikikaeosi, dispOnly, FreeEnterNoOver, 付番, AllowSave,
    }
}
