/*
 * Builds the print settings for prefecture and city returns. It adds seven three-way choices that
 * share one field prefix, picked from the form name, and adds a format choice for prefecture forms
 * only.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 都道府県（C06002・C06003・C07001 → C06000）・市町村（C20000・C20300 → C20000）の申告書の印字設定。
    /// 各項目は 0 印字する、1 印字しない、2 本店所在地以外の帳票だけ印字（PrimaryFormPrint, PrintC07000, PrintC20000, PrintC20300）
    /// </summary>
    public class Dialog_C06000 : DialogOptionBase
    {
        public Dialog_C06000(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_, "印字設定", HojinHelp.HP_C06000_PRINT_SETTING)
        {
            this.ClientSize = new System.Drawing.Size(480, 600);
            // Any form name starting with C2, such as C20300, uses the C20000 fields, while C06002
            // or C07001 use C06000.
            bool city = formName_.StartsWith("C2");
            string prefix = (city ? "C20000" : "C06000") + "_T_1_1_";
            AddPrint(prefix + "1", "代表者名");
            AddPrint(prefix + "6", "代表者名フリガナ");
            AddPrint(prefix + "2", "経理責任者名");
            // The furigana field number differs: 10 for city forms and 9 for prefecture forms,
            // where 10 holds the format choice.
            AddPrint(prefix + (city ? "10" : "9"), "経理責任者名フリガナ");
            AddPrint(prefix + "3", "税理士名");
            AddPrint(prefix + "7", "税理士事務所名");
            AddPrint(prefix + "8", "税理士電話番号");
            if (!city)
            {
                // 1 なら C06005、それ以外は C06006 の様式で印刷する（PrimaryFormPrint）
                AddChoice("C06000_T_1_1_10", "様式", "C06006 の様式", "C06005 の様式");
            }
        }

        private void AddPrint(string field_, string caption_)
        {
            // Stored values follow the text order: 0, 1 and 2.
            AddChoice(field_, caption_, "印字する", "印字しない", "本店所在地以外の帳票に印字する");
        }
    }
}
