/*
 * Each class wraps one typed hardware reply in the shared HwCommResult base by adding a single
 * Result field, which starts as null and is meant to hold that reply. Read by name, the classes
 * cover a download start, the password exchange, ready-to-send and receive handshakes, file
 * packets, completion of one file or of all files, an upload start, a file request, and device
 * info reads and writes. The classes share no state and enforce no order among these steps.
 */
using System;
using System.Security.Permissions;

namespace LibrarySolution
{
	/// <summary>
	/// [Serializable] lets a formatter copy the whole result, and that works only if the type held
	/// in Result can be serialized too.
	/// </summary>
	[Serializable]
	public class Result_SW_DownloadStart : sydetro.Type.HwCommResult
	{
		public Comm_HW_DownloadStartResponse Result = null;
		public Result_SW_DownloadStart(){}
	}
	/// <summary>
	/// The reply stored for a file send start is a password request, not a plain acknowledgement of
	/// the start.
	/// </summary>
	[Serializable]
	public class Result_Sw_FileSendStart : sydetro.Type.HwCommResult
	{
		public Comm_Hw_RequestPassword Result = null;
		public Result_Sw_FileSendStart(){}
	}
	[Serializable]
	public class Result_Sw_SendPassword : sydetro.Type.HwCommResult
	{
		public Comm_PasswordValid Result = null;
		public Result_Sw_SendPassword(){}
	}
	[Serializable]
	public class Result_Sw_ReadyToSend : sydetro.Type.HwCommResult
	{
		public Comm_Hw_ReadyToReceive Result = null;
		public Result_Sw_ReadyToSend(){}
	}
	/// <summary>
	/// This class is named for the hardware side rather than the software side, and it holds the
	/// acknowledgement of a ready-to-receive message.
	/// </summary>
	[Serializable]
	public class Result_Hw_ReadyToReceive : sydetro.Type.HwCommResult
	{
		public Comm_Hw_ReadyToReceive_Ack Result = null;
		public Result_Hw_ReadyToReceive(){}
	}
	[Serializable]
	public class Result_SW_SendFilePacket : sydetro.Type.HwCommResult
	{
		public Comm_HW_SendFileAck Result = null;
		public Result_SW_SendFilePacket(){}
	}
	[Serializable]
	public class Result_SW_OneFileSendComplete : sydetro.Type.HwCommResult
	{
		public Comm_Hw_OneFileReceiveComplete Result = null;
		public Result_SW_OneFileSendComplete(){}
	}
	[Serializable]
	public class Result_Sw_FileSendComplte : sydetro.Type.HwCommResult
	{
		public Comm_FileReceiveComplte  Result = null;
		public Result_Sw_FileSendComplte() { }
	}
	
	[Serializable]
	public class Result_Sw_UploadStart : sydetro.Type.HwCommResult
	{
		public Comm_HW_UploadStartResponse Result = null;
		public Result_Sw_UploadStart() { }
	}
	/// <summary>
	/// A request for a file is answered with a ready-to-send reply, not with the file itself.
	/// </summary>
	[Serializable]
	public class Result_Sw_RequestFile : sydetro.Type.HwCommResult
	{
		public Comm_ReadyToSend Result = null;
		public Result_Sw_RequestFile() { }
	}
	
	[Serializable]
	public class Result_Sw_ReadDeviceInfo : sydetro.Type.HwCommResult
	{
		public Comm_HW_ReadDeviceInfoResponse Result = null;
		public Result_Sw_ReadDeviceInfo() { }
	}
	[Serializable]
	public class Result_Sw_WriteDeviceInfo : sydetro.Type.HwCommResult
	{
		public Comm_HW_WriteDeviceInfoResponse Result = null;
		public Result_Sw_WriteDeviceInfo() { }
	}
}
