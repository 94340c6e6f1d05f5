/*
 * Shows schema check errors in an Infragistics grid bound to an UltraDataSource. The constructor
 * places caller-supplied columns between the fixed columns and the Mei and Message columns. Each
 * SetErrorList call then adds one row, filling the fixed keys from the error object and any other
 * column through the SetCellValue delegate. Double-clicking a row passes its hidden key values to
 * TyohyoOpen. CSVExport appends the visible columns to a shared StringBuilder, and the GridSetting
 * methods save and restore width and sort state keyed by tab name plus column key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCommon2;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;

namespace Hand.Fendevio.SchemaCheck {
	/// <summary>
	/// 集計エラー一覧コントロール。
	/// </summary>
	public class UCErrorList : UserControl {


		/// <summary>
		/// スキーマエラーグリッド。
		/// </summary>
		protected HandUltraGrid ultraGridSchemaError;

		/// <summary>
		/// 設定すべきエラー情報列名
		/// </summary>
		/// <param name="columnName_">ユーザー定義により追加する列。</param>
		public delegate string InvokeSetCellValue( string columnName_, string ID_, DataRow dr_ );
		/// <summary>
		/// Called by SetErrorList for each column that is not one of the seven fixed keys; when
		/// unassigned, those cells stay unset.
		/// </summary>
		public InvokeSetCellValue SetCellValue;

		/// <summary>
		/// 帳票画面を開く。
		/// </summary>
		public delegate void InvokeTyohyoOpen( string ID_ , string kubun_ , string text_ , string fieldNo_ , int viewidx_ );
		/// <summary>
		/// Invoked on double-click with the selected row's ID, KUBUN, IDName, FIELDNO and VIEWIDX
		/// values; when unassigned, a double-click only sets the active row.
		/// </summary>
		public InvokeTyohyoOpen TyohyoOpen;

		//必須のデザイナ変数
		private System.ComponentModel.IContainer components = null;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
		private UltraDataSource ultraDataSource1;

		/// <summary>
		/// エラー一覧の初期化
		/// </summary>
		/// <param name="columnNames_">エラー一覧に設定されている項目名。</param>
		public UCErrorList( string[] columnNames_ ) {
			// Must run first: it creates the grid and the data source with the seven fixed columns
			// that the lookups below depend on.
			InitializeComponent();

			//コントロールすべてに表示させる。
			this.Dock = DockStyle.Fill;

			//Dataの列を追加
			UltraGridColumn meiCol = this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns["Mei"];
			UltraGridColumn ugc2 = null;
			// Designer positions 0 to 3 are the hidden keys and 4 is IDName, so extra columns
			// start at 5. For example, two extra names take 5 and 6, Mei moves to 7 and Message to
			// 8.
			int vp = 5;
			foreach ( string columnName in columnNames_ ) {
				// The grid column is looked up by name right after this call, so the code relies
				// on the bound band picking up the new data column.
				this.ultraDataSource1.Band.Columns.Add( columnName );
				ugc2 = this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns[ columnName ];
				ugc2.Header.VisiblePosition = vp++;
				// Extra columns copy Mei's width, which the designer sets to 145.
				ugc2.Width = meiCol.Width;
			}

			//項目名をcolumnNames_より後に持ってくる。
			meiCol.Header.VisiblePosition = vp++;

			//メッセージを後に。
			this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns[ "Message" ].Header.VisiblePosition = vp;
		}

		/// <summary>
		/// エラー一覧を表示する。
		/// </summary>
		public void SetErrorList( SchemaErrorClass _error ) {
			// The row is added before any value is set, and the loop fills every band column,
			// including the ones the constructor added.
			UltraDataRow row = this.ultraDataSource1.Rows.Add();

			//項目追加。
			foreach ( UltraDataColumn col in this.ultraDataSource1.Band.Columns ) {

				switch ( col.Key ) {
					case "ID":
						row[ col.Key ] = _error.ID;
						break;
					case "KUBUN":
						row[ col.Key ] = _error.Kubun;
						break;
					case "FIELDNO":
						row[ col.Key ] = _error.FieldNo;
						break;
					case "VIEWIDX":
						// Falls back to 0 when the error has no DataRow, so the double-click
						// handler's int conversion still gets a number.
						row[ col.Key ] = _error.DataRow == null ? 0 : _error.DataRow[ "VIEWIDX" ];
						break;
					case "IDName":
						row[ col.Key ] = _error.IDMei;
						break;
					case "Mei":
						row[ col.Key ] = _error.Mei;
						break;
					case "Message":
						//複数行の対応
						foreach ( string txt in _error.Message ) {
							// The separator is added only once the cell holds text, so messages
							// "a" and "b" become "a", a newline, then "b", with no leading
							// newline.
							if ( row[ col.Key ].ToString() != "" ) {
								row[ col.Key ] += Environment.NewLine;
							}

							row[ col.Key ] += txt;
						}

						break;
					default:

						//外部から列に設定をしたい場合に使用する。
						//列名がDataSourceに持ってない場合はDataSourceにデータを追加しない。
						if ( this.SetCellValue != null ) {
							// The delegate gets the column key, the error ID and the error's
							// DataRow, which can be null.
							row[ col.Key ] = this.SetCellValue( col.Key , _error.ID , _error.DataRow );
						}

						break;
				}
			}

			this.ultraGridSchemaError.Refresh();
		}

		/// <summary>
		/// エラー一覧の一掃。
		/// </summary>
		public void ErrorClear() {
			// Only rows are removed; columns added by the constructor stay.
			this.ultraDataSource1.Rows.Clear();
		}

		#region CSV出力
		public void CSVExport( string tabName_ , StringBuilder str_ ) {
			// An empty grid writes nothing, not even the header line.
			if ( this.ultraGridSchemaError.Rows.Count <= 0 ) {
				return;
			}

			string tmpOutLine = "";

			//出力確認
			bool ok = false;
			// If every column is hidden, the method returns without writing anything.
			foreach ( UltraGridColumn col in this.ultraGridSchemaError.DisplayLayout.Bands[ 0 ].Columns ) {
				if ( !col.Hidden ) {
					ok = true;
					break;
				}
			}

			//出力項目がない場合は
			if ( !ok ) {
				return;
			}

			//出力項目名の設定
			tmpOutLine = "";
			foreach ( UltraGridColumn col in this.ultraGridSchemaError.DisplayLayout.Bands[ 0 ].Columns ) {
				if ( !col.Hidden ) {
					tmpOutLine += ( tmpOutLine != "" ? "," : "" ) + "\"" + col.Header.Caption + "\"";
				}
			}

			// Adds a leading 種別 header column; each data row fills that position with the tab
			// name.
			tmpOutLine = "\"種別\"," + tmpOutLine;
			str_.AppendLine( tmpOutLine );

			//グリッド全部行け！
			foreach ( UltraGridRow row in this.ultraGridSchemaError.Rows ) {
				tmpOutLine = "";
				// Walks the same Columns collection in the same order as the header loop, so each
				// value lines up with its caption.
				foreach ( UltraGridColumn col in this.ultraGridSchemaError.DisplayLayout.Bands[ 0 ].Columns ) {
					if ( !col.Hidden ) {
						tmpOutLine += ( tmpOutLine != "" ? "," : "" ) + "\"" + row.Cells[ col ].Value.ToString() + "\"";
					}
				}

				tmpOutLine = "\"" + tabName_ + "\"," + tmpOutLine;

				str_.AppendLine( tmpOutLine );
			}
		}

		/// <summary>
		/// グリッドの情報を保存する。
		/// </summary>
		public void GridSettingSave( ColumnSettingForSave csForSave_ , string tabName_ ) {
			ColumnSettingForSaveItem csItem = null;

			// Adds one item per column, hidden columns included.
			foreach ( UltraGridColumn col in this.ultraGridSchemaError.DisplayLayout.Bands[ 0 ].Columns ) {
				csItem = new ColumnSettingForSaveItem();
				csForSave_.Items.Add( csItem );

				// GridSettingSort recovers the column key by splitting this value on '-' and
				// taking the second part.
				csItem.Key = tabName_ + "-" + col.Key;
				csItem.SortType = col.SortIndicator;
				// Records the column's position among the band's sorted columns.
				csItem.SortOrder = this.ultraGridSchemaError.DisplayLayout.Bands[ 0 ].SortedColumns.IndexOf( col.Key );
				csItem.Width = col.Width;
			}
		}

		/// <summary>
		/// グリッドの情報を読み込む。
		/// </summary>
		public void GridSettingLoad( ColumnSettingForSaveItem csItem_ , string columnKey_ ) {
			// Keys that are not in the band are skipped, so saved settings for columns that no
			// longer exist are ignored.
			int idx = this.ultraGridSchemaError.DisplayLayout.Bands[ 0 ].Columns.IndexOf( columnKey_ );
			if ( idx < 0 ) {
				return;
			}

			UltraGridColumn col = this.ultraGridSchemaError.DisplayLayout.Bands[ 0 ].Columns[ idx ];
			col.SortIndicator = csItem_.SortType;

			// A width of 0 or less keeps the current width.
			if ( csItem_.Width > 0 ) {
				col.Width = csItem_.Width;
			}
		}

		/// <summary>
		/// グリッドのソート状態を設定する。
		/// </summary>
		public void GridSettingSort( Dictionary<int , ColumnSettingForSaveItem> sortOrderDic_ ) {
			// An empty dictionary leaves the current sort untouched.
			if ( sortOrderDic_.Count > 0 ) {
				this.ultraGridSchemaError.DisplayLayout.Bands[ 0 ].SortedColumns.Clear();

				string key;
				// The dictionary is read by index from 0 to Count minus 1 as the sort order, so
				// its keys must run consecutively from 0.
				for ( int i = 0; i < sortOrderDic_.Count; i++ ) {
					key = sortOrderDic_[ i ].Key.Split( '-' )[ 1 ];
					// The second argument is true only for descending sort.
					this.ultraGridSchemaError.DisplayLayout.Bands[ 0 ].SortedColumns.Add( key , ( sortOrderDic_[ i ].SortType == SortIndicator.Descending ) );
				}
			}
		}
		#endregion


		/// <summary>
		/// ダブルクリック時の入力画面起動するイベントハンドラ
		/// </summary>
		private void ultraGridSchemaError_DoubleClickCell( object sender , DoubleClickCellEventArgs e ) {
			// Uses the first selected row, not the row of the clicked cell.
			if ( this.ultraGridSchemaError.Selected.Rows != null && this.ultraGridSchemaError.Selected.Rows.Count > 0 ) {
				UltraGridRow selectedRow = this.ultraGridSchemaError.Selected.Rows[ 0 ];

				this.ultraGridSchemaError.ActiveRow = selectedRow;
				if ( this.TyohyoOpen != null ) {
					// The hidden VIEWIDX cell is converted to int. SetErrorList fills it with 0
					// when the error has no DataRow.
					this.TyohyoOpen( selectedRow.Cells[ "ID" ].Value.ToString() , selectedRow.Cells[ "KUBUN" ].Value.ToString() , selectedRow.Cells[ "IDName" ].Value.ToString() , selectedRow.Cells[ "FIELDNO" ].Value.ToString() , Convert.ToInt32( selectedRow.Cells[ "VIEWIDX" ].Value ) );
				}
			}

		}

		/// <summary>
		/// Hooked to the grid's InitializeLayout event. It makes cells read-only, fixes column
		/// order, enables multi-line cells so Message newlines show, and lets rows size freely.
		/// </summary>
		void ultraGridSchemaError_InitializeLayout( object sender , InitializeLayoutEventArgs e ) {

			//最終列を幅いっぱいに広げる
			this.ultraGridSchemaError.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;

			//列の移動及び入れ替え禁止
			this.ultraGridSchemaError.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
			this.ultraGridSchemaError.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;

			//セル編集不可
			this.ultraGridSchemaError.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;

			//セル枠線の色
			this.ultraGridSchemaError.DisplayLayout.Override.CellAppearance.BorderColor = Color.Black;

			// セル内改行を有効にする
			this.ultraGridSchemaError.DisplayLayout.Override.CellMultiLine = DefaultableBoolean.True;

			//フィルター
			this.ultraGridSchemaError.DisplayLayout.Override.FilterOperandStyle = FilterOperandStyle.None;
			this.ultraGridSchemaError.DisplayLayout.Override.FilterOperatorDropDownItems = FilterOperatorDropDownItems.Default;
			this.ultraGridSchemaError.DisplayLayout.Override.FilterOperatorLocation = FilterOperatorLocation.WithOperand;

			//交互行の色付けする
			this.ultraGridSchemaError.DisplayLayout.Override.RowAlternateAppearance.BackColor = Color.Cornsilk;

			//行の色
			this.ultraGridSchemaError.DisplayLayout.Override.RowAppearance.BorderColor = Color.Black;

			//行の大きさ変更
			this.ultraGridSchemaError.DisplayLayout.Override.RowSizing = RowSizing.AutoFree;

		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないようにしてください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KUBUN");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FIELDNO");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VIEWIDX");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Mei");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Message", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("KUBUN");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("FIELDNO");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("VIEWIDX");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("IDName");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Mei");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Message");
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            this.ultraGridSchemaError = new Hand.Fendevio.FendevioCommon2.HandUltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridSchemaError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGridSchemaError
            // 
            this.ultraGridSchemaError.DataSource = this.ultraDataSource1;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.Header.Caption = "帳票名";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 145;
            ultraGridColumn6.Header.Caption = "項目名";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Width = 145;
            ultraGridColumn7.Header.Caption = "エラー詳細";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Width = 300;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            this.ultraGridSchemaError.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridSchemaError.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.ultraGridSchemaError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGridSchemaError.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ultraGridSchemaError.Location = new System.Drawing.Point(0, 0);
            this.ultraGridSchemaError.Name = "ultraGridSchemaError";
            this.ultraGridSchemaError.Size = new System.Drawing.Size(766, 300);
            this.ultraGridSchemaError.TabIndex = 2;
            this.ultraGridSchemaError.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridSchemaError_InitializeLayout);
            this.ultraGridSchemaError.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ultraGridSchemaError_DoubleClickCell);
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7});
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn1.HeaderText = "ID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn2.HeaderText = "FIELDNO";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Visible = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn3.HeaderText = "VIEWIDX";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn4.HeaderText = "帳票名";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Visible = false;
            this.dataGridViewTextBoxColumn4.Width = 200;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn5.HeaderText = "氏名";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Visible = false;
            this.dataGridViewTextBoxColumn5.Width = 250;
            // 
            // dataGridViewTextBoxColumn6
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn6.HeaderText = "都道府県";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Visible = false;
            this.dataGridViewTextBoxColumn6.Width = 200;
            // 
            // dataGridViewTextBoxColumn7
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn7.HeaderText = "項目名";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Width = 150;
            // 
            // dataGridViewTextBoxColumn8
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn8.HeaderText = "エラー詳細";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.Width = 300;
            // 
            // UCErrorList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ultraGridSchemaError);
            this.Name = "UCErrorList";
            this.Size = new System.Drawing.Size(766, 300);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridSchemaError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing ) {
			// Disposing the container also disposes ultraDataSource1, which InitializeComponent
			// created with that container.
			if ( disposing ) {
				if ( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	}
}
