using System.Collections.Generic;
using System.Data;

namespace Hand.Fendevio.SchemaCheck {
	/// <summary>
	/// スキーマチェックのエラー１件。
	/// </summary>
	public class SchemaErrorClass {
		/// <summary>帳票ID（例 DKIHON）</summary>
		public string ID { get; set; }

		/// <summary>メニュー区分（例 DENSHI, TIHOU）</summary>
		public string Kubun { get; set; }

		/// <summary>項目番号（例 DKIHON_T_1_1_1、明細は C06000_D_1_C401）</summary>
		public string FieldNo { get; set; }

		/// <summary>明細項目の行（固定項目は null）</summary>
		public DataRow DataRow { get; set; }

		/// <summary>帳票名</summary>
		public string IDMei { get; set; }

		/// <summary>項目名</summary>
		public string Mei { get; set; }

		/// <summary>エラー内容（1行以上）</summary>
		public List<string> Message { get; set; } = new List<string>();
	}
}
