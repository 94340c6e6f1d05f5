/*
 * Static helpers shared by the corporate-tax calculations. They convert values to decimals,
 * compare dates of the same era, read the filing-type code, move a date held in three DataManager
 * fields forward by months, and turn a flag field into "1" or "0".
 */
using System;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 法人税の計算・変換で共通に使う処理
    /// </summary>
    public static class HojinUtility
    {
        /// <summary>
        /// 日付の比較結果
        /// </summary>
        public enum DateCompare
        {
            同じ = 0,
            後者が大きい = 1,
            前者が大きい = 2,
        }

        /// <summary>
        /// 明細セルなどの値を数値にする（空・DBNull は 0）
        /// </summary>
        public static decimal ConvDeci(object value_)
        {
            return Utility.ToDecimal(value_);
        }

        /// <summary>
        /// 同じ元号の日付（年・月・日）を比べる
        /// </summary>
        public static DateCompare CompareDate(int y1_, int m1_, int d1_, int y2_, int m2_, int d2_)
        {
            // Year, month and day are packed into one number, so year 5, month 3, day 31 becomes
            // 50331. Comparing the packed numbers orders dates correctly while month and day stay
            // below 100.
            int first = (y1_ * 100 + m1_) * 100 + d1_;
            int second = (y2_ * 100 + m2_) * 100 + d2_;
            return first == second ? DateCompare.同じ : (first < second ? DateCompare.後者が大きい : DateCompare.前者が大きい);
        }

        /// <summary>
        /// 申告区分
        /// </summary>
        public static ShinkokuKubunCD GetShinkokuKubun(DataManager D)
        {
            // The stored code is read as an integer, so an empty field gives 0 before the
            // conversion.
            return LambdaMainProperty.ShinkokuKubun(D["X_SHINKOKUKBNkubunCD"].I);
        }

        /// <summary>
        /// ３項目（和暦の年・月・日）の日付を半年後（months_ を渡せばその月数後）にする。未入力（月が 0）ならそのまま。
        /// 日は移った月の末日を超えない。
        /// </summary>
        public static void HalfYearKurikoshi(DataManager D, string yyField_, string mmField_, string ddField_, int months_ = 6)
        {
            int yy = D[yyField_].I;
            int mm = D[mmField_].I;
            int dd = D[ddField_].I;
            // A month outside 1 to 12, including an empty field read as 0, leaves all three fields
            // unchanged.
            if (mm < 1 || mm > 12)
            {
                return;
            }
            // The era year is turned into a Gregorian year through Utility.HeiseiBaseYear, with
            // year 0 treated as 1. Months are added from the first of the month so that no day
            // overflows: month 9 plus 6 lands on March of the next year.
            DateTime month = new DateTime(Utility.HeiseiBaseYear + Math.Max(yy, 1), mm, 1).AddMonths(months_);
            D[yyField_].SS = (month.Year - Utility.HeiseiBaseYear).ToString();
            D[mmField_].SS = month.Month.ToString();
            if (dd > 0)
            {
                // The day is clamped to the new month's length, so 31 moving into a 30-day month
                // becomes 30. A day of 0 stays empty.
                D[ddField_].SS = Math.Min(dd, DateTime.DaysInMonth(month.Year, month.Month)).ToString();
            }
        }

        /// <summary>
        /// 地方税の申告をするか（"1" する / "0" しない）。基本情報の地方税欄（K01000_T_1_1_40）による。
        /// </summary>
        public static string IsTihozeiCheck(DataManager D)
        {
            return D["K01000_T_1_1_40"].I == 1 ? "1" : "0";
        }
    }
}
