using System.IO;
using Hand.Fendevio.FendevioCommon2;
using Xunit;

namespace Hand.Fendevio.Tests
{
    public class CommonRulesTest
    {
        [Fact]
        public void ExceptionDetailReportsTheWholeInnerChain()
        {
            // 印刷エラー（M64）は外側のメッセージを空にして内側の例外を渡す
            string detail = new LambdaException("", new IOException("ファイルを読めません")).GetExceptionDetailString();

            Assert.Contains("ファイルを読めません", detail);
            Assert.Contains("System.IO.IOException", detail);
        }

        [Fact]
        public void FolderCheckAnswersNoneOnlyForAUsableFolder()
        {
            string temp = Path.GetTempPath();

            Assert.Equal(FileSystemError.None, FSManager.FolderCheck(temp));
            Assert.Equal(FileSystemError.NotFound, FSManager.FolderCheck(Path.Combine(temp, "no-such-folder-h2")));
            Assert.Equal(FileSystemError.Max, FSManager.FolderCheck(Path.Combine(temp, new string('a', 250))));
            Assert.Equal(FileSystemError.Invalid, FSManager.FolderCheck(""));
        }
    }
}
