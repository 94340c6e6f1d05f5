/*
 * Wraps a UCErrorList and refills it from SchemaErrorClass arrays. Through the list's TyohyoOpen
 * callback it opens the form on the hosting FormMainBase and moves the cursor to the field.
 */
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.SchemaCheck {
	/// <summary>
	/// メイン画面下部に置くスキーマチェック結果の一覧。
	/// 行をダブルクリックすると、その項目の帳票を開いて項目へ移る。
	/// </summary>
	public class UCSchemaError : UserControl {
		/// <summary>エラー一覧</summary>
		private UCErrorList errorList;

		public UCSchemaError() {
			this.errorList = new UCErrorList( new string[ 0 ] );
			this.errorList.TyohyoOpen = this.TyohyoOpen;
			this.Controls.Add( this.errorList );
		}

		/// <summary>メッセージマネージャ</summary>
		public MessageManager MessageMan { get; set; }

		/// <summary>
		/// エラー一覧を入れ替える（空の配列なら一覧は空）。
		/// </summary>
		public void SetErrorList( SchemaErrorClass[] errors_ ) {
			// Clearing first makes each call replace the previous result instead of appending to
			// it.
			this.errorList.ErrorClear();
			foreach ( SchemaErrorClass error in errors_ ) {
				this.errorList.SetErrorList( error );
			}
		}

		/// <summary>
		/// メイン画面で帳票 "ID_区分" を開き、項目（明細は VIEWIDX の行）へ移る。
		/// </summary>
		private void TyohyoOpen( string ID_ , string kubun_ , string text_ , string fieldNo_ , int viewidx_ ) {
			// Requires this control to sit on a FormMainBase; any other parent form makes this
			// cast throw.
			FormMainBase main = (FormMainBase)this.FindForm();
			main.TyouhyouShow( ID_ + "_" + kubun_ , text_ );
			FormMDIBase child = main.ActiveMdiChild as FormMDIBase;
			if ( child == null ) {
				// 前提条件を満たさず帳票が開かなかった
				return;
			}
			// viewidx_ is one-based here, so 3 moves to row index 2, while 0 or less means a fixed
			// field with no row.
			if ( viewidx_ > 0 ) {
				child.MoveFieldNo( fieldNo_ , viewidx_ - 1 );
			} else {
				child.MoveFieldNo( fieldNo_ );
			}
		}
	}
}
