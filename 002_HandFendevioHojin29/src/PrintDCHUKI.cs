/*
 * Flattens the XBRLNT table into a static print table of label rows and value lines, then pages
 * that table through a nested drawer. The constructor must build the table before it creates the
 * drawer, because the drawer reads the table once to fix its rows and page count. Each source row
 * that has a value first emits its pending ancestor labels as label-only rows, then adds one row
 * per text line. Lines longer than 80 Shift_JIS bytes are cut into pieces. Print callbacks fill
 * the "current/max" page counter and, when X_SHINKOKUKBNkubunCD is 2, redirect three date fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda;
using Microsoft.VisualBasic;
using System.Data;

namespace Hand.Fendevio.Hojin29
{
    class PrintDCHUKI : PrintClass
    {
        /// <summary>
        /// Static, so the nested drawer can read it; each new instance of this class replaces it.
        /// </summary>
        private static DataTable TBLXBRLNT = null;

        public PrintDCHUKI(string id_, DataManager dm_) : base(id_, dm_)
        {
            this.TempTableCreate(dm_);
            drawClasses.Add(new DrawDCHUKI(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private void TempTableCreate(DataManager dm_)
        {
            DataTable tempDataTable = new DataTable();

            // Works on a copy of the source; Clone gives the result table the same columns but no
            // rows.
            tempDataTable = dm_.T.Tables["XBRLNT"].Copy();
            TBLXBRLNT = new DataTable();
            TBLXBRLNT = tempDataTable.Clone();
            
            // Holds the latest label seen at each level from 0 to 10; a level above 10 throws, and
            // the catch below then ends the whole build.
            string[] labelStr = new string [11];
            
            try {
                // Rows are taken in VIEWIDX order, so each label is seen before the rows nested
                // under it.
                foreach ( DataRow rows in tempDataTable.Select( string.Empty, "VIEWIDX" ) )
                {
                    // ラベルを退避
                    labelStr[( int )rows["level"]] = rows["LabelValue"].ToString().TrimEnd( new char[0] );
                    // Clearing the deeper levels drops labels of an earlier branch, so they never
                    // print under a new parent.
                    for ( int j = ( int )rows["level"]+1; j < labelStr.Length; j++ ) {
                        labelStr[j] = string.Empty;
                    }

                    // A row without a value only stores its label. Pending labels are emitted from
                    // shallowest to deepest when a row with a value is reached, and each one is
                    // cleared so it is emitted only once.
                    if ( !string.IsNullOrEmpty( rows["Value"].ToString() ) )
                    {
                        for ( int i = 0; i < labelStr.Length; i++ )
                        {
                            if ( !string.IsNullOrEmpty( labelStr[i] ) )
                            {
                                SetValue( i, labelStr[i], string.Empty );
                                labelStr[i] = string.Empty;
                            }
                        }
                        // Splits the value on CRLF with no limit on the number of pieces.
                        string[] Line = Microsoft.VisualBasic.Strings.Split( rows["Value"].ToString(), "\r\n", -1,
                                                                                   Microsoft.VisualBasic.CompareMethod.Text );
                        for ( int i = 0; i < Line.Length; i++ )
                        {
                            string s = Line[i];

                            // 80バイトを超える場合は改行ずれ防止のため、１文字つなげていく
                            if ( Encoding.GetEncoding( "Shift_JIS" ).GetByteCount( s ) > 80 )
                            {
                                // A line over 80 bytes is rebuilt one character at a time and
                                // flushed once it reaches 80 bytes. A full-width character counts
                                // 2 bytes, so a piece can be 80 or 81 bytes. Example: a 100-byte
                                // half-width line gives one 80-byte row here and a 20-byte row
                                // from the call below.
                                s = string.Empty;
                                for ( int j = 0; j < Line[i].Length; j++ )
                                {
                                    s += Line[i].Substring( j, 1 );
                                    if ( Encoding.GetEncoding( "Shift_JIS" ).GetByteCount( s ) >= 80 )
                                    {
                                        SetValue( ( int )rows["level"], string.Empty, s );
                                        s = string.Empty;
                                    }
                                }
                            }
                            // Adds the whole line, or the leftover after chunking; if the last
                            // chunk ended exactly at the limit, s is empty and a row with an empty
                            // value is still added.
                            SetValue( ( int )rows["level"], string.Empty, s );
                        }
                    }
                }
            }
            catch ( Exception e ) {
                // A failure is only shown in a dialog; rows added before it stay in the table.
                MessageBox.Show( e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        private void SetValue(int level_, string label_, string value_ )
        {
            // Each new row gets a 1-based sequential VIEWIDX, so print order is insertion order; a
            // non-empty label loses its first character, and level_ is not written to the row.
            DataRow row = TBLXBRLNT.NewRow();
            row = TBLXBRLNT.NewRow();
            row["VIEWIDX"] = TBLXBRLNT.Rows.Count + 1;
            row[ "LabelValue"] = string.IsNullOrEmpty( label_ ) ? string.Empty : label_.Remove( 0, 1 );
            row[ "Value"] = value_;
            TBLXBRLNT.Rows.Add( row );
        }

        /// <summary>
        /// Rows per printed page, used for the page count.
        /// </summary>
        private static readonly int _row1 = 60;

        private class DrawDCHUKI : DrawClass
        {

            public DrawDCHUKI(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                DataRows = new DataRow[1][];
                DataRows[0] = TBLXBRLNT.Select( string.Empty , string.Empty );
                // Ceiling division: 61 rows give (61 + 59) / 60 = 2 pages; an empty table still
                // reports 1 page.
                MaxPageNo = TBLXBRLNT.Rows.Count > 0 ? (( TBLXBRLNT.Rows.Count + _row1 - 1 )/ _row1) : 1;
                this.onJudgeJyoken += JokenPrint;
            }

            //-----------------------------------------------------------------------------------------
            //帳票データの変更ここから

            private void JokenPrint( ref OutRecClass outrec_, DataManager dm_ , int recno_ )
            {
                // Only PageCount is rewritten, e.g. as "1/2"; every other field keeps its text.
                switch( outrec_.FieldName.要素１ )
                {
                case "PageCount":
                    outrec_.Text[0] = string.Format( "{0}/{1}", CurPageNo, MaxPageNo );
                    return;
                }

            }

            //対象法人のみ対象
            public override void OnDataManager(ref OutRecClass outrec_, int recno_)
            {
                // When X_SHINKOKUKBNkubunCD is 2, the three date fields are rebound to K01000
                // fields before the base lookup runs; other codes and fields pass through
                // unchanged.
                if ( base.DataManager["X_SHINKOKUKBNkubunCD"].I.Equals( 2 ) )
                {
                    switch ( outrec_.FieldName.ToString() )
                    {
                        case "X_JIGYONENDOTOyy":
                            outrec_.FieldName = new FieldNameClass("K01000_T_1_1_8");
                            break;
                        case "X_JIGYONENDOTOmm":
                            outrec_.FieldName = new FieldNameClass("K01000_T_1_1_9");
                            break;
                        case "X_JIGYONENDOTOdd":
                            outrec_.FieldName = new FieldNameClass("K01000_T_1_1_10");
                            break;
                    }
                }

                base.OnDataManager(ref outrec_, recno_);
            }
            //-----------------------------------------------------------------------------------------

        }
    }

}
