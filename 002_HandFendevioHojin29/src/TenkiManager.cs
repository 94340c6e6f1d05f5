/*
 * Keeps static state: a default TENKI table read from an embedded XML resource, and a fixed list
 * of TenkiItem entries. Load must run before SetDefaultTable or GetDefaultItem5Value, because both
 * read the DataSet it fills. SetDefaultTable puts a copy of that table in place of the caller's
 * TENKI table, and GetDefaultItem5Value looks up Item5 by Item4 and AddType. TenkiItem is a
 * read-only triple of name, field key and add flag.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Hand.Fendevio.Lambda;
using System.Reflection;
using System.Data;
using System.IO;
using Infragistics.Win.UltraWinGrid;

namespace Hand.Fendevio.Hojin29
{
	public static class TenkiManager
	{
		/// <summary>
		/// Shared by all callers for the life of the process; each Load call reads the XML into it
		/// again and appends all the items again.
		/// </summary>
		private static DataSet defaultTenkiDS = new DataSet();
		public static void Load(DataManager D)
		{
			Assembly thisExe;
			thisExe = System.Reflection.Assembly.GetExecutingAssembly();

			// GetManifestResourceStream returns null when no resource has this name, and the
			// StreamReader constructor then throws.
			System.IO.Stream file = thisExe.GetManifestResourceStream("Hand.Fendevio.Hojin29.TenkiTable.xml");
			
			StreamReader sr = new System.IO.StreamReader(file, Encoding.GetEncoding("UTF-8"));

			defaultTenkiDS.ReadXml(sr);

			// Names repeat, as with 譲渡損益調整勘定繰入額 here with true and below with false, so FieldName
			// and not Name tells entries apart.
			TenkiItems.Add(new TenkiItem("減価償却の償却超過額", "H04000_T_2_2_6", true));
			TenkiItems.Add(new TenkiItem("貸倒引当金繰入超過額", "H04000_T_2_2_11", true));
			TenkiItems.Add(new TenkiItem("返品調整引当金繰入超過額", "H04000_T_2_2_12", true));
			TenkiItems.Add(new TenkiItem("繰延資産償却超過額", "H04000_T_2_2_14", true));
			TenkiItems.Add(new TenkiItem("一括償却資産不算入額", "H04000_T_2_2_15", true));
			TenkiItems.Add(new TenkiItem("特別償却準備金取崩益", "H04000_T_2_2_16", true));
			TenkiItems.Add(new TenkiItem("繰延消費税損金算入超過額", "H04000_T_2_2_17", true));
			TenkiItems.Add(new TenkiItem("譲渡損益調整勘定繰入額", "H04000_T_2_2_19", true));
			TenkiItems.Add(new TenkiItem("譲渡損益調整勘定戻入額", "H04000_T_2_2_20", true));
			TenkiItems.Add(new TenkiItem("災害損失特別勘定戻入不足額", "H04000_T_2_2_23", true));

			TenkiItems.Add(new TenkiItem("減価償却超過額認容額", "H04000_T_4_2_1", false));
			TenkiItems.Add(new TenkiItem("繰延資産当期認容額", "H04000_T_4_2_9", false));
			TenkiItems.Add(new TenkiItem("一括償却資産当期認容", "H04000_T_4_2_10", false));
			TenkiItems.Add(new TenkiItem("特別償却準備金認容", "H04000_T_4_2_11", false));
			TenkiItems.Add(new TenkiItem("繰延消費税超過当期認容額", "H04000_T_4_2_12", false));
			TenkiItems.Add(new TenkiItem("譲渡損益調整勘定繰入額", "H04000_T_4_2_16", false));
			TenkiItems.Add(new TenkiItem("譲渡損益調整勘定戻入額", "H04000_T_4_2_17", false));
			TenkiItems.Add(new TenkiItem("災害損失特別勘定認容額", "H04000_T_4_2_21", false));
			TenkiItems.Add(new TenkiItem("災害損失特別勘定戻入超過額", "H04000_T_4_2_22", false));

			TenkiItems.Add(new TenkiItem("組合損失額の損金不算入額等", "H04000_T_6_2_5", true));

			TenkiItems.Add(new TenkiItem("契約者配当の益金算入額", "H04000_T_8_2_1", true));
			TenkiItems.Add(new TenkiItem("特定目的会社等の支払配当等", "H04000_T_8_2_2", false));

			TenkiItems.Add(new TenkiItem("農業基盤強化準備金損金算入額", "H04000_T_12_2_2", false));
			TenkiItems.Add(new TenkiItem("農用地の圧縮額の損金算入額", "H04000_T_12_2_3", false));
			TenkiItems.Add(new TenkiItem("関空用地整備準備金の損金算入額", "H04000_T_12_2_4", false));
			TenkiItems.Add(new TenkiItem("中部国際空港準備金の損金算入額", "H04000_T_12_2_7", false));
			TenkiItems.Add(new TenkiItem("再投資等準備金の損金算入額", "H04000_T_12_2_5", false));
			TenkiItems.Add(new TenkiItem("残余財産確定の事業税損金不算入額", "H04000_T_12_2_6", false));
		}

		public static void SetDefaultTable(DataManager D)
		{
			// Remove throws when the TENKI table is absent; Copy gives a separate table, so later
			// edits never reach the default.
			D.T.Tables.Remove("TENKI");
			D.T.Tables.Add(defaultTenkiDS.Tables["TENKI"].Copy());
		}

		public static string GetDefaultItem5Value(string Item4_, bool AddType_)
		{
			// Single quotes are doubled for the filter literal and null is searched as empty text.
			// For example, "A'B" with true gives "Item4 = 'A''B' and AddType = True".
			DataRow[] R = defaultTenkiDS.Tables["TENKI"].Select("Item4 = '" + (Item4_ ?? "").Replace("'", "''") + "' and AddType = " + AddType_);

			if (R.Length > 0)
			{
				return R[0]["Item5"].ToString();
			}
			else
			{
				// With no matching row, the input is returned unchanged, null included.
				return Item4_;
			}
		}

		private static List<TenkiItem> tenkiItems = new List<TenkiItem>();
		public static List<TenkiItem> TenkiItems
		{
			get
			{
				return tenkiItems;
			}
		}
	}

	/// <summary>
	/// The values are set once in the constructor and exposed only through getters.
	/// </summary>
	public class TenkiItem
	{
		public TenkiItem(string name_, string fieldName_, bool isAdd_)
		{
			name = name_;
			fieldName = fieldName_;
			isAdd = isAdd_;
		}

		private string name;
		public string Name
		{
			get
			{
				return name;
			}
		}


		private string fieldName;
		public string FieldName
		{
			get
			{
				return fieldName;
			}
		}

		private bool isAdd;
		public bool IsAdd
		{
			get
			{
				return isAdd;
			}
		}
	}
}
