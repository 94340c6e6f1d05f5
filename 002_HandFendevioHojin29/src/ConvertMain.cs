/*
 * Entry points for carry-forward, amended-return and interim-return conversion. Each runs its
 * steps inside Run. Run turns off change events on the DataManager for the whole conversion,
 * performs one full calculation, and then re-enables the events.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// データ繰越・修正申告データ作成・予定申告データ作成の変換。
    /// フレームは元のデータを開き（OpenConvert で版合わせと再計算をした後）、ここの変換を呼んでから新しいデータとして保存する。
    /// </summary>
    public static class ConvertMain
    {
        #region 変換

        /// <summary>
        /// データ繰越：前期の申告データを当期の確定申告データにする
        /// </summary>
        /// <param name="D_">元のデータを開いたデータマネージャ</param>
        public static void Kurikoshi(DataManager D_)
        {
            Run(D_, () =>
            {
                // 清算中の事業所を除き、予定申告のデータからは事業年度を戻す（主変換が事業年度を読む前に）
                ConvertKurikoshi.PreExecute1(D_);
                // 繰越の主変換（繰越欠損の移し替え、前期の値の消去、申告区分を確定に）。確定申告のデータは日付を１年後に、
                // 予定申告のデータは同じ事業年度の確定申告へ日付を半年後に、月数に６を足し、予定申告の税額を中間申告分に
                ConvertChukan.Execute(D_);
                // 事業年度を翌事業年度（K01000_T_2_1_*：基本情報が計算した翌期、予定申告のデータでは PreExecute1 が写した予定申告の事業年度）にする
                string[] period = { "FROMyy", "FROMmm", "FROMdd", "TOyy", "TOmm", "TOdd" };
                for (int i = 0; i < period.Length; i++)
                {
                    // Example: i = 0 copies K01000_T_2_1_1 into X_JIGYONENDOFROMyy and i = 5
                    // copies K01000_T_2_1_6 into X_JIGYONENDOTOdd. The array order must therefore
                    // match field numbers 1 to 6.
                    D_["X_JIGYONENDO" + period[i]].SS = D_["K01000_T_2_1_" + (i + 1)].S;
                }
                // 予定申告のデータからは通常のメニュー（MainMenuBK）に戻す
                MenuConvert.YoteiMenuEdit(false, D_);
                // 財務諸表の当期の値を前期の値にする
                ConvertKurikoshi.NewDataProc(D_);
                if (D_.IsOldEdition)
                {
                    // 前年度版のデータの属性・区分名を当年度版に合わせる（変換後に１回だけ）
                    ConvertKurikoshi.OldExecute(D_);
                }
                // PostExecute comes last, after the optional old-edition step, the same order
                // Yotei uses.
                ConvertKurikoshi.PostExecute(D_);
            });
        }

        /// <summary>
        /// 修正申告データ作成：当初申告の値を修正前の欄に写す
        /// </summary>
        /// <param name="D_">元のデータを開いたデータマネージャ</param>
        public static void Syusei(DataManager D_)
        {
            // Only ConvertSyusei.Execute runs before the full calculation; there is no menu or
            // old-edition step for amended returns.
            Run(D_, () => ConvertSyusei.Execute(D_));
        }

        /// <summary>
        /// 予定申告データ作成：確定申告のデータから予定申告のデータを作り、予定申告のメニューに替える
        /// </summary>
        /// <param name="D_">元のデータを開いたデータマネージャ</param>
        public static void Yotei(DataManager D_)
        {
            Run(D_, () =>
            {
                ConvertYotei.Execute(D_);
                // 申告区分が予定（27）になったので、メニューを予定申告用にする（通常のメニューは MainMenuBK に残す）
                MenuConvert.YoteiMenuEdit(true, D_);
                if (D_.IsOldEdition)
                {
                    ConvertYotei.OldExecute(D_);
                }
                ConvertYotei.PostExecute(D_);
            });
        }

        /// <summary>
        /// 変換の間は変更イベント（リアルタイム計算）を止め、終わってから全計算を１回する
        /// </summary>
        private static void Run(DataManager D_, Action convert_)
        {
            D_.InvokeEvent = false;
            try
            {
                convert_();
                // The full calculation runs only after convert_ returns normally; an exception
                // skips it, but the finally block still re-enables events.
                CalculateMain.AllExecute(D_, EventArgs.Empty);
            }
            finally
            {
                D_.InvokeEvent = true;
            }
        }

        #endregion
    }
}
