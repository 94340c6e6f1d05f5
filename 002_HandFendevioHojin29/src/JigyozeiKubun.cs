/*
 * Four categories with implicit values 0 to 3 in declared order.
 */
namespace Hand.Fendevio.Hojin29
{
    public enum JigyozeiKubun
    {
        外形標準課税法人,
        特定の協同組合等,
        特別法人,
        その他の法人,
    }
}
