/*
 * Enables visual styles and GDI text rendering by default; must run before the program creates its
 * first window.
 */
namespace QRCodeTools
{
    /// <summary>
    /// 应用程序配置（net48 下没有生成器，这里做生成的同名类所做的事）
    /// </summary>
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
