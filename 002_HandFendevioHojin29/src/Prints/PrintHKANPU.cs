/*
 * Prints HKANPU through a nested draw class. It can switch off single output fields at print time,
 * based on one value read from the data manager.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// HKANPU の印刷。印字設定（Dialog_HKANPU）の HKANPU_T_4_1_1 が 1 なら税理士欄を印字しない
    /// </summary>
    class PrintHKANPU : PrintClass
    {
        public PrintHKANPU(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawHKANPU(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawHKANPU : HojinDrawClass
        {
            public DrawHKANPU(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // Hooking JyokenPrint onto onJudgeJyoken here is the only place this draw class
                // changes what prints.
                onJudgeJyoken += new judgeJyoken(JyokenPrint);
            }

            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // The seven X_ZEIRISHI* names are matched exactly and case-sensitively, including
                // the mixed-case TEL names. A field renamed in the layout would no longer be
                // hidden. Fields that are not listed pass through untouched.
                switch (outrec_.FieldName.ToString())
                {
                    case "X_ZEIRISHIJIMUSYONM":
                    case "X_ZEIRISHIKATAGAKI":
                    case "X_ZEIRISHINM":
                    case "X_ZEIRISHITYOKUSETUZYUNIN":
                    case "X_ZEIRISHITELtel1":
                    case "X_ZEIRISHITELtel2":
                    case "X_ZEIRISHITELtel3":
                        if (dm_["HKANPU_T_4_1_1"].I == 1)
                        {
                            // IsPrint is only ever cleared here and never set back to true, so a
                            // field that is already hidden stays hidden.
                            outrec_.IsPrint = false;
                        }
                        break;
                }
            }
        }
    }
}
