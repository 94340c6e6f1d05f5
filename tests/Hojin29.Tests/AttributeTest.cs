/*
 * Checks that values typed on a form or transferred between returns survive recalculation and
 * conversion, and that calculators can open a computed field for input and close it again. Each
 * test starts on a new return made in the constructor. It fills data either through the screen,
 * with Type driving the form's editor, or by writing DataManager fields and rows directly. It then
 * runs CalculateMain.AllExecute or one of ConvertMain's conversions and compares the results.
 * Tokyo and Prefecture work as a pair: Tokyo adds the office row that yields the prefecture detail
 * rows, and Prefecture reads the first filled one back.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Hojin29;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Hand.Fendevio.Tests
{
    /// <summary>
    /// 項目属性：入力した値・転記した値は計算で変わらず、計算項目は属性で入力欄になる。計算は値が落ち着くまで繰り返す。
    /// </summary>
    public class AttributeTest : MainWindowTest
    {
        /// <summary>
        /// Yes/No questions are answered No and OK-type boxes OK. The base constructor has already
        /// shown the main window when this body runs.
        /// </summary>
        public AttributeTest()
            : base(DialogResult.No)
        {
            // Every test starts from a new return, so each form it opens later has data to show.
            this.Click("新規作成");
        }

        #region 操作

        /// <summary>
        /// 項目（明細なら index_ 行目）に入力し、次の項目 next_ へ移って確定する
        /// </summary>
        private static void Type(FormMDIBase form_, string field_, int index_, string text_, string next_)
        {
            // Editor finds the form's edit box by name, so the form must first move onto field_
            // (row index_ for detail fields) for the text to be meant for that field.
            form_.MoveFieldNo(field_, index_);
            Editor(form_).Text = text_;
            // Leaving for next_ is the step these tests rely on to have the typed text taken into
            // the data. A test that types into several fields ends by moving back to an earlier
            // one so its last entry is also left.
            form_.MoveFieldNo(next_, index_);
        }

        /// <summary>
        /// 事業所（東京都）：都道府県の明細行ができる
        /// </summary>
        private void Tokyo()
        {
            // Adds one office row and sets C3 to "13", which the tests treat as Tokyo. Prefecture
            // expects the prefecture detail table to hold a row after this.
            this.D.CreateInitDBRows("CJIGYO1", 1);
            this.D.T.Tables["CJIGYO1"].Rows[0]["C3"] = "13";
        }

        /// <summary>
        /// Returns the first row of the prefecture detail table with a non-empty C1, in VIEWIDX
        /// order. It throws IndexOutOfRangeException when no such row exists, for example when
        /// Tokyo was not called first.
        /// </summary>
        private DataRow Prefecture()
        {
            return this.D.T.Tables["C060001"].Select("C1 <> ''", "VIEWIDX")[0];
        }

        #endregion

        /// <summary>
        /// The three amounts are typed on row 0 of the slip. The last Type moves back to C37 so
        /// that the C39 entry is also left and taken.
        /// </summary>
        [Fact]
        public void AmountsTypedOnThePaymentSlipStayAfterRecalculation()
        {
            this.Tokyo();
            FormMDIBase slip = this.Open("NFUKE1_NOFU");
            Type(slip, "C06000_D_1_C37", 0, "45600", "C06000_D_1_C41");
            Type(slip, "C06000_D_1_C41", 0, "5000", "C06000_D_1_C39");
            Type(slip, "C06000_D_1_C39", 0, "70000", "C06000_D_1_C37");
            CalculateMain.AllExecute(this.D, EventArgs.Empty);
            // Cells hold boxed decimals, so the expected values are decimal literals in an object
            // array; an int 45600 would not compare equal to a boxed decimal.
            Assert.Equal(new object[] { 45600m, 5000m, 70000m }, new[] { this.Prefecture()["C37"], this.Prefecture()["C41"], this.Prefecture()["C39"] });
        }

        [Fact]
        public void AHalfYearFigureTypedOnTheCityRowStaysAndFeedsTheInterimTotal()
        {
            // 12 か月の事業年度で法人税額があり中間申告が要る。千代田区の行で C81 の半分 60,000 を 45,000 と入力する
            this.Tokyo();
            this.D.T.Tables["CJIGYO1"].Rows[0]["C5"] = "千代田区";
            FullYear(this.D);
            this.D["H04000_T_13_1_1"].SS = "12345678";
            DataRow city = this.D.T.Tables["C200001"].Rows[0];
            city["C17"] = 1;
            city["C81"] = 120000m;
            // The attribute is set to INPUT before C258 is written, so the calculation keeps
            // 45,000 instead of putting half of C81 (120,000 / 2 = 60,000) there. C207 is expected
            // to follow the typed 45,000.
            city["A_C258"] = FieldAttribute.INPUT;
            city["C258"] = 45000m;
            CalculateMain.AllExecute(this.D, EventArgs.Empty);
            Assert.Equal(new object[] { 45000m, 45000m }, new[] { city["C258"], city["C207"] });
        }

        [Fact]
        public void RefundBankDetailsTypedOnTheScreenStayAfterRecalculation()
        {
            // 還付金の振込先：HKANPU は銀行等（区分 1）、別表一（二）は銀行等の欄（郵便局でない）
            FormMDIBase kanpu = this.Open("HKANPU_HOJIN");
            // Bank category 1 is typed first, then the two names; the last move returns to C11 so
            // the C16 entry is left and taken. The bank name on H01020 is typed on its own form,
            // opened separately.
            Type(kanpu, "HKANPU_T_3_1_9", 0, "1", "HKANPU_T_3_1_11");
            Type(kanpu, "HKANPU_T_3_1_11", 0, "銀行", "HKANPU_T_3_1_16");
            Type(kanpu, "HKANPU_T_3_1_16", 0, "普通", "HKANPU_T_3_1_11");
            Type(this.Open("H01021_HOJIN"), "H01020_T_3_2_14", 0, "銀行", "H01020_T_3_2_16");
            CalculateMain.AllExecute(this.D, EventArgs.Empty);
            Assert.Equal(new[] { "銀行", "普通", "銀行" }, new[] { this.D["HKANPU_T_3_1_11"].S, this.D["HKANPU_T_3_1_16"].S, this.D["H01020_T_3_2_14"].S });
            Assert.Equal(new[] { 1m, 1m, 1m }, new[] { this.D["HKANPU_T_3_1_12"].C, this.D["HKANPU_T_3_1_17"].C, this.D["H01020_T_3_2_15"].C });
        }

        [Fact]
        public void H16060TotalsOpenForInputOnlyWhileTheyAreNotComputedFromTheRows()
        {
            // 処理選択「合計欄を入力しない」を選んで外す（計算が合計欄の属性を決める）
            FormMDIBase form = this.Open("H16060_HOJIN");
            // The choice is written straight into the data. Moving onto the total afterwards lets
            // the form set the editor's ReadOnly for that field before it is read.
            this.D["H16060_T_3_1_1"].SS = "1";
            form.MoveFieldNo("H16060_T_1_1_1");
            Assert.True(Editor(form).ReadOnly);

            this.D["H16060_T_3_1_1"].SS = "0";
            form.MoveFieldNo("H16060_T_1_1_1");
            Assert.False(Editor(form).ReadOnly);

            // 開いている合計欄に入力した値は残り、選択を戻せば明細の合計になる
            this.D.CreateInitDBRows("H160601", 1);
            this.D.T.Tables["H160601"].Rows[0]["C5"] = 1000m;
            Type(form, "H16060_T_1_1_1", 0, "123456", "H16060_T_1_1_2");
            CalculateMain.AllExecute(this.D, EventArgs.Empty);
            Assert.Equal(123456m, this.D["H16060_T_1_1_1"].C);
            this.D["H16060_T_3_1_1"].SS = "1";
            Assert.Equal(1000m, this.D["H16060_T_1_1_1"].C);
        }

        [Fact]
        public void AmendedReturnKeepsTheTransferredAmounts()
        {
            // With 5000 and 700 set, H01010_T_1_1_16 already reads 700 before any AllExecute call,
            // so the field changes recalculate on their own.
            this.D["X_SHINKOKUKBNkubunCD"].SS = "1";
            this.D["H01010_T_1_1_6"].SS = "5000";
            this.D["H01010_T_1_1_10"].SS = "700";
            Assert.Equal(700m, this.D["H01010_T_1_1_16"].C);
            this.Tokyo();
            this.D.T.Tables["CJIGYO1"].Rows[0]["C5"] = "千代田区";
            FormMDIBase slip = this.Open("NFUKE1_NOFU");
            Type(slip, "C06000_D_1_C37", 0, "45600", "C06000_D_1_C41");
            Type(slip, "C06000_D_1_C41", 0, "5000", "C06000_D_1_C37");
            DataRow city = this.D.T.Tables["C200001"].Rows[0];
            city["A_C37"] = FieldAttribute.INPUT;
            city["C37"] = 12300m;
            // Both C42 values are read before Syusei so they can be compared with the
            // pre-amendment columns C131 and C108 afterwards.
            decimal tokyo = (decimal)this.Prefecture()["C42"];
            decimal chiyoda = (decimal)city["C42"];

            ConvertMain.Syusei(this.D);
            Assert.Equal(new[] { 5000m, 700m, 0m }, new[] { this.D["H01010_T_1_2_8"].C, this.D["H01010_T_1_2_10"].C, this.D["H01010_T_1_2_14"].C });
            // 地方税の修正前の欄（都道府県 C128・C130・C131、市町村 C105・C108）と、入力した中間申告分（C41）
            Assert.Equal(new object[] { 45600m, 5000m, tokyo, 5000m }, new[] { this.Prefecture()["C128"], this.Prefecture()["C130"], this.Prefecture()["C131"], this.Prefecture()["C41"] });
            Assert.Equal(new object[] { 12300m, chiyoda }, new[] { city["C105"], city["C108"] });
        }

        [Fact]
        public void InterimReturnCarriesNoLastYearAmountsThatAreNotRequired()
        {
            // 東京都の行に C164・C166 がある。事業税の中間申告は要らない（CKYOTU_T_6_1_2 が「要」でない）
            this.Tokyo();
            // AllExecute runs first so the prefecture row is in its calculated state. C164 and
            // C166 are written after it, so no calculation overwrites them before Yotei.
            CalculateMain.AllExecute(this.D, EventArgs.Empty);
            this.Prefecture()["C164"] = 1000m;
            this.Prefecture()["C166"] = 500m;
            Assert.NotEqual("要", this.D["CKYOTU_T_6_1_2"].S);

            // Because the interim business tax is not required, Yotei must leave C265 and C266 at
            // 0 instead of carrying 1000 and 500 over.
            ConvertMain.Yotei(this.D);
            Assert.Equal(new object[] { 0m, 0m }, new[] { this.Prefecture()["C265"], this.Prefecture()["C266"] });
        }

        [Fact]
        public void InterimReturnCarriesTheRequiredLastYearDeductions()
        {
            // 事業年度 12 か月、所得金額 12,345,678、東京都の事業所：中間申告が要る（CKYOTU_T_6_1_3 が「要」）
            FullYear(this.D);
            this.Tokyo();
            this.D["H04000_T_13_1_1"].SS = "12345678";
            // As in the previous test, C30 and C32 are set after the calculation. Here
            // CKYOTU_T_6_1_3 reads 要, so Yotei must carry 1000 and 300 into C212 and C214.
            CalculateMain.AllExecute(this.D, EventArgs.Empty);
            this.Prefecture()["C30"] = 1000m;
            this.Prefecture()["C32"] = 300m;
            Assert.Equal("要", this.D["CKYOTU_T_6_1_3"].S);

            ConvertMain.Yotei(this.D);
            Assert.Equal(new object[] { 1000m, 300m }, new[] { this.Prefecture()["C212"], this.Prefecture()["C214"] });
        }

        [Fact]
        public void ACalculatorFillsAFieldItOpensAndKeepsWhatIsTypedThere()
        {
            // 中小法人でない：別表三(一)の D 欄は計算クラスが入力欄にして、還付の額を転記する
            this.D["H04000_T_12_1_2"].SS = "1000000";
            this.D["HKANPU_T_2_1_3"].SS = "300000";
            // Before any typing, the calculator fills D with the refund 300,000 and leaves
            // 1,000,000 − 300,000 = 700,000 as the remainder.
            Assert.Equal(new[] { 300000m, 700000m }, new[] { this.D["H07010_T_2_2_1"].C, this.D["H07010_T_2_3_2"].C });

            Type(this.Open("H07010_HOJIN"), "H07010_T_2_2_1", 0, "100000", "H07010_T_2_1_3");
            CalculateMain.AllExecute(this.D, EventArgs.Empty);
            // The typed 100,000 is kept through AllExecute, and the remainder follows it:
            // 1,000,000 − 100,000 = 900,000.
            Assert.Equal(new[] { 100000m, 900000m }, new[] { this.D["H07010_T_2_2_1"].C, this.D["H07010_T_2_3_2"].C });
        }

        [Fact]
        public void AFieldTheCalculatorMadeAnInputIsClosedByItAfterTyping()
        {
            // 土地譲渡益の計算表：区分 1 は計算クラスが「入力」にし、区分 0 で計算値に戻す
            this.D["H11012_T_4_1_1"].SS = "1";
            // With category 1 the calculator opens the field, so the typed 5 is kept. Writing 0 to
            // the category alone turns it back into a computed field holding 3, without
            // AllExecute.
            Type(this.Open("H11012_HOJIN"), "H11012_T_1_2_1", 0, "5", "H11012_T_1_2_2");
            Assert.Equal(5m, this.D["H11012_T_1_2_1"].C);
            this.D["H11012_T_4_1_1"].SS = "0";
            Assert.Equal(3m, this.D["H11012_T_1_2_1"].C);
        }

        [Fact]
        public void OneEditUpdatesAFormThatReadsAFormCalculatedLater()
        {
            // 事業年度 12 か月、所得金額 12,345,678、交際費等の支出あり
            FullYear(this.D);
            this.D["H06490_T_2_2_1"].SS = "1";
            this.D["H04000_T_13_1_1"].SS = "12345678";
            // Setting 200,000,000 and then 0 gives two edits in a row. The assert checks the state
            // left by the last edit. H06490_T_1_1_4 is one fifth of H06490_T_1_1_3: 2,216,730 / 5
            // = 443,346.
            this.D["H05010_T_3_5_1"].SS = "200000000";
            this.D["H05010_T_3_5_1"].SS = "0";
            Assert.Equal(new[] { 2216730m, 2216730m, 443346m }, new[] { this.D["H01010_T_1_1_2"].C, this.D["H06490_T_1_1_3"].C, this.D["H06490_T_1_1_4"].C });
        }

        [Fact]
        public void CorporateTaxOfThePrefectureIsTypedWithTheOptionAndComputedWithout()
        {
            this.Tokyo();
            // Option 1 makes the prefecture's C26 an input field, so the typed 1,234,000 survives
            // AllExecute.
            this.D["C06000_T_1_1_4"].SS = "1";
            FormMDIBase form = this.Open("C06002_TIHOU");
            Type(form, "C06000_D_1_C26", 0, "1234000", "C06000_D_1_C28");
            CalculateMain.AllExecute(this.D, EventArgs.Empty);
            Assert.Equal(1234000m, this.Prefecture()["C26"]);

            // データ繰越が選択を外す：画面を描き直さなくても計算した値に戻る
            ConvertMain.Kurikoshi(this.D);
            // After Kurikoshi the option reads 0 and C26 equals CKYOTU_T_1_1_7, with no redraw in
            // between.
            Assert.Equal(new object[] { 0, this.D["CKYOTU_T_1_1_7"].C }, new[] { this.D["C06000_T_1_1_4"].I, this.Prefecture()["C26"] });
            // Modified is cleared first so the last assert can show that redrawing and moving onto
            // C26 do not mark the data changed. The editor must now be read-only, because the
            // option is off.
            this.D.Modified = false;
            form.ReDraw();
            form.MoveFieldNo("C06000_D_1_C26", 0);
            Assert.Equal(new object[] { true, false }, new object[] { Editor(form).ReadOnly, this.D.Modified });
        }

        [Fact]
        public void AnAmountCellRefusesLetters()
        {
            // The basic information form is already open from the constructor's new return, so it
            // is looked up instead of opened.
            FormMDIBase kihon = this.main.SearchChildForm("K01000_KIHON");
            // Letters leave the amount empty. "1,500" with a thousands separator is taken as 1500.
            Type(kihon, "K01000_T_1_1_50", 0, "abc", "K01000_T_1_1_51");
            Assert.Equal(string.Empty, this.D["K01000_T_1_1_50"].S);
            Type(kihon, "K01000_T_1_1_50", 0, "1,500", "K01000_T_1_1_51");
            Assert.Equal(1500m, this.D["K01000_T_1_1_50"].C);
        }

        [Fact]
        public void ANumberTooLargeForItsColumnIsRefused()
        {
            FormMDIBase jigyo = this.Open("CJIGYO_TIHOU");
            // An eleven-digit number is refused and the cell stays 0, while 12 is stored. Both are
            // compared as boxed ints, so the column must hold int values.
            Type(jigyo, "CJIGYO_D_1_C7", 0, "99999999999", "CJIGYO_D_1_C8");
            Assert.Equal(0, this.D.T.Tables["CJIGYO1"].Rows[0]["C7"]);
            Type(jigyo, "CJIGYO_D_1_C7", 0, "12", "CJIGYO_D_1_C8");
            Assert.Equal(12, this.D.T.Tables["CJIGYO1"].Rows[0]["C7"]);
        }
    }
}
