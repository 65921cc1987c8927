/*
 * Wraps the file-transfer and upload commands of a hardware protocol. Each command is a static
 * call that serializes a message, lets the caller rewrite the bytes, and hands them to
 * COMMDEFINE.OnCommCommandEvent, whose outcome is read back from the same event arguments. Request
 * methods name the reply they expect (107 expects 117, 108 expects 109, 110 expects 111, 112
 * expects 113, 200 expects 201). They decode that reply into a fresh response object and pass it
 * to COMMDEFINE.DoDBWork under the request's own number. Forced-send methods give no expected
 * reply and succeed as soon as the send succeeds. Simulation mode returns success from every
 * method without decoding anything.
 */
using System;
using sydetro;
using sydetro.Type;
using sydetro.Base;
using sydetro.Base.Extension;
using System.Windows;
using System.Windows.Automation;

namespace LibrarySolution
{ 
	public static partial class COMMCODEINFO
	{ 
		/// <summary>
		/// Sends command 107 and expects 117, decoding the reply into a Comm_Hw_ReadyToReceive_Ack
		/// kept in result.Result. EditByteFunction is called at most twice: first with true and the
		/// outgoing bytes, then with false and the reply bytes. m_MoreData is handed to the event
		/// unchanged. Failures come back as isSuccess false with ErrorMessage set, not as an early
		/// exception from these steps.
		/// </summary>
		public static Result_Hw_ReadyToReceive Do_Hw_ReadyToReceive(Comm_Hw_ReadyToReceive data, Func<bool, byte[], byte[]> EditByteFunction = null, object m_MoreData = null)
		{ 

			Result_Hw_ReadyToReceive result = new Result_Hw_ReadyToReceive();
			// The request is encoded with CommWorkMode.BigData, while the reply is decoded with
			// MiddleData further down; the two modes differ on purpose in every request method of
			// this file.
			var sendData = data.ToBytes(CommWorkMode.BigData);
			// Any field-level serialization error stops the call here, before the event is raised,
			// so nothing is sent for an invalid request.
			if(sendData.ErrorData.Count > 0)
			{
				System.IO.StringWriter stringWriter = new System.IO.StringWriter();
	            for(int i=0; i<sendData.ErrorData.Count; i++)
	            {
	                var item = sendData.ErrorData[i];
	                // Each error becomes one numbered line; with two errors the text reads "1.
	                // Field(DisplayText) = message" on the first line and "2. ..." on the next,
	                // numbering from i+1 so it starts at 1.
	                stringWriter.WriteLine(
						(i+1).ToString() +". "+ 
						item.PropertyData.Field + "(" + item.PropertyData.DisplayText + ") = " + 
	                	item.ErrorMessage);
	            }
				// The joined text is passed through ToTrim; isSuccess keeps its default and
				// result.Result is still unset on this path.
				result.ErrorMessage = stringWriter.ToTrim();			
				return result;					
			}
												
			var sendByte = sendData.Result;
			if(EditByteFunction != null)
			{
				// true marks the outgoing direction; if the callback returns null, the serialized
				// bytes are sent as they are.
				var editedByte = EditByteFunction(true, sendByte);
				if(editedByte != null)
					sendByte = editedByte;
			}

			// The response object is created before sending because it is handed to the event
			// arguments; the later FromBytes call fills this same instance.
			result.Result = new Comm_Hw_ReadyToReceive_Ack();

			// Arguments in order are a fixed source name, the request, the command type, this
			// request's number 107, the bytes to send, the command numbers expected as the reply
			// (only 117), the response object, the caller's extra data, and the request again.
			var sendBytePacket = new COMMDEFINE.CommCommandEventArgs(
				"SmartDesigner",
				data, 
				HwCommType.COM_CMD, 
				107,
				sendByte, 
				new ushort[] { 117 }, 
				result.Result,
				m_MoreData,
				data);

			// Everything after this point reads the outcome from these same arguments:
			// isSimulation, isSuccess, ErrorMessage, SendPacket and ResponsedPacket.
			COMMDEFINE.OnCommCommandEvent(sendBytePacket);
			
			// In simulation the call reports success without decoding or calling DoDBWork, so
			// result.Result is the fresh, unfilled ack and SendPacket and ResponsedPacket stay
			// unset.
			if(sendBytePacket.isSimulation)
			{
				result.isSuccess = true;					
				return result;						
			}			
			 
			// On a failed exchange only the handler's message is copied; SendPacket and
			// ResponsedPacket are not recorded on this path.
			if(!sendBytePacket.isSuccess)
			{
				result.ErrorMessage = sendBytePacket.ErrorMessage;				
				return result;
			}
											
			// responsedData stays null when the reply has no Data or no Byte array, and that null
			// still goes to the callback and to FromBytes.
			byte[] responsedData = null;
			if(sendBytePacket.ResponsedPacket.Data != null && sendBytePacket.ResponsedPacket.Data.Byte != null)		
				responsedData = sendBytePacket.ResponsedPacket.Data.Byte;
						
			// Both packets are recorded before decoding, so a caller can inspect the raw exchange
			// even when decoding fails below.
			result.SendPacket = sendBytePacket.SendPacket;
			result.ResponsedPacket = sendBytePacket.ResponsedPacket;

			if(EditByteFunction != null)
			{
				// false marks the reply direction; the callback may receive null here, and a null
				// return keeps the bytes it was given.
				var editedResponse = EditByteFunction(false, responsedData);
				if(editedResponse != null)
					responsedData = editedResponse;
			}

			// FromBytes fills result.Result itself and returns a separate status carrying
			// isSuccess, ErrorData and ErrorMessage.
			var resultByte = result.Result.FromBytes(
				CommWorkMode.MiddleData, 
				responsedData);

			if(!resultByte.isSuccess)
			{
				// Field-level errors take priority and are numbered the same way as serialization
				// errors; the status's single ErrorMessage is used only when the list is empty.
				if(resultByte.ErrorData.Count > 0)
				{
					System.IO.StringWriter stringWriter = new System.IO.StringWriter();
                    for(int i=0; i<resultByte.ErrorData.Count; i++)
                    {
                        var item = resultByte.ErrorData[i];
                        stringWriter.WriteLine(
							(i+1).ToString() +". "+ 
							item.PropertyData.Field + "(" + item.PropertyData.DisplayText + ") = " + 
                        	item.ErrorMessage);
                    }
					result.ErrorMessage = stringWriter.ToTrim();			
				}
				else
				{
					result.ErrorMessage = resultByte.ErrorMessage;
				}
				return result;										
			}

			// Only a fully decoded reply reaches DoDBWork, and it is keyed by the request number
			// 107, not by the reply number 117.
			COMMDEFINE.DoDBWork(
				result.Result,
				HwCommType.COM_CMD,
				107);
			
			result.isSuccess = true;

			return result;
		}

			// 강제 송신 메시지(응답 기다리지 않고 송신)
		public static HwSendCommResult Do_SW_SendFilePacket_ForcedSend(Comm_SW_SendFilePacket data, Func<bool, byte[], byte[]> EditByteFunction = null, object m_MoreData = null)
		{ 

			// Sends command 108 with no expected reply list and no response object, so success
			// here means only that the handler reported the send as done.
			HwSendCommResult result = new HwSendCommResult();
			var sendData = data.ToBytes(CommWorkMode.BigData);
			if(sendData.ErrorData.Count > 0)
			{
				System.IO.StringWriter stringWriter = new System.IO.StringWriter();
	            for(int i=0; i<sendData.ErrorData.Count; i++)
	            {
	                var item = sendData.ErrorData[i];
	                stringWriter.WriteLine(
						(i+1).ToString() +". "+ 
						item.PropertyData.Field + "(" + item.PropertyData.DisplayText + ") = " + 
	                	item.ErrorMessage);
	            }
				result.ErrorMessage = stringWriter.ToTrim();			
				return result;					
			}
												
			var sendByte = sendData.Result;
			if(EditByteFunction != null)
			{
				var editedByte = EditByteFunction(true, sendByte);
				if(editedByte != null)
					sendByte = editedByte;
			}
			// The final bytes, after any edit, are stored on the result before sending, so the
			// caller sees them even if the send then fails.
			result.SendByte = sendByte;
				
			// The two nulls take the place of the expected reply numbers and the response object
			// that the request methods pass; leaving them null is what makes this a send without
			// waiting.
			var sendBytePacket = new COMMDEFINE.CommCommandEventArgs(
				"SmartDesigner",
				data, 
				HwCommType.COM_CMD, 
				108,
				sendByte,
				null,
				null,
				m_MoreData,
				data);

			COMMDEFINE.OnCommCommandEvent(sendBytePacket);
						
			// Simulation and a real successful send produce the same result here, since there is
			// no reply to decode.
			if(sendBytePacket.isSimulation)
			{
				result.isSuccess = true;					
				return result;						
			}			

			// A failed send copies only the handler's message; SendByte was already set above.
			if(!sendBytePacket.isSuccess)
			{
				result.ErrorMessage = sendBytePacket.ErrorMessage;
				
				return result;
			}
							

			result.isSuccess = true;

			return result;
		}
		
		/// <summary>
		/// Same request flow as Do_Hw_ReadyToReceive, but the request is command 108 and it expects
		/// 109, decoded into a Comm_HW_SendFileAck. Do_HW_SendFileAck_ForcedSend sends that same
		/// type as command 109.
		/// </summary>
		public static Result_SW_SendFilePacket Do_SW_SendFilePacket(Comm_SW_SendFilePacket data, Func<bool, byte[], byte[]> EditByteFunction = null, object m_MoreData = null)
		{ 

			Result_SW_SendFilePacket result = new Result_SW_SendFilePacket();
			// The packet data is encoded with BigData; serialization errors return before
			// EditByteFunction is ever called.
			var sendData = data.ToBytes(CommWorkMode.BigData);
			if(sendData.ErrorData.Count > 0)
			{
				System.IO.StringWriter stringWriter = new System.IO.StringWriter();
	            for(int i=0; i<sendData.ErrorData.Count; i++)
	            {
	                var item = sendData.ErrorData[i];
	                stringWriter.WriteLine(
						(i+1).ToString() +". "+ 
						item.PropertyData.Field + "(" + item.PropertyData.DisplayText + ") = " + 
	                	item.ErrorMessage);
	            }
				result.ErrorMessage = stringWriter.ToTrim();			
				return result;					
			}
												
			var sendByte = sendData.Result;
			if(EditByteFunction != null)
			{
				var editedByte = EditByteFunction(true, sendByte);
				if(editedByte != null)
					sendByte = editedByte;
			}

			// A new ack instance is made per call, so results from separate packets never share a
			// response object.
			result.Result = new Comm_HW_SendFileAck();

			var sendBytePacket = new COMMDEFINE.CommCommandEventArgs(
				"SmartDesigner",
				data, 
				HwCommType.COM_CMD, 
				108,
				sendByte, 
				new ushort[] { 109 }, 
				result.Result,
				m_MoreData,
				data);

			// The outcome is read back from these same arguments after the call, exactly as in the
			// other request methods.
			COMMDEFINE.OnCommCommandEvent(sendBytePacket);
			
			// In simulation the ack is left unfilled and DoDBWork is skipped.
			if(sendBytePacket.isSimulation)
			{
				result.isSuccess = true;					
				return result;						
			}			
			 
			if(!sendBytePacket.isSuccess)
			{
				result.ErrorMessage = sendBytePacket.ErrorMessage;				
				return result;
			}
											
			byte[] responsedData = null;
			// responsedData stays null when the reply carries no Data or no Byte array.
			if(sendBytePacket.ResponsedPacket.Data != null && sendBytePacket.ResponsedPacket.Data.Byte != null)		
				responsedData = sendBytePacket.ResponsedPacket.Data.Byte;
						
			result.SendPacket = sendBytePacket.SendPacket;
			result.ResponsedPacket = sendBytePacket.ResponsedPacket;

			if(EditByteFunction != null)
			{
				var editedResponse = EditByteFunction(false, responsedData);
				if(editedResponse != null)
					responsedData = editedResponse;
			}

			// The reply is decoded with MiddleData even though the request went out as BigData.
			var resultByte = result.Result.FromBytes(
				CommWorkMode.MiddleData, 
				responsedData);

			if(!resultByte.isSuccess)
			{
				// Numbered field errors win over the status's single message, matching the other
				// request methods.
				if(resultByte.ErrorData.Count > 0)
				{
					System.IO.StringWriter stringWriter = new System.IO.StringWriter();
                    for(int i=0; i<resultByte.ErrorData.Count; i++)
                    {
                        var item = resultByte.ErrorData[i];
                        stringWriter.WriteLine(
							(i+1).ToString() +". "+ 
							item.PropertyData.Field + "(" + item.PropertyData.DisplayText + ") = " + 
                        	item.ErrorMessage);
                    }
					result.ErrorMessage = stringWriter.ToTrim();			
				}
				else
				{
					result.ErrorMessage = resultByte.ErrorMessage;
				}
				return result;										
			}

			// Recorded under 108, the request's number, and only after the ack decoded without
			// error.
			COMMDEFINE.DoDBWork(
				result.Result,
				HwCommType.COM_CMD,
				108);
			
			result.isSuccess = true;

			return result;
		}
		
			// 강제 송신 메시지(응답 기다리지 않고 송신)
		public static HwSendCommResult Do_HW_SendFileAck_ForcedSend(Comm_HW_SendFileAck data, Func<bool, byte[], byte[]> EditByteFunction = null, object m_MoreData = null)
		{ 

			// Sends a Comm_HW_SendFileAck as command 109, the reply number Do_SW_SendFilePacket
			// expects, without waiting for anything itself.
			HwSendCommResult result = new HwSendCommResult();
			var sendData = data.ToBytes(CommWorkMode.BigData);
			if(sendData.ErrorData.Count > 0)
			{
				System.IO.StringWriter stringWriter = new System.IO.StringWriter();
	            for(int i=0; i<sendData.ErrorData.Count; i++)
	            {
	                var item = sendData.ErrorData[i];
	                stringWriter.WriteLine(
						(i+1).ToString() +". "+ 
						item.PropertyData.Field + "(" + item.PropertyData.DisplayText + ") = " + 
	                	item.ErrorMessage);
	            }
				result.ErrorMessage = stringWriter.ToTrim();			
				return result;					
			}
												
			var sendByte = sendData.Result;
			if(EditByteFunction != null)
			{
				var editedByte = EditByteFunction(true, sendByte);
				if(editedByte != null)
					sendByte = editedByte;
			}
			// SendByte holds the bytes after any edit, set before the event so it is available on
			// every later return path.
			result.SendByte = sendByte;
				
			// Null reply numbers and a null response object mean the handler has nothing to match
			// or decode for this message.
			var sendBytePacket = new COMMDEFINE.CommCommandEventArgs(
				"SmartDesigner",
				data, 
				HwCommType.COM_CMD, 
				109,
				sendByte,
				null,
				null,
				m_MoreData,
				data);

			COMMDEFINE.OnCommCommandEvent(sendBytePacket);
						
			// Nothing is decoded, so simulation and a real send both end in plain success.
			if(sendBytePacket.isSimulation)
			{
				result.isSuccess = true;					
				return result;						
			}			

			if(!sendBytePacket.isSuccess)
			{
				result.ErrorMessage = sendBytePacket.ErrorMessage;
				
				return result;
			}
							

			result.isSuccess = true;

			return result;
		}
		
		/// <summary>
		/// Request for command 110 that expects 111 and decodes it into a
		/// Comm_Hw_OneFileReceiveComplete. Do_Hw_OneFileReceiveComplete_ForcedSend sends that same
		/// type as 111.
		/// </summary>
		public static Result_SW_OneFileSendComplete Do_SW_OneFileSendComplete(Comm_SW_OneFileSendComplete data, Func<bool, byte[], byte[]> EditByteFunction = null, object m_MoreData = null)
		{ 

			Result_SW_OneFileSendComplete result = new Result_SW_OneFileSendComplete();
			var sendData = data.ToBytes(CommWorkMode.BigData);
			if(sendData.ErrorData.Count > 0)
			{
				System.IO.StringWriter stringWriter = new System.IO.StringWriter();
	            for(int i=0; i<sendData.ErrorData.Count; i++)
	            {
	                var item = sendData.ErrorData[i];
	                stringWriter.WriteLine(
						(i+1).ToString() +". "+ 
						item.PropertyData.Field + "(" + item.PropertyData.DisplayText + ") = " + 
	                	item.ErrorMessage);
	            }
				result.ErrorMessage = stringWriter.ToTrim();			
				return result;					
			}
												
			var sendByte = sendData.Result;
			if(EditByteFunction != null)
			{
				var editedByte = EditByteFunction(true, sendByte);
				if(editedByte != null)
					sendByte = editedByte;
			}

			// The reply object is made before sending because it travels inside the event
			// arguments and is filled by FromBytes afterwards.
			result.Result = new Comm_Hw_OneFileReceiveComplete();

			var sendBytePacket = new COMMDEFINE.CommCommandEventArgs(
				"SmartDesigner",
				data, 
				HwCommType.COM_CMD, 
				110,
				sendByte, 
				new ushort[] { 111 }, 
				result.Result,
				m_MoreData,
				data);

			COMMDEFINE.OnCommCommandEvent(sendBytePacket);
			
			// Simulation returns before the reply is read, so result.Result stays unfilled.
			if(sendBytePacket.isSimulation)
			{
				result.isSuccess = true;					
				return result;						
			}			
			 
			if(!sendBytePacket.isSuccess)
			{
				result.ErrorMessage = sendBytePacket.ErrorMessage;				
				return result;
			}
											
			byte[] responsedData = null;
			// A reply without Data or Byte leaves responsedData null for the callback and the
			// decoder.
			if(sendBytePacket.ResponsedPacket.Data != null && sendBytePacket.ResponsedPacket.Data.Byte != null)		
				responsedData = sendBytePacket.ResponsedPacket.Data.Byte;
						
			result.SendPacket = sendBytePacket.SendPacket;
			result.ResponsedPacket = sendBytePacket.ResponsedPacket;

			if(EditByteFunction != null)
			{
				var editedResponse = EditByteFunction(false, responsedData);
				if(editedResponse != null)
					responsedData = editedResponse;
			}

			// Decoding uses MiddleData on whatever bytes remain after the optional reply edit.
			var resultByte = result.Result.FromBytes(
				CommWorkMode.MiddleData, 
				responsedData);

			if(!resultByte.isSuccess)
			{
				if(resultByte.ErrorData.Count > 0)
				{
					System.IO.StringWriter stringWriter = new System.IO.StringWriter();
                    for(int i=0; i<resultByte.ErrorData.Count; i++)
                    {
                        var item = resultByte.ErrorData[i];
                        stringWriter.WriteLine(
							(i+1).ToString() +". "+ 
							item.PropertyData.Field + "(" + item.PropertyData.DisplayText + ") = " + 
                        	item.ErrorMessage);
                    }
					result.ErrorMessage = stringWriter.ToTrim();			
				}
				else
				{
					result.ErrorMessage = resultByte.ErrorMessage;
				}
				return result;										
			}

			// Logged under the request number 110 only when decoding succeeded.
			COMMDEFINE.DoDBWork(
				result.Result,
				HwCommType.COM_CMD,
				110);
			
			result.isSuccess = true;

			return result;
		}
		
			// 강제 송신 메시지(응답 기다리지 않고 송신)
		public static HwSendCommResult Do_Hw_OneFileReceiveComplete_ForcedSend(Comm_Hw_OneFileReceiveComplete data, Func<bool, byte[], byte[]> EditByteFunction = null, object m_MoreData = null)
		{ 

			// Sends a Comm_Hw_OneFileReceiveComplete as command 111, the reply number
			// Do_SW_OneFileSendComplete expects, and waits for no reply.
			HwSendCommResult result = new HwSendCommResult();
			var sendData = data.ToBytes(CommWorkMode.BigData);
			if(sendData.ErrorData.Count > 0)
			{
				System.IO.StringWriter stringWriter = new System.IO.StringWriter();
	            for(int i=0; i<sendData.ErrorData.Count; i++)
	            {
	                var item = sendData.ErrorData[i];
	                stringWriter.WriteLine(
						(i+1).ToString() +". "+ 
						item.PropertyData.Field + "(" + item.PropertyData.DisplayText + ") = " + 
	                	item.ErrorMessage);
	            }
				result.ErrorMessage = stringWriter.ToTrim();			
				return result;					
			}
												
			var sendByte = sendData.Result;
			if(EditByteFunction != null)
			{
				var editedByte = EditByteFunction(true, sendByte);
				if(editedByte != null)
					sendByte = editedByte;
			}
			// The edited or original bytes are kept on the result before the send is attempted.
			result.SendByte = sendByte;
				
			var sendBytePacket = new COMMDEFINE.CommCommandEventArgs(
				"SmartDesigner",
				data, 
				HwCommType.COM_CMD, 
				111,
				sendByte,
				null,
				null,
				m_MoreData,
				data);

			COMMDEFINE.OnCommCommandEvent(sendBytePacket);
						
			// Simulation needs no reply here, so it returns the same success as a real send.
			if(sendBytePacket.isSimulation)
			{
				result.isSuccess = true;					
				return result;						
			}			

			if(!sendBytePacket.isSuccess)
			{
				result.ErrorMessage = sendBytePacket.ErrorMessage;
				
				return result;
			}
							

			result.isSuccess = true;

			return result;
		}
		
		/// <summary>
		/// Request for command 112 that expects 113, decoded into a Comm_FileReceiveComplte,
		/// following the same steps as the other request methods.
		/// </summary>
		public static Result_Sw_FileSendComplte Do_Sw_FileSendComplte(Comm_FileSendComplte data, Func<bool, byte[], byte[]> EditByteFunction = null, object m_MoreData = null)
		{ 

			Result_Sw_FileSendComplte result = new Result_Sw_FileSendComplte();
			var sendData = data.ToBytes(CommWorkMode.BigData);
			if(sendData.ErrorData.Count > 0)
			{
				System.IO.StringWriter stringWriter = new System.IO.StringWriter();
	            for(int i=0; i<sendData.ErrorData.Count; i++)
	            {
	                var item = sendData.ErrorData[i];
	                stringWriter.WriteLine(
						(i+1).ToString() +". "+ 
						item.PropertyData.Field + "(" + item.PropertyData.DisplayText + ") = " + 
	                	item.ErrorMessage);
	            }
				result.ErrorMessage = stringWriter.ToTrim();			
				return result;					
			}
												
			var sendByte = sendData.Result;
			if(EditByteFunction != null)
			{
				var editedByte = EditByteFunction(true, sendByte);
				if(editedByte != null)
					sendByte = editedByte;
			}

			// This instance is passed to the event and then filled by FromBytes; after an early
			// return it stays as created.
			result.Result = new Comm_FileReceiveComplte();

			var sendBytePacket = new COMMDEFINE.CommCommandEventArgs(
				"SmartDesigner",
				data, 
				HwCommType.COM_CMD, 
				112,
				sendByte, 
				new ushort[] { 113 }, 
				result.Result,
				m_MoreData,
				data);

			COMMDEFINE.OnCommCommandEvent(sendBytePacket);
			
			if(sendBytePacket.isSimulation)
			{
				result.isSuccess = true;					
				return result;						
			}			
			 
			// A transport failure returns the handler's message without recording SendPacket or
			// ResponsedPacket.
			if(!sendBytePacket.isSuccess)
			{
				result.ErrorMessage = sendBytePacket.ErrorMessage;				
				return result;
			}
											
			byte[] responsedData = null;
			if(sendBytePacket.ResponsedPacket.Data != null && sendBytePacket.ResponsedPacket.Data.Byte != null)		
				responsedData = sendBytePacket.ResponsedPacket.Data.Byte;
						
			result.SendPacket = sendBytePacket.SendPacket;
			result.ResponsedPacket = sendBytePacket.ResponsedPacket;

			if(EditByteFunction != null)
			{
				var editedResponse = EditByteFunction(false, responsedData);
				if(editedResponse != null)
					responsedData = editedResponse;
			}

			// The decode runs on the reply bytes after the optional reply edit, which may be null.
			var resultByte = result.Result.FromBytes(
				CommWorkMode.MiddleData, 
				responsedData);

			if(!resultByte.isSuccess)
			{
				if(resultByte.ErrorData.Count > 0)
				{
					System.IO.StringWriter stringWriter = new System.IO.StringWriter();
                    for(int i=0; i<resultByte.ErrorData.Count; i++)
                    {
                        var item = resultByte.ErrorData[i];
                        stringWriter.WriteLine(
							(i+1).ToString() +". "+ 
							item.PropertyData.Field + "(" + item.PropertyData.DisplayText + ") = " + 
                        	item.ErrorMessage);
                    }
					result.ErrorMessage = stringWriter.ToTrim();			
				}
				else
				{
					result.ErrorMessage = resultByte.ErrorMessage;
				}
				return result;										
			}

			// Recorded under the request number 112, not the reply number 113.
			COMMDEFINE.DoDBWork(
				result.Result,
				HwCommType.COM_CMD,
				112);
			
			result.isSuccess = true;

			return result;
		}
		
			// 강제 송신 메시지(응답 기다리지 않고 송신)
		public static HwSendCommResult Do_Hw_ReadyToReceive_Ack(Comm_Hw_ReadyToReceive_Ack data, Func<bool, byte[], byte[]> EditByteFunction = null, object m_MoreData = null)
		{ 

			// Sends a Comm_Hw_ReadyToReceive_Ack as command 117, the reply number
			// Do_Hw_ReadyToReceive expects. It has no ForcedSend suffix, but like the ForcedSend
			// methods it passes no reply list or response object.
			HwSendCommResult result = new HwSendCommResult();
			var sendData = data.ToBytes(CommWorkMode.BigData);
			if(sendData.ErrorData.Count > 0)
			{
				System.IO.StringWriter stringWriter = new System.IO.StringWriter();
	            for(int i=0; i<sendData.ErrorData.Count; i++)
	            {
	                var item = sendData.ErrorData[i];
	                stringWriter.WriteLine(
						(i+1).ToString() +". "+ 
						item.PropertyData.Field + "(" + item.PropertyData.DisplayText + ") = " + 
	                	item.ErrorMessage);
	            }
				result.ErrorMessage = stringWriter.ToTrim();			
				return result;					
			}
												
			var sendByte = sendData.Result;
			if(EditByteFunction != null)
			{
				var editedByte = EditByteFunction(true, sendByte);
				if(editedByte != null)
					sendByte = editedByte;
			}
			// The bytes stored here are the ones actually handed to the event.
			result.SendByte = sendByte;
				
			var sendBytePacket = new COMMDEFINE.CommCommandEventArgs(
				"SmartDesigner",
				data, 
				HwCommType.COM_CMD, 
				117,
				sendByte,
				null,
				null,
				m_MoreData,
				data);

			COMMDEFINE.OnCommCommandEvent(sendBytePacket);
						
			// With nothing to decode, simulation returns at once as a success.
			if(sendBytePacket.isSimulation)
			{
				result.isSuccess = true;					
				return result;						
			}			

			if(!sendBytePacket.isSuccess)
			{
				result.ErrorMessage = sendBytePacket.ErrorMessage;
				
				return result;
			}
							

			result.isSuccess = true;

			return result;
		}
		
		/// <summary>
		/// Request for command 200 that expects 201 and decodes it into a
		/// Comm_HW_UploadStartResponse. Do_HW_UploadStartResponse sends that same type as 201.
		/// </summary>
		public static Result_Sw_UploadStart Do_Sw_UploadStart(Comm_Sw_UploadStart data, Func<bool, byte[], byte[]> EditByteFunction = null, object m_MoreData = null)
		{ 

			Result_Sw_UploadStart result = new Result_Sw_UploadStart();
			var sendData = data.ToBytes(CommWorkMode.BigData);
			if(sendData.ErrorData.Count > 0)
			{
				System.IO.StringWriter stringWriter = new System.IO.StringWriter();
	            for(int i=0; i<sendData.ErrorData.Count; i++)
	            {
	                var item = sendData.ErrorData[i];
	                stringWriter.WriteLine(
						(i+1).ToString() +". "+ 
						item.PropertyData.Field + "(" + item.PropertyData.DisplayText + ") = " + 
	                	item.ErrorMessage);
	            }
				result.ErrorMessage = stringWriter.ToTrim();			
				return result;					
			}
												
			var sendByte = sendData.Result;
			if(EditByteFunction != null)
			{
				var editedByte = EditByteFunction(true, sendByte);
				if(editedByte != null)
					sendByte = editedByte;
			}

			// The response object is made before sending because the event arguments carry it and
			// FromBytes fills it later.
			result.Result = new Comm_HW_UploadStartResponse();

			var sendBytePacket = new COMMDEFINE.CommCommandEventArgs(
				"SmartDesigner",
				data, 
				HwCommType.COM_CMD, 
				200,
				sendByte, 
				new ushort[] { 201 }, 
				result.Result,
				m_MoreData,
				data);

			COMMDEFINE.OnCommCommandEvent(sendBytePacket);
			
			if(sendBytePacket.isSimulation)
			{
				result.isSuccess = true;					
				return result;						
			}			
			 
			// On failure ErrorMessage comes from the handler and neither packet is recorded.
			if(!sendBytePacket.isSuccess)
			{
				result.ErrorMessage = sendBytePacket.ErrorMessage;				
				return result;
			}
											
			byte[] responsedData = null;
			if(sendBytePacket.ResponsedPacket.Data != null && sendBytePacket.ResponsedPacket.Data.Byte != null)		
				responsedData = sendBytePacket.ResponsedPacket.Data.Byte;
						
			result.SendPacket = sendBytePacket.SendPacket;
			result.ResponsedPacket = sendBytePacket.ResponsedPacket;

			if(EditByteFunction != null)
			{
				var editedResponse = EditByteFunction(false, responsedData);
				if(editedResponse != null)
					responsedData = editedResponse;
			}

			// MiddleData decoding of the reply, after the optional edit with false as the
			// direction flag.
			var resultByte = result.Result.FromBytes(
				CommWorkMode.MiddleData, 
				responsedData);

			if(!resultByte.isSuccess)
			{
				if(resultByte.ErrorData.Count > 0)
				{
					System.IO.StringWriter stringWriter = new System.IO.StringWriter();
                    for(int i=0; i<resultByte.ErrorData.Count; i++)
                    {
                        var item = resultByte.ErrorData[i];
                        stringWriter.WriteLine(
							(i+1).ToString() +". "+ 
							item.PropertyData.Field + "(" + item.PropertyData.DisplayText + ") = " + 
                        	item.ErrorMessage);
                    }
					result.ErrorMessage = stringWriter.ToTrim();			
				}
				else
				{
					result.ErrorMessage = resultByte.ErrorMessage;
				}
				return result;										
			}

			// Only a decoded reply is logged, under the request number 200.
			COMMDEFINE.DoDBWork(
				result.Result,
				HwCommType.COM_CMD,
				200);
			
			result.isSuccess = true;

			return result;
		}
		
			// 강제 송신 메시지(응답 기다리지 않고 송신)
		public static HwSendCommResult Do_HW_UploadStartResponse(Comm_HW_UploadStartResponse data, Func<bool, byte[], byte[]> EditByteFunction = null, object m_MoreData = null)
		{ 

			// Sends a Comm_HW_UploadStartResponse as command 201, the reply number
			// Do_Sw_UploadStart expects, without waiting for any reply itself.
			HwSendCommResult result = new HwSendCommResult();
			var sendData = data.ToBytes(CommWorkMode.BigData);
			if(sendData.ErrorData.Count > 0)
			{
				System.IO.StringWriter stringWriter = new System.IO.StringWriter();
	            for(int i=0; i<sendData.ErrorData.Count; i++)
	            {
	                var item = sendData.ErrorData[i];
	                stringWriter.WriteLine(
						(i+1).ToString() +". "+ 
						item.PropertyData.Field + "(" + item.PropertyData.DisplayText + ") = " + 
	                	item.ErrorMessage);
	            }
				result.ErrorMessage = stringWriter.ToTrim();			
				return result;					
			}
												
			var sendByte = sendData.Result;
			if(EditByteFunction != null)
			{
				var editedByte = EditByteFunction(true, sendByte);
				if(editedByte != null)
					sendByte = editedByte;
			}
			result.SendByte = sendByte;
				
			// No reply numbers and no response object, so the handler only sends and reports
			// success or failure.
			var sendBytePacket = new COMMDEFINE.CommCommandEventArgs(
				"SmartDesigner",
				data, 
				HwCommType.COM_CMD, 
				201,
				sendByte,
				null,
				null,
				m_MoreData,
				data);

			COMMDEFINE.OnCommCommandEvent(sendBytePacket);
						
			if(sendBytePacket.isSimulation)
			{
				result.isSuccess = true;					
				return result;						
			}			

			if(!sendBytePacket.isSuccess)
			{
				result.ErrorMessage = sendBytePacket.ErrorMessage;
				
				return result;
			}
							

			result.isSuccess = true;

			return result;
		}
	}
}
