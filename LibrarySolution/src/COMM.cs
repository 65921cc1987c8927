/*
 * Each Do_ method runs one request/response exchange. It turns the request object into bytes with
 * ToBytes, lets an optional EditByteFunction rewrite the outgoing bytes, and hands everything to
 * Cdef.OnCommCommandEvent inside a CommCommandEventArgs, then reads the outcome back from that
 * same args object. A non-simulated reply that succeeds is optionally rewritten again, parsed into
 * a new response object with FromBytes, and passed to Cdef.DoDBWork before isSuccess is set. Every
 * failure path returns early with isSuccess left unset and ErrorMessage filled. The three methods
 * differ only in their request and response types and the ushort command values they pass, and
 * GraphicsCommStruct registers the graphics and UI types as ProtoBuf subtypes of HwCommStruct.
 */
using sydetro;
using System;
using System.IO;
using Exm = sydetro.ExtensionObject;
using Tcommon = sydetro.Type;
using Cdef = sydetro.Type.COMMDEFINE;
using sydetro.Type;
using sydetro.Base.Extension;

namespace LibrarySolution
{
    public static partial class COMMCODEINFO
    {

        /// <summary>
        /// EditByteFunction is called with true for the outgoing bytes and with false for the
        /// incoming ones, and a null return keeps the bytes unchanged. m_MoreData is only passed
        /// through to the event args. The result object comes back on every path shown here, so
        /// callers learn of failure through isSuccess and ErrorMessage rather than through a null
        /// return.
        /// </summary>
        public static Result_Sw_RequestFile Do_Sw_RequestFile(Comm_Sw_RequestFile data, Func<bool, byte[], byte[]> EditByteFunction = null, object m_MoreData = null)
        {
            Result_Sw_RequestFile result = new Result_Sw_RequestFile();
            // Serialization counts as failed only when ErrorData is non-empty; otherwise
            // tres.Result is sent as it is.
            ToByteResultALL tres = data.ToBytes(CommWorkMode.SW_to_HW);
            if (tres.ErrorData.Count > 0)
            {
                System.IO.StringWriter sw = new StringWriter();
                for (int i = 0; i < tres.ErrorData.Count; i++)
                {
                    ToByteResult res1 = tres.ErrorData[i];
                    // Each error becomes one numbered line: i = 0 yields "1. Field(DisplayText) =
                    // message", so numbering starts at 1.
                    sw.WriteLine((i + 1).ToString() + ". " + res1.PropertyData.Field + "(" + res1.PropertyData.DisplayText + ") = " + res1.ErrorMessage);
                }
                // The accumulated lines become the message through the ToTrim extension on the
                // writer.
                result.ErrorMessage = sw.ToTrim();
                return result;
            }
            byte[] SendPacketData = tres.Result;
            if (EditByteFunction != null)
            {
                // This runs before the event is raised, so the handler receives the edited bytes.
                byte[] re = EditByteFunction(true, SendPacketData);
                if (re != null) SendPacketData = re;
            }
            // The response object is created before the exchange and given to the event args, so
            // it exists even on the simulation path, where it is returned unparsed.
            result.Result = new Comm_ReadyToSend();
            // The command value 202 is passed again to DoDBWork at the end of the method, so both
            // must change together. The request object data appears twice, as the second and the
            // last argument.
            COMMDEFINE.CommCommandEventArgs e = new COMMDEFINE.CommCommandEventArgs("SmartDesigner", data, Tcommon.HwCommType.command, (ushort)202, SendPacketData, new ushort[] { 106 }, result.Result, m_MoreData, data);
            // After this call returns, the method reads isSimulation, isSuccess, ErrorMessage,
            // SendPacket and ResponsedPacket from e.
            Cdef.OnCommCommandEvent(e);
            // This is checked before isSuccess, so a simulated exchange reports success even if
            // e.isSuccess is false. In that case SendPacket and ResponsedPacket stay unset and
            // DoDBWork is skipped.
            if (e.isSimulation)
            {
                result.isSuccess = true;
                return result;
            }
            if (!e.isSuccess)
            {
                result.ErrorMessage = e.ErrorMessage;
                return result;
            }
            // This stays null when the response carries no Data or no Byte array, and that null is
            // what reaches EditByteFunction and FromBytes.
            byte[] ReceivedPacketData = null;
            if (e.ResponsedPacket.Data != null && e.ResponsedPacket.Data.Byte != null)
                ReceivedPacketData = e.ResponsedPacket.Data.Byte;
            // The packets are stored before parsing, so they remain on the result when parsing
            // fails. They are the event's packets, not the bytes after the second EditByteFunction
            // call.
            result.SendPacket = e.SendPacket;
            result.ResponsedPacket = e.ResponsedPacket;
            if (EditByteFunction != null)
            {
                byte[] re = EditByteFunction(false, ReceivedPacketData);
                if (re != null) ReceivedPacketData = re;
            }
            // FromBytes is called on result.Result itself, and that object is what the caller
            // receives; only the success and error fields of fres are read here.
            FromByteResultALL fres = result.Result.FromBytes(CommWorkMode.HW_to_SW, ReceivedPacketData);
            if (!fres.isSuccess)
            {
                // Per-field errors take precedence, formatted like the serialization errors above;
                // fres.ErrorMessage is used only when that list is empty.
                if (fres.ErrorData.Count > 0)
                {
                    System.IO.StringWriter sw = new StringWriter();
                    for (int i = 0; i < fres.ErrorData.Count; i++)
                    {
                        FromByteResult res1 = fres.ErrorData[i];
                        sw.WriteLine((i + 1).ToString() + ". " + res1.PropertyData.Field + "(" + res1.PropertyData.DisplayText + ") = " + res1.ErrorMessage);
                    }
                    result.ErrorMessage = sw.ToTrim();
                }
                else
                {
                    result.ErrorMessage = fres.ErrorMessage;
                }
                return result;
            }
            // This runs only after a successful parse, with the same command value 202 and a fixed
            // 0 as the last argument.
            Cdef.DoDBWork(result.Result, Tcommon.HwCommType.command, (ushort)202, 0);
            // isSuccess is set only here and on the simulation path.
            result.isSuccess = true;
            return result;
        }
        /// <summary>
        /// Follows the same sequence as Do_Sw_RequestFile; only the request, result and response
        /// types differ, along with the command value 300 and the array { 301 }.
        /// </summary>
        public static Result_Sw_ReadDeviceInfo Do_Sw_ReadDeviceInfo(Comm_Sw_ReadDeviceInfo data, Func<bool, byte[], byte[]> EditByteFunction = null, object m_MoreData = null)
        {
            Result_Sw_ReadDeviceInfo result = new Result_Sw_ReadDeviceInfo();
            ToByteResultALL tres = data.ToBytes(CommWorkMode.SW_to_HW);
            if (tres.ErrorData.Count > 0)
            {
                System.IO.StringWriter sw = new StringWriter();
                for (int i = 0; i < tres.ErrorData.Count; i++)
                {
                    ToByteResult res1 = tres.ErrorData[i];
                    sw.WriteLine((i + 1).ToString() + ". " + res1.PropertyData.Field + "(" + res1.PropertyData.DisplayText + ") = " + res1.ErrorMessage);
                }
                result.ErrorMessage = sw.ToTrim();
                return result;
            }
            byte[] SendPacketData = tres.Result;
            if (EditByteFunction != null)
            {
                byte[] re = EditByteFunction(true, SendPacketData);
                if (re != null) SendPacketData = re;
            }
            result.Result = new Comm_HW_ReadDeviceInfoResponse();
            // The value 300 must match the one given to DoDBWork at the end of this method.
            COMMDEFINE.CommCommandEventArgs e = new COMMDEFINE.CommCommandEventArgs("SmartDesigner", data, Tcommon.HwCommType.command, (ushort)300, SendPacketData, new ushort[] { 301 }, result.Result, m_MoreData, data);
            Cdef.OnCommCommandEvent(e);
            // As above, simulation returns success before the isSuccess check and leaves the
            // response object unparsed.
            if (e.isSimulation)
            {
                result.isSuccess = true;
                return result;
            }
            if (!e.isSuccess)
            {
                result.ErrorMessage = e.ErrorMessage;
                return result;
            }
            // This is null when the response has no Data or no Byte array.
            byte[] ReceivedPacketData = null;
            if (e.ResponsedPacket.Data != null && e.ResponsedPacket.Data.Byte != null)
                ReceivedPacketData = e.ResponsedPacket.Data.Byte;
            result.SendPacket = e.SendPacket;
            result.ResponsedPacket = e.ResponsedPacket;
            if (EditByteFunction != null)
            {
                byte[] re = EditByteFunction(false, ReceivedPacketData);
                if (re != null) ReceivedPacketData = re;
            }
            // This parses into the Comm_HW_ReadDeviceInfoResponse created before the event was
            // raised.
            FromByteResultALL fres = result.Result.FromBytes(CommWorkMode.HW_to_SW, ReceivedPacketData);
            if (!fres.isSuccess)
            {
                if (fres.ErrorData.Count > 0)
                {
                    System.IO.StringWriter sw = new StringWriter();
                    for (int i = 0; i < fres.ErrorData.Count; i++)
                    {
                        FromByteResult res1 = fres.ErrorData[i];
                        sw.WriteLine((i + 1).ToString() + ". " + res1.PropertyData.Field + "(" + res1.PropertyData.DisplayText + ") = " + res1.ErrorMessage);
                    }
                    result.ErrorMessage = sw.ToTrim();
                }
                else
                {
                    result.ErrorMessage = fres.ErrorMessage;
                }
                return result;
            }
            // DoDBWork is reached only after a successful parse, using 300 again.
            Cdef.DoDBWork(result.Result, Tcommon.HwCommType.command, (ushort)300, 0);
            result.isSuccess = true;
            return result;
        }
        /// <summary>
        /// Follows the same sequence as Do_Sw_RequestFile, with command value 302, the array { 303
        /// } and Comm_HW_WriteDeviceInfoResponse as the reply type.
        /// </summary>
        public static Result_Sw_WriteDeviceInfo Do_Sw_WriteDeviceInfo(Comm_Sw_WriteDeviceInfo data, Func<bool, byte[], byte[]> EditByteFunction = null, object m_MoreData = null)
        {
            Result_Sw_WriteDeviceInfo result = new Result_Sw_WriteDeviceInfo();
            ToByteResultALL tres = data.ToBytes(CommWorkMode.SW_to_HW);
            if (tres.ErrorData.Count > 0)
            {
                System.IO.StringWriter sw = new StringWriter();
                for (int i = 0; i < tres.ErrorData.Count; i++)
                {
                    ToByteResult res1 = tres.ErrorData[i];
                    sw.WriteLine((i + 1).ToString() + ". " + res1.PropertyData.Field + "(" + res1.PropertyData.DisplayText + ") = " + res1.ErrorMessage);
                }
                result.ErrorMessage = sw.ToTrim();
                return result;
            }
            byte[] SendPacketData = tres.Result;
            if (EditByteFunction != null)
            {
                byte[] re = EditByteFunction(true, SendPacketData);
                if (re != null) SendPacketData = re;
            }
            result.Result = new Comm_HW_WriteDeviceInfoResponse();
            // The value 302 must match the one given to DoDBWork at the end of this method.
            COMMDEFINE.CommCommandEventArgs e = new COMMDEFINE.CommCommandEventArgs("SmartDesigner", data, Tcommon.HwCommType.command, (ushort)302, SendPacketData, new ushort[] { 303 }, result.Result, m_MoreData, data);
            Cdef.OnCommCommandEvent(e);
            // A simulated exchange returns success with no packets stored and no parse.
            if (e.isSimulation)
            {
                result.isSuccess = true;
                return result;
            }
            if (!e.isSuccess)
            {
                result.ErrorMessage = e.ErrorMessage;
                return result;
            }
            byte[] ReceivedPacketData = null;
            if (e.ResponsedPacket.Data != null && e.ResponsedPacket.Data.Byte != null)
                ReceivedPacketData = e.ResponsedPacket.Data.Byte;
            result.SendPacket = e.SendPacket;
            result.ResponsedPacket = e.ResponsedPacket;
            if (EditByteFunction != null)
            {
                byte[] re = EditByteFunction(false, ReceivedPacketData);
                if (re != null) ReceivedPacketData = re;
            }
            // On failure, SendPacket and ResponsedPacket are already set on the result.
            FromByteResultALL fres = result.Result.FromBytes(CommWorkMode.HW_to_SW, ReceivedPacketData);
            if (!fres.isSuccess)
            {
                if (fres.ErrorData.Count > 0)
                {
                    System.IO.StringWriter sw = new StringWriter();
                    for (int i = 0; i < fres.ErrorData.Count; i++)
                    {
                        FromByteResult res1 = fres.ErrorData[i];
                        sw.WriteLine((i + 1).ToString() + ". " + res1.PropertyData.Field + "(" + res1.PropertyData.DisplayText + ") = " + res1.ErrorMessage);
                    }
                    result.ErrorMessage = sw.ToTrim();
                }
                else
                {
                    result.ErrorMessage = fres.ErrorMessage;
                }
                return result;
            }
            // DoDBWork is reached only after a successful parse, using 302 again.
            Cdef.DoDBWork(result.Result, Tcommon.HwCommType.command, (ushort)302, 0);
            result.isSuccess = true;
            return result;
        }
    }




    /// <summary>
    /// Graphics 프로젝트 통신 구조체
    /// </summary>
    [System.Serializable]

    [ProtoBuf.ProtoContract]

    // Base
    [ProtoBuf.ProtoInclude(43218, typeof(DrawLine))]
    [ProtoBuf.ProtoInclude(43219, typeof(DrawMultiLine))]
    [ProtoBuf.ProtoInclude(43220, typeof(DrawRectangle))]
    [ProtoBuf.ProtoInclude(43221, typeof(DrawRoundRectangle))]
    [ProtoBuf.ProtoInclude(43222, typeof(DrawPolygon))]
    [ProtoBuf.ProtoInclude(43223, typeof(DrawCircle))]
    [ProtoBuf.ProtoInclude(43224, typeof(DrawFan))]
    [ProtoBuf.ProtoInclude(43225, typeof(DrawChord))]
    [ProtoBuf.ProtoInclude(43226, typeof(DrawArc))]
    [ProtoBuf.ProtoInclude(43227, typeof(DrawRectRuler))]
    [ProtoBuf.ProtoInclude(43228, typeof(DrawEllipseRuler))]
    [ProtoBuf.ProtoInclude(43229, typeof(DrawEllipseHalfRuler))]
    [ProtoBuf.ProtoInclude(43230, typeof(DrawImage))]
    [ProtoBuf.ProtoInclude(43231, typeof(DrawText))]

    // UI
    [ProtoBuf.ProtoInclude(43258, typeof(GraphicBitLamp))]
    [ProtoBuf.ProtoInclude(43259, typeof(GraphicWordLamp))]
    [ProtoBuf.ProtoInclude(43260, typeof(GraphicNLamp))]
    [ProtoBuf.ProtoInclude(43261, typeof(NLampCondtion))]
    [ProtoBuf.ProtoInclude(43262, typeof(GraphicBitSwitch))]
    [ProtoBuf.ProtoInclude(43263, typeof(GraphicWordSwitch))]
    [ProtoBuf.ProtoInclude(43264, typeof(GraphicScreenChangeSw))]
    [ProtoBuf.ProtoInclude(43265, typeof(GraphicSpecial))]
    [ProtoBuf.ProtoInclude(43266, typeof(GraphicMultiSwitch))]
    [ProtoBuf.ProtoInclude(43267, typeof(GraphicNumberInput))]
    [ProtoBuf.ProtoInclude(43268, typeof(GraphicNumberDisplay))]
    [ProtoBuf.ProtoInclude(43269, typeof(GraphicASCIIInput))]
    [ProtoBuf.ProtoInclude(43270, typeof(GraphicASCIIDisplay))]
    [ProtoBuf.ProtoInclude(43271, typeof(GraphicBitWindows))]
    [ProtoBuf.ProtoInclude(43272, typeof(GraphicWordWindows))]

    [ProtoBuf.ProtoInclude(43274, typeof(GraphicBitMeg))]
    [ProtoBuf.ProtoInclude(43275, typeof(GraphicWordMeg))]
    [ProtoBuf.ProtoInclude(43277, typeof(GraphicPanelRect))]
    [ProtoBuf.ProtoInclude(43278, typeof(GraphicPie))]
    [ProtoBuf.ProtoInclude(43279, typeof(GraphicPanelCircle))]
    [ProtoBuf.ProtoInclude(43280, typeof(GraphicStatisticsGraph))]
    [ProtoBuf.ProtoInclude(43282, typeof(GraphicRealTrend))]
    [ProtoBuf.ProtoInclude(43285, typeof(GraphicLoggingTrend))]
    [ProtoBuf.ProtoInclude(43287, typeof(GraphicRealDistribution))]
    [ProtoBuf.ProtoInclude(43289, typeof(GraphicLoggingDistribution))]
    [ProtoBuf.ProtoInclude(43291, typeof(GraphicDigitalClock))]
    [ProtoBuf.ProtoInclude(43292, typeof(GraphicAnalogClock))]
    [ProtoBuf.ProtoInclude(43293, typeof(GraphicRecipeListEdit))]
    [ProtoBuf.ProtoInclude(43294, typeof(RecipeData))]
    [ProtoBuf.ProtoInclude(43295, typeof(GraphicLogTable))]
    [ProtoBuf.ProtoInclude(43298, typeof(GraphicSystemLoggingTable))]
    [ProtoBuf.ProtoInclude(43300, typeof(GraphicAlarmExplorer))]
    [ProtoBuf.ProtoInclude(43302, typeof(GraphicLogAlarm))]
    [ProtoBuf.ProtoInclude(43304, typeof(GraphicMultimedia))]
    [ProtoBuf.ProtoInclude(43307, typeof(PlayList))]
    [ProtoBuf.ProtoInclude(43311, typeof(GraphicTableList))]
    [ProtoBuf.ProtoInclude(43312, typeof(GraphicTableListEditor))]
    [ProtoBuf.ProtoInclude(43313, typeof(GraphicFileList))]
    [ProtoBuf.ProtoInclude(43314, typeof(GraphicFileManager))]
    [ProtoBuf.ProtoInclude(43315, typeof(GraphicOptionList))]
    [ProtoBuf.ProtoInclude(43317, typeof(GraphicPointMove))]

    // 고급
    [ProtoBuf.ProtoInclude(43422, typeof(RulerSetting))]
    [ProtoBuf.ProtoInclude(43435, typeof(GraphicRuler))]
    [ProtoBuf.ProtoInclude(43436, typeof(GraphicDiagram))]
    public class GraphicsCommStruct : HwCommStruct
    {

        // XmlIgnore keeps this field out of XmlSerializer output, so after an XML round trip it
        // holds its Editing_WPFMode default.
        [System.Xml.Serialization.XmlIgnore]
        public GraphicsCommMode Mode = GraphicsCommMode.Editing_WPFMode;

    }

}
