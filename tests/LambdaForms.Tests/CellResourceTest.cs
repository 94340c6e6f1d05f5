using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Hand.Fendevio.Lambda.Controls;
using Xunit;

namespace Hand.Fendevio.Tests
{
    /// <summary>
    /// 画面の .resx の Cell / FixedCell は不変カルチャの文字列で、実行時に TypeConverter で読まれる
    /// </summary>
    public class CellResourceTest
    {
        [Fact]
        public void CellReadFromTheResourceKeepsItsFieldAndBounds()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ResxSheet));

            Cell cell = (Cell)resources.GetObject("row1.Cells");
            FixedCell fixedCell = (FixedCell)resources.GetObject("row1.FixedCells");
            ArrayList minusCancel = (ArrayList)resources.GetObject("row1.MinusCancelFNoList");

            Assert.Equal("C06560_T_1_1_1", cell.FieldNo);
            Assert.Equal(new Rectangle(420, 34, 120, 18), cell.Bounds);
            Assert.Equal(new object[] { "laTextBox1", true, "N", 13 }, new object[] { cell.EditorName, cell.IsInput, cell.Format, cell.MaxInt });
            Assert.Equal("当期の試験研究費の額", fixedCell.Text);
            Assert.Equal(new object[] { "C06560_T_1_1_1" }, minusCancel.ToArray());
        }

        /// <summary>
        /// 既存の５画面の .resx：デザイナが読むキーがすべてあり、その型に読めて、セルの編集コントロールが画面にある
        /// </summary>
        [Theory]
        [InlineData("Table_K01000", "Table_K01000.Designer.cs")]
        [InlineData("Table_C06560", "Table_C06560.cs")]
        [InlineData("Table_H06031", "Table_H06031.Designer.cs")]
        [InlineData("Table_C06140", "Table_C06140.Designer.cs")]
        [InlineData("Table_HTEKIY", "Table_HTEKIY.cs")]
        public void ScreenResourcesHoldEveryKeyTheDesignerReads(string form_, string designer_)
        {
            string src = Path.Combine(Path.GetDirectoryName(SourcePath()), "..", "..", "002_HandFendevioHojin29", "src");
            string code = File.ReadAllText(Path.Combine(src, designer_));
            Dictionary<string, object> values = new Dictionary<string, object>();
            using (ResXResourceReader reader = new ResXResourceReader(Path.Combine(src, form_ + ".resx")))
            {
                foreach (DictionaryEntry entry in reader)
                {
                    values.Add((string)entry.Key, entry.Value);
                }
            }

            MatchCollection reads = Regex.Matches(code, @"\(\(([\w.]+)\)\(resources\.GetObject\(""([^""]+)""\)\)\)");
            Assert.Equal(reads.Count, values.Count);
            foreach (Match read in reads)
            {
                object value = values[read.Groups[2].Value];
                Assert.EndsWith("." + value.GetType().Name, read.Groups[1].Value);
                Cell cell = value as Cell;
                if (cell != null && cell.EditorName.Length > 0)
                {
                    Assert.Contains("this." + cell.EditorName + " =", code);
                }
            }
        }

        private static string SourcePath([CallerFilePath] string path_ = "")
        {
            return path_;
        }
    }
}
