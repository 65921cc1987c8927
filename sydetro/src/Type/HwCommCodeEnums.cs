using System;

namespace sydetro.Type
{
    /// <summary>
    /// 시스템 하드웨어 통신 코드 (COMMDEFINE 의 ushort 코드를 변환하여 사용)
    /// </summary>
    public enum SystemHwCommCode : ushort
    {
    }

    /// <summary>
    /// 송수신 공통 통신 코드
    /// </summary>
    public enum ReadWriteCommType : ushort
    {
    }
}
