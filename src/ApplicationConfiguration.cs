namespace Test {
    /// <summary>
    /// What net48 can do of the start-up configuration that newer .NET generates.
    /// </summary>
    internal static class ApplicationConfiguration {
        public static void Initialize() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
