/*
 * SocketFileThread.cs - 소켓으로 파일을 전송하는 클래스
 */

using System;
using System.Collections.Concurrent;  // .Net 4.x부터 Concurrent(동시성) Collection을 지원함
using System.Net.Sockets;
using System.Text;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Base.Socket
{
	/// <summary>
	/// 소켓으로 파일을 전송하기 위해 필요한 정보를 전송받음
	/// </summary>
	public class SocketFileThread
	{
		/// <summary>
		/// Stream over Socket for both the handshake bytes and the file data; ClientThread creates
		/// it after connecting, ServerThread creates it at the start, and both close and null it at
		/// EndJob.
		/// </summary>
		public NetworkStream myStream = null;     // 소켓 데이터를 주고 받을 서버쪽의 스트림
		public SocketFileThread() { }

		public bool isServer = false;             // 이 객체가 Server에서 파일을 주고 받기 위해서 사용되는지에 대한 여부
		/// <summary>
		/// ClientThread always creates its own socket here, but ServerThread reads this field at
		/// once to build myStream and to look up its entry, so the caller must set it to the
		/// accepted connection before calling ServerThread.
		/// </summary>
		public System.Net.Sockets.Socket Socket =null; // 객체에 담겨있는 클라이언트 정보
		/// <summary>
		/// Both threads use this for progress events, MainForm, GetBufferSize and EndTerminated;
		/// ClientThread also takes the server address and base port from it, so it must not be
		/// null.
		/// </summary>
		public CommHandler parent = null;         // 이 객체가 소속되는 CommHandler
		/// <summary>
		/// ServerThread checks this for null before GetInfo and RemoveInfo, but calls SearchClient
		/// on it without a check, so a request that parses correctly needs Server to be set.
		/// </summary>
		public SocketServer Server = null;        // 이 객체가 소속되는 Server 객체
		/// <summary>
		/// In ServerThread this is filled by SearchClient from the request's PID and UID; both
		/// threads pass it unchanged into every progress event.
		/// </summary>
		public ClientSocketInfo ClientInfo = null;// 서버에서 파일을 주고 받는 상대 클라이언트 정보
		public SocketClient Client = null;        // 이 객체가 Client에서 파일을 주고 받기 위해서 사용될 경우에만 사용하는 파일

		/// <summary>
		/// The caller fills this before ClientThread; ServerThread replaces it with the request it
		/// parses from the socket, and the cleanup at EndJob reads it.
		/// </summary>
		public FileTransResult info = null;       // 화면 표시에 사용되는 입력 정보를 담는 객체

		// AfterReceiving의 큰 이미지에 대한 썸네일 처리
		public bool AttImage_Thumb = false;
		/// <summary>
		/// Bounds used only after a successful server-side receive when AttImage_Thumb is true; an
		/// image larger than either bound is thumbnailed, otherwise it is copied as a preview.
		/// </summary>
		public int  AttImage_Width = 500;
		public int  AttImage_Height = 500;
		public int  AttImage_Quality = 100;
		/// <summary>
		/// Root for every server-side path through InFileFolder; paths sent by the client are
		/// resolved against it and cannot leave it.
		/// </summary>
		public string FileFolder = AppDomain.CurrentDomain.BaseDirectory; // 서버가 클라이언트 요청으로 파일을 읽고 쓰는 폴더

		/// <summary>
		/// 클라이언트가 서버로 파일을 보내는 내부 처리 Thread
		/// </summary>
		public void ClientThread()     // 클라이언트에서 서버로 파일을 전송하는 Thread
		{
			// Passed into every progress event to tell sending from receiving; each direction
			// branch sets it again.
			bool isSend = true;

			Form MainForm = null;

			FileStream MyFile = null;
			BinaryWriter MyWriter = null;

			// The local file is opened before any dialog or connection, so a missing or locked
			// file fails early with E08 and no socket is ever opened.
			if (info.SendDir == FileSendDirection.ClientToServer) // 보내는 경우
			{
				try
				{
					// Kept in info.fs rather than a local so the shared cleanup at EndJob closes
					// it on every path.
					info.fs = new FileStream(info.FileName, FileMode.Open, FileAccess.Read);
				}
				catch(Exception Ex)
				{
					info.ResultCode = SocketFileResultCode.FileOpenError;
					info.ErrorCode = "E08";
					info.ErrorMessage = "File Thread에서 파일이 열리지 않습니다.\n" + Ex.ToString();
					parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileError, isSend, false, this.ClientInfo), info.ErrorMessage, this.ClientInfo);
					// EndJob runs the common cleanup: it closes the file and stream, closes the
					// form and signals FinishEvent.
					goto EndJob;
				}
			}

			// A dialog appears only when the flag for this side's role is set: ShowSendDialog when
			// uploading, ShowReceiveDialog when downloading.
			if ((info.SendDir == FileSendDirection.ClientToServer && info.ShowSendDialog) || (info.SendDir == FileSendDirection.ServerToClient && info.ShowReceiveDialog))
			{
				if (info.SendDir == FileSendDirection.ClientToServer) isSend = true;
				else isSend = false;

				FrmFileProgress Frm = new FrmFileProgress(info, false, isSend);

				CBShow cb = new CBShow(Frm.Show);
				info.Frm = Frm;

				MainForm = parent.MainForm;
				if (MainForm != null)
				{
					// This method runs off the UI thread, so Show is marshalled through Invoke
					// with MainForm as owner; WaitForShow is called before the transfer continues.
					MainForm.Invoke(cb, new object[] { MainForm });
					Frm.WaitForShow();
				}
				else
				{
					// With no main form the dialog is shown from this thread and kept on top.
					Frm.TopMost = true;
					Frm.Show();
				}
			}

			// A blocking TCP socket; NoDelay makes the two-byte control replies go out at once
			// instead of waiting to be coalesced.
			this.Socket = new System.Net.Sockets.Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			this.Socket.Blocking = true;
			this.Socket.ReceiveBufferSize = SOCKETDEFINE.FileMaxBuffer;
			this.Socket.SendBufferSize = SOCKETDEFINE.FileMaxBuffer;
			this.Socket.NoDelay = true;

			// Listen된 포트 범위 안의 값 - parent.ServerFileListenPort ~ parent.ServerFileListenPort + SOCKETDEFINE.MultiPortCount - 1 
			int PortMin = parent.ServerFileListenPort;                                      // 서버에서 Listen된 포트
			// For example, ServerFileListenPort 9000 with MultiPortCount 5 gives PortMin 9000 and
			// PortMax 9004, and the random port is taken between them.
			int PortMax = parent.ServerFileListenPort + SOCKETDEFINE.MultiPortCount - 1;    // 파일 전송 Port 갯수
			int RndPort = sydetro.Type.Var.RND.Next(PortMin, PortMax);                       // 최소값과 최대값에 근거한 난수로 Port 번호 A를 받아옴
			if(info.Frm!=null) info.Frm.SetMessage(RndPort.ToString() + "번 포트로 상대방에게 연결중입니다. 잠시만 기다려주세요.");

			try
			{   
				this.Socket.Connect(parent.ServerAddress, RndPort);
			}
			catch(Exception Ex)
			{
				info.ResultCode = SocketFileResultCode.CantConnectServer;
				info.ErrorCode = "E04";
				info.ErrorMessage = "서버에 접속하지 못하였습니다.\n" + Ex.ToString();
				parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileError, isSend, false, this.ClientInfo), info.ErrorMessage, this.ClientInfo);
				goto EndJob;
			}
			
			myStream = new NetworkStream(this.Socket);

			byte[] bfarrInfo = new byte[2];
			// The request is info as XML, compressed and sent in one Write; ServerThread takes it
			// with one Read of up to MaxFileInfoLength bytes and then decompresses it.
			byte[] cmpInfo = iasm.Compress.Compress(info.ToXMLBytes(false), 0, 0);
			try
			{
				myStream.Write(cmpInfo, 0, cmpInfo.Length);
				myStream.Flush();

				// Waits for ServerThread's two-byte reply: 01 01 after the server has accepted the
				// request, E0 01 when it read no request, and E0 02 when the request could not be
				// parsed or the client was not found.
				myStream.Read(bfarrInfo, 0, bfarrInfo.Length);
			}
			catch (Exception Ex)
			{
				info.ResultCode = SocketFileResultCode.SendException;
				info.ErrorCode = "E06";
				info.ErrorMessage = Ex.ToTrim("");
				parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileError, isSend, false, this.ClientInfo), info.ErrorMessage, this.ClientInfo);
				goto EndJob;
			}
			// bfarrInfo starts as zeros, so if the server closes without replying (for example
			// after failing to open the requested file), the Read gets no bytes and 00 00 falls
			// into the first branch as ErrorByTargetInfo.
			if (bfarrInfo[0] == 0xE0 || bfarrInfo[0] == 0x00)
			{
				if (bfarrInfo[1] == 0x00 || bfarrInfo[1] == 0x01)
				{
					info.ResultCode = SocketFileResultCode.ErrorByTargetInfo;
					info.ErrorCode = "E07A";
					info.ErrorMessage = "상대방이 정보를 전송받지 못하였습니다.";
					parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileError, isSend, false, this.ClientInfo), info.ErrorMessage, this.ClientInfo);
					goto EndJob;
				}
				else if (bfarrInfo[1] == 0x02)
				{
					info.ResultCode = SocketFileResultCode.NoClientError;
					info.ErrorCode = "E07B";
					info.ErrorMessage = "상대방에서 클라이언트 정보를 찾지 못하였습니다.";
					parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileError, isSend, false, this.ClientInfo), info.ErrorMessage, this.ClientInfo);
					goto EndJob;
				}
			}

			// Upload path: the request was accepted, so the raw file bytes follow on the same
			// stream with no framing; the receiver stops once it has counted FileSize bytes.
			if (info.SendDir == FileSendDirection.ClientToServer) // 보내는 경우
			{
				isSend = true;

				info.TransStartTime = DateTime.Now;
				parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileStart, isSend, true, this.ClientInfo), "접속이 완료되어 파일을 전송하고 있습니다.", this.ClientInfo);
				try
				{
					// Chunk size depends on FileSize; the same call on the receiving side gives
					// the same size for the same file.
					int BufferSize = parent.GetBufferSize(info.FileSize);
					byte[] data = new byte[BufferSize];
					// Number of reads needed; for example, a 10,000-byte file with a 4,096-byte
					// buffer gives ceil(2.44) = 3 reads of 4,096, 4,096 and 1,808 bytes.
					long Cnt = (long)Math.Ceiling((double)info.fs.Length / (double)BufferSize);
					int Size = 0;
					for (int ii = 0; ii < Cnt; ii++)
					{
						Size = info.fs.Read(data, 0, data.Length);        // 파일을 읽는다. 
						if (Size <= 0) break;

						// 읽어 들었던 파일을 쓴다. -- 송신
						myStream.Write(data, 0, Size);
						myStream.Flush();

						info.TransferSize += Size;
						// Whole percent, truncated; after the first chunk above, 4096/10000*100 =
						// 40.96 gives 40. The progress event fires only when this integer changes,
						// so at most about 101 progress events are raised.
						int NowPercent = (int)((double)info.TransferSize / (double)info.FileSize * 100);
						if (info.Percent != NowPercent)
						{
							parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileProgress, isSend, true, this.ClientInfo), "", this.ClientInfo);
							info.Percent = NowPercent;
						}
					}
					// The receiver sends 02 02 after it gets exactly FileSize bytes and 02 01
					// otherwise; this blocks until that reply arrives.
					myStream.Read(bfarrInfo, 0, bfarrInfo.Length);
					// Success needs both sides to agree: the local byte count must equal FileSize
					// and the receiver's second byte must be 02.
					if (info.TransferSize != info.FileSize || bfarrInfo[1] != 0x02)
					{
						info.ResultCode = SocketFileResultCode.FileSizeNotMatch;
						info.ErrorCode = "E05";
						info.ErrorMessage = "전송된 크기가 틀립니다.";
						parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileError, isSend, false, this.ClientInfo), info.ErrorMessage, this.ClientInfo);
					}
					else
					{
						info.isSuccess = true;
						parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileEnd, isSend, true, this.ClientInfo), "파일 전송이 완료되었습니다.", this.ClientInfo);
					}
				}
				catch (Exception ex)
				{
					info.ResultCode = SocketFileResultCode.SendException;
					info.ErrorCode = "E06";
					info.ErrorMessage = ex.ToTrim("");
					parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileError, isSend, false, this.ClientInfo), info.ErrorMessage, this.ClientInfo);
				}

			}
			else if (info.SendDir == FileSendDirection.ServerToClient) // 받는 경우
			{
				isSend = false;

				// Download path: the server streams the file raw after its 01 01 reply, and this
				// side counts bytes against info.FileSize from the request.
				info.TransferSize = 0;
				double AfterSize = 0;
				info.TransStartTime = DateTime.Now;
				parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileStart, isSend, true, this.ClientInfo), "접속이 완료되어 파일을 수신하고 있습니다.", this.ClientInfo);

				try
				{
					// FileMode.Create truncates an existing file, so a failed download leaves a
					// partial or empty file at RemoteFile.
					MyFile = new FileStream(info.RemoteFile, FileMode.Create, FileAccess.Write);
					AfterSize = MyFile.Length;
					MyWriter = new BinaryWriter(MyFile);

					int BufferSize = parent.GetBufferSize(info.FileSize);
					byte[] data = new byte[BufferSize];
					int Size = 0;
					while (true)
					{
						// The loop ends when the socket drops, FileSize bytes have arrived, Read
						// returns 0 because the peer closed, the count passes FileSize, or
						// parent.EndTerminated is set.
						if (!this.Socket.Connected) break;
						if (info.TransferSize >= info.FileSize) break;
						
						// A Read returns whatever has arrived, up to the buffer size, so chunk
						// sizes here need not match the sender's writes.
						Size = myStream.Read(data, 0, data.Length);
						if (Size <= 0) break;

						info.TransferSize += Size;

						MyWriter.Write(data, 0, Size);

						int NowPercent = (int)((double)info.TransferSize / (double)info.FileSize * 100);
						if (info.Percent != NowPercent)
						{
							parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileProgress, isSend, true, this.ClientInfo), "", this.ClientInfo);
							info.Percent = NowPercent;
						}
						if (info.TransferSize == info.FileSize) break;
						if (info.TransferSize > info.FileSize) break;
						if (parent.EndTerminated) break;

					}
					// Only an exact byte count counts as complete; a short or long count becomes
					// E05.
					if (info.TransferSize == info.FileSize) parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileEnd, isSend, true, this.ClientInfo), "파일 수신이 완료되었습니다.", this.ClientInfo);
					else
					{
						info.ResultCode = SocketFileResultCode.FileSizeNotMatch;
						info.ErrorCode = "E05";
						info.ErrorMessage = "전송된 크기가 틀립니다.";
						parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileError, isSend, false, this.ClientInfo), info.ErrorMessage, this.ClientInfo);
					}

				}
				catch (Exception ex)
				{
					info.ResultCode = SocketFileResultCode.FileReceiveException;
					info.ErrorCode = "E10";
					info.ErrorMessage = ex.ToTrim("");
					parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileError, isSend, false, this.ClientInfo), info.ErrorMessage, this.ClientInfo);
				}
				// The file is closed before the final acknowledgement is written, so the data is
				// flushed to disk by the time the sender reads 02 02.
				if (MyWriter != null) { MyWriter.Close(); MyWriter = null; }
				if (MyFile != null) { MyFile.Close(); MyFile = null; }

				try
				{
					// Final acknowledgement the sender waits for at the end of its send loop; a
					// failed write is ignored because the result is already stored in info.
					if (info.TransferSize != info.FileSize)
					{
						myStream.Write(new byte[] { 0x02, 0x01 }, 0, 2);
						myStream.Flush();
					}
					else
					{
						myStream.Write(new byte[] { 0x02, 0x02 }, 0, 2);
						myStream.Flush();
					}
				}
				catch { }
			}

		// Shared cleanup, reached either by falling through or by goto from an early failure.
		EndJob:

			// 혹시라도 열린 파일은 닫는다.
			if (info.fs != null) 
			{
				info.fs.Close();
				info.fs = null;
			}

			if (myStream != null)
			{
				myStream.Close();
				myStream = null;
			}

			// The socket is shut down and disposed only while it still reports Connected.
			if (this.Socket != null && this.Socket.Connected)
			{
				this.Socket.Shutdown(SocketShutdown.Both);
				this.Socket.Close();
				this.Socket.Dispose();
				this.Socket = null;
			}

			if (info.Frm != null)
			{
				info.Frm.DoClose(true);
				info.Frm = null;
			}
			// Signalled last, so a caller waiting on FinishEvent sees the final ResultCode,
			// ErrorCode and isSuccess values.
			if (info.FinishEvent != null) info.FinishEvent.Set(); // Thread가 종료되면 Signal을 주어서 처리가 완료되었음을 알림

		} // public void ClientThread()

		/// <summary>
		/// Runs once per accepted file connection: it reads the request, checks the client, replies
		/// 01 01, then receives or sends the file and finally sends or awaits the two-byte result.
		/// </summary>
		public void ServerThread()     // 서버에서 클라이언트로 파일을 전송하는 Thread
		{
			bool isSend = false;
			Form MainForm = null;

			FileStream MyFile = null;
			BinaryWriter MyWriter = null;

			byte[] bfarrInfo = new byte[2];

			SocketInfoEx skif = null;
			// skif is this connection's entry in the server's file-socket list; its LastTime is
			// refreshed after each handshake stage and after each chunk transferred.
			if(Server!=null) skif = Server.GetInfo(Server.FILEPGSOCKET, this.Socket);
			// Keeps the original socket because EndJob nulls this.Socket, and RemoveInfo needs it
			// to find the entry.
			System.Net.Sockets.Socket OrgSocket = this.Socket;

			myStream = new NetworkStream(this.Socket);

			bool ReceiveInfo = false;
			int Count = 0;
			byte[] data = new byte[SOCKETDEFINE.MaxFileInfoLength];
			byte[] cmpdata = null;

			try
			{
				// The whole compressed request is expected in this single Read; Count is how many
				// bytes actually arrived.
				Count = myStream.Read(data, 0, data.Length);
				if (Count > 0) 
				{
					cmpdata = new byte[Count];
					System.Buffer.BlockCopy(data, 0, cmpdata, 0, Count);
					ReceiveInfo = true; 
				}
			}
			catch { }
			if (skif != null) skif.LastTime = DateTime.Now;

			// Nothing read (closed connection or exception): the client gets E0 01 and the method
			// ends here.
			if (ReceiveInfo == false)
			{
				try
				{
					if (myStream != null)
					{
						myStream.Write(new byte[] { 0xE0, 0x01 }, 0, 2);
						myStream.Flush();
					}
				}
				catch { }
				return;
			}

			if(skif!=null) skif.LastTime = DateTime.Now;

			byte[] decdata = cmpdata;
			// If decompression throws, the raw bytes are kept, so a request sent without
			// compression can still be parsed.
			try {decdata = iasm.Compress.Decompress(cmpdata, 0, 0); }catch { }

			// The XML form is tried first; if it yields null, the delimited text form below is
			// tried.
			try { info = (FileTransResult)decdata.ToXMLStruct(typeof(FileTransResult)); } catch { }
			if (info == null)
			{
				try
				{
					string msg = System.Text.Encoding.UTF8.GetString(decdata);
					// Text form: 13 fields split by spVar in fixed order, each decoded with
					// ToDecodingSocketText; a message with fewer fields throws on indexing and
					// leaves info null.
					string[] msgs = ExtensionString.Split(msg, SOCKETDEFINE.spVar);

					info = new FileTransResult();

					int Index = 0;
					info.MustRemoteFileName = msgs[Index++].ToDecodingSocketText().ToBool();
					info.DeleteRemoteFile = msgs[Index++].ToDecodingSocketText().ToBool();
					info.isSend = msgs[Index++].ToDecodingSocketText().ToBool();
					info.Code = msgs[Index++].ToDecodingSocketText().ToUShort();
					info.FileNo = msgs[Index++].ToDecodingSocketText();
					info.FileRndNo = msgs[Index++].ToDecodingSocketText();

					info.FileName = msgs[Index++].ToDecodingSocketText();
					info.RemoteFile = msgs[Index++].ToDecodingSocketText();

					info.FileSize = msgs[Index++].ToDecodingSocketText().ToLong();
					info.OperationNo = msgs[Index++].ToDecodingSocketText().ToInteger();
					info.SendDir = (FileSendDirection)msgs[Index++].ToDecodingSocketText().ToInteger();

					info.PID = msgs[Index++].ToDecodingSocketText();
					info.UID = msgs[Index++].ToDecodingSocketText();
				}
				catch (Exception) { info = null; }
			}


			// Neither format parsed: E0 02, which ClientThread reports as NoClientError.
			if (info == null)
			{
				try
				{
					myStream.Write(new byte[] { 0xE0, 0x02 }, 0, 2); // 전송된 정보가 손상됨
					myStream.Flush();
				}
				catch { }
				return;
			}

			if(skif!=null) skif.LastTime = DateTime.Now;

			// The PID and UID from the request must match a logged-in client; otherwise the same
			// E0 02 reply is sent and nothing is transferred.
			this.ClientInfo = Server.SearchClient(info.PID, info.UID);
			if (this.ClientInfo == null)
			{
				myStream.Write(new byte[] { 0xE0, 0x02 }, 0, 2); // 로그인 정보를 확인 하는 중에 문제가 발견됨 - 재 로그인 필요
				myStream.Flush();
				return;
			}

			if(skif!=null) skif.LastTime = DateTime.Now;

			if (info.SendDir == FileSendDirection.ServerToClient)
			{
				try
				{
					// InFileFolder throws for a name outside FileFolder, which lands in this catch
					// as E08; the jump to EndJob closes the connection before any 01 01 reply.
					info.fs = new FileStream(InFileFolder(info.FileName), FileMode.Open, FileAccess.Read);
				}
				catch(Exception Ex)
				{
					info.ResultCode = SocketFileResultCode.FileOpenError;
					info.ErrorCode = "E08";
					info.ErrorMessage = "File Thread에서 파일이 열리지 않습니다.\n" + Ex.ToString();
					parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileError, isSend, false, this.ClientInfo), info.ErrorMessage, this.ClientInfo);
					goto EndJob;
				}
			}

			// The flags are mirrored from ClientThread: when the client sends, this side is
			// receiving, so ShowReceiveDialog applies.
			if ((info.SendDir == FileSendDirection.ClientToServer && info.ShowReceiveDialog) || (info.SendDir == FileSendDirection.ServerToClient && info.ShowSendDialog))
			{
				if (info.SendDir == FileSendDirection.ClientToServer) isSend = false;
				else isSend = true;

				FrmFileProgress Frm = new FrmFileProgress(info, false, isSend);

				CBShow cb = new CBShow(Frm.Show);
				info.Frm = Frm;

				MainForm = parent.MainForm;
				if (MainForm != null)
				{
					MainForm.Invoke(cb, new object[] { MainForm });
					Frm.WaitForShow();
				}
				else
				{
					Frm.TopMost = true;
					Frm.Show();
				}
			}

			if(skif!=null) skif.LastTime = DateTime.Now;

			// Sent only after the client is verified, the file (for downloads) is open and any
			// dialog is shown; ClientThread blocks on this reply before moving any file data.
			myStream.Write(new byte[] { 0x01, 0x01 }, 0, 2); // 클라이언트에 OK 표시를 보냄
			myStream.Flush();			

			if (info.SendDir == FileSendDirection.ClientToServer) // 클라이언트가 파일을 보내는 경우
			{
				isSend = false;

				info.TransferSize = 0;
				double AfterSize = 0;
				info.TransStartTime = DateTime.Now;
				parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileStart, isSend, true, this.ClientInfo), "접속이 완료되어 파일을 수신하고 있습니다.", this.ClientInfo);

				try
				{
					// The client's target name is replaced by the full path inside FileFolder;
					// progress events and the thumbnail step below all see this resolved path.
					info.RemoteFile = InFileFolder(info.RemoteFile);
					MyFile = new FileStream(info.RemoteFile, FileMode.Create, FileAccess.Write);
					AfterSize = MyFile.Length;
					MyWriter = new BinaryWriter(MyFile);

					int BufferSize = parent.GetBufferSize(info.FileSize);
					byte[] data2 = new byte[BufferSize];
					int Size = 0;
					while (true)
					{
						if (!this.Socket.Connected) break;
						if (info.TransferSize >= info.FileSize) break;

						Size = myStream.Read(data2, 0, data2.Length);
						if (Size <= 0) break;

						if(skif!=null) skif.LastTime = DateTime.Now;

						info.TransferSize += Size;

						MyWriter.Write(data2, 0, Size);

						int NowPercent = (int)((double)info.TransferSize / (double)info.FileSize * 100);
						if (info.Percent != NowPercent)
						{
							parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileProgress, isSend, true, this.ClientInfo), "", this.ClientInfo);
							info.Percent = NowPercent;
						}
						if (info.TransferSize == info.FileSize) break;
						if (info.TransferSize > info.FileSize) break;
						if (parent.EndTerminated) break;

					}
					if (info.TransferSize == info.FileSize) parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileEnd, isSend, true, this.ClientInfo), "파일 수신이 완료되었습니다.", this.ClientInfo);
					else
					{
						info.ResultCode = SocketFileResultCode.FileSizeNotMatch;
						info.ErrorCode = "E05";
						info.ErrorMessage = "전송된 크기가 틀립니다.";
						parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileError, isSend, false, this.ClientInfo), info.ErrorMessage, this.ClientInfo);
					}
				}
				catch (Exception ex)
				{
					info.ResultCode = SocketFileResultCode.FileReceiveException;
					info.ErrorCode = "E10";
					info.ErrorMessage = ex.ToTrim("");
					parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileError, isSend, false, this.ClientInfo), info.ErrorMessage, this.ClientInfo);
				}
				if (MyWriter != null) { MyWriter.Close(); MyWriter = null; }
				if (MyFile != null) { MyFile.Close(); MyFile = null; }

				try
				{
					if (info.TransferSize != info.FileSize)
					{
						myStream.Write(new byte[] { 0x02, 0x01 }, 0, 2);
						myStream.Flush();
					}
					else
					{
						
						#region // Thumbnail 처리 ---------------------------------------------------------------------------->>

						// Runs after a full receive but before 02 02 is sent, so the client waits
						// for it. For example, with 500x500 bounds, an 800x400 image gets a
						// thumbnail, and a 400x300 image is copied beside the original as
						// "Preview_" plus its name.
						if (AttImage_Thumb && iasm.Picture.isPictureFile(info.RemoteFile))
						{
							string fn = "";
							try
							{
								System.Drawing.Image img = System.Drawing.Image.FromFile(info.RemoteFile);

								if (img.Width > AttImage_Width || img.Height > AttImage_Height)
								{
									iasm.Picture.MakeThumbmage(info.RemoteFile, AttImage_Width, AttImage_Height, "", ref fn, AttImage_Quality, img);
								}
								else
								{
									iasm.File.CopyFile(info.RemoteFile, iasm.File.GetFilePath(info.RemoteFile) + "Preview_" + iasm.File.GetFileName(info.RemoteFile), true);
								}
							}
							catch { } // System.Drawing.Image로 열 수 없는 경우는 에러 없이 넘어 간다.
						}

						#endregion << // Thumbnail 처리 ----------------------------------------------------------------------



						myStream.Write(new byte[] { 0x02, 0x02 }, 0, 2);
						myStream.Flush();
					}
				}
				catch(Exception ex)
				{
					// E11 separates a failure during the acknowledgement or thumbnail stage from
					// E10, which covers a failure during the receive itself.
					info.ResultCode = SocketFileResultCode.FileReceiveException;
					info.ErrorCode = "E11";
					info.ErrorMessage = ex.ToTrim("");
					parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileError, isSend, false, this.ClientInfo), info.ErrorMessage, this.ClientInfo);
				}
			}
			else if (info.SendDir == FileSendDirection.ServerToClient) // 서버가 클라이언트에 파일을 보내는 경우
			{
				isSend = true;

				try
				{
					info.TransStartTime = DateTime.Now;
					parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileStart, isSend, true, this.ClientInfo), "접속이 완료되어 파일을 전송하고 있습니다.", this.ClientInfo);
					try
					{
						int BufferSize = parent.GetBufferSize(info.FileSize);
						byte[] data2 = new byte[BufferSize];
						// Same chunking as the client upload loop: ceil(file length / buffer)
						// reads, stopping early if a read returns 0.
						long Cnt = (long)Math.Ceiling((double)info.fs.Length / (double)BufferSize);
						int Size = 0;
						for (int ii = 0; ii < Cnt; ii++)
						{
							Size = info.fs.Read(data2, 0, data2.Length);        // 파일을 읽는다. 
							if (Size <= 0) break;

							// 읽어 들었던 파일을 쓴다.
							myStream.Write(data2, 0, Size);
							myStream.Flush();

							if(skif!=null) skif.LastTime = DateTime.Now;

							info.TransferSize += Size;
							int NowPercent = (int)((double)info.TransferSize / (double)info.FileSize * 100);
							if (info.Percent != NowPercent)
							{
								parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileProgress, isSend, true, this.ClientInfo), "", this.ClientInfo);
								info.Percent = NowPercent;
							}
						}
						// Waits for ClientThread to send 02 02 after it has counted FileSize
						// bytes.
						myStream.Read(bfarrInfo, 0, bfarrInfo.Length);
						if (info.TransferSize != info.FileSize || bfarrInfo[1] != 0x02)
						{
							info.ResultCode = SocketFileResultCode.FileSizeNotMatch;
							info.ErrorCode = "E05";
							info.ErrorMessage = "전송된 크기가 틀립니다.";
							parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileError, isSend, false, this.ClientInfo), info.ErrorMessage, this.ClientInfo);
						}
						else
						{
							info.isSuccess = true;
							parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileEnd, isSend, true, this.ClientInfo), "파일 전송이 완료되었습니다.", this.ClientInfo);
						}
					}
					catch (Exception ex)
					{
						info.ResultCode = SocketFileResultCode.SendException;
						info.ErrorCode = "E06";
						info.ErrorMessage = ex.ToTrim("");
						parent.FireOnFileProgress(new OnFileProgressEventArgs(parent, info, FileStatusCode.FileError, isSend, false, this.ClientInfo), info.ErrorMessage, this.ClientInfo);
					}
				}
				catch(Exception ex)
				{
					// Reached only if something outside the inner try fails, such as raising the
					// FileStart event.
					MessageBox.Show(ex.ToTrim(""));
				}

				FileTransResult MoreResult = null;
				// Finds the pending entry in the client's ServerFilePool with the same FileNo and
				// FileRndNo, hands it this transfer's result, and wakes whatever waits on its
				// FinishEvent.
				for (int ii = 0; ii < this.ClientInfo.Manager.ServerFilePool.Count; ii++)
				{
					if (this.ClientInfo.Manager.ServerFilePool[ii].FileNo == info.FileNo && this.ClientInfo.Manager.ServerFilePool[ii].FileRndNo == info.FileRndNo)
					{
						MoreResult = this.ClientInfo.Manager.ServerFilePool[ii];
						break;
					}
				}

				if (MoreResult != null)
				{
					try
					{
						MoreResult.MoreResult = info;
						MoreResult.FinishEvent.Set();
					}
					catch { }
				}
				try
				{
					// info was parsed from the request, so FinishEvent may be null here; the empty
					// catch absorbs that case.
					info.FinishEvent.Set(); //  ※ 전송된 정보가 있으면 FinishEvent.Set()
				}
				catch { }
			}

		// Shared cleanup for both directions and for the file-open failure; the earlier returns
		// before EndJob skip it.
		EndJob:

			// 혹시라도 열린 파일은 닫는다.
			if (info.fs != null)
			{
				info.fs.Close();
				info.fs = null;
			}

			if (myStream != null)
			{
				myStream.Close();
				myStream = null;
			}

			if (this.Socket != null && this.Socket.Connected)
			{
				this.Socket.Shutdown(SocketShutdown.Both);
				this.Socket.Close();
				this.Socket.Dispose();
				this.Socket = null;
			}

			if (info.Frm != null)
			{
				info.Frm.DoClose(true);
				info.Frm = null;
			}

			// RemoveInfo looks up the connection by OrgSocket; when it returns true, the server's
			// RemainBeforeCount is decremented for this connection.
			if (Server != null)
			{
				if (Server.RemoveInfo(Server.FILEPGSOCKET, OrgSocket, true)) Server.DATA.FileStatus.RemainBeforeCount--;
			}

		} // public void ServerThread()

		/// <summary>
		/// 클라이언트가 보낸 경로를 FileFolder 기준의 전체 경로로 바꾼다. 폴더 밖을 가리키면 예외를 던진다.
		/// </summary>
		private string InFileFolder(string ClientPath)
		{
			// The folder is normalised to end in exactly one separator so the prefix test cannot
			// match a sibling; for example, "C:\App\" rejects "C:\AppData\x", which a bare
			// "C:\App" would accept.
			string Folder = Path.GetFullPath(FileFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
			// GetFullPath collapses "..", so with FileFolder "C:\App\" the name "..\x.txt" becomes
			// "C:\x.txt" and fails the check; a rooted ClientPath makes Combine return it
			// unchanged, so it passes only if it already lies inside Folder.
			string FullPath = Path.GetFullPath(Path.Combine(Folder, ClientPath));
			if (!FullPath.StartsWith(Folder, StringComparison.OrdinalIgnoreCase)) throw new UnauthorizedAccessException(ClientPath + " 경로는 " + Folder + " 폴더 밖에 있습니다.");
			return FullPath;
		}

		// 필요할 경우 확인
		public delegate DialogResult CBShowDialog(IWin32Window owner);
		/// <summary>
		/// CBShow below is the delegate the threads use: it matches Form.Show(IWin32Window) so Show
		/// can be run through Invoke with MainForm as owner.
		/// </summary>
		public delegate void CBShowV();

		// Parameter를 받는 경우
		public delegate void CBShow(IWin32Window owner);
	}
}
