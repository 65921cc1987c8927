namespace ClientSolution
{
    /// <summary>
    /// Target numbers of MainWindow.AddSearchResult: Find puts an item in the first results list,
    /// FindSecond in the second.
    /// </summary>
    public static class SearchMode
    {
        public const int Find = 1;
        public const int FindSecond = 2;
    }
}
