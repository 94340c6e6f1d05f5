/*
 * Turns a return held in a Lambda.DataManager into the starting data for the next return. It
 * copies, shifts, clears and deletes named fields and detail-table columns, and sets field
 * attributes. Execute is the main path. It reads whether the source is an interim return (code
 * 27), then moves values and month counts, resets totals, changes attributes, rewrites detail
 * tables and deletes fields. It then calls FuhyoProc for the attachment forms and finally writes 1
 * as the return code. OldExecute, NewDataProc and PostExecute make their own independent edits,
 * and the private helpers apply one attribute, deletion or value to many names.
 */
using System;
using System.Data;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Hojin29
{
	/// <summary>
	/// Every member is static and there are no fields, so all state lives in the DataManager passed
	/// in and nothing carries over between calls.
	/// </summary>
	public class ConvertChukan
	{

		#region OLD

		public static void PreExecute1(Lambda.DataManager D)
		{
			try
			{
				bool bPreProc;
				bPreProc = D.IsOldEdition;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Removes H05020_T_2_7_5 through DeleteField, which is a different call from the
		/// DeleteValue used everywhere else in this class. Any exception is passed on to the
		/// caller.
		/// </summary>
		public static void PostExecute(Lambda.DataManager D)
		{
			try
			{
				#region 削除
				D.DeleteField("H05020_T_2_7_5");
				#endregion
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		#endregion

		/// <summary>
		/// Blanks Value and UserValue in every row of the four XBRL tables, but only when XBRLBS
		/// has at least one row. When XBRLBS is empty nothing is touched, even if XBRLPL, XBRLSC or
		/// XBRLSE still hold rows.
		/// </summary>
		public static void NewDataProc(Lambda.DataManager D)
		{
			try
			{
				//XBRL部分は登録をやり直すように変更。
				if ((int)D.T.Tables["XBRLBS"].Rows.Count != 0)
				{
					string ColumnName;
					// Despite the variable's name, each entry is used as a table name, and each of
					// these tables must have both a Value and a UserValue column.
					string[] ColumnNames = { "XBRLBS", "XBRLPL", "XBRLSC", "XBRLSE" };
					
					for (int l1 = 0; l1 < (int)ColumnNames.Length; l1++)
					{
						ColumnName = ColumnNames[l1];
						foreach (DataRow Row2 in D.T.Tables[ColumnName].Rows)
						{
							// BeginEdit and EndEdit group the two writes into a single row edit.
							Row2.BeginEdit();
							Row2["Value"] = string.Empty;
							Row2["UserValue"] = string.Empty;
							Row2.EndEdit();
						}
					}

				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Makes a separate set of edits that does not depend on the interim or final kind. It
		/// changes the attributes of single fields and of H150001's A_C5 column, renames the kubun
		/// codes, clears two H14020 fields and the first 33 HTEKIY1 rows, and empties columns of
		/// the attachment tables.
		/// </summary>
		public static void OldExecute(Lambda.DataManager D)
		{
			try
			{
				D["KZDAIR_T_2_1_13"].A = FieldAttribute.WINDOWCOLOR;
				D["H03010_T_1_2_9"].A = FieldAttribute.INPUT;
				// All seventeen fields get WINDOWCOLOR through one SetAttributes call. The order
				// of names does not matter, because each assignment is independent.
				SetAttributes(D, FieldAttribute.WINDOWCOLOR,
					"H06020_T_2_2_2", "H06260_T_1_2_7", "H06260_T_1_2_8", "H06260_T_2_5_1", "H06260_T_2_5_2",
					"H07010_T_3_1_1", "H07010_T_3_1_2", "H07010_T_3_1_3", "H07010_T_3_1_12", "H07010_T_3_1_5",
					"H07010_T_3_2_1", "H07010_T_3_2_2", "H07010_T_3_2_11", "H07010_T_3_2_4",
					"H07010_T_3_3_2", "H07010_T_3_3_3", "H07010_T_3_3_4");

				// Sets A_C5 to WINDOWCOLOR in every row of H150001, so an empty table gets no
				// change.
				SetColumns(D, "H150001", FieldAttribute.WINDOWCOLOR, "A_C5");

				D["H15000_T_1_1_3"].A = FieldAttribute.INPUT;
				D["KZDAIR_T_5_2_1"].SS = "1";

				//区分の名称変更
				string[] kubunTables = { "H060101", "H060102" };
				foreach (string kubunTable in kubunTables)
				{
					foreach (DataRow cDataRow in D.T.Tables[kubunTable].Rows)
					{
						cDataRow.BeginEdit();
						// The cast requires C1 to hold a string. Only the three texts carrying the
						// (H28.1.1以後) suffix survive, each rewritten to its plain form. Every
						// other value, including one that is already plain or empty, becomes
						// empty. Example: 投(H28.1.1以後) becomes 投, but 投 by itself becomes empty.
						switch ((string)cDataRow["C1"])
						{
							case "配(H28.1.1以後)":
								cDataRow["C1"] = "配";
								break;
							case "投(H28.1.1以後)":
								cDataRow["C1"] = "投";
								break;
							case "割(H28.1.1以後)":
								cDataRow["C1"] = "割";
								break;
							default:
								cDataRow["C1"] = "";
								break;
						}
						cDataRow.EndEdit();
					}
				}

				// Clears these two single fields through DeleteValue before the table work starts.
				D.DeleteValue("H14020_T_1_2_2");
				D.DeleteValue("H14020_T_1_2_3");

				// Select with an empty filter and VIEWIDX as the sort returns all rows ordered by
				// VIEWIDX. The limit of 33 below therefore counts rows in that order, not in
				// storage order.
				DataRow[] drw = D.T.Tables["HTEKIY1"].Select("", "VIEWIDX");
				for (int l1 = 0; l1 < drw.Length; l1++)
				{
					drw[l1].BeginEdit();
					// Only indices 0 to 32 are cleared. Example: with 40 rows, rows 0 to 32 lose
					// C1 to C6 and C9, and rows 33 to 39 are opened and closed unchanged. With 33
					// rows or fewer, every row is cleared.
					if (l1 < 33)
					{
						drw[l1]["C1"] = "";
						drw[l1]["C2"] = "";
						drw[l1]["C3"] = "";
						drw[l1]["C4"] = "";
						drw[l1]["C5"] = "";
						drw[l1]["C6"] = "";
						drw[l1]["C9"] = "";
					}
					drw[l1].EndEdit();
				}

				#region 添付資料

				// In each attachment table, every listed column is set to an empty string in every
				// row. A table with no rows is left as it is.
				SetColumns(D, "HT00371", string.Empty, "C1", "C2", "C3");
				SetColumns(D, "HT00021", string.Empty, "C26", "C27");
				SetColumns(D, "HT00381", string.Empty, "C1", "C16", "C28");
				SetColumns(D, "HT00491", string.Empty, "C1");
				SetColumns(D, "HT00071", string.Empty, "C32");

				foreach (DataRow cDataRow in D.T.Tables["HT00431"].Rows)
				{
					cDataRow.BeginEdit();
					// Only the exact text 建物付属設備 is rewritten, and every other value stays. The
					// cast requires C2 to hold a string.
					if ((string)cDataRow["C2"] == "建物付属設備")
					{
						cDataRow["C2"] = "建物附属設備";
					}
					cDataRow.EndEdit();
				}

				SetColumns(D, "HT00441", string.Empty, "C1");
				SetColumns(D, "HT00461", string.Empty, "C1", "C2");
				SetColumns(D, "HT00181", string.Empty, "C1", "C2");
				SetColumns(D, "HT00191", string.Empty, "C1");
				SetColumns(D, "HT00151", string.Empty, "C1");
				SetColumns(D, "HT00411", string.Empty, "C37", "C38");
				SetColumns(D, "HT00321", string.Empty, "C1", "C2");
				SetColumns(D, "HT00331", string.Empty, "C1", "C44", "C45");
				SetColumns(D, "HT00471", string.Empty, "C1");

				#endregion
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// This is the main conversion step of the carry-forward. Its stages run in order: transfers
		/// and month shifts first, then attribute changes, detail tables, deletions and the attachment
		/// forms. An interim return (申告区分 27) becomes the final return of the same year, half a
		/// year on; a final return becomes the next year's final return, one year on, with its month
		/// counts kept.
		/// </summary>
		public static void Execute(Lambda.DataManager D)
		{
			try
			{
				// The source's kind is read before the last line sets the return type to final.
				bool chukan = D["X_SHINKOKUKBNkubunCD"].I == 27;
				// shift is 6 for an interim return and 0 for a final one. It is used by ShiftMonth
				// and by the C200001 month loop further down.
				int shift = chukan ? 6 : 0;
				D["C06000_T_1_1_4"].SS = "0";

				#region 控除不足
				// Assigns row 9 of C06230 to row 1 for items 2 to 72. It skips every item whose
				// number leaves 1 when divided by 4 (5, 9, 13, …, 69), so 54 items are assigned.
				// Example: l1 = 6 gives C06230_T_1_1_6 the S of C06230_T_1_9_6, and l1 = 5 is
				// skipped.
				for (int l1 = 2; l1 <= 72; l1++)
				{
					if (l1 % 4 == 1)
					{
						continue;
					}
					D["C06230_T_1_1_" + l1].SS = D["C06230_T_1_9_" + l1].S;
				}
				// Items 1 to 9 of row 10 go to row 2 in the same way, and row 12 goes to row 4 in
				// the next loop. The source rows are only read, never cleared here.
				for (int l1 = 1; l1 <= 9; l1++)
				{
					D["C06230_T_1_2_" + l1].SS = D["C06230_T_1_10_" + l1].S;
				}
				for (int l1 = 1; l1 <= 9; l1++)
				{
					D["C06230_T_1_4_" + l1].SS = D["C06230_T_1_12_" + l1].S;
				}
				#endregion

				#region 月数
				// Four groups of month-count fields, with 12, 11, 8 and 5 members, each pass
				// through ShiftMonth. From a final return shift is 0, so each value stays the
				// same, except that anything above 12 is set to 12.
				for (int l1 = 1; l1 <= 12; l1++)
				{
					ShiftMonth(D, "C06430_T_2_3_" + l1, shift);
				}
				for (int l1 = 1; l1 <= 11; l1++)
				{
					ShiftMonth(D, "C06430_T_2_7_" + l1, shift);
				}
				for (int l1 = 1; l1 <= 8; l1++)
				{
					ShiftMonth(D, "C06430_T_5_2_" + l1, shift);
				}
				for (int l1 = 1; l1 <= 5; l1++)
				{
					ShiftMonth(D, "C06430_T_5_6_" + l1, shift);
				}
				#endregion

				// Each of these totals and flags is reset to "0", whatever the source held.
				D["C20000_T_1_1_4"].SS = "0";
				D["H01010_T_11_1_1"].SS = "0";
				D["H04000_T_14_1_1"].SS = "0";
				// Adds the two H07010_T_2_2 fields as decimals and stores the sum as text.
				// Example: 1000 and 250 give "1250". It must run before the deletion stage, which
				// clears both H07010_T_2_2_1 and H07010_T_2_2_2. Placed after it, it would no
				// longer read the source amounts.
				D["H04000_T_8_3_4"].SS = System.Convert.ToString(D["H07010_T_2_2_1"].C + D["H07010_T_2_2_2"].C);
				D["H05010_T_4_1_1"].SS = "0";
				// These three copies read source fields that the deletion list below does not
				// touch. Any copy added here must also run before its source is cleared. Only an
				// interim return's taxes become the 中間申告分; from a final return they start at 0.
				D["H05020_T_1_3_1"].SS = chukan ? D["H01010_T_1_1_16"].S : "0";
				D["H05020_T_1_3_5"].SS = chukan ? D["H01010_T_8_1_11"].S : "0";
				D["H06010_T_1_3_15"].SS = chukan ? D["H01010_T_1_2_1"].S : "0";
				D["H07030_T_1_1_1"].SS = "0";
				D["H16010_T_3_1_1"].SS = "0";
				D["H16010_T_3_1_2"].SS = "0";
				D["H16020_T_3_1_1"].SS = "0";
				D["H16020_T_3_1_2"].SS = "0";
				D["H16040_T_3_1_1"].SS = "0";
				D["H16040_T_3_1_2"].SS = "0";
				D["H16060_T_3_1_1"].SS = "0";
				D["H16060_T_3_1_2"].SS = "0";
				D["K01000_T_1_1_2"].SS = "0";
				D["NKYOTU_T_1_1_1"].SS = "3";
				D["HKANPU_T_4_1_1"].SS = "0";
				D["HTEKIY_T_1_1_3"].SS = "0";

				// The same helper is applied to the return's date fields and to the filing date
				// fields, each passed as year, month and day fields in that order: half a year on
				// from an interim return, one year on from a final return.
				HojinUtility.HalfYearKurikoshi(D, "NKYOTU_T_1_1_4", "NKYOTU_T_1_1_5", "NKYOTU_T_1_1_6", chukan ? 6 : 12);
				HojinUtility.HalfYearKurikoshi(D, "X_TEISYUTSUDAYyy", "X_TEISYUTSUDAYmm", "X_TEISYUTSUDAYdd", chukan ? 6 : 12);

				#region 属性
				// Every field in this list gets FieldAttribute.NONE. Some names here, such as
				// C06230_T_1_2_11 and H01010_T_1_2_3, are also cleared later in the deletion
				// stage. The two stages act on the same field independently, because one sets the
				// attribute and the other calls DeleteValue.
				SetAttributes(D, FieldAttribute.NONE,
					"CIRYOU_T_1_1_1", "CIRYOU_T_1_1_7", "CIRYOU_T_1_1_9",
					"C06230_T_1_2_11",
					"C06230_T_1_6_1", "C06230_T_1_6_2", "C06230_T_1_6_3", "C06230_T_1_6_4", "C06230_T_1_6_5",
					"C06230_T_1_6_6", "C06230_T_1_6_7", "C06230_T_1_6_8", "C06230_T_1_6_9",
					"C06430_T_1_1_2", "C06430_T_1_1_3",
					"C06430_T_3_1_1", "C06430_T_3_1_2", "C06430_T_3_1_3",
					"C06430_T_5_1_1", "C06430_T_5_1_2", "C06430_T_5_1_3", "C06430_T_5_1_4",
					"C06430_T_5_4_2", "C06430_T_5_4_4", "C06430_T_5_4_6", "C06430_T_5_4_8",
					"C06430_T_5_5_1", "C06430_T_5_5_2", "C06430_T_5_5_3",
					"C06430_T_5_8_3", "C06430_T_5_8_5",
					"C06500_T_1_1_1", "C06500_T_1_1_2", "C06500_T_1_1_6", "C06500_T_1_1_9", "C06500_T_1_1_10",
					"C06500_T_1_1_12", "C06500_T_1_1_14", "C06500_T_1_1_17", "C06500_T_1_1_20", "C06500_T_1_1_21",
					"C06500_T_1_1_25", "C06500_T_1_1_26", "C06500_T_1_1_28", "C06500_T_1_1_29", "C06500_T_1_1_30",
					"C06500_T_1_1_31", "C06500_T_1_1_32", "C06500_T_1_1_34",
					"C06520_T_1_1_5", "C06520_T_1_1_10", "C06520_T_1_1_11", "C06520_T_1_2_1", "C06520_T_1_2_4",
					"C06520_T_2_2_1", "C06520_T_2_2_2", "C06520_T_2_2_3", "C06520_T_2_3_1", "C06520_T_2_3_2", "C06520_T_2_3_3",
					"C06522_T_1_2_1", "C06522_T_2_1_4", "C06522_T_2_2_3", "C06522_T_2_2_4", "C06522_T_3_1_4",
					"C06522_T_3_1_5", "C06522_T_3_1_6", "C06522_T_3_2_4", "C06522_T_3_2_5",
					"C06523_T_1_1_1", "C06523_T_1_1_4",
					"C06524_T_1_1_2", "C06524_T_1_1_3", "C06524_T_1_1_4", "C06524_T_1_1_6", "C06524_T_1_1_7",
					"C06524_T_1_1_8", "C06524_T_1_1_10", "C06524_T_1_2_10",
					"C06560_T_1_1_2", "C06560_T_2_4_1", "C06560_T_3_4_1", "C06560_T_4_1_4", "C06560_T_4_2_6",
					"C06900_T_1_2_11", "C06900_T_1_3_1", "C06900_T_1_3_2", "C06900_T_1_3_3", "C06900_T_1_3_4",
					"C06900_T_1_3_5", "C06900_T_1_3_6", "C06900_T_1_3_7", "C06900_T_1_3_8", "C06900_T_1_3_9",
					"C06900_T_2_1_1", "C06900_T_2_2_2", "C06900_T_2_2_3", "C06900_T_2_2_4",
					"C06900_T_2_1_2", "C06900_T_2_1_3", "C06900_T_2_1_4",
					"C06110_T_1_1_1", "C06110_T_1_1_2", "C06110_T_1_1_3", "C06110_T_1_1_4", "C06110_T_1_1_5",
					"C06110_T_1_2_1", "C06110_T_1_2_2",
					"C06110_T_2_1_1", "C06110_T_2_1_2", "C06110_T_2_1_3", "C06110_T_2_1_4", "C06110_T_2_1_5",
					"C06110_T_2_2_1", "C06110_T_2_2_2",
					"C06110_T_3_1_1", "C06110_T_3_2_1", "C06110_T_3_2_2", "C06110_T_3_2_3",
					"C06110_T_3_3_1", "C06110_T_3_3_2", "C06110_T_3_3_3", "C06110_T_3_3_5",
					"CKYOTU_T_1_1_1", "CKYOTU_T_1_1_2", "CKYOTU_T_1_1_3", "CKYOTU_T_1_1_8", "CKYOTU_T_1_1_5",
					"CKYOTU_T_2_1_1", "CKYOTU_T_2_1_2", "CKYOTU_T_2_1_5", "CKYOTU_T_2_1_6",
					"CKYOTU_T_7_1_7", "CKYOTU_T_7_1_8", "CKYOTU_T_7_1_9",
					"DSOUFU_T_1_1_2", "DSOUFU_T_1_1_3", "DSOUFU_T_1_1_4", "DSOUFU_T_1_1_5",
					"H01010_T_1_1_1", "H01010_T_1_1_3", "H01010_T_1_2_3", "H01010_T_2_2_1", "H01010_T_2_2_2",
					"H01010_T_2_2_3", "H01010_T_4_1_2", "H01010_T_4_2_1", "H01010_T_5_2_2", "H01010_T_8_1_3",
					"H01010_T_8_1_7", "H01010_T_8_2_1", "H01010_T_9_2_1", "H01010_T_9_2_2",
					"H01020_T_1_1_1", "H01020_T_1_1_8", "H01020_T_1_2_2",
					"H01020_T_6_3_1", "H01020_T_6_3_2", "H01020_T_6_3_3", "H01020_T_6_3_4", "H01020_T_6_3_5",
					"H01020_T_3_1_3", "H01020_T_4_2_4", "H01020_T_7_1_3", "H01020_T_7_2_1", "H01020_T_8_2_1",
					"H03010_T_1_1_6", "H03010_T_1_1_22", "H03010_T_1_1_24", "H03010_T_1_2_2", "H03010_T_1_2_18",
					"H04000_T_2_2_11", "H04000_T_2_3_18", "H04000_T_2_2_19", "H04000_T_2_2_20", "H04000_T_2_2_23",
					"H04000_T_4_3_13", "H04000_T_4_2_16", "H04000_T_4_2_17", "H04000_T_4_3_18", "H04000_T_4_3_19",
					"H04000_T_4_2_21", "H04000_T_4_2_22", "H04000_T_6_3_4",
					"H05010_T_2_2_1", "H05010_T_2_2_2", "H05010_T_2_2_3", "H05010_T_2_2_7", "H05010_T_2_2_8",
					"H05010_T_2_2_9", "H05010_T_2_3_1", "H05010_T_2_3_2", "H05010_T_2_3_3", "H05010_T_2_3_5",
					"H05010_T_2_3_7", "H05010_T_2_3_8", "H05010_T_2_3_9", "H05010_T_2_4_1", "H05010_T_2_4_2",
					"H05010_T_2_4_3", "H05010_T_2_4_5", "H05010_T_2_4_7", "H05010_T_2_4_8", "H05010_T_2_4_9",
					"H05010_T_2_4_10", "H05010_T_2_4_11", "H05010_T_2_4_12",
					"H05020_T_1_3_2", "H05020_T_2_3_2", "H05020_T_2_3_3", "H05020_T_2_3_4", "H05020_T_3_3_1",
					"H05020_T_3_3_2", "H05020_T_3_3_3", "H05020_T_4_3_5", "H05020_T_6_1_1", "H05020_T_7_1_1",
					"H05020_T_7_1_4",
					"H06010_T_1_1_9", "H06010_T_1_1_10", "H06010_T_1_1_11", "H06010_T_1_1_12",
					"H06010_T_1_2_9", "H06010_T_1_2_10", "H06010_T_1_2_11", "H06010_T_1_2_12",
					"H06010_T_1_3_9", "H06010_T_1_3_10", "H06010_T_1_3_11", "H06010_T_1_3_12",
					"H06020_T_1_1_4", "H06020_T_1_1_5", "H06020_T_1_1_6", "H06020_T_1_1_24", "H06020_T_1_1_27",
					"H06022_T_1_1_1", "H06022_T_1_1_3",
					"H06030_T_1_1_2", "H06030_T_1_1_3",
					"H06040_T_1_1_1", "H06040_T_1_1_2", "H06040_T_1_1_3", "H06040_T_1_1_4",
					"H06042_T_1_1_1", "H06042_T_1_1_2", "H06042_T_2_2_6", "H06042_T_2_3_6", "H06042_T_2_5_6",
					"H06042_T_2_9_6", "H06042_T_2_8_8",
					"H06310_T_1_1_2", "H06310_T_1_1_6", "H06310_T_1_1_32",
					"H06510_T_1_1_2", "H06510_T_1_2_1", "H06510_T_2_3_6", "H06510_T_2_3_7",
					"H06320_T_1_1_21", "H06320_T_1_1_25", "H06320_T_1_1_3", "H06320_T_1_1_4",
					"H06330_T_2_1_2", "H06330_T_2_1_3", "H06330_T_2_1_4", "H06330_T_2_2_1",
					"H06340_T_1_4_9", "H06340_T_2_4_8",
					"H06090_T_1_1_3", "H06090_T_1_1_12", "H06090_T_1_1_22",
					"H06170_T_1_2_6", "H06170_T_1_3_2", "H06170_T_1_3_3", "H06170_T_1_3_4", "H06170_T_1_3_5",
					"H06260_T_1_4_2", "H06260_T_2_4_4", "H06260_T_2_4_5", "H06260_T_1_4_7", "H06260_T_5_2_9",
					"H06260_T_6_2_6", "H06260_T_6_2_8", "H06260_T_7_1_1",
					"H06490_T_1_1_3", "H06490_T_1_1_4", "H06490_T_1_1_8",
					"H06520_T_1_1_2", "H06520_T_1_1_4", "H06520_T_1_1_5", "H06520_T_1_1_9",
					"H06200_T_1_2_2", "H06200_T_1_4_2", "H06200_T_2_4_1", "H06200_T_3_4_1", "H06200_T_4_1_6",
					"H06200_T_4_2_4",
					"H06201_T_2_1_11", "H06201_T_2_2_11", "H06201_T_2_3_11",
					"H06500_T_1_1_2", "H06500_T_1_1_3", "H06500_T_1_1_4", "H06500_T_1_1_5", "H06500_T_1_1_6",
					"H06500_T_1_1_8",
					"H07010_T_2_1_3", "H07010_T_2_2_1", "H07010_T_3_3_20",
					"H07020_T_1_2_3", "H07020_T_2_2_1",
					"H07030_T_1_2_5", "H07030_T_1_3_1",
					"H08000_T_1_1_1", "H08000_T_1_1_8", "H08000_T_1_1_11", "H08000_T_1_1_16",
					"H08000_T_1_2_1", "H08000_T_1_2_7", "H08000_T_1_2_11", "H08000_T_1_2_17",
					"H11012_T_1_1_5", "H11012_T_1_2_1", "H11012_T_1_2_2", "H11012_T_2_1_7",
					"H15000_T_1_1_4", "H15000_T_1_1_6", "H15000_T_1_1_7",
					"H1601_D_1_C20", "H1601_D_1_C33", "H1601_D_1_C34", "H1601_D_1_C38", "H1601_D_1_C40",
					"H1601_D_1_C41", "H1601_D_1_C55", "H1601_D_1_C60",
					"H16080_T_1_1_10", "H16080_T_1_1_11", "H16080_T_1_1_16",
					"H16080_T_1_2_10", "H16080_T_1_2_11", "H16080_T_1_2_16",
					"H16080_T_1_3_10", "H16080_T_1_3_11", "H16080_T_1_3_16",
					"H16080_T_1_4_10", "H16080_T_1_4_11", "H16080_T_1_4_16",
					"H16080_T_1_5_10", "H16080_T_1_5_11", "H16080_T_1_5_16",
					"H16080_T_1_6_2", "H16080_T_1_6_3",
					"H16080_T_1_1_13", "H16080_T_1_1_14", "H16080_T_1_2_13", "H16080_T_1_2_14",
					"H16080_T_1_3_13", "H16080_T_1_3_14", "H16080_T_1_4_13", "H16080_T_1_4_14",
					"H16080_T_1_5_13", "H16080_T_1_5_14", "H16080_T_1_6_5", "H16080_T_1_6_6",
					"HKANPU_T_1_1_6", "HKANPU_T_1_1_7", "HKANPU_T_1_1_8", "HKANPU_T_1_1_10", "HKANPU_T_1_1_11",
					"HKANPU_T_1_1_12", "HKANPU_T_2_1_1", "HKANPU_T_2_1_2", "HKANPU_T_3_1_6", "HKANPU_T_3_1_7",
					"HKANPU_T_3_1_8",
					"HSAIEK_T_1_1_17", "HSAIEK_T_1_1_19", "HSAIEK_T_1_1_20", "HSAIEK_T_1_1_21",
					"H16100_T_1_1_10", "H16100_T_1_1_11", "H16100_T_1_2_10", "H16100_T_1_2_11",
					"H16100_T_1_3_10", "H16100_T_1_3_11", "H16100_T_1_4_10", "H16100_T_1_4_11",
					"H16100_T_1_5_10", "H16100_T_1_5_11", "H16100_T_1_6_2", "H16100_T_1_6_3",
					"K01000_T_1_1_11", "K01000_T_1_1_12",
					"KZDAIR_T_1_1_10", "KZDAIR_T_1_1_11", "KZDAIR_T_1_1_16", "KZDAIR_T_1_1_17", "KZDAIR_T_1_1_18",
					"KZDAIR_T_1_1_5", "KZDAIR_T_1_1_6", "KZDAIR_T_1_1_7", "KZDAIR_T_1_1_8", "KZDAIR_T_1_1_9",
					"KZDAIR_T_2_1_6", "KZDAIR_T_2_1_7", "KZDAIR_T_2_1_8", "KZDAIR_T_2_1_9", "KZDAIR_T_2_1_10",
					"KZDAIR_T_5_2_3", "KZDAIR_T_5_2_4", "KZDAIR_T_5_2_5", "KZDAIR_T_5_2_7", "KZDAIR_T_5_2_8",
					"KZDAIR_T_5_2_9",
					"KZTMP1_T_1_1_14", "KZTMP1_T_1_1_15", "KZTMP1_T_1_1_16", "KZTMP1_T_1_1_17", "KZTMP1_T_1_1_18",
					"KZTMP1_T_1_1_19", "KZTMP1_T_1_1_20", "KZTMP1_T_1_1_21", "KZTMP1_T_1_1_22", "KZTMP1_T_1_1_23",
					"KZTMP1_T_1_1_24", "KZTMP1_T_1_1_25", "KZTMP1_T_1_1_26", "KZTMP1_T_1_1_27", "KZTMP1_T_1_1_30",
					"KZTMP1_T_1_1_31", "KZTMP1_T_1_1_32", "KZTMP1_T_1_1_33", "KZTMP1_T_1_1_34", "KZTMP1_T_1_1_39",
					"KZTMP2_T_1_1_14", "KZTMP2_T_1_1_15", "KZTMP2_T_1_1_16", "KZTMP2_T_1_1_17", "KZTMP2_T_1_1_18",
					"KZTMP2_T_1_1_19", "KZTMP2_T_1_1_20", "KZTMP2_T_1_1_21", "KZTMP2_T_1_1_22", "KZTMP2_T_1_1_23",
					"KZTMP2_T_1_1_24", "KZTMP2_T_1_1_25", "KZTMP2_T_1_1_26", "KZTMP2_T_1_1_27", "KZTMP2_T_1_1_30",
					"KZTMP2_T_1_1_31", "KZTMP2_T_1_1_32", "KZTMP2_T_1_1_33", "KZTMP2_T_1_1_34", "KZTMP2_T_1_1_39",
					"LITRAN_T_2_6_4", "LITRAN_T_2_6_5", "LITRAN_T_2_6_6", "LITRAN_T_2_6_17", "LITRAN_T_2_6_9",
					"LITRAN_T_2_6_13");

				// These three fields get INPUT. None of them is in the NONE list above, so
				// swapping the two calls would not change their result.
				SetAttributes(D, FieldAttribute.INPUT,
					"H01010_T_1_2_4", "H01020_T_1_2_3", "H05020_T_1_3_4");
				#endregion

				#region 明細
				// In each C060001 row, six column pairs are merged by adding the second column
				// into the first, and the second column keeps its value. Example: C34 = 100 and
				// C37 = 40 leave C34 = 140 and C37 = 40. The casts require all twelve columns to
				// hold decimals in every row.
				foreach (DataRow cDataRow in D.T.Tables["C060001"].Rows)
				{
					cDataRow.BeginEdit();
					cDataRow["C34"] = (decimal)cDataRow["C34"] + (decimal)cDataRow["C37"];
					cDataRow["C41"] = (decimal)cDataRow["C41"] + (decimal)cDataRow["C42"];
					cDataRow["C109"] = (decimal)cDataRow["C109"] + (decimal)cDataRow["C114"];
					cDataRow["C110"] = (decimal)cDataRow["C110"] + (decimal)cDataRow["C115"];
					cDataRow["C111"] = (decimal)cDataRow["C111"] + (decimal)cDataRow["C116"];
					cDataRow["C165"] = (decimal)cDataRow["C165"] + (decimal)cDataRow["C167"];
					cDataRow.EndEdit();
				}
				// The listed value columns are then set to 0 and the attribute columns to NONE. No
				// column written or read by the merge above is in this zero list, so the merged
				// sums survive.
				SetColumns(D, "C060001", 0,
					"C30", "C31", "C32", "C35", "C44", "C107", "C112", "C118", "C119", "C120", "C126",
					"C164", "C166", "C168", "C173", "C174", "C175", "C176", "C177", "C178", "C180", "C181",
					"C308", "C313", "C314", "C315", "C316");
				SetColumns(D, "C060001", FieldAttribute.NONE,
					"A_C28", "A_C38", "A_C39", "A_C40", "A_C43", "A_C47", "A_C49", "A_C50", "A_C59", "A_C61",
					"A_C62", "A_C63", "A_C64", "A_C93", "A_C94", "A_C95", "A_C96", "A_C97", "A_C98", "A_C103",
					"A_C114", "A_C115", "A_C116", "A_C161", "A_C125", "A_C159", "A_C210", "A_C306", "A_C307",
					"A_C310", "A_C311", "A_C312", "A_C325", "A_C704", "A_C705", "A_C706", "A_C707", "A_C708",
					"A_C709", "A_C714", "A_C721");

				// Each of these seven detail tables gets the same pair of calls: its numeric
				// columns go to 0, then one text column goes to empty.
				SetColumns(D, "C065301", 0, "C4");
				SetColumns(D, "C065301", string.Empty, "C5");
				SetColumns(D, "C065321", 0, "C3");
				SetColumns(D, "C065321", string.Empty, "C6");
				SetColumns(D, "C065322", 0, "C3", "C4");
				SetColumns(D, "C065322", string.Empty, "C7");
				SetColumns(D, "C065401", 0, "C4", "C5");
				SetColumns(D, "C065401", string.Empty, "C6");
				SetColumns(D, "C065402", 0, "C4", "C5");
				SetColumns(D, "C065402", string.Empty, "C6");
				SetColumns(D, "C065501", 0, "C13");
				SetColumns(D, "C065501", string.Empty, "C14");
				SetColumns(D, "C065502", 0, "C13");
				SetColumns(D, "C065502", string.Empty, "C14");

				// C200001 first merges two column pairs the same way as C060001, then works
				// through eight month slots in each row.
				foreach (DataRow cDataRow in D.T.Tables["C200001"].Rows)
				{
					cDataRow.BeginEdit();
					cDataRow["C35"] = (decimal)cDataRow["C35"] + (decimal)cDataRow["C37"];
					cDataRow["C41"] = (decimal)cDataRow["C41"] + (decimal)cDataRow["C42"];
					// Slot l1, from 0 to 7, uses four column groups spaced 8 apart: text C57+l1,
					// month count C65+l1, count C73+l1 and amount C81+l1. Example: l1 = 0 uses
					// C57, C65, C73 and C81, and l1 = 7 uses C64, C72, C80 and C88.
					for (int l1 = 0; l1 < 8; l1++)
					{
						string monthColumn = "C" + (65 + l1);
						// A slot has content when its text is not empty or any of its three
						// numbers is not zero. The casts require a string, two ints and a decimal
						// in these columns.
						bool hasValue = (string)cDataRow["C" + (57 + l1)] != string.Empty
							|| (int)cDataRow[monthColumn] != 0
							|| (int)cDataRow["C" + (73 + l1)] != 0
							|| (decimal)cDataRow["C" + (81 + l1)] != 0M;
						// A month count that has any content in its row is moved forward by shift
						// (six from an interim return, none from a final one), and one with no
						// content at all becomes 0. Example: 4 becomes 10, and 9 becomes 15, which
						// the next step caps at 12.
						cDataRow[monthColumn] = hasValue ? (int)cDataRow[monthColumn] + shift : 0;
						if ((int)cDataRow[monthColumn] > 12)
						{
							cDataRow[monthColumn] = 12;
						}
					}
					cDataRow.EndEdit();
				}
				// With the month slots done, these columns are zeroed and the attribute columns
				// set to NONE. None of C57 to C88 is among them.
				SetColumns(D, "C200001", 0,
					"C32", "C33", "C36", "C44", "C103", "C112", "C309", "C310");
				SetColumns(D, "C200001", FieldAttribute.NONE,
					"A_C30", "A_C31", "A_C38", "A_C40", "A_C43", "A_C47", "A_C49", "A_C97", "A_C98", "A_C99",
					"A_C100", "A_C101", "A_C102", "A_C218", "A_C307", "A_C308");

				// Reads HTEKIY1 again in VIEWIDX order. Only the first 33 rows get NONE on A_C3
				// and A_C7, but C7 is set to 0 in every row.
				DataRow[] drw = D.T.Tables["HTEKIY1"].Select("", "VIEWIDX");
				for (int l1 = 0; l1 < drw.Length; l1++)
				{
					drw[l1].BeginEdit();
					if (l1 < 33)
					{
						drw[l1]["A_C3"] = FieldAttribute.NONE;
						drw[l1]["A_C7"] = FieldAttribute.NONE;
					}
					drw[l1]["C7"] = 0;
					drw[l1].EndEdit();
				}

				// The remaining single-table calls follow the same pattern. Text columns go to
				// empty, value columns to 0, and attribute columns to NONE.
				SetColumns(D, "CJIGYO1", FieldAttribute.NONE, "A_C8", "A_C9", "A_C10");

				SetColumns(D, "H040001", string.Empty, "C1", "C4");
				SetColumns(D, "H040001", 0, "C3", "C5");
				SetColumns(D, "H040002", string.Empty, "C1", "C4");
				SetColumns(D, "H040002", 0, "C3", "C5");

				// A row whose C3 amount is exactly 0 has its C2 text cleared. Rows with any other
				// amount are never put into edit.
				foreach (DataRow cDataRow in D.T.Tables["H050101"].Rows)
				{
					if ((decimal)cDataRow["C3"] == 0M)
					{
						cDataRow.BeginEdit();
						cDataRow["C2"] = string.Empty;
						cDataRow.EndEdit();
					}
				}

				SetColumns(D, "H060102", FieldAttribute.NONE, "A_C7");

				SetColumns(D, "H060231", 0,
					"C5", "C6", "C7", "C8", "C9", "C11", "C12", "C13", "C14", "C16", "C18", "C19", "C20",
					"C21", "C22", "C25", "C26", "C27", "C28", "C29", "C30", "C31", "C32", "C33", "C35", "C36",
					"C37", "C38", "C39", "C40", "C41", "C205", "C206", "C207", "C211", "C212", "C214", "C218",
					"C405", "C406", "C407", "C408", "C410", "C411", "C412", "C413", "C415", "C428", "C429",
					"C432", "C445", "C446", "C449", "C450", "C451", "C453", "C454", "C457", "C459", "C472",
					"C473");
				SetColumns(D, "H060231", FieldAttribute.NONE,
					"A_C10", "A_C17", "A_C208", "A_C210", "A_C216", "A_C217", "A_C219", "A_C220", "A_C409",
					"A_C414", "A_C430", "A_C431", "A_C447", "A_C448", "A_C452", "A_C455", "A_C456", "A_C458",
					"A_C474", "A_C475");

				// Tables such as H110121, H150001 and H160602 only get zeros, and H060401,
				// H060421, H060431 and H080201 only get NONE.
				SetColumns(D, "H060311", 0, "C3");
				SetColumns(D, "H060311", FieldAttribute.NONE, "A_C6", "A_C7");
				SetColumns(D, "H060401", FieldAttribute.NONE, "A_C22", "A_C28", "A_C33");
				SetColumns(D, "H060421", FieldAttribute.NONE, "A_C10", "A_C13");
				SetColumns(D, "H060431", FieldAttribute.NONE, "A_C12", "A_C15", "A_C19", "A_C21", "A_C23");
				SetColumns(D, "H080201", FieldAttribute.NONE, "A_C16", "A_C26", "A_C27", "A_C30", "A_C31");
				SetColumns(D, "H110101", 0, "C10");
				SetColumns(D, "H110101", FieldAttribute.NONE, "A_C24");
				SetColumns(D, "H110121", 0, "C2", "C3", "C4", "C5", "C6", "C8", "C10");
				SetColumns(D, "H140401", 0, "C18", "C21");
				SetColumns(D, "H140401", FieldAttribute.NONE, "A_C28", "A_C29", "A_C30", "A_C32", "A_C33", "A_C34");
				SetColumns(D, "H150001", 0, "C2", "C3", "C5");
				SetColumns(D, "H160101", 0, "C21", "C22", "C61", "C64");
				SetColumns(D, "H160101", FieldAttribute.NONE,
					"A_C20", "A_C32", "A_C33", "A_C34", "A_C38", "A_C39", "A_C40", "A_C41", "A_C44", "A_C55", "A_C60");
				SetColumns(D, "H160201", 0, "C21", "C22", "C67", "C70");
				SetColumns(D, "H160201", FieldAttribute.NONE,
					"A_C20", "A_C33", "A_C34", "A_C38", "A_C39", "A_C40", "A_C41", "A_C42", "A_C43", "A_C44",
					"A_C46", "A_C47", "A_C61", "A_C66");
				SetColumns(D, "H160401", 0, "C38", "C39", "C44", "C61", "C64");
				SetColumns(D, "H160401", FieldAttribute.NONE, "A_C37", "A_C45", "A_C55", "A_C60");
				SetColumns(D, "H160601", 0, "C7");
				SetColumns(D, "H160601", FieldAttribute.NONE, "A_C8", "A_C9", "A_C10", "A_C11", "A_C14");
				SetColumns(D, "H160602", 0, "C5");
				SetColumns(D, "H160901", 0, "C11", "C12", "C19", "C24", "C36");
				SetColumns(D, "H160901", FieldAttribute.NONE, "A_C16", "A_C17", "A_C35");
				#endregion

				#region 削除
				// This is the deletion stage, where each name goes to DeleteValue in list order.
				// Any copy or sum that reads one of these fields has to stay above this point, as
				// the H04000_T_8_3_4 sum does.
				DeleteValues(D,
					"C06230_T_1_2_11",
					"C06500_T_1_1_3", "C06500_T_1_1_4", "C06500_T_1_1_8", "C06500_T_1_1_13", "C06500_T_1_1_19",
					"C06500_T_1_1_21", "C06500_T_1_1_22", "C06500_T_1_1_26", "C06500_T_1_1_35",
					"C06500_T_1_2_1", "C06500_T_1_2_2", "C06500_T_1_2_4", "C06500_T_1_2_5", "C06500_T_1_2_6",
					"C06522_T_2_1_1", "C06522_T_2_1_2", "C06522_T_2_1_3",
					"C06522_T_3_1_1", "C06522_T_3_1_2", "C06522_T_3_1_3", "C06522_T_3_1_7", "C06522_T_3_1_8",
					"C06522_T_3_1_9", "C06522_T_3_2_1", "C06522_T_3_2_2", "C06522_T_3_2_3",
					"C06523_T_2_2_4", "C06523_T_2_2_5", "C06523_T_2_2_7",
					"C06524_T_1_1_9",
					"C06530_T_1_1_2", "C06530_T_1_2_1",
					"C06530_T_2_1_1", "C06530_T_2_1_2", "C06530_T_2_1_3", "C06530_T_2_1_4", "C06530_T_2_1_5",
					"C06530_T_2_1_7", "C06530_T_2_1_8", "C06530_T_2_1_9",
					"C06530_T_2_2_1", "C06530_T_2_2_2", "C06530_T_2_2_3", "C06530_T_2_2_4", "C06530_T_2_2_5",
					"C06530_T_2_2_6", "C06530_T_2_2_7",
					"C06560_T_1_1_1", "C06560_T_4_1_2", "C06560_T_4_1_3", "C06560_T_4_1_5",
					"C06560_T_6_1_1", "C06560_T_6_2_1", "C06560_T_6_2_2",
					"CKYOTU_T_1_1_6", "CKYOTU_T_2_1_3", "CKYOTU_T_2_1_4",
					"H01010_T_1_1_5", "H01010_T_1_1_6", "H01010_T_1_1_10", "H01010_T_1_1_12", "H01010_T_1_2_3",
					"H01010_T_4_2_20", "H01010_T_4_2_21", "H01010_T_4_2_22",
					"H01010_T_3_1_1", "H01010_T_3_1_2", "H01010_T_3_1_3",
					"H01010_T_4_1_2", "H01010_T_8_1_7", "H01010_T_8_1_8",
					"H01020_T_1_1_10", "H01020_T_1_1_11", "H01020_T_1_1_13", "H01020_T_1_1_15", "H01020_T_1_2_2",
					"H01020_T_3_2_20", "H01020_T_3_2_21", "H01020_T_3_2_22",
					"H01020_T_2_1_1", "H01020_T_2_1_2", "H01020_T_2_2_1", "H01020_T_3_1_3",
					"H01020_T_7_1_3", "H01020_T_7_1_4", "H01020_T_7_2_2",
					"H04000_T_1_1_1", "H04000_T_1_3_1", "H04000_T_1_3_2", "H04000_T_10_3_1", "H04000_T_10_3_5",
					"H04000_T_2_2_10", "H04000_T_2_3_7", "H04000_T_4_3_5", "H04000_T_6_2_5", "H04000_T_6_3_2",
					"H04000_T_6_3_6", "H04000_T_4_2_16", "H04000_T_4_2_17", "H04000_T_4_3_18", "H04000_T_4_3_19",
					"H04000_T_4_2_21", "H04000_T_4_2_22", "H04000_T_15_3_1", "H04000_T_15_3_2", "H04000_T_6_3_4",
					"H04000_T_8_3_1",
					"H05010_T_1_3_1", "H05010_T_1_3_2", "H05010_T_1_4_1", "H05010_T_1_4_2");

				//金額のない行の区分を削除
				int[] checkNo = { 3, 4, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 };
				// checkNo and the deleted field are paired by position, not by number. Entry l1
				// checks H05010_T_3_2_{checkNo[l1]} and, if its C is exactly 0, deletes
				// H05010_T_3_1_{l1+1}. Example: l1 = 2 checks H05010_T_3_2_6 and deletes
				// H05010_T_3_1_3. The 21 entries cover H05010_T_3_1_1 to _21. The T_3_2 amounts
				// are not in any deletion list, so they are still there to be read.
				for (int l1 = 0; l1 < checkNo.Length; l1++)
				{
					if (D["H05010_T_3_2_" + checkNo[l1]].C == 0M)
					{
						D.DeleteValue("H05010_T_3_1_" + (l1 + 1));
					}
				}

				// After the T_3_1 kubun fields are decided, the T_3_3 and T_3_4 rows are cleared
				// outright, each skipping item 5. Further H05020 to H11012 fields follow.
				DeleteValues(D,
					"H05010_T_3_3_1", "H05010_T_3_3_2", "H05010_T_3_3_3", "H05010_T_3_3_4", "H05010_T_3_3_6",
					"H05010_T_3_3_7", "H05010_T_3_3_8", "H05010_T_3_3_9", "H05010_T_3_3_10", "H05010_T_3_3_11",
					"H05010_T_3_3_12", "H05010_T_3_3_13", "H05010_T_3_3_14", "H05010_T_3_3_15", "H05010_T_3_3_16",
					"H05010_T_3_3_17", "H05010_T_3_3_18", "H05010_T_3_3_19", "H05010_T_3_3_20", "H05010_T_3_3_21",
					"H05010_T_3_3_22", "H05010_T_3_3_23", "H05010_T_3_3_24",
					"H05010_T_3_4_1", "H05010_T_3_4_2", "H05010_T_3_4_3", "H05010_T_3_4_4", "H05010_T_3_4_6",
					"H05010_T_3_4_7", "H05010_T_3_4_8", "H05010_T_3_4_9", "H05010_T_3_4_10", "H05010_T_3_4_11",
					"H05010_T_3_4_12", "H05010_T_3_4_13", "H05010_T_3_4_14", "H05010_T_3_4_15", "H05010_T_3_4_16",
					"H05010_T_3_4_17", "H05010_T_3_4_18", "H05010_T_3_4_19", "H05010_T_3_4_20", "H05010_T_3_4_21",
					"H05010_T_3_4_22", "H05010_T_3_4_23", "H05010_T_3_4_24",
					"H05020_T_1_4_5", "H05020_T_1_5_5", "H05020_T_1_6_5",
					"H05020_T_2_4_6", "H05020_T_2_5_6", "H05020_T_2_6_6",
					"H05020_T_3_4_5", "H05020_T_3_5_5", "H05020_T_3_6_5",
					"H05020_T_4_4_5", "H05020_T_4_5_5", "H05020_T_4_6_5",
					"H05020_T_5_4_1", "H05020_T_5_4_2", "H05020_T_5_4_3", "H05020_T_5_4_4",
					"H05020_T_5_5_1", "H05020_T_5_5_2", "H05020_T_5_5_3", "H05020_T_5_5_4",
					"H05020_T_5_6_1", "H05020_T_5_6_2", "H05020_T_5_6_3", "H05020_T_5_6_4",
					"H05020_T_6_3_5",
					"H05020_T_6_4_1", "H05020_T_6_4_2", "H05020_T_6_4_3", "H05020_T_6_4_4", "H05020_T_6_4_5", "H05020_T_6_4_6",
					"H05020_T_6_5_1", "H05020_T_6_5_2", "H05020_T_6_5_3", "H05020_T_6_5_4", "H05020_T_6_5_5", "H05020_T_6_5_6",
					"H05020_T_6_6_1", "H05020_T_6_6_2", "H05020_T_6_6_3", "H05020_T_6_6_4", "H05020_T_6_6_5", "H05020_T_6_6_6",
					"H05020_T_7_1_3",
					"H06010_T_1_1_8", "H06010_T_1_2_8",
					"H06020_T_1_1_7", "H06020_T_1_1_8", "H06020_T_1_1_9", "H06020_T_1_1_24",
					"H06020_T_2_2_1", "H06020_T_2_2_2", "H06020_T_2_2_3", "H06020_T_2_2_4", "H06020_T_2_2_5",
					"H06020_T_2_2_6", "H06020_T_2_2_7", "H06020_T_2_2_8", "H06020_T_2_2_9", "H06020_T_2_2_10",
					"H06020_T_2_2_11", "H06020_T_2_2_12",
					"H06020_T_2_3_1", "H06020_T_2_3_2", "H06020_T_2_3_3", "H06020_T_2_3_4", "H06020_T_2_3_5",
					"H06020_T_2_3_6", "H06020_T_2_3_7", "H06020_T_2_3_8", "H06020_T_2_3_9", "H06020_T_2_3_10",
					"H06020_T_2_3_11", "H06020_T_2_3_12",
					"H06020_T_3_2_1", "H06020_T_3_2_2", "H06020_T_3_2_3", "H06020_T_3_2_4", "H06020_T_3_2_5",
					"H06020_T_3_2_6", "H06020_T_3_2_7", "H06020_T_3_2_8", "H06020_T_3_2_9",
					"H06020_T_3_3_1", "H06020_T_3_3_2", "H06020_T_3_3_3", "H06020_T_3_3_4", "H06020_T_3_3_5",
					"H06020_T_3_3_6", "H06020_T_3_3_7", "H06020_T_3_3_8", "H06020_T_3_3_9",
					"H06022_T_1_1_9", "H06022_T_2_2_5",
					"H06520_T_2_4_1",
					"H07010_T_2_2_1", "H07010_T_2_2_2",
					"H08000_T_1_1_2", "H08000_T_1_1_3", "H08000_T_1_2_2", "H08000_T_2_1_2", "H08000_T_2_2_2",
					"H08000_T_2_6_2",
					"H11012_T_1_1_1");

				//平成29年4月より前に開始する事業年度
				if (D["X_JIGYONENDOFROMyy"].I <= 29)
				{
					// The two H11012_T_3_1 fields are deleted for a start in an earlier year, or
					// in year 29 before month 4. Example: 29/3 and 28/10 delete them. 29/4 keeps
					// them, and any year above 29 fails the outer test and keeps them too.
					if (D["X_JIGYONENDOFROMyy"].I != 29 || D["X_JIGYONENDOFROMmm"].I < 4)
					{
						D.DeleteValue("H11012_T_3_1_1");
						D.DeleteValue("H11012_T_3_1_2");
					}
				}

				// The last deletion list runs whatever the year check decided.
				DeleteValues(D,
					"H11020_T_1_1_1", "H11020_T_1_1_2", "H11020_T_1_1_4", "H11020_T_1_1_5",
					"H11020_T_1_2_1", "H11020_T_1_2_2", "H11020_T_1_2_4",
					"H16080_T_1_1_12", "H16080_T_1_2_12", "H16080_T_1_3_12", "H16080_T_1_4_12", "H16080_T_1_5_12",
					"H16080_T_1_6_1", "H16080_T_1_6_4",
					"H16100_T_2_1_1", "H16100_T_2_1_2", "H16100_T_2_1_3", "H16100_T_2_1_4", "H16100_T_2_1_5",
					"H16100_T_2_2_1", "H16100_T_2_2_2", "H16100_T_2_2_3", "H16100_T_2_2_4", "H16100_T_2_2_6",
					"HKANPU_T_1_1_2", "HKANPU_T_1_1_3", "HKANPU_T_1_1_4",
					"HKANPU_T_2_1_3", "HKANPU_T_2_1_4", "HKANPU_T_2_1_6", "HKANPU_T_2_1_7", "HKANPU_T_2_1_8",
					"HKANPU_T_2_1_9", "HKANPU_T_2_1_10", "HKANPU_T_2_1_11", "HKANPU_T_2_1_13",
					"HKANPU_T_3_1_2", "HKANPU_T_3_1_3", "HKANPU_T_3_1_4", "HKANPU_T_5_1_4",
					"K01000_T_1_1_18",
					"KZDAIR_T_1_1_2", "KZDAIR_T_1_1_3", "KZDAIR_T_1_1_4",
					"KZDAIR_T_2_1_3", "KZDAIR_T_2_1_4", "KZDAIR_T_2_1_5",
					"KZTMP1_T_1_1_36", "KZTMP1_T_1_1_37", "KZTMP1_T_1_1_38",
					"KZTMP2_T_1_1_36", "KZTMP2_T_1_1_37", "KZTMP2_T_1_1_38",
					"LITRAN_T_2_1_15", "LITRAN_T_2_2_15", "LITRAN_T_2_6_15",
					"H03010_T_1_1_18", "H03010_T_1_1_24",
					"H04000_T_2_3_18", "H04000_T_2_2_19", "H04000_T_2_2_20", "H04000_T_2_2_23",
					"H04000_T_4_3_14", "H04000_T_4_3_15", "H04000_T_4_3_13", "H04000_T_6_3_8",
					"H04000_T_8_2_1", "H04000_T_8_2_2", "H04000_T_8_3_3", "H04000_T_8_3_2",
					"H04000_T_12_3_1", "H04000_T_12_2_2", "H04000_T_12_2_3", "H04000_T_12_2_4",
					"H04000_T_12_2_7", "H04000_T_12_2_5", "H04000_T_12_2_6",
					"H06310_T_1_1_1", "H06310_T_1_1_17", "H06310_T_1_1_19", "H06310_T_1_1_28", "H06310_T_1_1_29",
					"H06510_T_1_1_2", "H06510_T_1_2_4",
					"H06510_T_2_3_1", "H06510_T_2_3_2", "H06510_T_2_3_3", "H06510_T_2_3_4", "H06510_T_2_3_5",
					"H06320_T_1_1_1", "H06320_T_1_1_11", "H06320_T_1_1_18", "H06320_T_1_1_19",
					"H06330_T_2_1_1", "H06330_T_2_2_9", "H06330_T_2_2_11",
					"H06340_T_1_4_7",
					"H06090_T_1_1_15", "H06090_T_1_1_17", "H06090_T_1_1_19", "H06090_T_1_1_25", "H06090_T_2_4_5",
					"H06170_T_1_2_9", "H06170_T_1_3_7",
					"H06260_T_1_2_1", "H06260_T_1_2_7", "H06260_T_1_2_5", "H06260_T_1_2_8", "H06260_T_1_4_5",
					"H06260_T_1_5_1", "H06260_T_1_5_3", "H06260_T_1_5_5",
					"H06260_T_1_6_1", "H06260_T_1_6_3", "H06260_T_1_6_5",
					"H06260_T_1_9_1", "H06260_T_1_9_3", "H06260_T_1_9_5", "H06260_T_1_9_6",
					"H06260_T_5_2_1", "H06260_T_5_2_3", "H06260_T_5_2_11", "H06260_T_5_2_19", "H06260_T_5_2_20",
					"H06260_T_6_2_10",
					"H06490_T_1_1_6", "H06490_T_1_1_11", "H06490_T_2_4_5",
					"H06200_T_1_2_1", "H06200_T_1_4_5", "H06200_T_4_1_2", "H06200_T_4_1_3", "H06200_T_4_1_5",
					"H06520_T_1_1_7", "H06520_T_1_1_12",
					"H06500_T_1_1_11",
					"H07020_T_1_1_1", "H07020_T_1_1_2", "H07020_T_1_1_3", "H07020_T_1_1_4", "H07020_T_1_1_5",
					"H07020_T_2_1_1", "H07020_T_2_1_2", "H07020_T_2_1_3", "H07020_T_2_1_4", "H07020_T_2_1_5",
					"H07030_T_1_2_1", "H07030_T_1_2_2", "H07030_T_1_2_3",
					"H08000_T_1_1_14", "H08000_T_1_1_15", "H08000_T_1_2_14", "H08000_T_1_2_16",
					"H10070_T_1_1_1", "H10070_T_1_1_2", "H10070_T_1_2_1", "H10070_T_1_2_2",
					"H10070_T_2_1_1", "H10070_T_2_1_2", "H10070_T_2_2_1",
					"H10070_T_4_1_8", "H10070_T_4_1_9", "H10070_T_4_2_8", "H10070_T_4_2_9",
					"H10070_T_4_3_8", "H10070_T_4_3_9", "H10070_T_4_4_8", "H10070_T_4_4_9",
					"H10070_T_4_5_8", "H10070_T_4_5_9",
					"H10070_T_5_1_1",
					"CIRYOU_T_1_1_2", "CIRYOU_T_1_1_3", "CIRYOU_T_1_1_4",
					"CIRYOU_T_2_2_1", "CIRYOU_T_2_2_2", "CIRYOU_T_2_2_3", "CIRYOU_T_2_2_4", "CIRYOU_T_2_2_5",
					"CIRYOU_T_2_2_6", "CIRYOU_T_2_2_7", "CIRYOU_T_2_2_8", "CIRYOU_T_2_2_9", "CIRYOU_T_2_2_10",
					"CIRYOU_T_2_2_11", "CIRYOU_T_2_2_12", "CIRYOU_T_2_2_13", "CIRYOU_T_2_2_14", "CIRYOU_T_2_2_15",
					"CIRYOU_T_2_2_16", "CIRYOU_T_2_2_17", "CIRYOU_T_2_2_18", "CIRYOU_T_2_2_19", "CIRYOU_T_2_2_20",
					"CIRYOU_T_2_2_21", "CIRYOU_T_2_2_22",
					"CIRYOU_T_2_4_1", "CIRYOU_T_2_4_2", "CIRYOU_T_2_4_3", "CIRYOU_T_2_4_4", "CIRYOU_T_2_4_5",
					"CIRYOU_T_2_4_6", "CIRYOU_T_2_4_7", "CIRYOU_T_2_4_8", "CIRYOU_T_2_4_9", "CIRYOU_T_2_4_10",
					"CIRYOU_T_2_4_11", "CIRYOU_T_2_4_12", "CIRYOU_T_2_4_13", "CIRYOU_T_2_4_14", "CIRYOU_T_2_4_15",
					"CIRYOU_T_2_4_16", "CIRYOU_T_2_4_17", "CIRYOU_T_2_4_19", "CIRYOU_T_2_4_20", "CIRYOU_T_2_4_21");
				#endregion

				// FuhyoProc only writes fixed values and reads no field values. Its result
				// therefore does not depend on the steps above; it just runs before the return
				// code changes.
				FuhyoProc(D);

				// Because this is the last step, an exception anywhere above skips it, and the
				// code keeps its source value.
				D["X_SHINKOKUKBNkubunCD"].SS = System.Convert.ToString(1);
			}
			catch (Exception ex)
			{
				// Any exception from the steps above, including a failed cast on a detail column,
				// becomes the inner exception of a LambdaException with a fixed message.
				throw new LambdaException("データ変換エラー <ConvertChukan>", ex);
			}
		}

		/// <summary>
		/// 新設
		/// </summary>
		/// <param name="D"></param>
		public static void FuhyoProc(Lambda.DataManager D)
		{
			// Sets A to NONE on nine HT00xx_T_1_1_7 fields, then sets one column to 0 in every row
			// of fourteen attachment tables and A_C24 to NONE in HT00341. Each form keeps its own
			// column index, so a new form needs its own table and column pair.
			try
			{
				#region 添付資料総括表 帳票制御

				//添付資料総括表 帳票制御 常時「１」
				D["HT0002_T_1_1_7"].A = FieldAttribute.NONE;

				//税地方申告書 帳票制御 常時「１」
				D["HT0049_T_1_1_7"].A = FieldAttribute.NONE;

				//課税標準の内訳書 帳票制御 常時「１」
				D["HT0043_T_1_1_7"].A = FieldAttribute.NONE;

				//税額控除額の内訳書（その１） 帳票制御 常時「１」
				D["HT0047_T_1_1_7"].A = FieldAttribute.NONE;

				//課税売上割合・控除対象仕入税額の計算表 帳票制御 常時「１」
				D["HT0006_T_1_1_7"].A = FieldAttribute.NONE;

				//税額控除に係る経過措置の適用を受ける課税仕入れ等の明細書 帳票制御 常時「１」
				D["HT0051_T_1_1_7"].A = FieldAttribute.NONE;

				//特別控除対象仕入税額等の計算表 帳票制御 常時「１」
				D["HT0052_T_1_1_7"].A = FieldAttribute.NONE;

				//控除税額の控除不足還付を受ける場合の添付書類の有無とその添付書類 帳票制御 常時「１」
				D["HT0045_T_1_1_7"].A = FieldAttribute.NONE;

				//税額控除計算書 帳票制御 常時「１」
				D["HT0034_T_1_1_7"].A = FieldAttribute.NONE;
				#endregion

				#region 添付資料 - 総括表

				//添付資料総括表
				foreach (DataRow cDataRow in D.T.Tables["HT00371"].Rows)
				{
					// Each per-table loop here does what SetColumns(D, table, 0, column) does: one
					// column goes to 0 in every row, and a table with no rows is left unchanged.
					cDataRow.BeginEdit();
					cDataRow["C34"] = 0;
					cDataRow.EndEdit();
				}
				#endregion

				#region 添付資料 - 共通

				//課税標準の内訳書
				foreach (DataRow cDataRow in D.T.Tables["HT00231"].Rows)
				{
					cDataRow.BeginEdit();
					// The zeroed column differs from table to table, for example C15 here and C19
					// in HT00241, so the column names cannot be shared between loops.
					cDataRow["C15"] = 0;
					cDataRow.EndEdit();
				}

				//税額控除額の内訳書（その１）
				foreach (DataRow cDataRow in D.T.Tables["HT00241"].Rows)
				{
					cDataRow.BeginEdit();
					cDataRow["C19"] = 0;
					cDataRow.EndEdit();
				}

				//課税売上割合・控除対象仕入税額の計算表
				foreach (DataRow cDataRow in D.T.Tables["HT00261"].Rows)
				{
					cDataRow.BeginEdit();
					cDataRow["C17"] = 0;
					cDataRow.EndEdit();
				}

				//税額控除に係る経過措置の適用を受ける課税仕入れ等の明細書
				foreach (DataRow cDataRow in D.T.Tables["HT00271"].Rows)
				{
					cDataRow.BeginEdit();
					cDataRow["C13"] = 0;
					cDataRow.EndEdit();
				}

				//特別控除対象仕入税額等の計算表
				foreach (DataRow cDataRow in D.T.Tables["HT00301"].Rows)
				{
					cDataRow.BeginEdit();
					cDataRow["C16"] = 0;
					cDataRow.EndEdit();
				}

				//控除税額の控除不足還付を受ける場合の添付書類の有無とその添付書類
				foreach (DataRow cDataRow in D.T.Tables["HT00321"].Rows)
				{
					cDataRow.BeginEdit();
					cDataRow["C17"] = 0;
					cDataRow.EndEdit();
				}

				//税額控除計算書
				foreach (DataRow cDataRow in D.T.Tables["HT00331"].Rows)
				{
					cDataRow.BeginEdit();
					cDataRow["C23"] = 0;
					cDataRow.EndEdit();
				}

				//ソフトウェアによる申告書「第５号様式」別表１
				foreach (DataRow cDataRow in D.T.Tables["HT00341"].Rows)
				{
					cDataRow.BeginEdit();
					// HT00341 is the only table here that gets an attribute, NONE in A_C24,
					// instead of a 0.
					cDataRow["A_C24"] = FieldAttribute.NONE;
					cDataRow.EndEdit();
				}

				#endregion

				#region 添付資料 - 消費税
				//消費税申告書
				foreach (DataRow cDataRow in D.T.Tables["HT00401"].Rows)
				{
					cDataRow.BeginEdit();
					// Both consumption-tax tables get the same treatment, each with its own
					// column.
					cDataRow["C13"] = 0;
					cDataRow.EndEdit();
				}

				//消費税の計算に関する付表
				foreach (DataRow cDataRow in D.T.Tables["HT00411"].Rows)
				{
					cDataRow.BeginEdit();
					cDataRow["C15"] = 0;
					cDataRow.EndEdit();
				}
				#endregion

				#region 添付資料 - 地方消費税

				//地方消費税申告書
				foreach (DataRow cDataRow in D.T.Tables["HT00451"].Rows)
				{
					cDataRow.BeginEdit();
					// The local consumption-tax forms follow the same pattern.
					cDataRow["C20"] = 0;
					cDataRow.EndEdit();
				}

				//地方消費税の付表
				foreach (DataRow cDataRow in D.T.Tables["HT00471"].Rows)
				{
					cDataRow.BeginEdit();
					cDataRow["C19"] = 0;
					cDataRow.EndEdit();
				}

				#endregion

				#region 添付資料 - 国税及び地方消費税

				//消費税及び地方消費税の納付税額一覧表
				foreach (DataRow cDataRow in D.T.Tables["HT00511"].Rows)
				{
					cDataRow.BeginEdit();
					// The last two national and local forms follow the same pattern.
					cDataRow["C17"] = 0;
					cDataRow.EndEdit();
				}

				//消費税及び地方消費税の確定額および消費税及び地方消費税に係る加算税の課税額
				foreach (DataRow cDataRow in D.T.Tables["HT00541"].Rows)
				{
					cDataRow.BeginEdit();
					cDataRow["C14"] = 0;
					cDataRow.EndEdit();
				}
				#endregion
			}
			catch (Exception ex)
			{
				// The exception goes back to the caller. When FuhyoProc is called from Execute,
				// Execute's handler wraps it in a LambdaException.
				throw ex;
			}
		}

		/// <summary>
		/// This shifts a single month-count field by shift months, keeping the result between 0 and 12.
		/// </summary>
		private static void ShiftMonth(Lambda.DataManager D, string fieldName, int shift)
		{
			// A non-zero month count gets shift added and a zero stays "0", so an empty field is
			// never turned into 6. The cap below reads the value just written, so it must stay
			// after this assignment.
			D[fieldName].SS = (D[fieldName].C != 0M) ? System.Convert.ToString(D[fieldName].C + shift) : "0";
			// Example with shift 6: 4 becomes 10 and stays, and 8 becomes 14 and is then written
			// as 12. A zero stays 0 for any shift, and with shift 0 only values above 12 change.
			if (D[fieldName].C > 12M)
			{
				D[fieldName].SS = "12";
			}
		}

		/// <summary>
		/// Assigns the same attribute to each named field in the order given. A name listed twice
		/// is just set twice, and an empty list does nothing.
		/// </summary>
		private static void SetAttributes(Lambda.DataManager D, FieldAttribute attribute, params string[] fieldNames)
		{
			foreach (string fieldName in fieldNames)
			{
				D[fieldName].A = attribute;
			}
		}

		/// <summary>
		/// Calls DeleteValue once per name, in the order given. Callers must run every step that
		/// reads these fields before calling it.
		/// </summary>
		private static void DeleteValues(Lambda.DataManager D, params string[] fieldNames)
		{
			foreach (string fieldName in fieldNames)
			{
				D.DeleteValue(fieldName);
			}
		}

		/// <summary>
		/// Writes one value to the named columns in every row of one table, each row inside its own
		/// BeginEdit/EndEdit. The same object is assigned to each column. A table with no rows or
		/// an empty column list changes nothing, and the named table must exist for the loop to
		/// run.
		/// </summary>
		private static void SetColumns(Lambda.DataManager D, string tableName, object value, params string[] columnNames)
		{
			foreach (DataRow cDataRow in D.T.Tables[tableName].Rows)
			{
				cDataRow.BeginEdit();
				foreach (string columnName in columnNames)
				{
					cDataRow[columnName] = value;
				}
				cDataRow.EndEdit();
			}
		}
	}
}
