using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Xunit;

namespace Hand.Fendevio.Tests
{
    public class MessageManagerTest
    {
        string shownText;
        string shownCaption;
        MessageBoxButtons shownButtons;

        /// <summary>
        /// 表示内容を控えて answer_ を返すようにしたマネージャー
        /// </summary>
        MessageManager Answering(DialogResult answer_)
        {
            MessageManager.TestAnswer = (text, caption, buttons, icon) =>
            {
                shownText = text;
                shownCaption = caption;
                shownButtons = buttons;
                return answer_;
            };
            return new MessageManager();
        }

        [Fact]
        public void FrameworkMessageIsFilledFromTheTableAndAnswersItsButton()
        {
            string answer = Answering(DialogResult.OK).MessageShow("M237", new string[] { "DataIntegrationForCloud.dll" });

            Assert.Equal("M237OK", answer);
            Assert.Equal("データ連動", shownCaption);
            Assert.Contains("ファイル名：DataIntegrationForCloud.dll", shownText);
            Assert.Equal(MessageBoxButtons.OK, shownButtons);
        }

        [Fact]
        public void YesNoSettingsReturnThePressedButtonsId()
        {
            MessageManager manager = Answering(DialogResult.No);
            MessageSetting setting = new MessageSetting();
            setting.ID = "HOJIN001";
            setting.Title = "基本情報";
            setting.MessageMain = "事業年度を入力してください";
            setting.AcceptButton = "HOJIN001Yes";
            setting.CancelButton = "HOJIN001No";
            manager.MessageSettings.Add(setting);

            Assert.Equal("HOJIN001No", manager.MessageShow("HOJIN001"));
            Assert.Equal(MessageBoxButtons.YesNo, shownButtons);

            // 3つのボタン（はい・いいえ・キャンセル）の表の定義
            Assert.Equal("M301Cancel", Answering(DialogResult.Cancel).MessageShow("M301"));
            Assert.Equal(MessageBoxButtons.YesNoCancel, shownButtons);
        }

        [Fact]
        public void CallerCodeFormFillsTheTitleWithTheText()
        {
            MessageManager manager = Answering(DialogResult.OK);
            MessageSetting setting = new MessageSetting();
            setting.ID = "HOJIN009";
            setting.Title = "<0>";
            setting.MessageMain = "事業所情報に都道府県コードの登録がありません";
            setting.AcceptButton = "HOJINOK";
            manager.MessageSettings.Add(setting);

            Assert.Equal("HOJINOK", manager.MessageShow("HOJIN009", "01", "第六号様式"));
            Assert.Equal("第六号様式", shownCaption);
            Assert.StartsWith("事業所情報に都道府県コードの登録がありません", shownText);
        }
    }
}
