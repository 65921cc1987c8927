namespace sydetro.Type
{
    // uint ConversionMethod : 데이터 변환 방식 << Pseudo-Linear / Date / Time / NoConvert
    public enum MDFDataByteConvert
    {
        /// <summary>
        /// 132, 133 and 65535 are fixed codes, so keep these numbers unchanged.
        /// </summary>
        Linear = 0,
        Date = 132,
        Time = 133,
        NoConvert = 65535
    }
}
