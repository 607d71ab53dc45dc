namespace BrareLix.Helpers
{
    /// <summary>
    /// Property names the journal models share, for the journal collections' nameof.
    /// </summary>
    public static class ModelHelpers
    {
        public const string Entries = nameof(Entries);
        public const string EntriesInUse = nameof(EntriesInUse);
        public const string CefReactPower = nameof(CefReactPower);
        public const string CefReactPowerScaler = nameof(CefReactPowerScaler);
    }
}
