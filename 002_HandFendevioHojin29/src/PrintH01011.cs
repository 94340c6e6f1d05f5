/*
 * Sets up one drawer for this form page and hooks two per-field callbacks into it. Zero answers a
 * yes/no condition per field name for the onJyokenZero hook. JokenPrint rewrites text or sets
 * IsPrint for the onJudgeJyoken hook. Both read their conditions from DataManager values such as
 * X_SHINKOKUKBNkubunCD and the H01010_T_6_1_x flags, and the page is drawn with a margin of -1.5
 * on X and 0 on Y.
 */
using System;
using System.Drawing;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Microsoft.VisualBasic;

namespace Hand.Fendevio.Hojin29
{
    internal class PrintH01011 : PrintClass
    {
        public PrintH01011(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            DrawClasses.Add(new DrawH01011(ID, PrintHojin.PRINTDATADLL, dm_));
        }

        // 別表一（一）普通法人の確定申告書
        private class DrawH01011 : HojinDrawClass
        {
            private string ID_;

            public DrawH01011(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                this.ID_ = id_;
                this.onJyokenZero += Zero;
                this.onJudgeJyoken += JokenPrint;
                base.Margin = new PointF( -1.5f, 0.0F);
            }

            /// <summary>
            /// Any field not listed returns false.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    case "H01010_T_1_1_9": // 事実上の期限超過の記載
                        return dm_["H02000_T_1_2_8"].S.Equals( "特定同族会社" );
                    // With X_SHINKOKUKBNkubunCD 2, the result is true only when H01010_T_11_1_1 is
                    // 0; with any other code it is true.
                    case "H01010_T_8_1_1":
                    case "H01010_T_8_1_4":
                    case "H01010_T_8_1_6":
                        if ( dm_["X_SHINKOKUKBNkubunCD"].I == 2 ) {
                            return dm_[ "H01010_T_11_1_1" ].I == 0;
                        }
                        return true;
                    // False unless H02000_T_1_2_8 is "特定同族会社"; in that case it is true for codes
                    // other than 2, and with code 2 it is true unless H01010_T_11_1_1 is 1.
                    case "H01010_T_8_1_2":
                    case "H01010_T_8_1_5":
                        if ( dm_["H02000_T_1_2_8"].S.Equals( "特定同族会社" ) ) {
                            if ( dm_["X_SHINKOKUKBNkubunCD"].I == 2 )
                            {
                                return dm_[ "H01010_T_11_1_1" ].I != 1;
                            }
                            return true;
                        }
                        return false;

                    case "H01010_T_4_1_5":  //確定欠損額について × 発展欠損金額 ＝   0
                        return dm_["H01010_T_4_1_4"].C != 0;

                    case "H01010_T_1_2_19":     // 検算欄が中間申告の場合印字しない
                        return dm_["X_SHINKOKUKBNkubunCD"].I == 3;

                }
                return false;
            }

            private void JokenPrint( ref OutRecClass outrec_ ,DataManager dm_ , int recno_ )
            {
                switch( outrec_.FieldName.ToString() )
                {
                case "X_SEIRIBANGO":
                    // Each full-width space becomes two half-width spaces and the remaining wide
                    // characters are narrowed, which keeps the column count. PadRight then fills
                    // to the 固定桁数 width but never shortens a longer value.
                    string s = Strings.StrConv( outrec_.Text[0].Replace( "　", "  " ), VbStrConv.Narrow, 0 );
                    outrec_.Text[0] = s.PadRight( outrec_.OutFormat.固定桁数 );
                    break;

                case "H02000_T_1_2_8":
                    outrec_.IsPrint = ( dm_[ "K01000_T_1_1_19" ].I == 0 && dm_[ "K01000_T_1_1_20" ].I == 0 && dm_[ "K01000_T_1_1_41" ].I == 0 );    // 事実上の期限超過の修正申告の場合に印字しない
                    break;

                case "K01000_T_1_1_1": //青色・白色のフラグ
                    // Any value other than 1, including 0, prints as "青色申告".
                    outrec_.Text[0] = ( dm_["K01000_T_1_1_1"].I == 1 ? "白色申告" : "青色申告" );
                    break;

                case "K01000_T_1_1_54":
                    outrec_.IsPrint = dm_[ "K01000_T_4_1_1" ].I == 0;
                    break;

                case "X_DAIHYONMKN":
                    // Each of these fields prints only while its H01010_T_6_1_x flag is 0.
                    outrec_.IsPrint = dm_[ "H01010_T_6_1_4" ].C == 0;
                    break;
                    
                case "X_DAIHYONM":
                    outrec_.IsPrint = dm_[ "H01010_T_6_1_1" ].C == 0;
                    break;
                        
                case "X_KEIRSEKININSHA":
                    outrec_.IsPrint = dm_[ "H01010_T_6_1_2" ].C == 0;
                    break;

                case "X_ZEIRISHIJIMUSYONM":
                    outrec_.IsPrint = dm_[ "H01010_T_6_1_5" ].C == 0;
                    break;

                case "X_ZEIRISHIKATAGAKI":
                case "X_ZEIRISHINM":
                case "X_ZEIRISHITYOKUSETUZYUNIN":
                    outrec_.IsPrint = dm_[ "H01010_T_6_1_3" ].C == 0;
                    break;

                case "H01010_T_5_2_1":  // 功績欠損金の繰戻し(要or不要)があれば効果日印字
                    // Two layout items share this field. The "要" item prints when the value is not
                    // 1 and the other only when it is 1, so exactly one of them prints.
                    if ( outrec_.Jyoken.個別判定要素 == "要" )
                    {
                        outrec_.IsPrint = !( dm_[ ((Object)outrec_.FieldName ).ToString() ].I == 1 );
                    }
                    else
                    {
                        outrec_.IsPrint = dm_[ ((Object)outrec_.FieldName ).ToString() ].I == 1;
                    }
                    break;

                default:
                    break;
                }
            }

        }

    }
}
