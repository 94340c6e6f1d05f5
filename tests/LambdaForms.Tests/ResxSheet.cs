namespace Hand.Fendevio.Tests
{
    /// <summary>
    /// ResxSheet.resx の持ち主（画面の .resx と同じく ComponentResourceManager で読む）
    /// </summary>
    internal class ResxSheet
    {
    }
}
