/*
 * Serializable packet formats numbered 0–7; the default value 0 is FENBEMEX, not NonePacket.
 */
using System;
namespace sydetro.Base.Socket
{
    [Serializable]
    public enum SocketPacket
    {
        FENBEMEX = 0,
        NonePacket = 1,
        ModbusTCP = 2,
        ModbusSerial = 3,
        LengthData = 4,
        STXLengthCodeDataCrc16ETX = 5,
        LongSTXCodeLengthDataCrc16ETX = 6,
        UseBDProtobuf = 7
    }
}
