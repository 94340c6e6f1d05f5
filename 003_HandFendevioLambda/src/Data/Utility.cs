/*
 * Shared static helpers: decimal rounding with a signed digit count, division and conversion that
 * return 0 on empty input, and the attribute test that decides whether calculation may overwrite a
 * cell. It also converts Japanese-era dates from Meiji to Heisei, renumbers and rewraps detail
 * data and text, clamps form sizes, keeps a per-user lock file for single-instance checks and
 * moves tables from D.OldT into D.T. The methods do not call each other, except that
 * DataFieldInputCheck and IsOpened share enteredAttributes through IsCalculated, and the rounding
 * helpers share Pow10.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 計算・変換・画面で共通に使う処理（static メンバーのみ。派生クラスから呼べるよう static クラスにしない）
    /// </summary>
    public partial class Utility
    {
        /// <summary>
        /// 平成元年の前年（平成 n 年 = 西暦 1988 + n 年）
        /// </summary>
        public const int HeiseiBaseYear = 1988;

        /// <summary>
        /// 入力された値・変換で転記された値とみなす属性（DataFieldInputCheck が false を返し、計算クラスは書き換えない）。
        /// 水・茶・COPY_FIELD・INVALID_FIELD は修正申告（申告区分 3）で計算クラスが転記した修正前の列に付け直す属性。
        /// </summary>
        private static readonly FieldAttribute[] enteredAttributes =
        {
            FieldAttribute.INPUT, FieldAttribute.入力, FieldAttribute.Nyuryoku, FieldAttribute.Import,
            FieldAttribute.表面再計算, FieldAttribute.転記, FieldAttribute.WriteOnly,
            FieldAttribute.水, FieldAttribute.茶, FieldAttribute.COPY_FIELD, FieldAttribute.INVALID_FIELD,
        };

        #region 端数処理

        /// <summary>
        /// 切捨て（0 方向）。digits_ &gt; 0 は下 digits_ 桁の整数部を切る（3 で千円単位）、0 は整数、&lt; 0 は小数 -digits_ 桁まで残す。
        /// </summary>
        public static decimal RoundDown(decimal value_, int digits_)
        {
            // Example: RoundDown(12345.6, 3) uses scale 1000, truncates 12.3456 to 12 and gives
            // 12000. RoundDown(1.2345, -2) truncates 123.45 to 123 and gives 1.23. Truncate moves
            // toward zero, so -12345 with digits 3 gives -12000.
            decimal scale = Pow10(Math.Abs(digits_));
            return digits_ >= 0 ? decimal.Truncate(value_ / scale) * scale : decimal.Truncate(value_ * scale) / scale;
        }

        /// <summary>
        /// 切上げ（0 から遠ざかる方向）。桁の指定は RoundDown と同じ。
        /// </summary>
        public static decimal RoundUp(decimal value_, int digits_)
        {
            decimal scale = Pow10(Math.Abs(digits_));
            decimal abs = Math.Abs(value_);
            // Rounding is done on the absolute value and the sign is then restored, so -1201 with
            // digits 2 becomes -1300 rather than -1200.
            decimal up = digits_ >= 0 ? decimal.Ceiling(abs / scale) * scale : decimal.Ceiling(abs * scale) / scale;
            return value_ < 0 ? -up : up;
        }

        /// <summary>
        /// 下 digits_ 桁（value mod 10^digits_）
        /// </summary>
        public static decimal Remainder(decimal value_, int digits_)
        {
            // The sign follows the dividend, as with the C# % operator, so Remainder(-1234, 2) is
            // -34. digits_ of 0 or below makes Pow10 return 1, which leaves only the fractional
            // part.
            return value_ % Pow10(digits_);
        }

        /// <summary>
        /// Multiplies in decimal so the power stays exact; n_ of 0 or below returns 1, and n_ above
        /// 28 overflows decimal and throws OverflowException.
        /// </summary>
        private static decimal Pow10(int n_)
        {
            decimal result = 1M;
            for (int i = 0; i < n_; i++)
            {
                result *= 10M;
            }
            return result;
        }

        /// <summary>
        /// 負数を 0 にする
        /// </summary>
        public static decimal NegativeToZero(decimal value_)
        {
            return Math.Max(value_, 0M);
        }

        /// <summary>
        /// 負数を 0 にする（整数）
        /// </summary>
        public static int NegativeToZero(int value_)
        {
            return Math.Max(value_, 0);
        }

        /// <summary>
        /// 最小値
        /// </summary>
        public static decimal Smallest(params decimal[] values_)
        {
            // Enumerable.Min throws InvalidOperationException when no values are passed.
            return values_.Min();
        }

        /// <summary>
        /// 割り算（除数 0 なら 0、端数処理なし）
        /// </summary>
        public static decimal CalcDivision(decimal dividend_, decimal divisor_)
        {
            return divisor_ == 0M ? 0M : dividend_ / divisor_;
        }

        /// <summary>
        /// 値を数値にする（null・DBNull・空・数値以外の文字列は 0）
        /// </summary>
        public static decimal ToDecimal(object value_)
        {
            // null and DBNull give 0 before any conversion. Strings are handed to
            // FieldValue.ToDecimal, and other types go to Convert.ToDecimal, which throws for
            // types it cannot convert.
            if (value_ == null || value_ == DBNull.Value)
            {
                return 0M;
            }
            if (value_ is string)
            {
                return FieldValue.ToDecimal((string)value_);
            }
            return Convert.ToDecimal(value_);
        }

        #endregion

        #region 入力・計算の判定

        /// <summary>
        /// 明細セルが計算で埋めてよいものか（利用者が入力したものなら false）。属性列 "A_列" で判定する。
        /// </summary>
        public static bool DataFieldInputCheck(DataRow row_, string column_)
        {
            // A table without the column "A_" + column_, or a DBNull in it, counts as calculated,
            // so calculation may fill the cell.
            string attr = "A_" + column_;
            if (row_.Table.Columns.Contains(attr) == false || row_[attr] == DBNull.Value)
            {
                return true;
            }
            // The stored integer is cast straight to FieldAttribute, without checking that it is a
            // defined value.
            return IsCalculated((FieldAttribute)Convert.ToInt32(row_[attr]));
        }

        /// <summary>
        /// 固定項目が計算で埋めてよいものか（利用者が入力したものなら false）
        /// </summary>
        public static bool DataFieldInputCheck(DataManager D, string fieldName_)
        {
            return IsCalculated(D[fieldName_].A);
        }

        internal static bool IsCalculated(FieldAttribute attribute_)
        {
            // Any attribute not listed in enteredAttributes counts as calculated, so attribute
            // values that are not listed stay overwritable by calculation.
            return enteredAttributes.Contains(attribute_) == false;
        }

        /// <summary>
        /// 計算項目を入力欄にする項目属性か（入力・転記された値と、計算クラスが入力欄にする属性）
        /// </summary>
        internal static bool IsOpened(FieldAttribute attr_)
        {
            // These five attributes open a field for input in addition to every attribute that
            // IsCalculated treats as entered.
            switch (attr_)
            {
                case FieldAttribute.BLUE:
                case FieldAttribute.UNDER_WHITE:
                case FieldAttribute.RealNumberInput:
                case FieldAttribute.NyuryokuKanou:
                case FieldAttribute.DirectInput:
                    return true;
                default:
                    return IsCalculated(attr_) == false;
            }
        }

        #endregion

        #region 日付（和暦）

        /// <summary>
        /// 元号名・元号コードの元年の前年（1 明治 2 大正 3 昭和 4 平成）
        /// </summary>
        private static readonly string[] eraNames = { "", "明治", "大正", "昭和", "平成" };
        /// <summary>
        /// The indexes match eraNames, and index 0 is a placeholder that the range check rejects.
        /// The Gregorian year is the base plus the era year, so Showa 64 is 1925 + 64 = 1989.
        /// </summary>
        private static readonly int[] eraBaseYears = { 0, 1867, 1911, 1925, HeiseiBaseYear };

        /// <summary>
        /// 和暦（元号名）の日付を DateTime にする（不正な日付は例外）
        /// </summary>
        public static DateTime WarekiToDateTime(string era_, string yy_, string mm_, string dd_)
        {
            // An unknown era name gives IndexOf -1, which the code-based overload rejects with
            // ArgumentException.
            return WarekiToDateTime(Array.IndexOf(eraNames, era_), yy_, mm_, dd_);
        }

        /// <summary>
        /// 和暦（元号コード）の日付を DateTime にする（不正な日付は例外）
        /// </summary>
        public static DateTime WarekiToDateTime(int eraCode_, string yy_, string mm_, string dd_)
        {
            if (eraCode_ < 1 || eraCode_ >= eraBaseYears.Length)
            {
                throw new ArgumentException("元号が不正です: " + eraCode_);
            }
            // int.Parse throws on empty or non-numeric parts, and DateTime throws on impossible
            // dates such as month 13. The era year is not checked against the era's actual span.
            return new DateTime(eraBaseYears[eraCode_] + int.Parse(yy_), int.Parse(mm_), int.Parse(dd_));
        }

        /// <summary>
        /// 平成の年月日が正しい日付か
        /// </summary>
        public static bool IsDate(int year_, int month_, int day_)
        {
            // The year is read as Heisei, so (31, 2, 29) checks February 2019 and is false. The
            // checks short-circuit in this order, so DaysInMonth, which throws for a month outside
            // 1 to 12, is reached only with a valid month.
            return year_ > 0 && month_ >= 1 && month_ <= 12 && day_ >= 1 && day_ <= DateTime.DaysInMonth(HeiseiBaseYear + year_, month_);
        }

        /// <summary>
        /// 平成の年月日がその月の末日か
        /// </summary>
        public static bool IsYMLastDay_Wareki(int year_, int month_, int day_)
        {
            return IsDate(year_, month_, day_) && day_ == DateTime.DaysInMonth(HeiseiBaseYear + year_, month_);
        }

        /// <summary>
        /// 年が入っていれば元号コード 4（平成）、空なら 0
        /// </summary>
        public static int HeiseiSet(int year_)
        {
            // Any non-zero year, including a negative one, maps to code 4.
            return year_ != 0 ? 4 : 0;
        }

        /// <summary>
        /// 入力された年の既定の元号コード（空なら 0）
        /// </summary>
        public static int DefaultGengoSet(int year_)
        {
            return HeiseiSet(year_);
        }

        #endregion

        #region 明細・文字列

        /// <summary>
        /// orderColumn_ の順に VIEWIDX を 1 から振り直す
        /// </summary>
        public static void ResetVIEWIDX(DataTable table_, string orderColumn_)
        {
            int index = 1;
            // Select with an empty filter returns the table's current rows sorted by orderColumn_,
            // and they are numbered 1 to n in that order.
            foreach (DataRow row in table_.Select(string.Empty, orderColumn_))
            {
                row["VIEWIDX"] = index++;
            }
        }

        /// <summary>
        /// 文字列を１行 charsPerLine_ 文字、最大 lines_ 行に詰め直す（改行は CRLF）
        /// </summary>
        public static string ConvertMultiLineData(string text_, int lines_, int charsPerLine_)
        {
            // Existing line breaks are removed first, so the text is rewrapped purely by character
            // count.
            string flat = (text_ ?? string.Empty).Replace("\r", string.Empty).Replace("\n", string.Empty);
            List<string> result = new List<string>();
            // Example: 10 characters with 4 per line and 2 lines gives "abcd" and "efgh", and the
            // remaining "ij" is dropped.
            for (int i = 0; i < flat.Length && result.Count < lines_; i += charsPerLine_)
            {
                result.Add(flat.Substring(i, Math.Min(charsPerLine_, flat.Length - i)));
            }
            return string.Join("\r\n", result);
        }

        /// <summary>
        /// maxLength_ 文字を超える文字列を末尾「…」で縮める
        /// </summary>
        public static string GetEllipsisString(string text_, int maxLength_)
        {
            if (text_ == null || text_.Length <= maxLength_)
            {
                return text_;
            }
            // The ellipsis takes one of the maxLength_ characters, so the result is exactly
            // maxLength_ long. With maxLength_ of 0 or less the result is just "…", and null is
            // returned as null.
            return text_.Substring(0, Math.Max(maxLength_ - 1, 0)) + "…";
        }

        #endregion

        #region 画面

        /// <summary>
        /// フォームを既定の大きさにする（画面の作業領域に収める）
        /// </summary>
        public static void FormSizeChange(Form form_, Size size_)
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // Each dimension is clamped separately to the primary screen's working area, and the
            // form's location is not changed.
            form_.Size = new Size(Math.Min(size_.Width, area.Width), Math.Min(size_.Height, area.Height));
        }

        /// <summary>
        /// フォームを画面の作業領域に収める
        /// </summary>
        public static void FormSizeChange(Form form_)
        {
            // Passing the current size means only the clamp to the working area takes effect.
            FormSizeChange(form_, form_.Size);
        }

        /// <summary>
        /// フォームの最小サイズを設定する
        /// </summary>
        public static void FormMinimumSizeChange(Form form_, Size size_)
        {
            form_.MinimumSize = size_;
        }

        #endregion

        #region ファイル・プロセス

        /// <summary>
        /// 同じ製品がすでに起動しているか（記録されたプロセスが生きているか）。起動していなければこのプロセスを記録する。
        /// </summary>
        public static bool IsDuplexExecution(string productName_)
        {
            // The lock file name combines the product name and the user name, so each user has a
            // separate check.
            string path = Path.Combine(Path.GetTempPath(), productName_ + "." + Environment.UserName + ".lock");
            Process self = Process.GetCurrentProcess();
            if (File.Exists(path))
            {
                int pid;
                // Content that does not parse, or that holds this process's own id, skips the
                // liveness check and the file is rewritten below.
                if (int.TryParse(File.ReadAllText(path).Trim(), out pid) && pid != self.Id)
                {
                    try
                    {
                        using (Process other = Process.GetProcessById(pid))
                        {
                            // The process name must also match, because the recorded id may by now
                            // belong to an unrelated process.
                            if (other.HasExited == false && other.ProcessName == self.ProcessName)
                            {
                                return true;
                            }
                        }
                    }
                    catch (ArgumentException)
                    {
                        // そのプロセスはもうない
                    }
                }
            }
            // Reached when no live matching process was found, and any stale id is overwritten
            // with the current one.
            File.WriteAllText(path, self.Id.ToString());
            return false;
        }

        /// <summary>
        /// ファイルを他のプロセスが使用中か（排他で開けない）
        /// </summary>
        public static bool IsInUseFile(string path_)
        {
            try
            {
                // Opening with FileShare.None fails with IOException while any other handle is
                // open on the file.
                using (new FileStream(path_, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    return false;
                }
            }
            catch (IOException)
            {
                // FileNotFoundException is an IOException, so a missing file also lands here and
                // is turned into false by the Exists check. Other exceptions, such as
                // UnauthorizedAccessException, are not caught.
                return File.Exists(path_);
            }
        }

        /// <summary>
        /// 旧形式の表（OldT）を現在の形式（T）へ移す。失敗したら false。
        /// </summary>
        public static bool MoveToNewDB(DataManager D, object storage_, bool isClearOld_)
        {
            try
            {
                // Each old table is cloned into D.T by name when it is missing, and its rows are
                // then loaded with Upsert, so rows matching a primary key are updated and the
                // others are added.
                foreach (DataTable source in D.OldT.Tables)
                {
                    if (D.T.Tables.Contains(source.TableName) == false)
                    {
                        D.T.Tables.Add(source.Clone());
                    }
                    D.T.Tables[source.TableName].Load(source.CreateDataReader(), LoadOption.Upsert);
                }
                if (isClearOld_)
                {
                    // Old tables are cleared only after every table has loaded. Any exception
                    // returns false and leaves D.OldT in place, as well as any rows already loaded
                    // into D.T.
                    D.OldT.Tables.Clear();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion
    }
}
