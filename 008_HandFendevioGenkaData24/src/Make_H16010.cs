/*
 * Builds depreciation schedule data from the fixed-asset ledger SKOTEI1 held in a DataManager.
 * GetData reads the period start, period end and corporate name from fixed fields, then dispatches
 * by H16TYPE to a single builder. Each builder gets matching ledger rows through Assets, sorted by
 * kind and then ledger order. It either clears and refills a detail table with AddRow and
 * AddSubtotal or writes cells directly. MakeSchedule serves three forms that differ only in method
 * filter, column map, total limit and header position, while MakeLumpSum writes per-year cells
 * without a table.
 */
using System;
using System.Data;
using System.Globalization;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.GenkaData24
{
    /// <summary>
    /// 作成する別表十六の種類
    /// </summary>
    public enum H16TYPE
    {
        H16010,
        H16020,
        H16040,
        H16060_1,
        H16060_2,
        H16070,
        H16080,
    }

    /// <summary>
    /// 固定資産台帳（SKOTEI1）から別表十六(一)(二)(四)(六)(七)(八)の連動データを作り、
    /// 同じ DataManager の項目・明細表に書く。
    /// </summary>
    public static class Make_H16010
    {
        #region 定数

        /// <summary>小計行の種類欄</summary>
        private const string SUBTOTAL = "　 小　計";

        /// <summary>
        /// 別表(一)(二)(四)の列：種類、構造、細目、取得年月日、耐用年数、取得価額、期末帳簿価額、当期償却額、
        /// 償却率、普通償却限度額、特別償却限度額、償却不足額、償却超過額、特別償却区分（別表の行番号の列）
        /// </summary>
        private static readonly int[] columnsH16010 = { 1, 2, 3, 5, 6, 7, 10, 14, 24, 28, 29, 33, 34, 50 };
        /// <summary>
        /// Values are in the same order as the previous map and only the form columns differ, so,
        /// for example, the two limits land in C31 and C32 instead of C28 and C29.
        /// </summary>
        private static readonly int[] columnsH16020 = { 1, 2, 3, 5, 6, 7, 10, 14, 24, 31, 32, 36, 37, 56 };

        /// <summary>上の列のうち金額の列（小計・合計の対象）の位置</summary>
        private static readonly int[] amountIndexes = { 5, 6, 7, 9, 10, 11, 12 };

        #endregion

        /// <summary>
        /// 台帳から type_ の別表を作る。setting_ の IsNotPrintJyokyaku なら除却資産を除き、
        /// SumPrint が Print なら種類ごとに小計行を入れる。
        /// </summary>
        public static void GetData(DataManager genkaDM_, H16SettingItem setting_, H16TYPE type_)
        {
            // ParseDate throws FormatException unless the field is exactly yyyy/MM/dd, so a
            // malformed period stops the build before any table is cleared.
            DateTime from = ParseDate(genkaDM_["SKIHON_T_1_1_2"].S);
            DateTime to = ParseDate(genkaDM_["SKIHON_T_1_1_3"].S);
            // Used here only by the H16060_1 branch; MakeSchedule works it out again from
            // setting_.
            bool subtotal = setting_.SumPrint == H16SettingItem.SumPrintType.Print;
            string name = genkaDM_["SKIHON_T_1_1_1"].S;

            switch (type_)
            {
                case H16TYPE.H16010:
                    // The trailing numbers are the highest form column that gets a total and the
                    // cell index of the first header field; the quoted list is spliced into a
                    // Select IN filter.
                    MakeSchedule(genkaDM_, "H16010", "'定額法','旧定額法'", columnsH16010, 44, 3, setting_, from, to, name);
                    break;
                case H16TYPE.H16020:
                    MakeSchedule(genkaDM_, "H16020", "'定率法','旧定率法'", columnsH16020, 48, 3, setting_, from, to, name);
                    break;
                case H16TYPE.H16040:
                    // Reuses the straight-line column map, but MakeSchedule branches on the id and
                    // computes this limit without a rate.
                    MakeSchedule(genkaDM_, "H16040", "'リース期間定額法'", columnsH16010, 41, 2, setting_, from, to, name);
                    break;
                case H16TYPE.H16060_1:
                    {
                        // 繰延資産（均等償却）：支出額、償却期間の月数、当期の月数、償却限度額
                        DataTable t = Clear(genkaDM_, "H160601");
                        int start = 0;
                        string kind = null;
                        foreach (DataRow a in Assets(genkaDM_, "'繰延資産'", setting_))
                        {
                            // Assets sorts by C1, so a change of kind closes the previous group;
                            // the null check keeps the first asset from emitting an empty
                            // subtotal.
                            if (subtotal && kind != null && kind != (string)a["C1"])
                            {
                                start = AddSubtotal(t, start, 5, 8, 9);
                            }
                            kind = (string)a["C1"];
                            // Used months are capped at the whole amortization period, C7 years
                            // times 12.
                            int months = Math.Min(UsedMonths(a, from, to), (int)a["C7"] * 12);
                            // Example: an outlay of 600000 over 5 years is 60 months, and with 12
                            // months used the limit is 600000 × 12 / 60 = 120000; a zero period
                            // gives 0 instead of dividing by zero.
                            decimal limit = (int)a["C7"] == 0 ? 0 : Math.Truncate((decimal)a["C8"] * months / ((int)a["C7"] * 12));
                            // Fills C1 with the kind, C5 with the outlay, C6 with total months, C7
                            // with months used and both C8 and C9 with the limit; the null slots
                            // keep the text default.
                            AddRow(t, kind, null, null, null, (decimal)a["C8"], (int)a["C7"] * 12, months, limit, limit);
                        }
                        // The last group is closed after the loop because no later change of kind
                        // triggers it.
                        if (subtotal && kind != null)
                        {
                            AddSubtotal(t, start, 5, 8, 9);
                        }
                    }
                    break;
                case H16TYPE.H16060_2:
                    {
                        // 繰延資産（一時償却）：支出額、前期までの償却額、当期償却額、期末帳簿価額
                        DataTable t = Clear(genkaDM_, "H160602");
                        foreach (DataRow a in Assets(genkaDM_, "'一時償却'", setting_))
                        {
                            // Prior depreciation is derived as cost minus opening book value, and
                            // closing book value as opening book value minus this period's
                            // expense.
                            decimal cost = (decimal)a["C8"], book = (decimal)a["C9"], expense = (decimal)a["C10"];
                            AddRow(t, a["C1"], cost, cost - book, expense, book - expense);
                        }
                    }
                    break;
                case H16TYPE.H16070:
                    {
                        // 少額減価償却資産：種類、構造、細目、取得年（平成）、資産名、取得価額、差引
                        DataTable t = Clear(genkaDM_, "H160701");
                        foreach (DataRow a in Assets(genkaDM_, "'少額'", setting_))
                        {
                            // Fills C1 to C3 from the ledger and skips C4, then puts the year into
                            // C5, the asset name into C6, the cost into C7, 0 into C8 and the cost
                            // again into C9.
                            AddRow(t, a["C1"], a["C2"], a["C3"], null, HeiseiYear((DateTime)a["C5"]), a["C4"], a["C8"], 0m, a["C8"]);
                        }
                    }
                    break;
                case H16TYPE.H16080:
                    MakeLumpSum(genkaDM_, setting_, from, to);
                    break;
            }
        }

        #region 別表(一)(二)(四)

        /// <summary>
        /// 資産ごとの明細行と合計（_T_2_1_n）、見出し（事業年度、法人名）を書く。
        /// </summary>
        private static void MakeSchedule(DataManager dm_, string id_, string methods_, int[] columns_, int totalMax_, int headerFirst_, H16SettingItem setting_, DateTime from_, DateTime to_, string name_)
        {
            // The detail table is the id plus 1, so H16010 writes H160101.
            DataTable t = Clear(dm_, id_ + "1");
            bool subtotal = setting_.SumPrint == H16SettingItem.SumPrintType.Print;
            int start = 0;
            string kind = null;
            foreach (DataRow a in Assets(dm_, methods_, setting_))
            {
                if (subtotal && kind != null && kind != (string)a["C1"])
                {
                    // start holds the index of the first row of the current kind; AddSubtotal
                    // returns the row count after appending, and that count becomes the next
                    // group's start.
                    start = AddSubtotal(t, start, Columns(columns_));
                }
                kind = (string)a["C1"];

                int life = (int)a["C7"];
                decimal cost = (decimal)a["C8"], book = (decimal)a["C9"], expense = (decimal)a["C10"], special = (decimal)a["C13"];
                // Counts from the later of the acquisition date and the period start.
                int months = UsedMonths(a, from_, to_);
                decimal rate = 0, limit;
                // H16040 spreads cost evenly over life × 12 months and leaves rate at 0.
                if (id_ == "H16040")
                {
                    // リース期間定額法：取得価額をリース期間の月数で按分
                    limit = life == 0 ? 0 : Math.Truncate(cost * months / (life * 12));
                }
                else
                {
                    // 定額法は取得価額、定率法（200%）は期首帳簿価額に償却率を掛け、月数で按分
                    rate = life == 0 ? 0 : Math.Round((id_ == "H16010" ? 1m : 2m) / life, 3, MidpointRounding.AwayFromZero);
                    // Example: cost 1000000, life 8 and 12 months give 1000000 × 0.125 × 12 / 12 =
                    // 125000, which is then clamped to no less than 0; declining balance applies
                    // the rate to the opening book value instead.
                    limit = Math.Truncate((id_ == "H16010" ? cost : book) * rate * months / 12);
                }
                // 備忘価額 1 円を残す
                limit = Math.Max(0, Math.Min(limit, book - 1));

                DataRow r = t.NewRow();
                // VIEWIDX numbers every row from 1, subtotal rows included.
                r["VIEWIDX"] = t.Rows.Count + 1;
                // Values follow the column-map order; the shortfall is limit plus special limit
                // minus expense and the excess is expense minus both, each floored at 0, so at
                // most one of them is nonzero.
                object[] values = { a["C1"], a["C2"], a["C3"], ((DateTime)a["C5"]).ToString("yyyy/MM/dd"), life, cost, book - expense, expense, rate, limit, special,
                    Math.Max(0, limit + special - expense), Math.Max(0, expense - limit - special), a["C12"] };
                for (int i = 0; i < columns_.Length; i++)
                {
                    r["C" + columns_[i]] = values[i];
                }
                t.Rows.Add(r);
            }
            if (subtotal && kind != null)
            {
                AddSubtotal(t, start, Columns(columns_));
            }

            // 合計欄は別表の行番号の欄に書く（小計行は除く）
            foreach (int c in Columns(columns_))
            {
                // Only columns up to totalMax_ get a total; with the maps shown, every amount
                // column is within its form's limit.
                if (c <= totalMax_)
                {
                    decimal sum = 0;
                    // Subtotal rows are filtered out so that grouped amounts are not counted
                    // twice.
                    foreach (DataRow r in t.Select("C1 <> '" + SUBTOTAL + "'"))
                    {
                        sum += (decimal)r["C" + c];
                    }
                    // Totals are written as amounts into cells named id + _T_2_1_ + column, for
                    // example H16010_T_2_1_7.
                    dm_[id_ + "_T_2_1_" + c].C = sum;
                }
            }
            // Header cells start at headerFirst_: for H16010 the period start goes to _T_1_1_3,
            // the end to _T_1_1_4 and the name to _T_1_1_5.
            dm_[id_ + "_T_1_1_" + headerFirst_].S = from_.ToString("yyyy/MM/dd");
            dm_[id_ + "_T_1_1_" + (headerFirst_ + 1)].S = to_.ToString("yyyy/MM/dd");
            dm_[id_ + "_T_1_1_" + (headerFirst_ + 2)].S = name_;
        }

        /// <summary>
        /// 列の割当のうち金額の列番号
        /// </summary>
        private static int[] Columns(int[] columns_)
        {
            // Maps positions of MakeSchedule's values array to form columns; for columnsH16010,
            // positions 5, 6, 7, 9, 10, 11 and 12 give C7, C10, C14, C28, C29, C33 and C34, which
            // leaves out the text fields and the rate at position 8.
            return Array.ConvertAll(amountIndexes, i => columns_[i]);
        }

        #endregion

        #region 別表(八)

        /// <summary>
        /// 一括償却資産：取得した事業年度ごと（当期、前期、前々期）に、事業年度、一括償却対象額、当期の月数、
        /// 損金算入限度額（対象額×月数／36）、損金経理額、不足額・超過額を H16080_T_1_r_c に書く。
        /// </summary>
        private static void MakeLumpSum(DataManager dm_, H16SettingItem setting_, DateTime from_, DateTime to_)
        {
            // The current period's month count is used for all three years; a period running from
            // month 4 to month 3 of the next year gives 12 + 3 − 4 + 1 = 12.
            int months = Months(from_, to_);
            for (int r = 1; r <= 3; r++)
            {
                // r = 1 is the current period, while r = 2 and r = 3 shift both ends back one and
                // two years.
                DateTime yearFrom = from_.AddYears(1 - r), yearTo = to_.AddYears(1 - r);
                decimal amount = 0, expense = 0;
                // Assets is queried again on each pass; an asset counts toward the year whose
                // shifted range contains its acquisition date.
                foreach (DataRow a in Assets(dm_, "'一括'", setting_))
                {
                    if ((DateTime)a["C5"] >= yearFrom && (DateTime)a["C5"] <= yearTo)
                    {
                        amount += (decimal)a["C8"];
                        expense += (decimal)a["C10"];
                    }
                }
                // Years with no amount are skipped, and their cells keep whatever they held
                // before.
                if (amount == 0)
                {
                    continue;
                }
                string cell = "H16080_T_1_" + r + "_";
                // Example: an amount of 360000 with 12 months gives 360000 × 12 / 36 = 120000.
                decimal limit = Math.Truncate(amount * months / 36);
                object[] values = { HeiseiYear(yearFrom), yearFrom.Month, yearFrom.Day, null, HeiseiYear(yearTo), yearTo.Month, yearTo.Day, amount, months, limit, expense, Math.Max(0, limit - expense), Math.Max(0, expense - limit) };
                // values[c − 2] goes to cell c, so cells 2 to 14 hold start year, month and day, a
                // skipped cell 5, end year, month and day, then amount, months, limit, expense,
                // shortfall and excess, all as strings.
                for (int c = 2; c <= 14; c++)
                {
                    if (values[c - 2] != null)
                    {
                        dm_[cell + c].S = values[c - 2].ToString();
                    }
                }
            }
        }

        #endregion

        #region 共通

        /// <summary>
        /// 台帳から償却方法が methods_ の資産を、種類・台帳順に返す（設定により除却資産を除く）。
        /// </summary>
        private static DataRow[] Assets(DataManager dm_, string methods_, H16SettingItem setting_)
        {
            // methods_ is inserted unchanged, so it must already be a comma list of quoted
            // literals; sorting by C1 then VIEWIDX keeps each kind together, which the subtotal
            // grouping relies on.
            string filter = "C6 IN (" + methods_ + ")" + (setting_.IsNotPrintJyokyaku ? " AND C11 = false" : "");
            return dm_.T.Tables[DB.LedgerTableName].Select(filter, "C1, VIEWIDX");
        }

        /// <summary>
        /// 明細表を空にして返す。
        /// </summary>
        private static DataTable Clear(DataManager dm_, string table_)
        {
            DataTable t = dm_.T.Tables[table_];
            // Emptying the table first stops a repeated build from appending to the previous
            // result.
            t.Rows.Clear();
            return t;
        }

        /// <summary>
        /// 明細行を C1 から順に値を入れて足す（null の列は既定値のまま）。
        /// </summary>
        private static void AddRow(DataTable t_, params object[] values_)
        {
            DataRow r = t_.NewRow();
            r["VIEWIDX"] = t_.Rows.Count + 1;
            for (int i = 0; i < values_.Length; i++)
            {
                // Value i goes to column C(i+1); a null skips that column, so it keeps its default
                // of empty text or 0.
                if (values_[i] != null)
                {
                    r["C" + (i + 1)] = values_[i];
                }
            }
            t_.Rows.Add(r);
        }

        /// <summary>
        /// start_ 行目以降の金額列を合計した小計行を足し、次の種類の開始位置を返す。
        /// </summary>
        private static int AddSubtotal(DataTable t_, int start_, params int[] columns_)
        {
            DataRow r = t_.NewRow();
            r["VIEWIDX"] = t_.Rows.Count + 1;
            r["C1"] = SUBTOTAL;
            foreach (int c in columns_)
            {
                decimal sum = 0;
                // Sums rows from start_ up to the current end, before the new row is added;
                // Convert.ToDecimal accepts whatever numeric type the cell holds.
                for (int i = start_; i < t_.Rows.Count; i++)
                {
                    sum += Convert.ToDecimal(t_.Rows[i]["C" + c]);
                }
                r["C" + c] = sum;
            }
            t_.Rows.Add(r);
            // The returned count is the index just past the subtotal row.
            return t_.Rows.Count;
        }

        /// <summary>
        /// 資産を当期に使った月数（期中取得なら取得月から期末まで）。
        /// </summary>
        private static int UsedMonths(DataRow asset_, DateTime from_, DateTime to_)
        {
            DateTime acquired = (DateTime)asset_["C5"];
            // An asset acquired before the period counts from the period start; one acquired in
            // month 10 of a period ending in month 3 of the next year gives 12 + 3 − 10 + 1 = 6.
            return Months(acquired > from_ ? acquired : from_, to_);
        }

        /// <summary>
        /// from_ の月から to_ の月までの月数（両端を含む）。
        /// </summary>
        private static int Months(DateTime from_, DateTime to_)
        {
            return Math.Max(0, (to_.Year - from_.Year) * 12 + to_.Month - from_.Month + 1);
        }

        /// <summary>
        /// 平成の年（別表の和暦欄）。
        /// </summary>
        private static int HeiseiYear(DateTime date_)
        {
            // Only the calendar year is used, and the month and day do not affect the result.
            return date_.Year - Utility.HeiseiBaseYear;
        }

        /// <summary>
        /// "yyyy/MM/dd" の日付を読む。
        /// </summary>
        private static DateTime ParseDate(string text_)
        {
            return DateTime.ParseExact(text_, "yyyy/MM/dd", CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
