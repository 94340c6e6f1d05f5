/*
 * Edits a fixed grid of rows loaded from the "HTEKIY1" table into rowList1 and steers the keyboard
 * cursor through it row by row. DBReDraw fills the grid in VIEWIDX order. FormMDIBase_EnterCell
 * enables the search button only on some rows, and FormMDIBase_MovingCell sends Tab, Enter and the
 * arrow keys to fixed target fields and rows. ChangeRowEditStateEx blocks row edits above row 33.
 * The button opens a dialog for the current row, then forces a recalculation and puts the cursor
 * back where it was. All of these read the shared DataManager D, which only the second constructor
 * assigns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Hojin29
{
	/// <summary>
	/// Derives from FormMDIBase and overrides its redraw, cell-enter, cell-move and row-edit-state
	/// hooks. The base calls these hooks; this class never calls them itself.
	/// </summary>
	public class Table_HTEKIY : FormMDIBase
	{
		/// <summary>
		/// Designer container. laButton1 is created with it, and Dispose frees it.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// This constructor does not assign D. The methods below read D, so it must be set some
		/// other way before they run.
		/// </summary>
		public Table_HTEKIY()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Builds the controls first, then keeps the DataManager that the redraw, the button and
        /// the dialog all use.
        /// </summary>
        public Table_HTEKIY(DataManager dataManager_)
        {
            InitializeComponent();
            D = dataManager_;
        }

		public override void DBReDraw()
		{
            // Called before the Select below so the "HTEKIY1" table is set up for the grid's
            // DesignRowCount (45 from the designer) before its rows are bound.
            D.CreateInitDBRows("HTEKIY1", rowList1.DesignRowCount);
            // Binds the grid to the table's rows sorted by VIEWIDX. That order is why the row
            // indexes used in navigation match the order of rows on screen.
            rowList1.meisai.DataRows = D.T.Tables["HTEKIY1"].Select("", "VIEWIDX");
 		}

        public override void FormMDIBase_EnterCell(object sender)
        {
            // The base handling runs first, and only then is the button state set for the cell
            // that was entered.
            base.FormMDIBase_EnterCell(sender);

            try
            {
            
                // Only a cell inside the grid rows can enable the button. Any other target, such
                // as the header field, disables it.
                if (Row is Rows)
            {
                var dr=GetActiveRow();
                // VIEWIDX is cast to int and turned into a string for the switch. A null row or a
                // non-int value throws, and the catch below disables the button. Example: VIEWIDX
                // 9 is not listed, so it falls to default and the button is enabled. VIEWIDX 8 is
                // listed and disables it. The rows that enable the button are 0, 9, 11, 13, 15,
                // 16, 22, 28 and every index from 34 up.
                switch (((int)dr["VIEWIDX"])+"")
                {
                    case "1":
                    case "2":
                    case "3":
                    case "4":
                    case "5":
                    case "6":
                    case "7":
                    case "8":
                    case "10":
                    case "12":
                    case "14":
                    case "17":
                    case "18":
                    case "19":
                    case "20":
                    case "21":
                    case "23":
                    case "24":
                    case "25":
                    case "26":
                    case "27":
                    case "29":
                    case "30":
                    case "31":
                    case "32":
                    case "33":
                        laButton1.Enabled = false;
                        break;
                    default:

                        // Reached for any index not listed above, including every row after 33.
                        laButton1.Enabled = true;
                        break;
                }
            }
            else
            {
                laButton1.Enabled = false;
            }

 
            }
            catch//グリッド以外でなる可能性があるので
            { 
                // Any exception while reading the active row leaves the button disabled, not in
                // its last state.
                laButton1.Enabled = false;
            }
        }

        /// <summary>
        /// Each branch that moves the cursor itself sets e_.Handled to true. When no branch
        /// matches, Handled stays false and the key is left to the caller. Every move is made
        /// through MoveFieldNo(field, row).
        /// </summary>
        public override void FormMDIBase_MovingCell(MoveEventArgs e_)
        {
            // Any exception thrown during navigation is swallowed by the empty catch at the end,
            // so the key stays unhandled.
            try
            {
            // The header field before the grid leads into row 0 on a forward key.
            if (e_.FNo == "HTEKIY_T_1_1_3")
            {

                // && binds tighter than ||, so this reads as Tab without Shift, or Enter without
                // Shift, or Down whatever the Shift state.
                if (e_.KeyEventArgs.Shift == false && e_.KeyEventArgs.KeyCode == Keys.Tab || 
                    e_.KeyEventArgs.Shift == false && e_.KeyEventArgs.KeyCode == Keys.Return || 
                    e_.KeyEventArgs.KeyCode == Keys.Down)
                {
                    // Row 0, field C7, is the first stop inside the grid.
                    MoveFieldNo("HTEKIY_D_1_C7", 0);
                    e_.Handled = true;
                }
            }
            else if (Row is Rows)
            {

                // The current row's index. Targets are built from it (viewIdx ± 1) or are fixed
                // row numbers that skip over rows.
                int viewIdx = GetAllActiveRowIndex();

                //Tab移動とEnter移動はどっちかしか実行されないのでまとめてくくる
                if ((e_.KeyEventArgs.Shift == false && e_.KeyEventArgs.KeyCode == Keys.Tab )|| 
                    (e_.KeyEventArgs.Shift == false && e_.KeyEventArgs.KeyCode == Keys.Return))
                {
                    // Tab or Enter without Shift. For the rows listed here, only leaving C7 moves
                    // on, to C7 of the next row. Example: at row 12, C7, Tab goes to row 13, C7.
                    // Rows not listed in this switch, such as 33 and above, are not handled here.
                    switch(viewIdx.ToString())
                    {
                        
                        case"0":
                        case"1":
                        case"2":
                        case"3":
                        case"4":
                        case"5":
                        case"6":
                        case"8":
                        case"10":
                        case"12":
                        case"15":
                        case"16":
                        case "17":
                        case"18":
                        case"19":
                        case"21":
                        case"22":
                        case "23":
                        case"24":
                        case"25":
                        case"27":
                        case"28":
                        case "29":
                        case"30":
                        case "31":
                            if (e_.FNo == "HTEKIY_D_1_C7")
                            {
                                MoveFieldNo("HTEKIY_D_1_C7", viewIdx + 1);
                                e_.Handled = true;
                            }
                            break;
                        // From C7 on rows 7 and 9, the cursor goes to C3 of rows 8 and 10.
                        case "7":
                        case "9":
                            if (e_.FNo == "HTEKIY_D_1_C7")
                            {
                                MoveFieldNo("HTEKIY_D_1_C3", viewIdx + 1);
                                e_.Handled = true;
                            }
                            break;
                        // From C7 on rows 11, 13 and 14, the cursor goes to C9 of rows 12, 14 and
                        // 15.
                        case"11":
                        case"13":
                        case"14":
                            if (e_.FNo == "HTEKIY_D_1_C7")
                            {
                                MoveFieldNo("HTEKIY_D_1_C9", viewIdx + 1);
                                e_.Handled = true;
                            }
                            break;
                        // From C7 on row 20, the cursor goes to C1 of row 21.
                        case"20":
                            if (e_.FNo == "HTEKIY_D_1_C7")
                            {
                                MoveFieldNo("HTEKIY_D_1_C1", viewIdx + 1);
                                e_.Handled = true;
                            }
                            break;
                        // This case has no field check, so a forward key from any field on row 26
                        // lands on C3 of row 27.
                        case"26":
                            MoveFieldNo("HTEKIY_D_1_C3", viewIdx + 1);
                            e_.Handled = true;
                            break;
                        // From C7 on row 32, the cursor goes to C9 of row 33.
                        case"32":
                            if (e_.FNo == "HTEKIY_D_1_C7")
                            {
                                MoveFieldNo("HTEKIY_D_1_C9", viewIdx + 1);
                                e_.Handled = true;
                            }
                            break;

                    }
                }
                else if (e_.KeyEventArgs.Shift == true && e_.KeyEventArgs.KeyCode == Keys.Tab ||
                    e_.KeyEventArgs.Shift == true && e_.KeyEventArgs.KeyCode == Keys.Return)
                {
                    // Shift+Tab or Shift+Enter walks backwards. For the rows listed together
                    // below, any field goes to C7 of the previous row. The other rows only move
                    // back from one particular field.
                    switch (viewIdx.ToString())
                    {
                        
                        case "0":
                            // Row 0 goes back out of the grid to the header field.
                            MoveFieldNo("HTEKIY_T_1_1_3");
                            e_.Handled = true;
                            break;
                        case "1":
                        case "2":
                        case "3":
                        case "4":
                        case "5":
                        case "6":
                        case "7":
                        case "9":
                        case "11":
                        case "13":
                        case"16":
                        case"17":
                        case"18":
                        case"19":
                        case"20":
                        case"22":
                        case"23":
                        case"24":
                        case"25":
                        case"26":
                        case"28":
                        case"29":
                        case"30":
                        case"31":
                        case"32":
                            MoveFieldNo("HTEKIY_D_1_C7", viewIdx-1);
                            e_.Handled = true;
                            break;
                        // Row 8 moves back only from C3. Example: Shift+Tab at row 8, C3, goes to
                        // row 7, C7.
                        case"8":
                            if (e_.FNo == "HTEKIY_D_1_C3")
                            {
                                MoveFieldNo("HTEKIY_D_1_C7", viewIdx-1);
                                e_.Handled = true;
                            }
                            break;
                        // Row 10 moves back only from C3, to row 9, C7.
                        case"10":
                            if (e_.FNo == "HTEKIY_D_1_C3")
                            {
                                MoveFieldNo("HTEKIY_D_1_C7", viewIdx-1);
                                e_.Handled = true;
                            }
                            break;
                        // Row 12 moves back only from C9.
                        case"12":
                            if (e_.FNo == "HTEKIY_D_1_C9")
                            {
                                MoveFieldNo("HTEKIY_D_1_C7", viewIdx-1);
                                e_.Handled = true;
                            }
                            break;
                        // Rows 14 and 15 move back only from C9, to C7 of rows 13 and 14.
                        case "14":
                        case "15":
                            if (e_.FNo == "HTEKIY_D_1_C9")
                            {
                                MoveFieldNo("HTEKIY_D_1_C7", viewIdx - 1);
                                e_.Handled = true;
                            }                
                            break;
                        // Row 21 moves back only from C1, to row 20, C7.
                        case"21":
                            if (e_.FNo == "HTEKIY_D_1_C1")
                            {
                                MoveFieldNo("HTEKIY_D_1_C7", viewIdx - 1);
                                e_.Handled = true;
                            }
                            break;
                        // Row 27 moves back only from C3.
                        case"27":
                            if (e_.FNo == "HTEKIY_D_1_C3")
                            {
                                MoveFieldNo("HTEKIY_D_1_C7", viewIdx - 1);
                                e_.Handled = true;
                            }
                            break;
                        // Row 33 moves back only from C9, to row 32, C7.
                        case"33":
                            if (e_.FNo == "HTEKIY_D_1_C9")
                            {
                                MoveFieldNo("HTEKIY_D_1_C7", viewIdx - 1);
                                e_.Handled = true;
                            }
                            break;

                    }
                }
                else if (e_.KeyEventArgs.KeyCode == Keys.Down)
                {
                    // Down arrow. For the rows listed together below, any field goes to C7 of the
                    // next row. The remaining cases choose the target by the current field and can
                    // skip rows.
                    switch (viewIdx.ToString())
                    {

                        case "0":
                        case "1":
                        case "2":
                        case "3":
                        case "4":
                        case "5":
                        case "6":
                        case "7":
                        case "9":
                        case "11":
                        case "13":
                        case "16":
                        case "17":
                        case "18":
                        case "19":
                        case "20":
                        case "22":
                        case "23":
                        case "24":
                        case "25":
                        case "26":
                        case "28":
                        case "29":
                        case "30":
                        case "31":
                        case "32":
                            MoveFieldNo("HTEKIY_D_1_C7", viewIdx + 1);
                            e_.Handled = true;
                			break;
                        // Row 8: C3 skips row 9 and lands on C3 of row 10, while C7 goes to row 9.
                        case "8":
                            switch (e_.FNo)
                            {
                                case "HTEKIY_D_1_C3":
                                    MoveFieldNo(e_.FNo, 10);
                                    e_.Handled = true;
                                    break;
                                case "HTEKIY_D_1_C7":
                                    MoveFieldNo(e_.FNo, viewIdx + 1);
                                    e_.Handled = true;
                                    break;
                            }
                            break;
                        // Row 10: C3 goes to C9 of row 12, C6 goes to C6 of row 12, and C7 goes to
                        // row 11.
                        case "10":
                            switch (e_.FNo)
                            {
                                case "HTEKIY_D_1_C3":
                                    MoveFieldNo("HTEKIY_D_1_C9", 12);
                                    e_.Handled = true;
                                    break;
                                case "HTEKIY_D_1_C6":
                                    MoveFieldNo(e_.FNo, 12);
                                    e_.Handled = true;
                                    break;
                                case "HTEKIY_D_1_C7":
                                    MoveFieldNo(e_.FNo, viewIdx + 1);
                                    e_.Handled = true;
                                    break;
                            }
                            break;
                        // Row 12: C9 stays on the same row and moves to C3, C3 and C4 go to C9 of
                        // row 14, C6 goes to C6 of row 14, and C7 goes to row 13.
                        case "12":
                            switch (e_.FNo)
                            {
                                case "HTEKIY_D_1_C9":
                                    MoveFieldNo("HTEKIY_D_1_C3", viewIdx);
                                    e_.Handled = true;
                                    break;
                                case "HTEKIY_D_1_C3":
                                case "HTEKIY_D_1_C4":
                                    MoveFieldNo("HTEKIY_D_1_C9", 14);
                                    e_.Handled = true;
                                    break;
                                case "HTEKIY_D_1_C6":
                                    MoveFieldNo(e_.FNo, 14);
                                    e_.Handled = true;
                                    break;
                                case "HTEKIY_D_1_C7":
                                    MoveFieldNo(e_.FNo, viewIdx + 1);
                                    e_.Handled = true;
                                    break;
                            }
                            break;
                        // Row 14 keeps the current field and moves it down to row 15, whatever
                        // that field is.
                        case "14":
                                MoveFieldNo(e_.FNo, viewIdx + 1);
                                e_.Handled = true;
                                break;
                        // Row 15: C9 jumps to C1 of row 21, C6 to C6 of row 21, and C7 goes to row
                        // 16.
                        case"15":
                            switch (e_.FNo)
                            {
                                case "HTEKIY_D_1_C9":
                                    MoveFieldNo("HTEKIY_D_1_C1", 21);
                                    e_.Handled = true;
                                    break;
                                case "HTEKIY_D_1_C6":
                                    MoveFieldNo(e_.FNo, 21);
                                    e_.Handled = true;
                                    break;
                                case "HTEKIY_D_1_C7":
                                    MoveFieldNo(e_.FNo, viewIdx + 1);
                                    e_.Handled = true;
                                    break;
                            }
                            break;
                        // Row 21: C1 and C2 go to C3 of row 27, C6 goes to C6 of row 31, and C7
                        // goes to row 22.
                        case"21":
                            switch (e_.FNo)
                            {
                                case "HTEKIY_D_1_C1":
                                case "HTEKIY_D_1_C2":
                                    MoveFieldNo("HTEKIY_D_1_C3", 27);
                                    e_.Handled = true;
                                    break;
                                case "HTEKIY_D_1_C6":
                                    MoveFieldNo(e_.FNo, 31);
                                    e_.Handled = true;
                                    break;
                                case "HTEKIY_D_1_C7":
                                    MoveFieldNo(e_.FNo, viewIdx + 1);
                                    e_.Handled = true;
                                    break;
                            }
                            break;
                        // Row 27: C3 goes to C9 of row 33, and C7 goes to row 28.
                        case"27":
                            switch (e_.FNo)
                            {
                                case "HTEKIY_D_1_C3":
                                    MoveFieldNo("HTEKIY_D_1_C9", 33);
                                    e_.Handled = true;
                                    break;
                                case "HTEKIY_D_1_C7":
                                    MoveFieldNo(e_.FNo, viewIdx + 1);
                                    e_.Handled = true;
                                    break;
                            }
                            break;
                        // Covers row 33, every row after it and any unlisted index. From C1 to C5
                        // the cursor goes to C9 of the next row. Example: row 33, C3, goes to row
                        // 34, C9. Other fields are left unhandled.
                        default:
                            switch (e_.FNo)
                            {
                                case "HTEKIY_D_1_C1":
                                case "HTEKIY_D_1_C2":
                                case "HTEKIY_D_1_C3":
                                case "HTEKIY_D_1_C4":
                                case "HTEKIY_D_1_C5":
                                    MoveFieldNo("HTEKIY_D_1_C9", viewIdx + 1);
                                    e_.Handled = true;
                                    break;
                            }
                            break;					
                    }
                }
                else if (e_.KeyEventArgs.KeyCode == Keys.Up)
                {
                    // Up arrow, mostly the reverse of the Down moves above. Row 0 leaves the grid
                    // for the header field, and the listed rows go to C7 of the previous row.
                    switch (viewIdx.ToString())
                    {

                        case "0":
                            MoveFieldNo("HTEKIY_T_1_1_3");
                            e_.Handled = true;
                            break;
                        case "1":
                        case "2":
                        case "3":
                        case "4":
                        case "5":
                        case "6":
                        case "7":
                        case "9":
                        case "11":
                        case "13":
                        case "16":
                        case "17":
                        case "18":
                        case "19":
                        case "20":
                        case "22":
                        case "23":
                        case "24":
                        case "25":
                        case "26":
                        case "28":
                        case "29":
                        case "30":
                        case "31":
                        case "32":
                            MoveFieldNo("HTEKIY_D_1_C7", viewIdx - 1);
                            e_.Handled = true;
                            break;
                        // Row 8: only C3 and C6 are handled, and both go to row 7, C7.
                        case "8":
                            switch(e_.FNo)
                            {
                                case "HTEKIY_D_1_C3":
                                case "HTEKIY_D_1_C6":
                                    MoveFieldNo("HTEKIY_D_1_C7", viewIdx - 1);
                                    e_.Handled = true;
                                    break;
                            }
                            break;
                        // Row 10: C3 goes back to C3 of row 8, and C6 goes to row 9, C7.
                        case "10":
                            switch(e_.FNo)
                            {
                                case "HTEKIY_D_1_C3":
                                    MoveFieldNo(e_.FNo, 8);
                                    e_.Handled = true;
                                    break;
                                case "HTEKIY_D_1_C6":
                                    MoveFieldNo("HTEKIY_D_1_C7", viewIdx - 1);
                                    e_.Handled = true;
                                    break;
                                
                            }
                            break;
                        // Row 12: C9 goes to C3 of row 10, C3 and C4 stay on this row at C9, C6
                        // goes to C6 of row 10, and C7 goes to row 11.
                        case "12":
                            switch(e_.FNo)
                            {
                                case "HTEKIY_D_1_C9":
                                    MoveFieldNo("HTEKIY_D_1_C3", 10);
                                    e_.Handled = true;
                                    break;
                                case "HTEKIY_D_1_C3":
                                case "HTEKIY_D_1_C4":
                                    MoveFieldNo("HTEKIY_D_1_C9", viewIdx);
                                    e_.Handled = true;
                                    break;
                                case "HTEKIY_D_1_C6":
                                    MoveFieldNo(e_.FNo, 10);
                                    e_.Handled = true;
                                    break;
                                case "HTEKIY_D_1_C7":
                                    MoveFieldNo(e_.FNo, viewIdx - 1);
                                    e_.Handled = true;
                                    break;
                            }
                            break;
                        // Row 14: C9 goes to C3 of row 12, C6 goes to C6 of row 12, and C7 goes to
                        // row 13.
                        case "14":  
                            switch(e_.FNo)
                            {
                                case "HTEKIY_D_1_C9":
                                    MoveFieldNo("HTEKIY_D_1_C3", 12);
                                    e_.Handled = true;
                                    break;
                                case "HTEKIY_D_1_C6":
                                    MoveFieldNo(e_.FNo, 12);
                                    e_.Handled = true;
                                    break;
                                case "HTEKIY_D_1_C7":
                                    MoveFieldNo(e_.FNo, viewIdx - 1);
                                    e_.Handled = true;
                                    break;
                            }
                            break;
                        // Row 15: C6, C9 and C7 each keep their field and move up to row 14.
                        case "15":
                            switch(e_.FNo)
                            {
                                case "HTEKIY_D_1_C6":
                                case "HTEKIY_D_1_C9":
                                case "HTEKIY_D_1_C7":
                                    MoveFieldNo(e_.FNo, viewIdx - 1);
                                    e_.Handled = true;	
                                    break;
                            }
                            break;
                        // Row 21: C1 and C2 go to C9 of row 15, C6 goes to C6 of row 15, and C7
                        // goes to row 20.
                        case "21":
                            switch(e_.FNo)
                            {
                                case "HTEKIY_D_1_C1":
                                case "HTEKIY_D_1_C2":
                                    MoveFieldNo("HTEKIY_D_1_C9", 15);
                                    e_.Handled = true;
                                    break;
                                case "HTEKIY_D_1_C6":
                                    MoveFieldNo(e_.FNo, 15);
                                    e_.Handled = true;
                                    break;
                                case "HTEKIY_D_1_C7":
                                    MoveFieldNo("HTEKIY_D_1_C7", viewIdx - 1);
                                    e_.Handled = true;
                                    break;
                            }
                            break;
                        // Row 27: C3 goes to C2 of row 21, and C7 goes to row 26.
                        case"27":
                            switch(e_.FNo)
                            {
                                case "HTEKIY_D_1_C3":
                                    MoveFieldNo("HTEKIY_D_1_C2", 21);
                                    e_.Handled = true;
                                    break;
                                case "HTEKIY_D_1_C7":
                                    MoveFieldNo("HTEKIY_D_1_C7", viewIdx - 1);
                                    e_.Handled = true;
                                    break;
                            }
                            break;
                        // Row 33: C9 goes to C3 of row 27, C7 and C8 go to row 32, C7, and C6 goes
                        // to C6 of row 21.
                        case"33":
                            switch(e_.FNo)
                            {
                                case "HTEKIY_D_1_C9":
                                    MoveFieldNo("HTEKIY_D_1_C3", 27);
                                    e_.Handled = true;
                                    break;
                                case "HTEKIY_D_1_C7":
                                case "HTEKIY_D_1_C8":
                                    MoveFieldNo("HTEKIY_D_1_C7", viewIdx - 1);
                                    e_.Handled = true;
                                    break;
                                case "HTEKIY_D_1_C6":
                                    MoveFieldNo(e_.FNo, 21);
                                    e_.Handled = true;
                                    break;
                            }
                            break;
                        // Rows with no case here, including every row after 33, move up only from
                        // C9, to C1 of the previous row.
                        default:
                            if (e_.FNo == "HTEKIY_D_1_C9")
                            {
                                MoveFieldNo("HTEKIY_D_1_C1", viewIdx - 1);
                                e_.Handled = true;
                            }
                            break;
                    }
                }

             }
            }
            catch
            {
            }
        }



        /// <summary>
        /// Decides which row operations the grid allows for the active row. A fresh RowEditState is
        /// returned unchanged when the cursor is outside the grid rows or an exception is
        /// swallowed.
        /// </summary>
        protected override RowEditState ChangeRowEditStateEx()
        {
            // 初期化処理
            RowEditState re = new RowEditState();

            try
            {

                if (Row is Rows)
            {
                // The same index that navigation uses, so the limits below line up with the fixed
                // rows handled there.
                int ai = GetAllActiveRowIndex();
                // Every row below 33 has a fixed place, so every row operation is turned off.
                // Example: at row 5, delete and insert are both unavailable.
                if (ai < 33)
                {
                    re.IsLength = false;
                    re.IsSide = false;
                    re.IsInsert = false;
                    re.IsCopy = false;
                    re.IsPaste = false;
                    re.IsTop = false;
                    re.IsBottom = false;
                    re.IsDelete = false;
                }
                else if (ai == 33)
                {
                    // Row 33 allows insert, copy, paste, delete, length and bottom, but not side
                    // or top.
                    re.IsLength = true;
                    re.IsSide = false;
                    re.IsInsert = true;
                    re.IsCopy = true;
                    re.IsPaste = true;
                    re.IsTop = false;
                    re.IsBottom = true;
                    re.IsDelete = true;
                }
                else
                {
                    // Rows after 33 fall back to the base rules, replacing the fresh state built
                    // above.
                    re = base.ChangeRowEditStateEx();
                }
            }

            }
            catch
            {
            }

            return re;
        }



        /// <summary>
        /// Opens the search dialog for the active row, then makes the screen reflect whatever the
        /// dialog changed in D.
        /// </summary>
        private void laButton1_Click(object sender, EventArgs e)
        {
            try
            {
            DataRow dr = GetActiveRow();
            // The row's VIEWIDX, cast to int, tells the dialog which row it works on. A non-int
            // value throws, and the empty catch drops the click.
            int viewidx = (int)dr["VIEWIDX"];
            // The using block disposes the dialog after it closes.
            using (Dialog_TekiyoGakuMeisai f = new Dialog_TekiyoGakuMeisai(D,viewidx))
            {
                // Modal, so the recalculation below waits for the dialog to close. The dialog's
                // result is not checked, so the recalculation runs however it was closed.
                f.ShowDialog();

                // The "HTEKIY" recalculation is forced first, so the calculated-cell hook and the
                // re-focus below see the updated values.
                D.ForcedInvokeCalculate("HTEKIY");
                FormMDIBase_CalculatedCell(GetActiveFldNo());
                // Returns the cursor to the same field and row it was on before the dialog opened.
                MoveFieldNo(GetActiveFldNo(), GetActiveRowIndex());
            }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Attached to the form's KeyDown in InitializeComponent.
        /// </summary>
        private void Table_HTEKIY_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.F1 == e.KeyCode)
            {
                // F1 opens the PDF help at the fixed page 392. Every other key is ignored here.
                ShowHelp.ShowPDFHelp(392);
            }
        }

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer-owned components are freed only on an explicit Dispose, not during
			// finalization, and the base always runs afterwards.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}



		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Table_HTEKIY));
            this.rowList1 = new Hand.Fendevio.Lambda.Controls.RowList();
            this.laButton1 = new Hand.Fendevio.Lambda.Controls.laButton(this.components);
            this.laTextBox1 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laTextBox2 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laComboBox1 = new Hand.Fendevio.Lambda.Controls.laComboBox();
            this.laRadioGroup1 = new Hand.Fendevio.Lambda.Controls.laRadioGroup();
            this.laRadioButton1 = new Hand.Fendevio.Lambda.Controls.laRadioButton();
            this.laRadioButton2 = new Hand.Fendevio.Lambda.Controls.laRadioButton();
            this.laComboBox2 = new Hand.Fendevio.Lambda.Controls.laComboBox();
            this.laRadioGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rowList1
            // 
            this.rowList1.AlternatingRowColor = System.Drawing.Color.White;
            this.rowList1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.rowList1.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList1.ColumnCursorHeight = 0;
            this.rowList1.CurrentRowNum = 0;
            this.rowList1.DataRows = null;
            this.rowList1.DesignRowCount = 45;
            this.rowList1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList1.FooterHeight = 1;
            this.rowList1.FooterWidth = 892;
            this.rowList1.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.Paging;
            this.rowList1.HeaderCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.HeaderCells"))));
            this.rowList1.HeaderCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.HeaderCells1"))));
            this.rowList1.HeaderCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.HeaderCells2"))));
            this.rowList1.HeaderCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.HeaderCells3"))));
            this.rowList1.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells"))));
            this.rowList1.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells1"))));
            this.rowList1.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells2"))));
            this.rowList1.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells3"))));
            this.rowList1.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells4"))));
            this.rowList1.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells5"))));
            this.rowList1.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells6"))));
            this.rowList1.HeaderHeight = 81;
            this.rowList1.HeaderWidth = 892;
            this.rowList1.Location = new System.Drawing.Point(1, 1);
            this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells"))));
            this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells1"))));
            this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells2"))));
            this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells3"))));
            this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells4"))));
            this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells5"))));
            this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells6"))));
            this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells7"))));
            this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells8"))));
            this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells"))));
            this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells1"))));
            this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells2"))));
            this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells3"))));
            this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells4"))));
            this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells5"))));
            this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells6"))));
            this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells7"))));
            this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells8"))));
            this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells9"))));
            this.rowList1.Name = "rowList1";
            this.rowList1.RowCursorWidth = 0;
            this.rowList1.ShowColumnCursor = false;
            this.rowList1.ShowRowCursor = false;
            this.rowList1.Size = new System.Drawing.Size(892, 484);
            this.rowList1.TabIndex = 1;
            this.rowList1.Text = "rowList1";
            // 
            // laButton1
            // 
            this.laButton1.AutoSize = true;
            this.laButton1.BackColor = System.Drawing.Color.LightGray;
            this.laButton1.Cell = null;
            this.laButton1.CurrentRecordNum = 0;
            this.laButton1.DataItem = null;
            this.laButton1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.laButton1.Location = new System.Drawing.Point(644, 16);
            this.laButton1.Name = "laButton1";
            this.laButton1.Size = new System.Drawing.Size(228, 29);
            this.laButton1.TabIndex = 2;
            this.laButton1.Text = "措置法条項及び区分番号検索";
            this.laButton1.UseVisualStyleBackColor = true;
            this.laButton1.Click += new System.EventHandler(this.laButton1_Click);
            // 
            // laTextBox1
            // 
            this.laTextBox1.Cell = null;
            this.laTextBox1.CurrentRecordNum = 0;
            this.laTextBox1.DataItem = null;
            this.laTextBox1.IsInput = false;
            this.laTextBox1.Location = new System.Drawing.Point(158, 21);
            this.laTextBox1.Name = "laTextBox1";
            this.laTextBox1.Size = new System.Drawing.Size(100, 20);
            this.laTextBox1.TabIndex = 3;
            // 
            // laTextBox2
            // 
            this.laTextBox2.Cell = null;
            this.laTextBox2.CurrentRecordNum = 0;
            this.laTextBox2.DataItem = null;
            this.laTextBox2.IsInput = false;
            this.laTextBox2.Location = new System.Drawing.Point(274, 138);
            this.laTextBox2.Name = "laTextBox2";
            this.laTextBox2.Size = new System.Drawing.Size(100, 20);
            this.laTextBox2.TabIndex = 4;
            // 
            // laComboBox1
            // 
            this.laComboBox1.Cell = null;
            this.laComboBox1.CurrentRecordNum = 0;
            this.laComboBox1.DataItem = null;
            this.laComboBox1.FormattingEnabled = true;
            this.laComboBox1.IsInput = false;
            this.laComboBox1.IsNoChangeBeforeCalc = false;
            this.laComboBox1.Location = new System.Drawing.Point(12, 16);
            this.laComboBox1.Name = "laComboBox1";
            this.laComboBox1.Size = new System.Drawing.Size(121, 21);
            this.laComboBox1.TabIndex = 5;
            // 
            // laRadioGroup1
            // 
            this.laRadioGroup1.BackColor = System.Drawing.Color.LightGray;
            this.laRadioGroup1.Cell = null;
            this.laRadioGroup1.Controls.Add(this.laRadioButton1);
            this.laRadioGroup1.Controls.Add(this.laRadioButton2);
            this.laRadioGroup1.CurrentRecordNum = 0;
            this.laRadioGroup1.DataItem = null;
            this.laRadioGroup1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.laRadioGroup1.ForeColor = System.Drawing.Color.Black;
            this.laRadioGroup1.IsDBFirstSetting = true;
            this.laRadioGroup1.Location = new System.Drawing.Point(392, 8);
            this.laRadioGroup1.Name = "laRadioGroup1";
            this.laRadioGroup1.RadioButton.Add(this.laRadioButton1);
            this.laRadioGroup1.RadioButton.Add(this.laRadioButton2);
            this.laRadioGroup1.Size = new System.Drawing.Size(223, 29);
            this.laRadioGroup1.TabIndex = 6;
            // 
            // laRadioButton1
            // 
            this.laRadioButton1.Location = new System.Drawing.Point(3, -2);
            this.laRadioButton1.Name = "laRadioButton1";
            this.laRadioButton1.Size = new System.Drawing.Size(104, 24);
            this.laRadioButton1.TabIndex = 0;
            this.laRadioButton1.TabStop = true;
            this.laRadioButton1.Text = "当初提出分";
            this.laRadioButton1.UseVisualStyleBackColor = true;
            // 
            // laRadioButton2
            // 
            this.laRadioButton2.Location = new System.Drawing.Point(127, -2);
            this.laRadioButton2.Name = "laRadioButton2";
            this.laRadioButton2.Size = new System.Drawing.Size(104, 24);
            this.laRadioButton2.TabIndex = 1;
            this.laRadioButton2.TabStop = true;
            this.laRadioButton2.Text = "再提出分";
            this.laRadioButton2.UseVisualStyleBackColor = true;
            // 
            // laComboBox2
            // 
            this.laComboBox2.Cell = null;
            this.laComboBox2.CurrentRecordNum = 0;
            this.laComboBox2.DataItem = null;
            this.laComboBox2.FormattingEnabled = true;
            this.laComboBox2.IsInput = false;
            this.laComboBox2.IsNoChangeBeforeCalc = false;
            this.laComboBox2.Location = new System.Drawing.Point(432, 236);
            this.laComboBox2.Name = "laComboBox2";
            this.laComboBox2.Size = new System.Drawing.Size(121, 21);
            this.laComboBox2.TabIndex = 7;
            // 
            // Table_HTEKIY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(910, 505);
            this.Controls.Add(this.laComboBox2);
            this.Controls.Add(this.laRadioGroup1);
            this.Controls.Add(this.laButton1);
            this.Controls.Add(this.laComboBox1);
            this.Controls.Add(this.laTextBox2);
            this.Controls.Add(this.laTextBox1);
            this.Controls.Add(this.rowList1);
            this.Name = "Table_HTEKIY";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Table_HTEKIY_KeyDown);
            this.Controls.SetChildIndex(this.rowList1, 0);
            this.Controls.SetChildIndex(this.laTextBox1, 0);
            this.Controls.SetChildIndex(this.laTextBox2, 0);
            this.Controls.SetChildIndex(this.laComboBox1, 0);
            this.Controls.SetChildIndex(this.DummyScrollControl, 0);
            this.Controls.SetChildIndex(this.laButton1, 0);
            this.Controls.SetChildIndex(this.laRadioGroup1, 0);
            this.Controls.SetChildIndex(this.laComboBox2, 0);
            this.laRadioGroup1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The grid that DBReDraw binds. Its DesignRowCount sets how many rows CreateInitDBRows
        /// prepares.
        /// </summary>
        private Hand.Fendevio.Lambda.Controls.RowList rowList1;
        /// <summary>
        /// The search button. EnterCell enables it for each cell entered, and its Click opens the
        /// dialog.
        /// </summary>
        private Hand.Fendevio.Lambda.Controls.laButton laButton1;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox1;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox2;
        private Hand.Fendevio.Lambda.Controls.laComboBox laComboBox1;
        private Hand.Fendevio.Lambda.Controls.laRadioGroup laRadioGroup1;
        private Hand.Fendevio.Lambda.Controls.laRadioButton laRadioButton1;
        private Hand.Fendevio.Lambda.Controls.laRadioButton laRadioButton2;
        private Hand.Fendevio.Lambda.Controls.laComboBox laComboBox2;
        #endregion
		#endregion
    }
}
