/*
 * Adds one drawer for this form page and hooks Zero and JokenPrint into its onJyokenZero and
 * onJudgeJyoken callbacks. Zero answers a yes/no condition per field from DataManager values.
 * JokenPrint cuts ".0" decimals from five fields, then adds a trailing comma to any non-empty text
 * whose 切捨単位 is 1000.
 */
using System;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;


namespace Hand.Fendevio.Hojin29
{
    internal class PrintH01012 : PrintClass
    {
        public PrintH01012(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            DrawClasses.Add(new DrawH01012(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        // 別表一（一）普通法人の確定申告書
        private class DrawH01012 : HojinDrawClass
        {
            private string ID_;

            public DrawH01012(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                this.ID_ = id_;
                this.onJyokenZero += Zero;
                this.onJudgeJyoken += JokenPrint;
            }

            /// <summary>
            /// Unlisted fields return false, and so does H01010_T_2_2_6 when its outer test fails.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch ( fieldname_.ToString() )
                {
                    case "H01010_T_2_2_6":  //出資の金額による例外
                        // Uses a threshold of 100,000,000 on H05010_T_3_5_1. Example: 50,000,000
                        // with K01000_T_1_1_21 and K01000_T_1_1_48 both 0 makes this case true and
                        // H01010_T_2_2_7 false; 200,000,000 makes this case false and
                        // H01010_T_2_2_7 true.
                        if (   dm_[ "H05010_T_3_5_1" ].C <= 100000000
                               && dm_[ "K01000_T_1_1_21" ].I == 0 )
                        {
                            return dm_[ "K01000_T_1_1_48" ].I == 0;
                        }
                        break;

                    case "H01010_T_2_2_7":  //出資の金額による例外
                        if(  dm_[ "H05010_T_3_5_1" ].C > 100000000
                             || dm_[ "K01000_T_1_1_21" ].I == 1 )
                        {
                            return true;
                        }
                        else
                        {
                            return dm_[ "K01000_T_1_1_48" ].I == 1;
                        }
                    case "H01010_T_9_3_1":
                        // Same rule as H01010_T_8_1_x in PrintH01011: true for codes other than 2,
                        // and with code 2 only when H01010_T_11_1_1 is 0.
                        if ( dm_["X_SHINKOKUKBNkubunCD"].I == 2  )
                        {
                            return dm_[ "H01010_T_11_1_1" ].I == 0;
                        }
                        return true;
                    case "H01010_T_9_3_2":
                        // Same rule as H01010_T_8_1_2 in PrintH01011, based on "特定同族会社" and
                        // H01010_T_11_1_1.
                        if ( dm_["H02000_T_1_2_8"].S.Equals( "特定同族会社" ) ) {
                            if ( dm_[ "X_SHINKOKUKBNkubunCD" ].I == 2 )
                            {
                                return dm_[ "H01010_T_11_1_1" ].I != 1;
                            }
                            return true;
                        }
                        return false;

                    case "H01010_T_1_2_7":     // 検算欄が中間申告の場合印字しない
                        return dm_["X_SHINKOKUKBNkubunCD"].I == 3;
                }
                return false;
            }

            private void JokenPrint( ref OutRecClass outrec_ , DataManager dm_ , int recno_ )
            {
                switch( outrec_.FieldName.ToString() )
                {
                case "H01010_T_2_2_1":
                case "H01010_T_2_2_2":
                case "H01010_T_2_2_3":
                case "H01010_T_9_2_1":
                case "H01010_T_9_2_2":
                    // Cuts the text at the first ".0", so "15.0" prints as "15"; text without ".0"
                    // is left as it is.
                    if (outrec_.Text[0].IndexOf( ".0" ) != -1 )
                    {
                        outrec_.Text[0] = outrec_.Text[0].Substring( 0 , outrec_.Text[0].IndexOf( ".0" ) );
                    }
                    break;
                }

                // Runs after the switch for every field: non-empty text with 切捨単位 1000 gets a
                // trailing comma, so "12,345" becomes "12,345,", and empty text stays empty.
                if ( outrec_.OutFormat.切捨単位.Equals(1000 ) )
                {
                    outrec_.Text[0] += ( string.IsNullOrEmpty( outrec_.Text[0] ) ? string.Empty : "," );
                }
            }

        }

    }
}
