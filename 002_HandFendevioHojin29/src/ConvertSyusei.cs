/*
 * Rewrites a DataManager's field values and field attributes in place in one pass. It copies
 * fields into other fields, sets a few fields to fixed strings and marks groups of fields with
 * FieldAttribute values. It then walks every row of tables C060001 and C200001: it copies columns
 * when X_SHINKOKUKBNkubunCD reads 1, adds pairs of Decimal columns into running totals, zeroes
 * some columns and sets per-row attribute columns. Last, it clears a list of values and sets
 * X_SHINKOKUKBNkubunCD to 3. Any exception comes back as a LambdaException.
 */
using System;
using System.Data;

using Hand.Fendevio;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Hojin29 {
	public static class ConvertSyusei {
		public static void Execute(DataManager D) {
			try {
				// Each line reads the source field's S and writes it to the target's SS. Every
				// H01010 and H01020 target copied here is listed again below under 表面再計算, so a new
				// copy here normally needs its key added to those lists too.
				D["H01010_T_1_2_7"].SS = D["H01010_T_1_1_1"].S;
				D["H01010_T_1_2_8"].SS = D["H01010_T_1_1_6"].S;
				D["H01010_T_1_2_9"].SS = D["H01010_T_1_1_8"].S;

				D["H01010_T_1_2_10"].SS = D["H01010_T_1_1_16"].S;
				D["H01010_T_1_2_11"].SS = D["H01010_T_1_2_5"].S;
				D["H01010_T_1_2_12"].SS = D["H01010_T_1_2_6"].S;

				D["H01010_T_1_2_17"].SS = D["H01010_T_1_2_15"].S;
				D["H01010_T_1_2_18"].SS = D["H01010_T_1_2_16"].S;

				D["H01010_T_10_1_1"].SS = D["H01010_T_8_1_1"].S;
				D["H01010_T_10_1_2"].SS = D["H01010_T_8_1_2"].S;
				D["H01010_T_10_1_4"].SS = D["H01010_T_8_1_11"].S;

				D["H01010_T_10_1_5"].SS = D["H01010_T_8_2_2"].S;
				D["H01010_T_10_1_6"].SS = D["H01010_T_8_2_1"].S;

				D["H01020_T_1_2_6"].SS = D["H01020_T_1_1_1"].S;
				D["H01020_T_1_2_7"].SS = D["H01020_T_1_1_11"].S;
				D["H01020_T_1_2_8"].SS = D["H01020_T_1_1_17"].S;

				D["H01020_T_1_2_9"].SS = D["H01020_T_1_2_4"].S;
				D["H01020_T_1_2_10"].SS = D["H01020_T_1_2_5"].S;
				D["H01020_T_1_2_15"].SS = D["H01020_T_1_2_13"].S;
				D["H01020_T_1_2_16"].SS = D["H01020_T_1_2_14"].S;

				D["H01020_T_9_1_1"].SS = D["H01020_T_7_1_1"].S;
				D["H01020_T_9_1_2"].SS = D["H01020_T_7_1_5"].S;
				D["H01020_T_9_1_3"].SS = D["H01020_T_7_2_1"].S;

				D["LITRAN_T_2_2_14"].SS = D["LITRAN_T_2_1_14"].S;
				D["LITRAN_T_2_2_15"].SS = D["LITRAN_T_2_1_15"].S;

				D["NKYOTU_T_1_1_1"].SS = "4";

				// ====== 属性の変更 ======
				foreach (var M in new string[] {"LITRAN_T_2_4_1","LITRAN_T_2_6_4","LITRAN_T_2_6_5","LITRAN_T_2_6_6","LITRAN_T_2_6_17","LITRAN_T_2_6_9","LITRAN_T_2_6_13","LITRAN_T_2_6_15"}) D[M].A = FieldAttribute.転記;

				foreach (var M in new string[] {"H01010_T_1_2_3", "H01010_T_1_2_4", "H01010_T_1_2_7", "H01010_T_1_2_8",
												"H01010_T_1_2_9", "H01010_T_1_2_10", "H01010_T_1_2_11", "H01010_T_1_2_12",
												"H01010_T_1_2_17", "H01010_T_1_2_18",
												"H01010_T_8_2_1", "H01010_T_10_1_1", "H01010_T_10_1_2", "H01010_T_10_1_4",
												"H01010_T_10_1_5", "H01010_T_10_1_6"}) D[M].A = FieldAttribute.表面再計算;

				foreach (var M in new string[] {"H01020_T_1_2_2","H01020_T_1_2_3","H01020_T_1_2_6","H01020_T_1_2_7",
												"H01020_T_1_2_8","H01020_T_1_2_9","H01020_T_1_2_10","H01020_T_1_2_15",
												"H01020_T_1_2_16",
												"H01020_T_7_2_1","H01020_T_9_1_1",
												"H01020_T_9_1_2","H01020_T_9_1_3"}) D[M].A = FieldAttribute.表面再計算;

				D["HTEKIY_T_1_1_3"].SS="1";

				D["LITRAN_T_2_2_14"].A = FieldAttribute.表面再計算;

				// Every row gets the same treatment, and the flag is read again for each row.
				foreach ( DataRow R in D.T.Tables["C060001"].Rows ) {
					R.BeginEdit();

					// ==================== 当期未処分欠損金額 ====================
					if ( D["X_SHINKOKUKBNkubunCD"].I == 1 ) {
						R["C127"] = R["C34"];
						R["C130"] = R["C41"];
						R["C133"] = R["C109"];
						R["C136"] = R["C110"];
						R["C139"] = R["C111"];
						R["C170"] = R["C165"];
					}							
					// These lines add to the value already in the target column rather than
					// replacing it. For example, C37 = 100 and C128 = 50 give C128 = 150, and
					// calling Execute again adds 100 once more. A DBNull in either column makes
					// the Decimal cast throw, and the catch below wraps that exception.
					R["C128"] = ( Decimal )R["C37"] + ( Decimal )R["C128"];
					R["C131"] = ( Decimal )R["C42"] + ( Decimal )R["C131"];

					R["C134"] = ( Decimal )R["C114"] + ( Decimal )R["C134"];
					R["C137"] = ( Decimal )R["C115"] + ( Decimal )R["C137"];
					R["C140"] = ( Decimal )R["C116"] + ( Decimal )R["C140"];
					R["C171"] = ( Decimal )R["C167"] + ( Decimal )R["C171"];

					// ==================== C44 その他及び調整 ====================
					R["C44"] = 0;

					// ==================== 非適格欠損金額等の繰戻タブ ====================
					R["C118"] = 0;
					R["C119"] = 0;
					R["C120"] = 0;

					// ==================== 控除対象所得相当額 ====================
					R["C168"] = 0;
					
					// ==================== 属性 ====================
					R["A_C34"] = FieldAttribute.転記;
					R["A_C41"] = FieldAttribute.転記;

					R["A_C109"] = FieldAttribute.転記;
					R["A_C110"] = FieldAttribute.転記;
					R["A_C111"] = FieldAttribute.転記;

					R["A_C165"] = FieldAttribute.転記;

					R["A_C127"] = FieldAttribute.表面再計算;
					R["A_C128"] = FieldAttribute.表面再計算;
					R["A_C130"] = FieldAttribute.表面再計算;
					R["A_C131"] = FieldAttribute.表面再計算;

					R["A_C133"] = FieldAttribute.表面再計算;
					R["A_C134"] = FieldAttribute.表面再計算;
					R["A_C136"] = FieldAttribute.表面再計算;
					R["A_C137"] = FieldAttribute.表面再計算;
					R["A_C139"] = FieldAttribute.表面再計算;
					R["A_C140"] = FieldAttribute.表面再計算;

					R["A_C170"] = FieldAttribute.表面再計算;
					R["A_C171"] = FieldAttribute.表面再計算;

					R["A_C306"] = FieldAttribute.読取;
					R["A_C307"] = FieldAttribute.読取;

					R["A_C310"] = FieldAttribute.読取;
					R["A_C311"] = FieldAttribute.読取;
					R["A_C312"] = FieldAttribute.読取;

					R["A_C325"] = FieldAttribute.読取;
	
					// EndEdit commits the row's proposed values. An exception earlier in the loop
					// skips EndEdit for this row and stops the remaining rows.
					R.EndEdit();
				}

				// This loop follows the same pattern as C060001 with a smaller column set. The
				// source column differs between tables, for example C35 here against C34 there.
				foreach ( DataRow R in D.T.Tables["C200001"].Rows ) {
					R.BeginEdit();

					// ==================== 当期未処分欠損金額 ====================
					if ( D["X_SHINKOKUKBNkubunCD"].I == 1 ) {
						R["C104"] = R["C35"];
						R["C107"] = R["C41"];
					}							
					R["C105"] = ( Decimal )R["C37"] + ( Decimal )R["C105"];
					R["C108"] = ( Decimal )R["C42"] + ( Decimal )R["C108"];

					// ==================== C44 その他及び調整 ====================
					R["C44"] = 0;

					// ==================== 属性 ====================
					R["A_C35"] = FieldAttribute.転記;
					R["A_C41"] = FieldAttribute.転記;

					R["A_C104"] = FieldAttribute.表面再計算;
					R["A_C105"] = FieldAttribute.表面再計算;
					R["A_C107"] = FieldAttribute.表面再計算;
					R["A_C108"] = FieldAttribute.表面再計算;

					R["A_C307"] = FieldAttribute.読取;
					R["A_C308"] = FieldAttribute.読取;

					R.EndEdit();
				}


				// ====== データ削除 ======
				foreach ( var M in new string[] {"CKYOTU_T_5_1_2","CKYOTU_T_5_1_3","CKYOTU_T_5_1_4",
												 "NKYOTU_T_1_1_2", 
												 "X_TEISYUTSUDAYdd", "X_TEISYUTSUDAYmm","X_TEISYUTSUDAYyy", 
												 "HKANPU_T_1_1_2","HKANPU_T_1_1_3","HKANPU_T_1_1_4"
												}) D.DeleteValue(M);

				D["K01000_T_1_1_2"].SS="2";
				// Convert.ToString(3) yields "3". This must stay after both row loops, which test
				// for 1.
				D["X_SHINKOKUKBNkubunCD"].SS=Convert.ToString(3);

			} catch ( Exception ex ) {
				// The original exception is kept as the inner exception, so the failing key or
				// cast can still be traced.
				throw new LambdaException("データ変換エラー <ConvertSyusei>", ex);
			}
		}
	}
}
