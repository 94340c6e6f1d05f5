namespace Hand.Fendevio.Lambda.MyNumberInput
{
    /// <summary>
    /// 法人番号（13 桁、先頭が検査用数字）と個人番号（12 桁、末尾が検査用数字）の検査
    /// </summary>
    public static class CheckDigit
    {
        /// <summary>
        /// 検査の結果
        /// </summary>
        public enum CheckNumResult
        {
            Normal,
            LengthError,
            NotNumber,
            CheckDigitError,
        }

        /// <summary>
        /// 番号を検査する。isCorporate_ = true なら法人番号、false なら個人番号。validLength_ は正しい桁数。
        /// </summary>
        public static CheckNumResult CheckNumber(string number_, bool isCorporate_, out int validLength_)
        {
            // Set before any check, so callers get the expected length even when the check fails.
            validLength_ = isCorporate_ ? 13 : 12;
            if (number_ == null || number_.Length != validLength_)
            {
                return CheckNumResult.LengthError;
            }
            foreach (char c in number_)
            {
                // Only ASCII digits pass; full-width digits are rejected.
                if (c < '0' || c > '9')
                {
                    return CheckNumResult.NotNumber;
                }
            }
            // 検査用数字を除いた桁を下から n = 1, 2, … と数える
            string body = isCorporate_ ? number_.Substring(1) : number_.Substring(0, 11);
            int sum = 0;
            for (int n = 1; n <= body.Length; n++)
            {
                int p = body[body.Length - n] - '0';
                // Corporate weights alternate 1, 2 from the lowest digit; personal weights run
                // 2–7, then 2–6.
                int q = isCorporate_ ? (n % 2 == 1 ? 1 : 2) : (n <= 6 ? n + 1 : n - 5);
                sum += p * q;
            }
            // The corporate check digit is 1–9, never 0. Example: body 123456789012 sums to 74, 74
            // % 9 = 2, so the check digit is 7.
            int check = isCorporate_ ? 9 - sum % 9 : (sum % 11 <= 1 ? 0 : 11 - sum % 11);
            int given = (isCorporate_ ? number_[0] : number_[11]) - '0';
            return check == given ? CheckNumResult.Normal : CheckNumResult.CheckDigitError;
        }
    }
}
