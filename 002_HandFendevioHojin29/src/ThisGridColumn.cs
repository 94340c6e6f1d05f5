/*
 * Five column identifiers numbered 0 to 4 in declared order.
 */
namespace Hand.Fendevio.Hojin29
{
    public enum ThisGridColumn
    {
        科目名,
        説明,
        ラベル名,
        属性,
        拡張
    }
}
