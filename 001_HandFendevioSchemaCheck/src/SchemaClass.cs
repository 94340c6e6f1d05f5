/*
 * Loads each .xsd in a folder into its own compiled XmlSchemaSet, keyed by the name of its first
 * global element. It validates DataManager values by building an XmlDocument shaped like that
 * schema: one element per form, one per field beneath it, with detail fields repeated per table
 * row. Each built field element is mapped to a prepared SchemaErrorClass. The validation callback
 * collects those entries, so errors come back as ready-made list rows. Check concatenates the
 * national results and then the local results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.SchemaCheck {
	/// <summary>
	/// スキーマチェック後の処理（再計算するか、エラー一覧）。
	/// </summary>
	public delegate void SchemaIkkatsuProcess( bool isReCalc_ , SchemaErrorClass[] errorList_ );

	/// <summary>
	/// 電子申告スキーマ（プログラムフォルダの Schema\*.xsd）を読み込み、申告データを検証する。
	/// スキーマのルート要素が eTax なら国税、eLTAX なら地方税。ルートの子が帳票、その子が項目
	/// （項目名 = 項目番号、"ID_D_n_Cx" は表 IDn の列 Cx で行ごと）。注釈の意味は stubs/Schema/eTax.xsd の先頭に記す。
	/// </summary>
	public class SchemaClass {
		#region 定数・フィールド

		/// <summary>スキーマフォルダ名</summary>
		public const string SCHEMA_FOLDER = "Schema";

		/// <summary>国税スキーマのルート要素名</summary>
		public const string ROOT_KOKUZEI = "eTax";

		/// <summary>地方税スキーマのルート要素名</summary>
		public const string ROOT_TIHOUZEI = "eLTAX";

		/// <summary>ルート要素名ごとのスキーマ</summary>
		private readonly Dictionary<string , XmlSchemaSet> schemas = new Dictionary<string , XmlSchemaSet>();

		#endregion

		#region 読込

		/// <summary>
		/// folder_ の *.xsd を読み込む。読めないファイルがあれば例外。
		/// </summary>
		public SchemaClass( string folder_ ) {
			foreach ( string file in Directory.GetFiles( folder_ , "*.xsd" ) ) {
				XmlSchemaSet set = new XmlSchemaSet();
				set.Add( null , file );
				// Compiling fills GlobalElements and ElementSchemaType, which this constructor,
				// Validate and Children all read.
				set.Compile();
				// Two files with the same root name make Dictionary.Add throw. Check later needs
				// the eTax and eLTAX keys to exist for whichever flags it is given.
				this.schemas.Add( set.GlobalElements.Values.Cast<XmlSchemaElement>().First().Name , set );
			}
		}

		/// <summary>
		/// プログラムフォルダのスキーマを読み込む。
		/// </summary>
		public static SchemaClass Load() {
			return new SchemaClass( SchemaFolder );
		}

		/// <summary>
		/// スキーマフォルダ（プログラムと同じフォルダの Schema）。
		/// </summary>
		public static string SchemaFolder {
			get { return Path.Combine( AppDomain.CurrentDomain.BaseDirectory , SCHEMA_FOLDER ); }
		}

		#endregion

		#region 検証

		/// <summary>
		/// 申告データを国税・地方税のスキーマで検証し、エラーを返す（無ければ空の配列）。
		/// </summary>
		public SchemaErrorClass[] Check( DataManager dm_ , bool isKokuzei_ , bool isTihouzei_ ) {
			List<SchemaErrorClass> errors = new List<SchemaErrorClass>();
			if ( isKokuzei_ ) {
				errors.AddRange( Validate( dm_ , this.schemas[ ROOT_KOKUZEI ] ) );
			}
			if ( isTihouzei_ ) {
				errors.AddRange( Validate( dm_ , this.schemas[ ROOT_TIHOUZEI ] ) );
			}
			return errors.ToArray();
		}

		/// <summary>
		/// スキーマどおりの文書を申告データから作って検証する。
		/// </summary>
		private static List<SchemaErrorClass> Validate( DataManager dm_ , XmlSchemaSet set_ ) {
			XmlSchemaElement root = set_.GlobalElements.Values.Cast<XmlSchemaElement>().First();
			XmlDocument doc = new XmlDocument();
			doc.Schemas = set_;
			XmlElement rootElement = (XmlElement)doc.AppendChild( doc.CreateElement( root.Name ) );

			// 作った要素 → 帳票・項目・行
			Dictionary<XmlNode , SchemaErrorClass> targets = new Dictionary<XmlNode , SchemaErrorClass>();
			foreach ( XmlSchemaElement form in Children( root ) ) {
				XmlElement formElement = (XmlElement)rootElement.AppendChild( doc.CreateElement( form.Name ) );
				foreach ( XmlSchemaElement field in Children( form ) ) {
					int d = field.Name.IndexOf( "_D_" );
					if ( d < 0 ) {
						// 固定項目：任意項目が未入力なら検証しない
						string value = dm_[ field.Name ].S;
						// Required fields are added even when empty so the schema reports them,
						// and AddField then gives them the not-entered message.
						if ( value != "" || field.MinOccurs > 0 ) {
							AddField( formElement , form , field , value , null , targets );
						}
					} else {
						// 明細項目 "ID_D_n_Cx"：表 IDn の行ごと
						string rest = field.Name.Substring( d + 3 );
						// Example: C06000_D_1_C401 gives d = 6, rest = 1_C401, table = C060001 and
						// column = C401.
						string table = field.Name.Substring( 0 , d ) + rest.Substring( 0 , rest.IndexOf( '_' ) );
						string column = rest.Substring( rest.IndexOf( '_' ) + 1 );
						// The filter appinfo selects rows, or all rows when it is absent and the
						// filter is an empty string. Sorting by VIEWIDX makes the elements follow
						// row order. Each row gets its own element and its own error entry
						// carrying that row.
						foreach ( DataRow row in dm_.T.Tables[ table ].Select( Annotation<XmlSchemaAppInfo>( field , "filter" ) , "VIEWIDX" ) ) {
							AddField( formElement , form , field , row[ column ].ToString() , row , targets );
						}
					}
				}
			}

			List<SchemaErrorClass> errors = new List<SchemaErrorClass>();
			doc.Validate( ( sender , e ) => {
				XmlNode node = ( (XmlSchemaValidationException)e.Exception ).SourceObject as XmlNode;
				// Content errors may be reported on the text node, so they are mapped back to the
				// owning field element before the lookup.
				SchemaErrorClass error = targets[ node is XmlText ? node.ParentNode : node ];
				// 1つの値に複数の制約違反があっても1件
				if ( !errors.Contains( error ) ) {
					errors.Add( error );
				}
			} );
			return errors;
		}

		/// <summary>
		/// 項目の要素を足し、エラーになったときの内容を用意しておく。
		/// </summary>
		private static void AddField( XmlElement parent_ , XmlSchemaElement form_ , XmlSchemaElement field_ , string value_ , DataRow row_ , Dictionary<XmlNode , SchemaErrorClass> targets_ ) {
			XmlElement element = (XmlElement)parent_.AppendChild( parent_.OwnerDocument.CreateElement( field_.Name ) );
			element.InnerText = value_;
			SchemaErrorClass error = new SchemaErrorClass();
			error.ID = form_.Name;
			error.Kubun = Annotation<XmlSchemaAppInfo>( form_ , "kubun" );
			error.FieldNo = field_.Name;
			error.DataRow = row_;
			error.IDMei = Annotation<XmlSchemaDocumentation>( form_ , null );
			error.Mei = Annotation<XmlSchemaDocumentation>( field_ , null );
			// A non-empty value's message is the documentation of the field's type, not a
			// description of the particular constraint that failed.
			error.Message.Add( value_ == "" ? "入力されていません。" : Annotation<XmlSchemaDocumentation>( field_.ElementSchemaType , null ) );
			targets_.Add( element , error );
		}

		/// <summary>
		/// 子要素の宣言（sequence の要素）。
		/// </summary>
		private static IEnumerable<XmlSchemaElement> Children( XmlSchemaElement element_ ) {
			// Requires the element's type to be a complex type whose particle is a sequence of
			// element declarations; anything else makes a cast throw.
			return ( (XmlSchemaSequence)( (XmlSchemaComplexType)element_.ElementSchemaType ).Particle ).Items.Cast<XmlSchemaElement>();
		}

		/// <summary>
		/// 注釈（documentation / source 指定の appinfo）の文字列。無ければ ""。
		/// </summary>
		private static string Annotation<T>( XmlSchemaAnnotated item_ , string source_ ) where T : XmlSchemaObject {
			if ( item_.Annotation == null ) {
				return "";
			}
			foreach ( XmlSchemaObject o in item_.Annotation.Items ) {
				XmlSchemaAppInfo appInfo = o as XmlSchemaAppInfo;
				XmlSchemaDocumentation documentation = o as XmlSchemaDocumentation;
				// An appinfo matches only when its source equals source_, while documentation
				// ignores source_. The first match wins, and only the Value of its first markup
				// node is returned.
				if ( o is T && ( appInfo == null || appInfo.Source == source_ ) ) {
					return ( appInfo != null ? appInfo.Markup : documentation.Markup )[ 0 ].Value;
				}
			}
			return "";
		}

		#endregion
	}
}
