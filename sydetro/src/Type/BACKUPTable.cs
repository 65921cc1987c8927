namespace sydetro.Type
{
    /// <summary>
    /// One table entry of a DATABackup.
    /// </summary>
    [System.Serializable]
    public struct BACKUPTable
    {
    }
}
