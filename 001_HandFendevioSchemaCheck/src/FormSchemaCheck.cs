/*
 * Dialog where the user picks national and local tax validation. On the check button it runs
 * SchemaClass.Check over the DataManager with those choices, then passes the resulting errors and
 * the recalculation checkbox to the delegate received in the constructor. The three collaborators
 * are stored before InitializeComponent runs. The local-tax checkbox state is derived from the
 * data only afterwards, because the controls it touches must already exist.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.SchemaCheck {
	/// <summary>
	/// 電子申告チェック。国税・地方税を選んで申告データをスキーマで検証し、
	/// 結果をチェック後の処理（メイン画面のエラー一覧表示）へ渡す。
	/// </summary>
	public class FormSchemaCheck : Form {
		#region フィールド

		private readonly SchemaClass schemaClass;
		private readonly DataManager dataManager;
		private readonly SchemaIkkatsuProcess schemaIkkatsu;

		private CheckBox checkBoxKokuzei;
		private CheckBox checkBoxTihouzei;
		private CheckBox checkBoxReCalc;
		private GroupBox groupBoxNote;
		private Label labelNote;
		private Button buttonCheck;
		private Button buttonCancel;

		#endregion

		/// <summary>
		/// schemaClass_ のスキーマで dataManager_ を検証し、結果を schemaIkkatsu_ に渡す。
		/// </summary>
		public FormSchemaCheck( SchemaClass schemaClass_ , DataManager dataManager_ , SchemaIkkatsuProcess schemaIkkatsu_ ) {
			this.schemaClass = schemaClass_;
			this.dataManager = dataManager_;
			this.schemaIkkatsu = schemaIkkatsu_;
			InitializeComponent();

			// 地方税は eLTAX を利用し、全事業所の地方公共団体と提出先公共団体を選んでいるときだけ選べる
			this.checkBoxTihouzei.Enabled = this.dataManager[ "X_eLTAX" ].I == 1
				&& this.dataManager.T.Tables[ "CJIGYO1" ].Select( "C3 <> '' AND C22 = ''" ).Length == 0
				&& this.dataManager.T.Tables[ "C200001" ].Select( "C401 <> ''" ).Length > 0;
			// InitializeComponent has already hooked up checkBox_CheckedChanged, so turning this
			// box on here also re-evaluates the check button. When the box stays disabled it also
			// stays unchecked, and local validation cannot be requested.
			this.checkBoxTihouzei.Checked = this.checkBoxTihouzei.Enabled;
			this.labelNote.Text = this.DefaultMessageNote;
		}

		#region プロパティ

		/// <summary>注意事項のグループボックスを表示するか</summary>
		public bool IsgroupBoxVisible {
			get { return this.groupBoxNote.Visible; }
			set { this.groupBoxNote.Visible = value; }
		}

		/// <summary>画面の大きさを変えられるか</summary>
		public bool IsSizeChange {
			get { return this.FormBorderStyle == FormBorderStyle.Sizable; }
			set { this.FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog; }
		}

		/// <summary>注意事項の文（差し替え）</summary>
		public string IsReMessageNote {
			get { return this.labelNote.Text; }
			set { this.labelNote.Text = value; }
		}

		/// <summary>既定の注意事項</summary>
		public string DefaultMessageNote {
			get { return "チェック結果は画面下のエラー一覧に表示されます。一覧の行をダブルクリックすると、その項目の入力画面を開きます。"; }
		}

		#endregion

		#region イベント

		private void buttonCheck_Click( object sender , EventArgs e ) {
			// Check runs first, so if it throws, DialogResult is never set and the delegate is not
			// called, leaving the dialog open with the same selections.
			SchemaErrorClass[] errors = this.schemaClass.Check( this.dataManager , this.checkBoxKokuzei.Checked , this.checkBoxTihouzei.Checked );
			this.DialogResult = DialogResult.OK;
			this.schemaIkkatsu( this.checkBoxReCalc.Checked , errors );
		}

		private void checkBox_CheckedChanged( object sender , EventArgs e ) {
			// With both boxes cleared the button is disabled, so this form never calls Check with
			// neither schema selected.
			this.buttonCheck.Enabled = this.checkBoxKokuzei.Checked || this.checkBoxTihouzei.Checked;
		}

		#endregion

		#region 画面

		private void InitializeComponent() {
			this.checkBoxKokuzei = new CheckBox();
			this.checkBoxTihouzei = new CheckBox();
			this.checkBoxReCalc = new CheckBox();
			this.groupBoxNote = new GroupBox();
			this.labelNote = new Label();
			this.buttonCheck = new Button();
			this.buttonCancel = new Button();

			this.checkBoxKokuzei.Text = "国税（e-Tax）";
			this.checkBoxKokuzei.Checked = true;
			this.checkBoxKokuzei.Location = new Point( 16 , 12 );
			this.checkBoxKokuzei.AutoSize = true;
			this.checkBoxKokuzei.CheckedChanged += this.checkBox_CheckedChanged;

			this.checkBoxTihouzei.Text = "地方税（eLTAX）";
			this.checkBoxTihouzei.Location = new Point( 16 , 38 );
			this.checkBoxTihouzei.AutoSize = true;
			this.checkBoxTihouzei.CheckedChanged += this.checkBox_CheckedChanged;

			this.checkBoxReCalc.Text = "チェック後に全帳票を再計算する";
			this.checkBoxReCalc.Location = new Point( 16 , 64 );
			this.checkBoxReCalc.AutoSize = true;

			this.labelNote.Dock = DockStyle.Fill;
			this.groupBoxNote.Text = "注意事項";
			this.groupBoxNote.Location = new Point( 12 , 94 );
			this.groupBoxNote.Size = new Size( 456 , 130 );
			this.groupBoxNote.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBoxNote.Visible = false;
			this.groupBoxNote.Controls.Add( this.labelNote );

			this.buttonCheck.Text = "チェック実行";
			this.buttonCheck.Location = new Point( 268 , 236 );
			this.buttonCheck.Size = new Size( 96 , 28 );
			this.buttonCheck.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCheck.Click += this.buttonCheck_Click;

			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point( 372 , 236 );
			this.buttonCancel.Size = new Size( 96 , 28 );
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			this.Text = "電子申告チェック";
			this.ClientSize = new Size( 480 , 276 );
			this.StartPosition = FormStartPosition.CenterParent;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.AcceptButton = this.buttonCheck;
			this.CancelButton = this.buttonCancel;
			this.Controls.AddRange( new Control[] { this.checkBoxKokuzei , this.checkBoxTihouzei , this.checkBoxReCalc , this.groupBoxNote , this.buttonCheck , this.buttonCancel } );
		}

		#endregion
	}
}
