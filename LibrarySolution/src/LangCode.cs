namespace LibrarySolution
{
    /// <summary>
    /// Language codes of the font languages, as LanguageFunc's lists number them.
    /// </summary>
    public static class LangCode
    {
        public const int Ru = 7;
        public const int En = 12;
        public const int Jp = 16;
        public const int Ch = 17;
        public const int Th = 20;
        public const int Ko = 26;
        public const int Vi = 29;
    }
}
