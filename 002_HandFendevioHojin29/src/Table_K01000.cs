/*
 * Per-cell logic behind the basic-information screen, layered on the designer layout. It reacts to
 * edits of several K01000 fields by closing or reloading the main form's child forms, and asks the
 * user to confirm where a close is needed. FormMDIBase_BeforeCalculate saves two flag values and
 * reacts to the incoming change. FormMDIBase_CalculatedCell then compares the saved values with
 * the recalculated ones and checks the end year-month of the business year. The Load, FormClosing
 * and KeyDown handlers set which radio buttons are enabled, check that the year fields are filled,
 * and track Space presses for BeforeCalculate.
 */
using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Hojin29 {
	/// <summary>
	/// クラス名 : Table_K01000<br />
	/// クラス概要 : 基本情報<br />
	/// </summary>
	public partial class Table_K01000 : FormMDIBase {

		/// <summary>
		/// Set by KeyDown only when the last key was Space, and cleared on any other key; read and
		/// cleared when field K01000_T_1_1_40 changes from 0 to 1.
		/// </summary>
		private bool CheckSpaceFlg = false;
		/// <summary>
		/// Value of K01000_T_2_1_7 saved before each calculation, so CalculatedCell can tell
		/// whether the calculation changed it.
		/// </summary>
		private int KaishiYokenFlg = 0;
		/// <summary>
		/// Value of K01000_T_2_1_21 saved in the same way, compared after a change to the end date.
		/// </summary>
		private int TiikiSaiseihoYoken = 0;
		/// <summary>
		/// Set when the field 54 check-digit test fails; checking is skipped while it is set, and
		/// the next EnterCell clears it and moves focus back to field 54.
		/// </summary>
		private bool HojinNumberErrFlg = false;

		/// <summary>
		/// デザイン用デフォルトコンストラクタ
		/// </summary>
		public Table_K01000() : base() {
			// The parameterless constructor does not assign D itself.
			InitializeComponent();
		}

		/// <summary>
		/// 標準コンストラクタ
		/// </summary>
		/// <param name="dataManager_">データマネージャー</param>
		public Table_K01000(DataManager dataManager_) : base() {
			InitializeComponent();
			//親クラスのDataMnagerプロパティに代入
			this.D = dataManager_;
		}

		/// <summary>
		/// 計算前に呼び出されます
		/// </summary>
		/// <param name="e">イベント引数</param>
		public override void FormMDIBase_BeforeCalculate(CalcEventArgs e) {
            FormMain fm = this.MdiParentForm as FormMain;
			if (fm == null) {
				return;
			}

			// Saved on every call, whichever field changed, before the new value is applied.
			KaishiYokenFlg = D["K01000_T_2_1_7"].I;
			TiikiSaiseihoYoken = D["K01000_T_2_1_21"].I;

			Fendevio.Lambda.FormMDIBase fmb = null;
			Fendevio.Lambda.FormMDIBase fmd = null;
			try {
				if (e.FNo == "K01000_T_1_1_19") {
					if (e.Value == "0") {
						// 普通＋赤の場合	
						fmb = fm.SearchChildForm("H01021_HOJIN");
						fmd = fm.SearchChildForm("H01022_HOJIN");
						if (fmb != null || fmd != null) {
							// Child forms are closed only if the user answers HOJIN003OK; any
							// other answer sets e.Handled, redraws and returns, so the
							// radio-button update below is skipped.
							if ("HOJIN003OK" == this.MessageMan.MessageShow("HOJIN003")) {
								if (fmb != null) {
									fmb.Close();
								}
								if (fmd != null) {
									fmd.Close();
								}
							} else {
								e.Handled = true;
								this.ReDraw();
								return;
							}
						}
                        if (0 == D["K01000_T_1_1_2"].C) {	// 確定申告分のみ中間申告可
                            this.laRadioButton4.Enabled = true;
                        }
					} else {
						// 公益ともに１、公益のときは普通＋青
						if (1 == D["K01000_T_1_1_19"].C || 0 == D["K01000_T_1_1_19"].C) {
							fmb = fm.SearchChildForm("H01011_HOJIN");
							fmd = fm.SearchChildForm("H01012_HOJIN");
							if (fmb != null || fmd != null) {
								if ("HOJIN002OK" == this.MessageMan.MessageShow("HOJIN002")) {
									if (fmb != null) {
										fmb.Close();
									}
									if (fmd != null) {
										fmd.Close();
									}
								} else {
									e.Handled = true;
									this.ReDraw();
									return;
								}
							}
                            if (1 == D["K01000_T_1_1_2"].C) {
                                // Because laRadioButton4 is disabled on this path, a stored 1 in
                                // field 2 is reset to 0.
                                D["K01000_T_1_1_2"].SS = "0";    // 確定申告にしておく
							}
						}
                        this.laRadioButton4.Enabled = false;	// 中間申告入力不可
					}
				} else if (e.FNo == "K01000_T_1_1_42" || e.FNo == "K01000_T_1_1_43") {
					if (e.Value == "1") {
						// 外国＋赤は、普通＋赤と同じ
						fmb = fm.SearchChildForm("H01021_HOJIN");
						fmd = fm.SearchChildForm("H01022_HOJIN");
						if (fmb != null || fmd != null) {
							if ("HOJIN003OK" == this.MessageMan.MessageShow("HOJIN003")) {
								if (fmb != null) {
									fmb.Close();
								}
								if (fmd != null) {
									fmd.Close();
								}
							} else {
								e.Handled = true;
								this.ReDraw();
								return;
							}
						}
					}

					// 外国＋青は、公益＋青と同じ
					if (e.FNo == "K01000_T_1_1_42" && e.Value == "0" &&
						0 == D["K01000_T_1_1_43"].I && 1 == D["K01000_T_1_1_19"].I ||
						e.FNo == "K01000_T_1_1_43" && e.Value == "0" &&
						0 == D["K01000_T_1_1_42"].I && 1 == D["K01000_T_1_1_19"].I) {
						fmb = fm.SearchChildForm("H01011_HOJIN");
						fmd = fm.SearchChildForm("H01012_HOJIN");
						if (fmb != null || fmd != null) {
							if ("HOJIN002OK" == this.MessageMan.MessageShow("HOJIN002")) {
								if (fmb != null) {
									fmb.Close();
								}
								if (fmd != null) {
									fmd.Close();
								}
							} else {
								e.Handled = true;
								this.ReDraw();
								return;
							}
						}

					}
				} else if (e.FNo == "K01000_T_1_1_2") {
                    // A non-numeric or empty value throws here; the empty catch at the end
                    // swallows it, so the steps after this switch are skipped for that change.
                    switch (int.Parse(e.Value)) {
					    case 0:	// 確定
						    D["X_SHINKOKUKBNkubunCD"].I = LambdaMainProperty.ShinkokuKubunNo(ShinkokuKubunCD.KakuteiShinkoku);
						    break;
					    case 1:	// 修正
						    D["X_SHINKOKUKBNkubunCD"].I = LambdaMainProperty.ShinkokuKubunNo(ShinkokuKubunCD.ShuseiShinkoku);
						    break;
					    case 2:	// 中間
						    D["X_SHINKOKUKBNkubunCD"].I = LambdaMainProperty.ShinkokuKubunNo(ShinkokuKubunCD.ChukanShinkoku);
						    break;
					    case 3:	// 修正（中間)
                            D["X_SHINKOKUKBNkubunCD"].I = LambdaMainProperty.ShinkokuKubunNo(ShinkokuKubunCD.ShuseiChukanShinkoku);
						    break;
					    // Any number outside 0 to 3 maps to the same code as case 0.
					    default:
						    D["X_SHINKOKUKBNkubunCD"].I = LambdaMainProperty.ShinkokuKubunNo(ShinkokuKubunCD.KakuteiShinkoku);
						    break;
				    }

					// Compares the stored value with the incoming one, so these blocks run only on
					// a 0 to 1 or a 1 to 0 transition and not on a repeat of the same value.
					if (D["K01000_T_1_1_2"].I == 0 && int.Parse(e.Value) == 1) {
						D["NKYOTU_T_1_1_1"].SS = "0";  
						D["NKYOTU_T_1_1_2"].SS = "";
						fm.ChildFormClose("HTEKIY_HOJIN");
						fm.ChildFormClose("C06570_TIHOU");
					} else if (D["K01000_T_1_1_2"].I == 1 && int.Parse(e.Value) == 0) {
						D["NKYOTU_T_1_1_1"].SS = "3";
						D["NKYOTU_T_1_1_2"].SS = "";
					}

					Table_NKYOTU frm = null;
					fmb = fm.SearchChildForm("NKYOTU_NOFU");
					// An open NKYOTU_NOFU form is refreshed only when it is a Table_NKYOTU.
					if (fmb != null && fmb is Table_NKYOTU) {
						frm = fmb as Table_NKYOTU;
						frm.KubunSet();
					}
				}else if (e.FNo == "K01000_T_1_1_40") {
					if (D["K01000_T_1_1_40"].I == 0 && int.Parse(e.Value) == 1) {
						if (CheckSpaceFlg) {
							CheckSpaceFlg = false;
							this.MessageMan.MessageShow("HOJIN015");
						}
						string type = this.MessageMan.MessageShow("HOJIN015");
						if (type == "HOJIN015OK") {
							fm.ChildFormClose("CJIGYO_TIHOU");
							fm.ChildFormClose("C10000_TIHOU");
							fm.ChildFormClose("C10001_TIHOU");
							fm.ChildFormClose("C22020_TIHOU");
							// Field 40 is written directly before CJIGYO_TIHOU is reopened.
							D["K01000_T_1_1_40"].SC = "1";
							fm.ChildFormChange("CJIGYO_TIHOU", "CJIGYO_TIHOU");
						} else {
							e.Handled = true;
							this.ReDraw();
						}
					} else if (D["K01000_T_1_1_40"].I == 1 && int.Parse(e.Value) == 0) {
						D["K01000_T_1_1_40"].SC = "0";
						fm.ChildFormClose("CJIGYO_TIHOU");
                        fm.ChildFormClose("C10000_TIHOU");
                        fm.ChildFormClose("C10001_TIHOU");
                        fm.ChildFormClose("C22020_TIHOU");

					}
					// Recomputed after every change to field 40, including a declined change.
					D["X_TihozeiCheck"].SS = HojinUtility.IsTihozeiCheck(D);
				}

				else if (e.FNo == "K01000_T_1_1_54") {
					if (D.IsReadOnly) {
						return;
					}

					// An empty number is not checked; while an earlier error is pending, a new
					// value is not checked either.
					if (!string.IsNullOrEmpty(e.Value) && (!HojinNumberErrFlg)) {
						int validLength;
						if (Lambda.MyNumberInput.CheckDigit.CheckNumber(e.Value, true, out validLength) != Lambda.MyNumberInput.CheckDigit.CheckNumResult.Normal) {
							//整理番号チェックでエラーの場合
							this.MessageMan.MessageShow("HOJIN083");
							HojinNumberErrFlg = true;
						}
					}
				}
			} catch (Exception) {

			}
		}

		/// <summary>
		/// セルエンターイベント
		/// </summary>
		/// <param name="sender">呼出し元オブジェクト</param>
		public override void FormMDIBase_EnterCell(object sender) {
			//エラーの場合、移動先のセルから抜けるときにエラーになってしまうので、
			//エラー後にエンターが押されたら、エラーになったセルに移動させる
			if (HojinNumberErrFlg) {
				// Cleared before the move, so the move does not trigger a second jump.
				HojinNumberErrFlg = false;
				MoveFieldNo("K01000_T_1_1_54");
			}

			base.FormMDIBase_EnterCell(sender);
		}

		/// <summary>
		/// 年月を結合した数値を返す
		/// </summary>
		/// <param name="yy_">年</param>
		/// <param name="mm_">月</param>
		/// <returns>結合した数値</returns>
		private int EncodeYYMM(int yy_, int mm_) {
			// For example, year 30 and month 4 give 3004; values compare in date order only while
			// the month stays below 100.
			return yy_ * 100 + mm_;
		}



		/// <summary>
		/// 個別計算を呼び出します
		/// </summary>
		/// <param name="fno_">現在カーソルのあるセルのフィールド番号</param>
		public override void FormMDIBase_CalculatedCell(string fno_) {
			base.FormMDIBase_CalculatedCell(fno_);

			// If no FormMain is found two parents up, child forms are not closed and the menu is
			// not reloaded, but the end-date check below still runs.
			FormMain fm = this.Parent.Parent as FormMain;
			if (fm != null) {
				switch (fno_) {
					case "X_JIGYONENDOFROMyy": //開始事業年度
					case "X_JIGYONENDOFROMmm":
						// A child form is closed only when the calculation changed the flag from
						// its saved value and the new value is 0.
						if (KaishiYokenFlg != D["K01000_T_2_1_7"].I) {
							if (D["K01000_T_2_1_7"].I == 0) {
								fm.ChildFormClose("H06043_HOJIN");
							}
						}
						if ((D["X_JIGYONENDOFROMyy"].I == 30 && D["X_JIGYONENDOFROMmm"].I >= 4) || D["X_JIGYONENDOFROMyy"].I >= 31) { //30年4月1日以降
							fm.ChildFormClose("C06560_TIHOU");
						}


						if ((D["X_JIGYONENDOFROMyy"].I == 31 && D["X_JIGYONENDOFROMmm"].I >= 4) || D["X_JIGYONENDOFROMyy"].I >= 32) {//31年4月1日以降
							fm.ChildFormClose("C06570_TIHOU");
						}

						break;

					case "X_JIGYONENDOTOyy":
					case "X_JIGYONENDOTOmm":
					case "X_JIGYONENDOTOdd":
						// H06261 and H06262 are closed only when the saved flag changed and the
						// new value is anything but 1.
						if (TiikiSaiseihoYoken != D["K01000_T_2_1_21"].I) {
							if (D["K01000_T_2_1_21"].I != 1) {
								fm.ChildFormClose("H06261_HOJIN");
								fm.ChildFormClose("H06262_HOJIN");
							}
						}
						break;

				}

                // Runs after every calculated cell while a FormMain is found, whatever field
                // changed.
                fm.LoadMenuEx(true, true, true,false);
			}

			if (fno_ == "X_JIGYONENDOTOyy" || fno_ == "X_JIGYONENDOTOmm") {
				int toyy = D["X_JIGYONENDOTOyy"].I;
				int tomm = D["X_JIGYONENDOTOmm"].I;

				int to = EncodeYYMM(toyy, tomm);
				int difyy = int.Parse("29");

				// A month of 0 counts as not yet entered; for year 29 or 30 the range check is
				// skipped.
				if (tomm == 0) {
					if (toyy == difyy || toyy == difyy + 1) {
						return;
					}
				}

				// The accepted range is 2904 to 3003: for example, 29/3 gives 2903 and 30/4 gives
				// 3004, and both show HOJIN004.
				if (to < EncodeYYMM(difyy, 4) || EncodeYYMM(difyy + 1, 4) <= to) {
					this.MessageMan.MessageShow("HOJIN004");
				}
			}
		}

		/// <summary>
		/// ロード時のイベントハンドラ
		/// </summary>
		/// <param name="sender">呼出し元オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void Table_K01000_Load(object sender, EventArgs e) {
			//修正のみは、確定、中間は固定入力
			if (D["K01000_T_1_1_2"].I == 2) {
				laRadioButton3.Enabled = false;	//確定申告
				laRadioButton4.Enabled = false;	//中間申告

				//修正申告は、入力による
				laRadioButton8.Enabled = true;	//修正申告
			}

			// Value 2 falls to the else branch, so laRadioButton4 stays disabled after the block
			// above.
			if (D["K01000_T_1_1_2"].I == 0 || D["K01000_T_1_1_2"].I == 1) {
                this.laRadioButton4.Enabled = (D["K01000_T_1_1_19"].I == 0);
            } else {
				this.laRadioButton4.Enabled = false;
			}
		}

		/// <summary>
		/// 事業年度のチェック
		/// </summary>
		/// <param name="FieldNo_">チェック対象フィールド</param>
		/// <returns></returns>
		private bool JigyoNendoCheck(string FieldNo_) {
			// Zero is treated as not entered; focus moves to that field so the user can fill it.
			if (D[FieldNo_].I == 0) {
				this.MoveFieldNo(FieldNo_);
				return false;
			} else {
				return true;
			}
		}

		/// <summary>
		/// フォームが閉じる時に発生
		/// </summary>
		/// <param name="sender">呼出し元オブジェクト</param>
		/// <param name="e">イベント引数クラス</param>
		private void Table_K01000_FormClosing(object sender, FormClosingEventArgs e) {
            if (D.IsReadOnly) {	//参照モードジャンプ無し用
				return;
			}

			// Each check runs only while the earlier ones passed, so focus ends on the first empty
			// field in start-to-end order.
			bool btmp_ = true;
			//開始年度
			if (btmp_) {
				btmp_ = JigyoNendoCheck("X_JIGYONENDOFROMyy");
			}
			if (btmp_) {
				btmp_ = JigyoNendoCheck("X_JIGYONENDOFROMmm");

            }
            if (btmp_) {
				btmp_ = JigyoNendoCheck("X_JIGYONENDOFROMdd");
            }
			//終了年度
			if (btmp_) {
				btmp_ = JigyoNendoCheck("X_JIGYONENDOTOyy");
            }
			if (btmp_) {
				btmp_ = JigyoNendoCheck("X_JIGYONENDOTOmm");
            }
			if (btmp_) {
				btmp_ = JigyoNendoCheck("X_JIGYONENDOTOdd");
            }
			//キャンセル
            if (!btmp_ && "HOJIN001Yes" == this.MessageMan.MessageShow("HOJIN001")) {
                // The close is cancelled only on a HOJIN001Yes answer; any other answer lets the
                // form close with empty fields.
                e.Cancel = true;
            }
		}

		/// <summary>
		/// キーが押された時に発生
		/// </summary>
		/// <param name="sender">呼出し元オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void Table_K01000_KeyDown(object sender, KeyEventArgs e) {
			// Reset on every key so the flag describes only the most recent key press.
			CheckSpaceFlg = false;
			if (Keys.F1 == e.KeyCode) {
				ShowHelp.ShowPDFHelp(168);
			} else if (Keys.Space == e.KeyCode) {
				CheckSpaceFlg = true;
			}
		}
	}

}
