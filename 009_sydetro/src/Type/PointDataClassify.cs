namespace sydetro.Type
{
    public enum PointDataClassify
    {
        /// <summary>
        /// The numbers jump to 99 and 200, so code should match members by value and never by
        /// position.
        /// </summary>
        EnumType = 1,
        BoolType = 2,
        DateType = 3,
        JungsuType = 4,
        SilsuType = 5,
        StringType = 6,
        FileType = 7,
        GroupType = 8,
        /// <summary>
        /// The BDEditor_ members take their own range from 200 to 203.
        /// </summary>
        BDEditor_Number = 200,
        BDEditor_NumberArray = 201,
        BDEditor_DoubleFloatArray = 202,
        BDEditor_DateTime = 203,
        Etc = 99
    }
}
