/*
 * Drives a fiscal printer through the ToolPosnet native calls. AddReceipt and CheckConnection each
 * build a device handle from the connection settings in Parametr and open the device. AddReceipt
 * then reads the device's VAT rate table into vatRates with ReadVatRates, and hands the lines to
 * PrintReceipt, which maps each line's VAT text to a table position through GetVatOrder. Every
 * device command follows the same pattern: create a request, post it, wait with a timeout, check
 * its status, then destroy it. Failures come back as a Message with Error set, and exceptions
 * raised anywhere inside AddReceipt or CheckConnection are caught and turned into such messages.
 */
using lormeVan.Fiscalization.Interface;
using lormeVan.Fiscalization.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
namespace PosnetFiscal
{
	/// <summary>
	/// Implements IKasa. Each public call opens its own device connection, and vatRates is the only
	/// state kept between calls.
	/// </summary>
	internal class PosnetFiscalDriver : IKasa
	{
		/// <summary>
		/// Rate table filled by ReadVatRates and searched by GetVatOrder. Each entry's Order is its
		/// position in the device's response.
		/// </summary>
		private List<VAT> vatRates;
		/// <summary>
		/// Sets up and opens the device, then reads the VAT rates, then prints the receipt. The VAT
		/// read must come first, because PrintReceipt needs vatRates to turn each line's VAT string
		/// into an order number. The returned Msg comes from whichever step ended the run.
		/// </summary>
		public Message AddReceipt(Parametr param, List<Line> line)
		{
			Message message = new Message
			{
				Error = false,
				Msg = PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(2110794135 >> 6 ^ 32990506)
			};
			try
			{
				IntPtr deviceHandle = IntPtr.Zero;
				int handleType = 0;
				// Picks the native interface type. Any connection value without its own case falls
				// back to RS232.
				switch (param.TypeConnection)
				{
				case Connection.RS232:
					handleType = ToolPosnet.POSNET_INTERFACE_RS232;
					break;
				case Connection.USB:
					handleType = ToolPosnet.POSNET_INTERFACE_USB;
					break;
				case Connection.NETWORK:
					handleType = ToolPosnet.POSNET_INTERFACE_ETH;
					break;
				default:
					handleType = ToolPosnet.POSNET_INTERFACE_RS232;
					break;
				}
				deviceHandle = ToolPosnet.POS_CreateDeviceHandle(handleType);
				ToolPosnet.POS_SetDebugLevel(deviceHandle, 4294967294u);
				string connectionText = string.Empty;
				// RS232, USB and the default case all pass text built from Name and Speed as COM
				// settings. NETWORK instead splits Name into host and port.
				switch (param.TypeConnection)
				{
				case Connection.RS232:
				{
					connectionText = string.Format(PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(1485374859 ^ 1486502123), param.Name, param.Speed);
					ToolPosnet.POS_SetDeviceParam(deviceHandle, ToolPosnet.POSNET_DEV_PARAM_COMSETTINGS, connectionText);
					break;
				}
				case Connection.USB:
					connectionText = string.Format(PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(unchecked(2003329477 - 211921050) ^ 1792377931), param.Name, param.Speed);
					ToolPosnet.POS_SetDeviceParam(deviceHandle, ToolPosnet.POSNET_DEV_PARAM_COMSETTINGS, connectionText);
					break;
				case Connection.NETWORK:
				{
					// Name must hold exactly one colon, as in "host:port". A name with no port, or
					// with extra colons, gives two parts or fewer or more and returns an error
					// before any device is opened.
					string[] hostPort = param.Name.Split(':');
					if (hostPort.Length == 2)
					{
						ToolPosnet.POS_SetDeviceParam(deviceHandle, ToolPosnet.POSNET_DEV_PARAM_IP, hostPort[0].Trim());
						ToolPosnet.POS_SetDeviceParam(deviceHandle, ToolPosnet.POSNET_DEV_PARAM_IPPORT, hostPort[1].Trim());
					}
					else
					{
						return new Message
						{
							Error = true,
							Msg = PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(-1352359213 >> 4 ^ -85624913)
						};
					}
					break;
				}
				default:
				{
					connectionText = string.Format(PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(-1683472697 ^ 1725018408 ^ -43339121), param.Name, param.Speed);
					ToolPosnet.POS_SetDeviceParam(deviceHandle, ToolPosnet.POSNET_DEV_PARAM_COMSETTINGS, connectionText);
					break;
				}
				}
				// A zero pointer means the open failed. The error code is then read from the
				// device handle, since no device object exists.
				IntPtr pDevice = ToolPosnet.POS_OpenDevice(deviceHandle);
				if (pDevice == IntPtr.Zero)
				{
					string errorText = Marshal.PtrToStringAnsi(ToolPosnet.POS_GetErrorString(ToolPosnet.POS_GetError(deviceHandle), PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(-325814507 ^ -326677823)));
					message.Error = true;
					message.Msg = string.Format(PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(1775373236 ^ 1774270056), connectionText, errorText);
				}
				else
				{
					Message vatResult = ReadVatRates(pDevice);
					if (vatResult.Error)
					{
						message.Error = true;
						message.Msg = vatResult.Msg;
					}
					else
					{
						Message receiptResult = PrintReceipt(pDevice, line, param.PaymentName, param.PaymentId, param.NIP);
						if (receiptResult.Error)
						{
							message.Error = true;
							message.Msg = receiptResult.Msg;
						}
						else
						{
							message.Error = false;
							message.Msg = receiptResult.Msg;
						}
					}
				}
				// The device is closed before its handle is destroyed.
				ToolPosnet.POS_CloseDevice(pDevice);
				ToolPosnet.POS_DestroyDeviceHandle(deviceHandle);
			}
			catch (Exception ex)
			{
				// Any exception replaces the whole message with the exception text.
				message = new Message
				{
					Error = true,
					Msg = ex.Message
				};
			}
			return message;
		}
		/// <summary>
		/// Compares each rate's Value, with one substring removed, against the trimmed VAT string
		/// and returns the first match's Order. Returns -1 when nothing matches. A null vat throws
		/// on Trim, which AddReceipt's catch turns into an error message.
		/// </summary>
		private int GetVatOrder(string vat)
		{
			VAT firstOrDefault = this.vatRates.Where(a => a.Value.Replace(PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(2090996654 ^ -956135025 ^ -1145844897), string.Empty) == vat.Trim()).FirstOrDefault<VAT>();
			if (firstOrDefault != null)
			{
				return firstOrDefault.Order;
			}
			return -1;
		}
		/// <summary>
		/// Returns the library's error text for a failed request, or an empty string if getting
		/// that text throws.
		/// </summary>
		private string GetRequestError(IntPtr pRequest)
		{
			string text = string.Empty;
			try
			{
				text = Marshal.PtrToStringAnsi(ToolPosnet.POS_GetErrorString(ToolPosnet.POS_GetError(pRequest), PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(unchecked(-(-656237640)) ^ 655251868)));
			}
			catch (Exception)
			{
				text = string.Empty;
			}
			return text;
		}
		/// <summary>
		/// Sends, in this order: a first command with one parameter, one command per line, a
		/// command carrying the total with PaymentName and PaymentID, a second command carrying the
		/// total, and a final parameterless command. Each step runs only if the previous one
		/// succeeded. On any failure, the block at the end sends a further parameterless command.
		/// </summary>
		private Message PrintReceipt(IntPtr pDevice, List<Line> line, string PaymentName, int PaymentID, string NIP)
		{
			Message message = new Message
			{
				Error = false,
				Msg = PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(unchecked(-853414747 - 1780278986) ^ 1661280343)
			};
			IntPtr request = ToolPosnet.POS_CreateRequest(pDevice, PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(1775373236 ^ 1774269838));
			ToolPosnet.POS_PushRequestParam(request, PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(1292109057 ^ 1293368139), PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(~-909000568 ^ 909012677));
			// All requests are posted and then waited on synchronously. A timeout shows up as a
			// nonzero status at the next check.
			ToolPosnet.POS_PostRequest(request, 0);
			ToolPosnet.POS_WaitForRequestCompleted(request, 2000u);
			if (ToolPosnet.POS_GetRequestStatus(request) != 0u)
			{
				string arg = GetRequestError(request);
				message = new Message
				{
					Error = true,
					Msg = PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(-633701201 >> 6 ^ -8661088) + arg
				};
			}
			else
			{
				ToolPosnet.POS_DestroyRequest(request);
				if (!message.Error)
				{
					decimal totalInHundredths = default(decimal);
					// An empty line list is reported as an error. Through the error check at the
					// end of the method, it still triggers the closing request.
					if (line.Count == 0)
					{
						message.Error = true;
						message.Msg = PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(-1762175613 ^ -1763415249);
					}
					else
					{
						foreach (Line receiptLine in line)
						{
							// The cast to int drops the fraction rather than rounding, so a price
							// of 2.499 becomes 249.9 and then 249. The printer receives and totals
							// this truncated value.
							int priceInHundredths = (int)(receiptLine.Price * new decimal(100));
							// A VAT string that matches no rate gives -1, which is sent to the
							// printer as is.
							int vatOrder = this.GetVatOrder(receiptLine.VAT);
							// Adds up the total in hundredths from the truncated prices, each line
							// rounded to whole hundredths as the printer rounds it. For example,
							// 250 × 1.5 adds 375 and 250 × 1.23 adds 308.
							totalInHundredths += Math.Round((decimal)priceInHundredths * receiptLine.Qty, MidpointRounding.AwayFromZero);
							string lineText = string.Format(PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(231208940 ^ 232048838), new object[]
							{
								receiptLine.Name,
								receiptLine.Qty,
								priceInHundredths,
								vatOrder
							});
							// The line text is turned into bytes with Encoding.Default, and those
							// bytes are read back as a string with a named encoding before being
							// passed on.
							request = unchecked(ToolPosnet.POS_CreateRequestEx(pDevice, PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(730602319 + -237010010 ^ 494444945), Encoding.GetEncoding(PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(-47588252 - 1531739703 ^ -1580310183)).GetString(Encoding.Default.GetBytes(lineText))));
							ToolPosnet.POS_PostRequest(request, 0);
							ToolPosnet.POS_WaitForRequestCompleted(request, 2000u);
							if (ToolPosnet.POS_GetRequestStatus(request) != 0u)
							{
								message.Error = true;
								message.Msg = string.Format(PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(429982700 ^ 431111292), receiptLine.Name);
								// The first line the printer rejects stops the loop. Later lines
								// are not sent.
								break;
							}
							ToolPosnet.POS_DestroyRequest(request);
						}
					}
					if (!message.Error)
					{
						// The explicit decimal-to-int cast throws OverflowException if the total
						// is outside the int range. Lines of 375 and 308 hundredths send 683 here.
						request = ToolPosnet.POS_CreateRequestEx(pDevice, PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(-736259329 << 1 ^ -1473766856), string.Format(PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(-1225822124 ^ -1224978552), new object[]
						{
							(int)totalInHundredths,
							PaymentName,
							PaymentID
						}));
						ToolPosnet.POS_PostRequest(request, 0);
						// This command gets 5 seconds. The other commands in this method get 2.
						ToolPosnet.POS_WaitForRequestCompleted(request, 5000u);
						if (ToolPosnet.POS_GetRequestStatus(request) != 0u)
						{
							message.Error = true;
							string requestError = GetRequestError(request);
							message.Msg = PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(-140744367 ^ -141612735);
						}
						else
						{
							ToolPosnet.POS_DestroyRequest(request);
							// Sends the same total of hundredths again, this time as the only
							// argument.
							request = ToolPosnet.POS_CreateRequestEx(pDevice, PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(-1944379528 ^ -1945608406), string.Format(PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(-1322745861 << 4 ^ 311738320), (int)totalInHundredths));
							ToolPosnet.POS_PostRequest(request, 0);
							ToolPosnet.POS_WaitForRequestCompleted(request, 2000u);
							if (ToolPosnet.POS_GetRequestStatus(request) != 0u)
							{
								message.Error = true;
								message.Msg = PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(11386255 ^ 12516849);
							}
							else
							{
								ToolPosnet.POS_DestroyRequest(request);
								request = ToolPosnet.POS_CreateRequest(pDevice, PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(199538079 ^ 200799521));
								ToolPosnet.POS_PostRequest(request, 0);
								ToolPosnet.POS_WaitForRequestCompleted(request, 2000u);
								if (ToolPosnet.POS_GetRequestStatus(request) != 0u)
								{
									message.Error = true;
									message.Msg = PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(-858468954 ^ -859337364);
								}
							}
						}
						ToolPosnet.POS_DestroyRequest(request);
					}
					else
					{
						message.Error = true;
					}
				}
			}
			// Runs for every failure, including the first command. Its status is read and ignored,
			// so this cleanup cannot change the returned message.
			if (message.Error)
			{
				request = ToolPosnet.POS_CreateRequest(pDevice, PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(2019155729 ^ 2018156053));
				ToolPosnet.POS_PostRequest(request, 0);
				ToolPosnet.POS_WaitForRequestCompleted(request, 2000u);
				ToolPosnet.POS_GetRequestStatus(request);
				ToolPosnet.POS_DestroyRequest(request);
			}
			return message;
		}
		/// <summary>
		/// Appends the device's VAT rate table to vatRates. Success leaves Error false with the
		/// initial message.
		/// </summary>
		private Message ReadVatRates(IntPtr pDevice)
		{
			Message message = new Message
			{
				Error = false,
				Msg = PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(-1744465918 ^ -1744456306)
			};
			try
			{
				IntPtr request = ToolPosnet.POS_CreateRequest(pDevice, PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(1495528635 ^ 1496364449));
				ToolPosnet.POS_PostRequest(request, 0);
				// A nonzero result from the wait is itself treated as the error code. That code is
				// also passed to POS_GetErrorString for the message text.
				uint waitResult = ToolPosnet.POS_WaitForRequestCompleted(request, 5000u);
				if (waitResult != 0u)
				{
					message.Error = true;
					message.Msg = PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(372000072 ^ 373228642) + waitResult.ToString() + PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(1963722758 ^ 1964984752) + Marshal.PtrToStringAnsi(ToolPosnet.POS_GetErrorString(waitResult, PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(unchecked(-(1161816282)) ^ -1160566030)));
				}
				else
				{
					// The value buffer holds 250 characters, matching the length limit passed to
					// POS_PopResponseValue. Names get 16.
					StringBuilder paramValue = new StringBuilder(250);
					StringBuilder paramName = new StringBuilder(16);
					uint status = ToolPosnet.POS_GetRequestStatus(request);
					if (status != 0u)
					{
						message.Error = true;
						message.Msg = PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(1085729033 ^ 1084598469) + status.ToString() + PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(1485374859 ^ 1486505021) + Marshal.PtrToStringAnsi(ToolPosnet.POS_GetErrorString(status, PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(-1900595467 ^ -1901851871)));
					}
					else
					{
						int order = 0;
						// Pops name and value pairs until the call returns nonzero. The counter
						// gives the first rate Order 0, the next 1, and so on.
						while (ToolPosnet.POS_PopResponseValue(request, paramName, paramValue, 250u) == 0u)
						{
							this.vatRates.Add(new VAT
							{
								Name = paramName.ToString().Trim(),
								Value = paramValue.ToString().Trim(),
								Order = order
							});
							order++;
						}
					}
				}
				ToolPosnet.POS_DestroyRequest(request);
			}
			catch (Exception ex)
			{
				Message failure = new Message();
				failure.Error = true;
				// The exception text, a second fixed string and the stack trace are joined with
				// line breaks into one message.
				failure.Msg = PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(693969390 ^ 693003148) + ex.Message + Environment.NewLine + PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(unchecked(-47588252 - 1531739703) ^ -1580327855) + Environment.NewLine + ex.StackTrace;
				message = failure;
			}
			return message;
		}
		/// <summary>
		/// Checks only that the device can be opened with these settings. No command is sent to it.
		/// </summary>
		public Message CheckConnection(Parametr param)
		{
			Message message = new Message
			{
				Error = false,
				Msg = PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(unchecked(156563542 - -952727232) ^ 1109281434)
			};
			try
			{
				IntPtr deviceHandle = IntPtr.Zero;
				int handleType = 0;
				switch (param.TypeConnection)
				{
				case Connection.RS232:
					handleType = ToolPosnet.POSNET_INTERFACE_RS232;
					break;
				case Connection.USB:
					handleType = ToolPosnet.POSNET_INTERFACE_USB;
					break;
				case Connection.NETWORK:
					handleType = ToolPosnet.POSNET_INTERFACE_ETH;
					break;
				default:
					handleType = ToolPosnet.POSNET_INTERFACE_RS232;
					break;
				}
				// A network name with exactly one colon sets parameters 131077 and 131078 as in
				// AddReceipt. Every other case uses parameter 131073 with text built from Name and Speed.
				string connectionText = string.Format(PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(839847788 ^ 972480599 ^ 199938651), param.Name, param.Speed);
				deviceHandle = ToolPosnet.POS_CreateDeviceHandle(handleType);
				ToolPosnet.POS_SetDebugLevel(deviceHandle, 4294967294u);
				// If a network name lacks exactly one colon, the code does not return an error as
				// AddReceipt does. It falls through to the COM settings path.
				if (param.TypeConnection == Connection.NETWORK && param.Name.Split(':').Length == 2)
				{
					string[] hostPort = param.Name.Split(':');
					ToolPosnet.POS_SetDeviceParam(deviceHandle, ToolPosnet.POSNET_DEV_PARAM_IP, hostPort[0].Trim());
					ToolPosnet.POS_SetDeviceParam(deviceHandle, ToolPosnet.POSNET_DEV_PARAM_IPPORT, hostPort[1].Trim());
				}
				else
				{
					ToolPosnet.POS_SetDeviceParam(deviceHandle, ToolPosnet.POSNET_DEV_PARAM_COMSETTINGS, connectionText);
				}
				IntPtr pDevice = ToolPosnet.POS_OpenDevice(deviceHandle);
				if (pDevice == IntPtr.Zero)
				{
					string errorText = Marshal.PtrToStringAnsi(ToolPosnet.POS_GetErrorString(ToolPosnet.POS_GetError(deviceHandle), PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(1898386975 ^ 1899244491)));
					message.Error = true;
					message.Msg = string.Format(PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(-1733283424 >> 4 ^ -107462970), connectionText, errorText);
				}
				else
				{
					// A fresh success message replaces the initial one.
					message = new Message
					{
						Error = false,
						Msg = PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(-458225379 ^ -458216303)
					};
				}
				ToolPosnet.POS_CloseDevice(pDevice);
				ToolPosnet.POS_DestroyDeviceHandle(deviceHandle);
			}
			catch (Exception ex)
			{
				message = new Message
				{
					Error = true,
					Msg = ex.Message
				};
			}
			return message;
		}
		/// <summary>
		/// Creates the empty rate list that ReadVatRates appends to.
		/// </summary>
		public PosnetFiscalDriver()
		{
			this.vatRates = new List<VAT>();
		}
	}
}
