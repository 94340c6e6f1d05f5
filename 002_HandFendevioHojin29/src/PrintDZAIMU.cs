/*
 * Prepares the rows for several print pages chosen by the page id and pages them 30 rows at a
 * time. For DSIHON, the constructor copies into a static table the XBRLSE rows that have values,
 * plus string-typed rows that have a valued row beneath them. For the other ids, it counts the
 * rows of the id's XBRL table that match a value filter; for DBSHYO and DPLSYO that filter is
 * widened by the ancestors of valued rows. The nested drawer repeats the same selection to get its
 * rows and reads the static count for its page total, so the outer constructor must run first.
 * Print callbacks fall back to formatted Value or PrevValue amounts and add a page counter and a
 * title prefix.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda;
using Microsoft.VisualBasic;
using System.Data;


namespace Hand.Fendevio.Hojin29
{
    class PrintDZAIMU : PrintClass
    {
        /// <summary>
        /// Static and shared with the drawer; it is rebuilt only for the DSIHON id and otherwise
        /// left as it was.
        /// </summary>
        private static DB.XBRLSEDataTable DSIHONTable = null;

        public PrintDZAIMU(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            if ( id_ == "DSIHON" ) { // （６ページ目）摘要
                DSIHONTable = new DB.XBRLSEDataTable();
                // Rows come in VIEWIDX order; _TableName maps DSIHON to XBRLSE.
                DataRow[] tableRows = dm_.T.Tables[ _TableName(id_) ].Select( "", "VIEWIDX");
                for ( int i = 0; i < tableRows.Length; i++ ) {
                    // A string-typed row is kept only if it, or a row in its subtree, has a value.
                    // The scan runs forward from the row itself and stops at the first later row
                    // whose Level is not deeper. Example: a Level 1 row followed by an empty Level
                    // 2 row and a Level 2 row with Value 5 is copied once, when the valued row is
                    // found.
                    if ( tableRows[i][ "DataType" ].ToString() == "stringItemType" ) {
                        int level = ( int )tableRows[i][ "Level" ];
                        for ( int j = i; j < tableRows.Length; j++ ) {
                            if ( j != i ) {
                                if ( level >= ( int )tableRows[j][ "Level" ] ) {
                                    break;
                                }
                            }
                            if ( IsInput( tableRows[j] )) {
                                // ItemArray copies the values by position, so the column order of
                                // the target table must match XBRLSE.
                                DSIHONTable.Rows.Add( tableRows[i].ItemArray );
                                break;
                            }
                        }
                    }
                    else {
                        // Any other row is kept only when IsInput finds a value in it.
                        if ( IsInput( tableRows[i] ) )
                        {
                            DSIHONTable.Rows.Add( tableRows[i].ItemArray ); // 値ありの場合
                        }
                    }
                }
                // Stored in the static field that the drawer uses for its page count.
                _RowsCount = DSIHONTable.Select( "", "VIEWIDX" ).Length;
            }
            else {
                // DPLSYO's filter also admits Attribute 1. For DBSHYO and DPLSYO the ancestor
                // clause is OR-ed on, and a DZAIMU_T_3_1_1 value of 1 turns on the Extended check
                // for XBRLPL.
                string filter = id_.Equals( "DPLSYO" ) ? _filter2 : _filter;
                filter += ( id_.Equals( "DBSHYO" ) || id_.Equals( "DPLSYO" ) ? GetInputLevelCondition2( _TableName( id_ ) , dm_ , dm_["DZAIMU_T_3_1_1"].Equals( 1 ) ) : "" );
                _RowsCount = dm_.T.Tables[_TableName(id_)].Select(filter, "VIEWIDX").Length;
            }
            drawClasses.Add( new DrawDZAIMU( id_ , PrintHojin.PRINTDATADLL ,dm_ ));
        }

        /// <summary>
        /// True when PrevValue or Value is non-empty; any exception while reading the row, such as
        /// a missing column, yields false.
        /// </summary>
        protected static bool IsInput( DataRow row_ )
        {
            bool rslt = false;
            try {
                if ( !string.IsNullOrEmpty( row_["PrevValue"].ToString() ) || !string.IsNullOrEmpty( row_["Value"].ToString() ) ) {
                    rslt = true;
                }
            }
            catch {}
            return rslt;
        }

        /// <summary>
        /// DSIHON and any unlisted id fall through to XBRLSE.
        /// </summary>
        protected static String _TableName(string id_)
        {
            switch (id_) {
                case "DSIHON":
                    break;
                case "DBSHYO":
                    return "XBRLBS";
                case "DPLSYO":
                    return "XBRLPL";
                case "DCRSYO":
                    return "XBRLSC";
            }
            return "XBRLSE";
        }

        /// <summary>
        /// Returns an extra clause " OR VIEWIDX IN(...)" listing the valued rows and the ancestors
        /// that lead to them, or an empty string when the table is missing or nothing matches.
        /// </summary>
        private static string GetInputLevelCondition2(string tableName_, DataManager D_, bool isNotExtended_)
        {
            if ( D_.T.Tables[tableName_] == null ) {
                return string.Empty;
            }
            List<int> viewidx1 = new List<int>();
            // Valued rows are those with Attribute up to 3, or 9, and a Value or PrevValue, or
            // Attribute 4 with a user value; for XBRLPL with the flag set, a row with a non-empty
            // Extended also needs Value or PrevValue.
            DataRow[] rows=D_.T.Tables[tableName_].Select(
                  "(((Attribute <= 3 OR Attribute = 9) AND (Value <> '' OR PrevValue <> '')) OR " +
                  "(Attribute = 4 AND (UserValue <> '' OR UserPrevValue <> '')))" +
                  ( tableName_ == "XBRLPL" && isNotExtended_ != false ? " AND (Extended = '' OR (Value <> '' OR PrevValue <> ''))" : "" ),
                  "VIEWIDX"
                  );

            foreach ( DataRow row in rows ) {
                int level    = ( int )row[ "Level" ];
                int viewidx2 = (int)row[ "VIEWIDX" ];
                viewidx1.Add( viewidx2 );
                List<int> viewidx3 = new List<int>();
                // Walks upward from the valued row and tracks the shallowest Level seen. Shallower
                // rows that are not Attribute 2 wait in viewidx3 and are kept only once a
                // shallower Attribute 2 row is found above them; waiting rows with no such row
                // above are dropped. Example: VIEWIDX 5 (Level 1, Attribute 2), 6 (Level 2,
                // Attribute 0, empty) and 7 (Level 3, valued) give " OR VIEWIDX IN(7,5,6)".
                DataRow[] uprows = D_.T.Tables[tableName_].Select( "VIEWIDX < " + viewidx2 , "VIEWIDX DESC");
                foreach ( DataRow uprow in uprows ) {
                    if ( uprow[ "Attribute"].ToString() == "2" ) {
                        if ( ( int )uprow["Level"] < level ) {
                            if ( !viewidx1.Contains( (int)uprow["VIEWIDX"] ) ) {
                                viewidx1.Add( (int)uprow["VIEWIDX"] );
                            }
                            foreach ( int v in viewidx3 ) {
                                if ( !viewidx1.Contains( v ) ) {
                                    viewidx1.Add( v );
                                }
                            }
                            viewidx3.Clear();
                            level = ( int )uprow[ "Level" ];
                        }
                    }
                    else {
                        if ( ( int )uprow["Level"] < level ) {
                            viewidx3.Add( (int)uprow["VIEWIDX"] );
                            level = ( int )uprow[ "Level" ];
                        }
                    }
                }
            }
            StringBuilder sb = new StringBuilder();
            if ( viewidx1.Count > 0 ) {
                sb.Append( " OR VIEWIDX IN(" );
                foreach ( int n in viewidx1 ) {
                    sb.Append( n + "," );
                }
                // Drops the trailing comma before closing the list.
                sb.Remove( sb.Length - 1 , 1).Append( ")" );
                return sb.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Rows per printed page.
        /// </summary>
        private static readonly int _row1 = 30;

        /// <summary>
        /// Base filter for every id except DPLSYO and DSIHON: any user value, or Attribute 0 or 3
        /// with a Value or PrevValue.
        /// </summary>
        private static readonly string _filter = "((UserPrevValue <> '') OR (UserValue <> '')) OR (((Attribute = 0) OR " +
                                                                                                    "(Attribute = 3)) AND "  +
                                                                                                        "((PrevValue <> '') OR " +
                                                                                                         "(Value <> '')))"   ;

        /// <summary>
        /// Same as _filter but also admits Attribute 1; used only for DPLSYO.
        /// </summary>
        private static readonly string _filter2 = "((UserPrevValue <> '') OR (UserValue <> '')) OR (((Attribute = 0)" +
                                                                                                    " OR (Attribute = 1)" +
                                                                                                    " OR (Attribute = 3)) AND "  +
                                                                                                        "((PrevValue <> '') OR " +
                                                                                                         "(Value <> '')))"   ;

        /// <summary>
        /// Holds the count from the latest outer constructor; the initial 1 applies only if no
        /// constructor has run.
        /// </summary>
        private static int _RowsCount = 1;

        private class DrawDZAIMU : DrawClass
        {
            public DrawDZAIMU(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                DataRows = new DataRow[1][];
                // DSIHON reads the static table that the outer constructor built.
                if ( id_ == "DSIHON" ) {
                    DataRows[0] = DSIHONTable.Select( "", "VIEWIDX" );
                }
                else {
                    // 条件
                    string filter = id_.Equals( "DPLSYO" ) ? _filter2 : _filter;
                    // Only the first six characters of the id choose the table here, so the id
                    // must have at least six characters.
                    filter += ( id_.Equals( "DBSHYO" ) || id_.Equals( "DPLSYO" ) ? GetInputLevelCondition2( _TableName( id_.Substring( 0, 6 ) ), dm_, dm_[ "DZAIMU_T_3_1_1" ].Equals( 1 ) ) : "" );
                    DataRows[0] = dm_.T.Tables[_TableName(id_.Substring(0,6))].Select(filter, "VIEWIDX");
                }
                // Uses the count from the outer constructor, not the length of DataRows: 31 rows
                // give (31 + 29) / 30 = 2 pages, and 0 rows give 1 page.
                MaxPageNo = _RowsCount > 0 ? ( ( _RowsCount + ( _row1 - 1 ) ) / _row1 ) : 1;

                this.onJudgeJyoken += JokenPrint;
            }

            //-----------------------------------------------------------------------------------------
            //帳票データの変更ここから

            private void JokenPrint( ref OutRecClass outrec_ ,DataManager dm_ , int recno_ )
            {
                switch ( outrec_.FieldName.要素１ )
                {
                    case "LabelValue":
                        //ラベルの先頭の１文字をカット
                        outrec_.Text[0] = outrec_.Text[0].Substring( 1 );
                        return;

                    case "UserPrevValue":
                        // Only fills an empty text. A row with no UserPrevValue but with a
                        // PrevValue and Attribute 0, 1, 2, 3 or 9 gets the absolute amount with
                        // thousands separators, and IsMinus carries the sign: -1234567 prints as
                        // 1,234,567 with the minus flag set. Otherwise the row's UserPrevValue
                        // text is used.
                        if ( string.IsNullOrEmpty( outrec_.Text[0] ) )
                        {
                            if ( string.IsNullOrEmpty( DataRows[0][recno_]["UserPrevValue"].ToString() ) )
                            {
                                if ( !string.IsNullOrEmpty( DataRows[0][recno_]["PrevValue"].ToString() ) &&
                                     ( DataRows[0][recno_]["Attribute"].Equals( 0 ) || DataRows[0][recno_]["Attribute"].Equals( 1 ) ||
                                       DataRows[0][recno_]["Attribute"].Equals( 2 ) || DataRows[0][recno_]["Attribute"].Equals( 9 ) || 
                                       DataRows[0][recno_]["Attribute"].Equals(3) )
                                    )
                                {
                                    decimal x = System.Convert.ToDecimal( DataRows[0][recno_]["PrevValue"] );
                                    outrec_.IsMinus = x < 0;    // マイナスフラグ
                                    x = System.Math.Abs( x );
                                    outrec_.Text[0] = x.ToString( "#,##0" );
                                }
                            }
                            else
                            {
                                outrec_.Text[0] = DataRows[0][recno_]["UserPrevValue"].ToString();
                            }
                        }
                        return;

                    case "UserValue":
                        // Same fallback as UserPrevValue, using UserValue and Value.
                        if ( string.IsNullOrEmpty( outrec_.Text[0] ) )
                        {
                            if ( string.IsNullOrEmpty( DataRows[0][recno_]["UserValue"].ToString() ) )
                            {
                                if ( !string.IsNullOrEmpty( DataRows[0][recno_]["Value"].ToString() ) &&
                                    ( DataRows[0][recno_]["Attribute"].Equals( 0 ) || DataRows[0][recno_]["Attribute"].Equals( 1 ) ||
                                       DataRows[0][recno_]["Attribute"].Equals( 2 ) || DataRows[0][recno_]["Attribute"].Equals( 9 ) || 
                                       DataRows[0][recno_]["Attribute"].Equals( 3 ) )
                                    )
                                {
                                    decimal x = System.Convert.ToDecimal( DataRows[0][recno_]["Value"] );
                                    outrec_.IsMinus = x < 0;    // マイナスフラグ
                                    x = System.Math.Abs( x );
                                    outrec_.Text[0] = x.ToString( "#,##0" );
                                }
                            }
                            else
                            {
                                outrec_.Text[0] = DataRows[0][recno_]["UserValue"].ToString();
                            }

                        }
                        return;

                    case "PageCount":
                        // Page 2 of 3 prints as "2/3".
                        outrec_.Text[0] = string.Format( "{0}/{1}", CurPageNo, MaxPageNo );
                        return;
                }

                // Reached only by fields the switch does not handle; when X_SHINKOKUKBNkubunCD is
                // 2, the title text gets the prefix "中間".
                if ( outrec_.Jyoken.個別判定要素.Equals( "帳票名" ) ) {
                    if ( base.DataManager[ "X_SHINKOKUKBNkubunCD" ].I.Equals( 2 ) ) {
                        outrec_.Text[0] = "中間" + outrec_.Text[0];
                    }
                }

            }

            //対象法人のみ対象
            public override void OnDataManager( ref OutRecClass outrec_, int recno_ )
            {
                // Same remapping as in PrintDCHUKI: when the code is 2, the three date fields are
                // rebound to K01000 fields before the base lookup.
                if ( base.DataManager["X_SHINKOKUKBNkubunCD"].I.Equals( 2 ) ) {
                    switch ( outrec_.FieldName.ToString() )
                    {
                        case "X_JIGYONENDOTOyy":
                            outrec_.FieldName = new FieldNameClass( "K01000_T_1_1_8" );
                            break;
                        case "X_JIGYONENDOTOmm":
                            outrec_.FieldName = new FieldNameClass( "K01000_T_1_1_9" );
                            break;
                        case "X_JIGYONENDOTOdd":
                            outrec_.FieldName = new FieldNameClass( "K01000_T_1_1_10" );
                            break;
                    }
                }

                base.OnDataManager( ref outrec_, recno_ );
            }
            //-----------------------------------------------------------------------------------------

        }
    }
}
