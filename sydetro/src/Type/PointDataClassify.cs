/*
 * Category codes for point data in three bands, 1 to 8, Etc at 99, and 200 to 221, with every
 * value distinct so lookups by number are unambiguous.
 */
namespace sydetro.Type
{
    public enum PointDataClassify
    {
        EnumType = 1,
        BoolType = 2,
        DateType = 3,
        JungsuType = 4,
        SilsuType = 5,
        StringType = 6,
        FileType = 7,
        GroupType = 8,
        BDEditor_Number = 200,
        BDEditor_NumberArray = 201,
        BDEditor_DoubleFloatArray = 202,
        BDEditor_DateTime = 203,
        /// <summary>
        /// Declared amid the 200 band, so source order differs from value order.
        /// </summary>
        Etc = 99,
        ASYN_FFT_WAVETDATA = 204,
        Analog = 205,
        Analogy = 206,
        AxialDeflection = 207,
        DSU_OBJ_BD_TEXT_TRANSFORM = 208,
        Float = 209,
        HwMem_N_Point_Int = 210,
        HwMem_N_Point_Long = 211,
        N = 212,
        Non = 213,
        Point = 214,
        Pressure = 215,
        SW_구동기출력 = 216,
        Timebase = 217,
        Waveform = 218,
        Y = 219,
        Y1 = 220,
        varialbe = 221
    }
}
