/*
 * Prints form H07010 through one drawer with two handlers. A zero handler links fields to the C
 * values of others. A print handler decides whether individual entries appear at all, based on
 * their own value and on H07010_T_5_1_1.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    class PrintH07010 : PrintClass
    {
        public PrintH07010(string id_, DataManager dm_) : base(id_, dm_)
        {
            drawClasses.Add(new DrawH07010(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        #region ケース1(基本ページ用印刷データ作成）

        private class DrawH07010 : HojinDrawClass
        {
            public DrawH07010(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                //個別の０判定
                onJyokenZero += new JyokenZero(Zero);

                //個別判定の実行
                onJudgeJyoken += new judgeJyoken(JyokenPrint);
            }
            
            /// <summary>
            /// Unlisted fields, such as H07010_T_1_4_14, return false.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    case "H07010_T_1_4_1":
                    case "H07010_T_1_4_2":
                    case "H07010_T_1_4_3":
                    case "H07010_T_1_4_4":
                    case "H07010_T_1_4_5":
                    case "H07010_T_1_4_6":
                    case "H07010_T_1_4_7":
                    case "H07010_T_1_4_8":
                    case "H07010_T_1_4_9":
                    case "H07010_T_1_4_10":
                    case "H07010_T_1_4_11":
                    case "H07010_T_1_4_12":
                        // The source is two positions further on, so with 要素３ of 5 this reads
                        // H07010_T_1_2_7; int.Parse throws if 要素３ is not numeric.
                        return dm_[string.Format("H07010_T_1_2_{0}", int.Parse(fieldname_.要素３) + 2)].C != 0;
                    case "H07010_T_1_4_13":
                        return dm_["H07010_T_1_2_15"].C != 0;
                    case "H07010_T_1_4_15":
                        return dm_["H07010_T_1_2_17"].C != 0;
                    case "H07010_T_2_3_2":
                        return dm_["H07010_T_2_1_3"].C != 0;
                    case "H07010_T_2_3_1":
                        return dm_["H07010_T_2_1_2"].C != 0;
                    // These two cross over: _3_3_21 follows _3_3_19, and _3_3_11 follows _3_3_20.
                    case "H07010_T_3_3_21":
                        return dm_["H07010_T_3_3_19"].C != 0;
                    case "H07010_T_3_3_11":
                        return dm_["H07010_T_3_3_20"].C != 0;
                }
                return false;
            }

            //「他調整１及び調整２の計」については他調整１・２と本来調整額がすべて０の場合印刷はしない
            public void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                if (outrec_.Code == DrawCode.個別 || outrec_.Code == DrawCode.個別郵送)
                {
                    //文言印刷判定
                    //印刷データが０なら非印刷
                    outrec_.IsPrint = dm_[outrec_.FieldName].C != 0 && dm_["H07010_T_5_1_1"].I == 0;
                }
            }
        }

        #endregion
    }
}
