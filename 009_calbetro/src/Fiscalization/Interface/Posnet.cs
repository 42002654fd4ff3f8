/*
 * Implements IKasa by talking to the device through ToolPosnet's handle-and-request calls. Both
 * public methods map Parametr.TypeConnection to an interface type, create a device handle, set COM
 * or IP and port settings, open the device and release the handles at the end, and any exception
 * becomes an error Message. AddReceipt then reads the device's VAT rate list into stawkiVAT
 * through getVat, and only if that succeeds calls setReceipt, which maps each line's VAT text to a
 * rate index through getVATId. Each device request follows the same create, post, wait, read
 * status and destroy sequence, and a nonzero status becomes Error=true with the device's error
 * text. CheckConnection can also run getVat and list the rates in place of the plain success text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using lormeVan.Fiscalization.Tools;

namespace lormeVan.Fiscalization.Interface
{
	internal class Posnet : IKasa
	{
		/// <summary>
		/// VAT rates read from the device by getVat, in response order; getVATId and
		/// CheckConnection read it, so getVat has to succeed on the same instance first. Each
		/// successful read replaces the whole list.
		/// </summary>
		private List<VAT> stawkiVAT;

		public Message AddReceipt(Parametr param, List<Line> lines)
		{
			Message message = new Message
			{
				Error = false,
				Msg = "Dodanie dokumentu powiodło się."
			};
			try
			{
				IntPtr hDevice = IntPtr.Zero;
				int handleType = 0;
				// Unknown connection values fall back to the serial interface, here and again in
				// the settings switch below.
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
				hDevice = ToolPosnet.POS_CreateDeviceHandle(handleType);
				ToolPosnet.POS_SetDebugLevel(hDevice, 4294967294u);
				string connectionText = string.Empty;
				switch (param.TypeConnection)
				{
				case Connection.RS232:
					connectionText = string.Format("COM{0}.BR={1}", param.Name, param.Speed);
					ToolPosnet.POS_SetDeviceParam(hDevice, ToolPosnet.POSNET_DEV_PARAM_COMSETTINGS, connectionText);
					break;
				case Connection.USB:
					connectionText = string.Format("USB{0}.BR={1}", param.Name, param.Speed);
					ToolPosnet.POS_SetDeviceParam(hDevice, ToolPosnet.POSNET_DEV_PARAM_COMSETTINGS, connectionText);
					break;
				case Connection.NETWORK:
				{
					// Name must be host:port with exactly one colon; anything else returns an
					// error before the device is opened.
					string[] hostPort = param.Name.Split(new char[] { ':' });
					if (hostPort.Length == 2)
					{
						// connectionText is only used in the connection-failure message; host and port go to
						// the device as separate parameters.
						connectionText = string.Format("TCP.IP={0}.PORT={1}", hostPort[0].Trim(), hostPort[1].Trim());
						ToolPosnet.POS_SetDeviceParam(hDevice, ToolPosnet.POSNET_DEV_PARAM_IP, hostPort[0].Trim());
						ToolPosnet.POS_SetDeviceParam(hDevice, ToolPosnet.POSNET_DEV_PARAM_IPPORT, hostPort[1].Trim());
						break;
					}
					return new Message
					{
						Error = true,
						Msg = "Podano nieprawidłowy adres IP dla kasy typu POSNET"
					};
				}
				default:
					connectionText = string.Format("COM{0}.BR={1}", param.Name, param.Speed);
					ToolPosnet.POS_SetDeviceParam(hDevice, ToolPosnet.POSNET_DEV_PARAM_COMSETTINGS, connectionText);
					break;
				}
				// A zero handle means the open failed, and the error code is then read from the
				// unopened device handle, not the local one.
				IntPtr hLocalDevice = ToolPosnet.POS_OpenDevice(hDevice);
				if (hLocalDevice == IntPtr.Zero)
				{
					string errorText = Marshal.PtrToStringAnsi(ToolPosnet.POS_GetErrorString(ToolPosnet.POS_GetError(hDevice), Encoding.GetEncoding("Windows-1250").WebName));
					message.Error = true;
					message.Msg = string.Format("Nie nawiązano połączenia z kasą. {0}\r\n{1}", connectionText, errorText);
				}
				else
				{
					// Rates are loaded first because setReceipt sends each line's rate as an index
					// into that list.
					Message vat = getVat(hLocalDevice);
					if (vat.Error)
					{
						message.Error = true;
						message.Msg = vat.Msg;
					}
					else
					{
						Message receipt = setReceipt(hLocalDevice, lines, param.PaymentName, param.PaymentId, param.NIP, param.Number);
						if (receipt.Error)
						{
							message.Error = true;
							message.Msg = receipt.Msg;
						}
						else
						{
							message.Error = false;
							message.Msg = receipt.Msg;
							// PrintError is copied only when true, so a plain success leaves it
							// unset in the result.
							if (receipt.PrintError.HasValue && receipt.PrintError.Value)
							{
								message.PrintError = receipt.PrintError;
							}
						}
					}
				}
				// Reached after success and after a failed open, VAT read or receipt; only the
				// early IP error return and exceptions skip it.
				ToolPosnet.POS_CloseDevice(hLocalDevice);
				ToolPosnet.POS_DestroyDeviceHandle(hDevice);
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
		/// Finds the rate whose Value, with % removed, equals the trimmed text and returns its
		/// Order, the 0-based position in the device's list; e.g. Value "23%" and text " 23 " give
		/// that rate's index. The first match wins on duplicates, and -1 comes back when nothing
		/// matches.
		/// </summary>
		private int getVATId(string stawka)
		{
			VAT stawkaVat = stawkiVAT.Where((VAT a) => a.Value.Replace("%", string.Empty) == stawka.Trim()).FirstOrDefault();
			if (stawkaVat != null)
			{
				return stawkaVat.Order;
			}
			return -1;
		}

		/// <summary>
		/// Turns the handle's last error code into Windows-1250 text, returning an empty string if
		/// the lookup throws.
		/// </summary>
		private string GetError(IntPtr hRequest)
		{
			string result = string.Empty;
			try
			{
				result = Marshal.PtrToStringAnsi(ToolPosnet.POS_GetErrorString(ToolPosnet.POS_GetError(hRequest), Encoding.GetEncoding("Windows-1250").WebName));
				return result;
			}
			catch (Exception)
			{
				result = string.Empty;
				return result;
			}
		}

		/// <summary>
		/// Sends the receipt as a chain of device requests, each posted, awaited for 2 or 5 seconds
		/// and checked by status: the optional number request and request 1008 first, then one
		/// request 108 per line, then payment request 206 and request 207 with the summed total,
		/// and request 210 when 207 succeeds. An error skips the later steps, and request 210 is
		/// then sent by the closing block.
		/// </summary>
		private Message setReceipt(IntPtr hLocalDevice, List<Line> lines, string paymentName, int paymentId, string NIP, string numerPA)
		{
			StringBuilder paramValue = new StringBuilder(250);
			StringBuilder paramName = new StringBuilder(16);
			Message message = new Message
			{
				Error = false,
				Msg = "Proces powiódł się"
			};
			uint status = 0u;
			if (!string.IsNullOrEmpty(numerPA))
			{
				// A failure here marks the message as an error, but request 1008 is still sent;
				// the error then leads to the closing request 210 below.
				IntPtr numberRequest = ToolPosnet.POS_CreateRequestEx(hLocalDevice, "101", $"NrPA={numerPA}");
				ToolPosnet.POS_PostRequest(numberRequest, 0);
				ToolPosnet.POS_WaitForRequestCompleted(numberRequest, 5000u);
				status = ToolPosnet.POS_GetRequestStatus(numberRequest);
				if (status != 0)
				{
					message.Error = true;
					message.Msg = "Nie można rozpocząć druku dokumentu. " + ToolPosnet.GetError(status);
				}
				ToolPosnet.POS_DestroyRequest(numberRequest);
			}
			IntPtr request = ToolPosnet.POS_CreateRequest(hLocalDevice, "1008");
			// The first request 1008 carries TryWithoutId=Tak; the retry after status 65540 sends
			// it with no parameters.
			ToolPosnet.POS_PushRequestParam(request, "TryWithoutId", "Tak");
			ToolPosnet.POS_PostRequest(request, 0);
			ToolPosnet.POS_WaitForRequestCompleted(request, 2000u);
			status = ToolPosnet.POS_GetRequestStatus(request);
			// A failure replaces the whole message, dropping any earlier number-request text.
			if (status != 0)
			{
				message = new Message
				{
					Error = true,
					Msg = "Nie można rozpocząć druku dokumentu. " + ToolPosnet.GetError(status)
				};
			}
			else if (!message.Error)
			{
				decimal totalInGrosze = default(decimal);
				// An empty list is an error, so no payment is sent and the closing block runs.
				if (lines.Count == 0)
				{
					message.Error = true;
					message.Msg = "Wydruk nie zawiera żadnych pozycji";
				}
				else
				{
					foreach (Line line in lines)
					{
						// The cast truncates toward zero, so a price of 12.345 becomes 1234
						// grosze, not 1235.
						int priceInGrosze = (int)(line.Price * 100m);
						int vatId = getVATId(line.VAT);
						// For a fractional quantity the product can be fractional; it is rounded to
						// whole grosze as the printer rounds the line value, e.g. 250 × 1.23 = 307.5
						// adds 308.
						totalInGrosze += Math.Round((decimal)priceInGrosze * line.Qty, MidpointRounding.AwayFromZero);
						// The text is the name, tab characters, quantity, price in grosze and the
						// VAT index twice (once after PTU), joined with &; an unmatched rate puts
						// -1 there. Its bytes in the default code page are re-read as code page
						// 852 before sending.
						string lineText = Encoding.GetEncoding("Cp852").GetString(Encoding.Default.GetBytes(string.Format("{0}							{1}&&{2}&{3}&&PTU{3}&0", line.Name, line.Qty, priceInGrosze, vatId)));
						request = ToolPosnet.POS_CreateRequestEx(hLocalDevice, "108", lineText);
						ToolPosnet.POS_PostRequest(request, 0);
						ToolPosnet.POS_WaitForRequestCompleted(request, 2000u);
						status = ToolPosnet.POS_GetRequestStatus(request);
						if (status != 0)
						{
							message.Error = true;
							message.Msg = string.Format("Nie można dodać pozycji {0} do wydruku. {1}", line.Name, ToolPosnet.GetError(status));
							// The first rejected line stops the loop, and the remaining lines are
							// not sent.
							break;
						}
						ToolPosnet.POS_DestroyRequest(request);
					}
				}
				if (!message.Error)
				{
					// The total is the sum of rounded line values, e.g. 250 × 1.23 and 100 × 2
					// give 308 + 200 = 508; Kod joins paymentName and paymentId with no separator.
					request = ToolPosnet.POS_CreateRequestEx(hLocalDevice, "206", $"Reszta=NIE&COP=PW&Suma={(int)totalInGrosze}&Kod={paymentName}{paymentId}");
					ToolPosnet.POS_PostRequest(request, 0);
					ToolPosnet.POS_WaitForRequestCompleted(request, 5000u);
					status = ToolPosnet.POS_GetRequestStatus(request);
					if (status != 0)
					{
						message.Error = true;
						message.Msg = "Nie można zrealizować płatności. " + ToolPosnet.GetError(status);
					}
					else
					{
						ToolPosnet.POS_DestroyRequest(request);
						// Request 207 gets the same int-truncated total as the payment request.
						request = ToolPosnet.POS_CreateRequestEx(hLocalDevice, "207", string.Format("Kwota={0}&CRC=&Nazwisko=&NIP=&Odes=NIE", (int)totalInGrosze));
						ToolPosnet.POS_PostRequest(request, 0);
						ToolPosnet.POS_WaitForRequestCompleted(request, 2000u);
						uint closeStatus = ToolPosnet.POS_GetRequestStatus(request);
						if (closeStatus != 0)
						{
							// Status 65540 is handled apart from other failures: request 1008 is
							// sent again and its response is scanned for a Blad entry.
							if (closeStatus == 65540)
							{
								ToolPosnet.POS_DestroyRequest(request);
								request = ToolPosnet.POS_CreateRequest(hLocalDevice, "1008");
								ToolPosnet.POS_PostRequest(request, 0);
								ToolPosnet.POS_WaitForRequestCompleted(request, 2000u);
								status = ToolPosnet.POS_GetRequestStatus(request);
								if (status != 0)
								{
									message.Error = true;
									message.Msg = "Nie można rozpocząć druku dokumentu.";
								}
								else
								{
									// Reads name/value pairs until the call returns nonzero; each
									// recognized Blad value sets a text with PrintError=true and
									// Error=false, so the receipt counts as done with a print
									// problem, and a later Blad overwrites an earlier one. An
									// unrecognized value, or no Blad at all, leaves the success
									// message unchanged.
									while (ToolPosnet.POS_PopResponseValue(request, paramName, paramValue, 250u) == 0)
									{
										if (paramName.ToString() == "Blad")
										{
											switch (paramValue.ToString())
											{
											case "TerminalNieOdpowiada":
												message.Msg = "Brak połączenia z terminalem płatności. Proszę spróbować ponownie.";
												message.PrintError = true;
												message.Error = false;
												break;
											case "ObslugaZewTerminalaNiedozwolona":
												message.Msg = "Nie jest zgłoszony obsługi terminali płatności elektronicznych.";
												message.PrintError = true;
												message.Error = false;
												break;
											case "DostawcaNieobslugujeTerminala":
												message.Msg = "Dostawca nie obsługuje tego terminalu płatności elektronicznych.";
												message.PrintError = true;
												message.Error = false;
												break;
											case "NiepoprawnaKwota":
												message.Msg = "Płatność inną formą niż gotówka nie obejmuje wydruku całości sprzedaży.";
												message.PrintError = true;
												message.Error = false;
												break;
											case "BrakKomunikacjiZTerminalem":
												message.Msg = "Brak komunikacji z terminalem płatności elektronicznych.";
												message.PrintError = true;
												message.Error = false;
												break;
											case "NieObslugujemyZadanejFormyPlatnosci":
												message.Msg = "Brak komunikacji z terminalem płatności elektronicznych.";
												message.PrintError = true;
												message.Error = false;
												break;
											case "DeviceError":
												message.Msg = "Przepisz NIP, podstawa prawna, nazwę i adres odbiorcy na oryginał faktury ręcznie.";
												message.PrintError = true;
												message.Error = false;
												break;
											case "OperacjaAnulowana":
												message.Msg = "Operacja na terminalu płatności została anulowana.";
												message.PrintError = true;
												message.Error = false;
												break;
											case "BladTerminala":
												message.Msg = "Wystąpił błąd terminala płatności elektronicznych.";
												message.PrintError = true;
												message.Error = false;
												break;
											}
										}
									}
								}
							}
							else
							{
								// Any other nonzero status from request 207 is a hard error.
								message.Msg = "Nie można wydrukować faktury VAT. " + ToolPosnet.GetError(closeStatus);
								message.Error = true;
							}
						}
						else
						{
							ToolPosnet.POS_DestroyRequest(request);
							request = ToolPosnet.POS_CreateRequest(hLocalDevice, "210");
							ToolPosnet.POS_PostRequest(request, 0);
							ToolPosnet.POS_WaitForRequestCompleted(request, 2000u);
							status = ToolPosnet.POS_GetRequestStatus(request);
							if (status != 0)
							{
								message.Error = true;
								message.Msg = "Nie można zakończyć wydruku. " + ToolPosnet.GetError(status);
							}
							else
							{
								// The response values are read and dropped; none of them goes into
								// the message.
								while (ToolPosnet.POS_PopResponseValue(request, paramName, paramValue, 250u) == 0)
								{
								}
							}
						}
					}
				}
			}
			else
			{
				// Reached when request 1008 succeeded but the number request had already failed;
				// the flag is kept so the closing block runs.
				message.Error = true;
			}
			// On any error request 210 is sent; if it also fails, its text replaces Msg while
			// Error stays true.
			if (message.Error)
			{
				request = ToolPosnet.POS_CreateRequest(hLocalDevice, "210");
				ToolPosnet.POS_PostRequest(request, 0);
				ToolPosnet.POS_WaitForRequestCompleted(request, 2000u);
				status = ToolPosnet.POS_GetRequestStatus(request);
				if (status != 0)
				{
					message.Msg = "Nie można zakończyć wydruku. " + ToolPosnet.GetError(status);
				}
				ToolPosnet.POS_DestroyRequest(request);
			}
			return message;
		}

		/// <summary>
		/// Asks the device for its rate list with request 108001 and a 5 second wait. A nonzero
		/// wait result and a nonzero request status are reported separately, each with the device's
		/// Windows-1250 error text.
		/// </summary>
		private Message getVat(IntPtr hLocalDevice)
		{
			Message message = new Message
			{
				Error = false,
				Msg = "Sprawdzanie stanowisk VAT powiodło się."
			};
			try
			{
				IntPtr request = ToolPosnet.POS_CreateRequest(hLocalDevice, "108001");
				ToolPosnet.POS_PostRequest(request, 0);
				uint waitResult = ToolPosnet.POS_WaitForRequestCompleted(request, 5000u);
				if (waitResult != 0)
				{
					message.Error = true;
					message.Msg = "Nie nawiązano połączenia z drukarką fiskalną w okresie wymaganym.\r\nPrzekroczony czas odpowiedzi drukarki. " + waitResult.ToString() + "\r\n" + Marshal.PtrToStringAnsi(ToolPosnet.POS_GetErrorString(waitResult, Encoding.GetEncoding("Windows-1250").WebName));
				}
				else
				{
					StringBuilder paramValue = new StringBuilder(250);
					StringBuilder paramName = new StringBuilder(16);
					uint status = ToolPosnet.POS_GetRequestStatus(request);
					if (status != 0)
					{
						message.Error = true;
						message.Msg = "Nie nawiązano połączenia z drukarką fiskalną.\r\n" + status.ToString() + "\r\n" + Marshal.PtrToStringAnsi(ToolPosnet.POS_GetErrorString(status, Encoding.GetEncoding("Windows-1250").WebName));
					}
					else
					{
						// The list is replaced only after a good status, so a failed read keeps
						// the previous rates; Order counts responses from 0 in arrival order.
						stawkiVAT = new List<VAT>();
						int order = 0;
						while (ToolPosnet.POS_PopResponseValue(request, paramName, paramValue, 250u) == 0)
						{
							stawkiVAT.Add(new VAT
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
				// An exception here is reported with Error=true, so the caller does not go on
				// with whatever is in stawkiVAT.
				message = new Message
				{
					Error = true,
					Msg = "Sprawdzanie stanowisk VAT nie powiodło się.\r\n" + ex.Message + Environment.NewLine + "===== Inner Exception ====" + Environment.NewLine + ex.StackTrace
				};
			}
			return message;
		}

		/// <summary>
		/// Opens the device like AddReceipt but builds the settings differently, then optionally
		/// lists the VAT rates.
		/// </summary>
		public Message CheckConnection(Parametr param)
		{
			Message message = new Message
			{
				Error = false,
				Msg = "Połączenie nawiązane."
			};
			try
			{
				IntPtr hDevice = IntPtr.Zero;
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
				// This COM-style text is used for serial and USB handles alike, and also appears
				// in the failure message for network handles.
				string connectionText = string.Format("COM{0}.BR={1}", param.Name, param.Speed);
				hDevice = ToolPosnet.POS_CreateDeviceHandle(handleType);
				ToolPosnet.POS_SetDebugLevel(hDevice, 4294967294u);
				if (handleType == ToolPosnet.POSNET_INTERFACE_ETH)
				{
					// Name is split on ':' and its first and last parts become IP and port; with
					// no colon both get the whole Name.
					ToolPosnet.POS_SetDeviceParam(hDevice, ToolPosnet.POSNET_DEV_PARAM_IP, param.Name.Split(new char[] { ':' }).First());
					ToolPosnet.POS_SetDeviceParam(hDevice, ToolPosnet.POSNET_DEV_PARAM_IPPORT, param.Name.Split(new char[] { ':' }).Last());
				}
				else
				{
					ToolPosnet.POS_SetDeviceParam(hDevice, ToolPosnet.POSNET_DEV_PARAM_COMSETTINGS, connectionText);
				}
				IntPtr hLocalDevice = ToolPosnet.POS_OpenDevice(hDevice);
				if (hLocalDevice == IntPtr.Zero)
				{
					string errorText = Marshal.PtrToStringAnsi(ToolPosnet.POS_GetErrorString(ToolPosnet.POS_GetError(hDevice), Encoding.GetEncoding("Windows-1250").WebName));
					message.Error = true;
					message.Msg = $"Nie nawiązano połączenia z kasą. {connectionText}\r\n{errorText}";
				}
				else
				{
					message = new Message
					{
						Error = false,
						Msg = $"Połączenie nawiązane"
					};
				}
				// With TestVAT set the rate list replaces the success text, one line per rate;
				// e.g. Name "PTUa" and Value "23%" give "STAWKA: A", a tab and "VAT: 23%", and a
				// Value "nie" shows as "zwolniona%".
				if (param.TestVAT)
				{
					Message vat = getVat(hLocalDevice);
					if (vat.Error)
					{
						message.Error = true;
						message.Msg = vat.Msg;
					}
					else
					{
						message.Msg = string.Empty;
						foreach (VAT item in stawkiVAT)
						{
							message.Msg += $"STAWKA: {item.Name.Replace("PTU", string.Empty).ToUpper()}" + $"\tVAT: {item.Value.Replace("%", "").Replace("nie", "zwolniona")}%" + Environment.NewLine;
						}
					}
				}
				ToolPosnet.POS_CloseDevice(hLocalDevice);
				ToolPosnet.POS_DestroyDeviceHandle(hDevice);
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
		/// Starts with an empty rate list so CheckConnection's loop and getVATId have a list before
		/// any getVat call.
		/// </summary>
		public Posnet()
		{
			stawkiVAT = new List<VAT>();
		}
	}
}
