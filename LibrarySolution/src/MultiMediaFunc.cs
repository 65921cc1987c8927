namespace LibrarySolution
{
    /// <summary>
    /// Multimedia objects of the project; set up with the other function groups at start.
    /// </summary>
    public static class MultiMediaFunc
    {
        public static void Init()
        {

        }
    }
}
