namespace ClientSolution
{
    /// <summary>
    /// Tags of the dialog buttons loaded into WindowButtons (ButtonClickEvent reports the tag).
    /// </summary>
    public enum ButtonsValue
    {
        OK = 0,
        Cancel = 1,
        Help = 2,
    }
}
