/*
 * Prints the user-selected rows of table C060001. Each SetSelectedItems overload turns its input
 * into VIEWIDX values and adds a SelectedRowDrawClass to drawClasses. That class fetches one row
 * per value and draws one page per row, reformatting field text through its condition handler.
 */
using System;
using System.Linq;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29 {
	/// <summary>
	/// 役員状況の印刷クラス
	/// </summary>
	class SelectedItemPrintClass : PrintClass {

		public SelectedItemPrintClass( string id_, DataManager dm_ )
			: base( id_, dm_ ) {
		}

		/// <summary>
		/// A single item is used directly as a VIEWIDX value, giving a one-page print.
		/// </summary>
		public override void SetSelectedItems( int item_ ) {
			int[] temp = new int[1];
			temp[ 0 ] = item_;
			SelectedRowDrawClass drawObj = new SelectedRowDrawClass( ID, PrintHojin.PRINTDATADLL, DataManager );
			drawObj.SetViewIndex( temp );
			drawClasses.Add( drawObj );
		}

		public override void SetSelectedItems( bool[] items_ ) {
			// Rows are sorted by VIEWIDX so that flag i refers to the i-th row in display order,
			// which means items_ may not be longer than this row set.
			DataRow[] dr = DataManager.T.Tables["C060001"].Select( "", "VIEWIDX" );
			int count = 0;
			foreach ( bool x in items_ ) {
				if ( x ) {
					count++;
				}	
			}
			// With no flags set the array is empty, and SetViewIndex then leaves MaxPageNo
			// unchanged.
			int[] temp = new int[ count ];
			
			if ( items_.Length > 0 ) {
				count = 0;
				for ( int i = 0; i < items_.Length; i++ ) {
					if ( items_[ i ] ) {
						// For flags {false,true,true}, the VIEWIDX values of the second and third
						// sorted rows are stored, giving two pages.
						temp[ count++ ] = (int)dr[ i ][ "VIEWIDX" ];
					}
				}
			}
			
			SelectedRowDrawClass drawObj = new SelectedRowDrawClass( ID, PrintHojin.PRINTDATADLL, DataManager );
			drawObj.SetViewIndex( temp );
			drawClasses.Add( drawObj );						
		}
		

		/// <summary>
		/// 描画クラス
		/// </summary>
		class SelectedRowDrawClass : HojinDrawClass {
			public SelectedRowDrawClass( string id_, string printdll_, DataManager dm_ )
				: base( id_, printdll_, dm_ ) {
				// 各種イベントをセット							
				onJudgeJyoken += new judgeJyoken( JyokenPrint );
				onDataRowNo += new DataRowNo( GetDataRowNo );
			}
			public void SetViewIndex( int[] value_ ) {
				// One row group holds one slot per requested index, in request order.
				this.DataRows = new DataRow[ 1 ][];
				this.DataRows[ 0 ] = new DataRow[ value_.Length ];
				if ( value_.Length > 0 ) {
					for ( int i = 0; i < value_.Length; i++ ) {
						DataRow[] temp = DataManager.T.Tables["C060001"].Select( string.Format( "VIEWIDX={0}", value_[ i ] ), string.Empty );
						// An index with no matching row leaves its slot null.
						if ( temp.Length > 0 ) {
							this.DataRows[ 0 ][ i ] = temp[ 0 ];
						}						
					}
					// Pairs with GetDataRowNo, which returns the current page number as the row
					// number, so page n draws slot n.
					this.MaxPageNo = value_.Length;
				}				
			}

			#region 印刷条件
			/// <summary>
			/// 印刷条件設定
			/// </summary>
			/// <param name="outrec_">OUTRECクラス</param>
			private void JyokenPrint( ref OutRecClass outrec_, DataManager dm_, int recno_ ) {
				switch(outrec_.FieldName.ToString()) {

				// 税理士の表示チェック
				case "C06000_D_1_C2":
					// Only non-empty text is wrapped, so a blank value stays blank.
					if ( outrec_.Text[ 0 ] != "" ) {
						outrec_.Text[ 0 ] = string.Format( "（{0}）", outrec_.Text[ 0 ] );
					}
					break;
				
				
				// 千円単位に変換した金額項目
				case "C06000_D_1_C93":
				case "C06000_D_1_C94":
				case "C06000_D_1_C95":
				case "C06000_D_1_C96":
				case "C06000_D_1_C97":
				case "C06000_D_1_C98":
				case "C06000_D_1_C704":
				case "C06000_D_1_C705":
				case "C06000_D_1_C706":
				case "C06000_D_1_C707":
				case "C06000_D_1_C708":
				case "C06000_D_1_C709":
					// 個別判定要素が整数ならば、整数部分を抽出して表示
					if(outrec_.Jyoken.個別判定要素=="整数" ){
						outrec_.Text[0] = outrec_.Text[0].Split('.')[0];
					}
					// 個別判定要素が小数点以下ならば、小数点以下を抽出して表示
					else if ( outrec_.Jyoken.個別判定要素 == "小数" ) {
						// Keeps the digits after the point and drops at most two trailing zeros,
						// e.g. "12.500" gives "500", then "50", then "5".
						string temp = outrec_.Text[ 0 ].Split( '.' )[ 1 ];
						char temp2 = temp[ temp.Length - 1 ];
						if( temp2.Equals('0') ) {
							temp = temp.Substring(0,temp.Length-1);
							temp2 = temp[temp.Length-1];
							if ( temp2.Equals( '0' ) ) {
								temp = temp.Substring( 0, temp.Length - 1 );
							}
						}
						outrec_.Text[ 0 ] = temp;
					}
					else {
						string temp = outrec_.Text[ 0 ];
						// For any other condition only a decimal point is printed, and only when
						// the amount is nonzero.
						outrec_.IsPrint = Convert.ToDecimal( temp ) != 0;
						outrec_.Text[ 0 ] = ".";
					}
					break;

				default:
					// 千円単位の場合は末尾にカンマを付加
					if(outrec_.OutFormat.切捨単位.Equals(1000) ) {
						// For example, "123" becomes "123,", while empty text stays empty.
						outrec_.Text[0] = outrec_.Text[0] + (!string.IsNullOrEmpty(outrec_.Text[0]) ? "," : string.Empty);
					}
					break;
				}
			}
			#endregion

			private int GetDataRowNo() {
				return CurPageNo;
			}
		}
	}
}
