/*
 * Returns a comma-separated list pairing each schema file name, without extension, with its root
 * element's version attribute. It returns an empty string when the schema folder does not exist.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.SchemaCheck {
	/// <summary>
	/// スキーマの共通処理。
	/// </summary>
	public static class SchemaUtility {
		/// <summary>
		/// 組み込まれている電子申告スキーマのバージョンを "名前,版,名前,版…" で返す。スキーマが無ければ ""。
		/// </summary>
		public static string GetSchemaFileVersion( DataManager dm_ ) {
			if ( !Directory.Exists( SchemaClass.SchemaFolder ) ) {
				return "";
			}
			string[] files = Directory.GetFiles( SchemaClass.SchemaFolder , "*.xsd" );
			// Ordinal sorting makes the pair order independent of how the file system lists the
			// files.
			Array.Sort( files , StringComparer.Ordinal );
			List<string> versions = new List<string>();
			foreach ( string file in files ) {
				XmlDocument doc = new XmlDocument();
				doc.Load( file );
				versions.Add( Path.GetFileNameWithoutExtension( file ) );
				versions.Add( doc.DocumentElement.GetAttribute( "version" ) );
			}
			return string.Join( "," , versions );
		}
	}
}
