namespace sydetro.Type
{
    // 키의 데이터 벨류 처리 방식을 구분 하기 위한 처리 키
    public enum KeyDataMode
    {
        /// <summary>
        /// KeyPress (0) is the default handling mode.
        /// </summary>
        KeyPress = 0,
        KeyUp = 1,
        KeyDown = 2,
        KeyPreview = 3
    }
}
