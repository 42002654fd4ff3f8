/*
 * Sends raw bytes to a named Windows printer through the winspool.drv spooler API, so the data
 * bypasses the driver's rendering. Each send opens the printer and starts a document with data
 * type "RAW", writes the bytes, then ends the document and closes the handle. SendStringToPrinter
 * marshals a string to ANSI memory. SendFileToPrinter reads a whole file into unmanaged memory and
 * hands it to SendBytesToPrinter, which also wraps the write in a page. SendStringToPrinter and
 * SendBytesToPrinter report failure by returning false.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace ixraLio.Parcel.Formatki
{
    public static class RawPrinterHelper
    {
        // Structure and API declarions:
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct DOCINFOA
        {
            /// <summary>
            /// Layout of DOC_INFO_1 as ANSI strings. pDocName names the spool job, a null
            /// pOutputFile sends the job to the printer, and pDataType "RAW" passes the bytes on
            /// unchanged.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDataType;
        }
        #region DLLImport
        /// <summary>
        /// On success phPrinter gets a handle that ClosePrinter must release. A zero pDefault uses
        /// the printer's default settings.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "OpenPrinter", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);

        [DllImport("winspool.drv", EntryPoint = "ClosePrinter", SetLastError = true)]
        public static extern bool ClosePrinter(IntPtr hPrinter);

        /// <summary>
        /// Level 1 means pDocInfo is a DOC_INFO_1, matching DOCINFOA.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "StartDocPrinter", SetLastError = true)]
        public static extern bool StartDocPrinter(IntPtr hPrinter, Int32 level, [In] ref DOCINFOA pDocInfo);

        [DllImport("winspool.drv", EntryPoint = "EndDocPrinter", SetLastError = true)]
        public static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "WritePrinter", SetLastError = true)]
        public static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, Int32 dwCount, out Int32 dwWritten);

        [DllImport("kernel32.dll", EntryPoint = "GetLastError")]
        private static extern uint GetLastError();

        /// <summary>
        /// Overload that takes the structure by value. SendBytesToPrinter and SendStringToPrinter
        /// both use the ref version above.
        /// </summary>
        [DllImport("winspool.Drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool StartDocPrinter(IntPtr hPrinter, Int32 level, [In] DOCINFOA di);

        [DllImport("winspool.Drv", EntryPoint = "StartPagePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool StartPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "EndPagePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool EndPagePrinter(IntPtr hPrinter);
        #endregion
        /// <summary>
        /// Sends a string as one RAW job with no StartPagePrinter call. Errors are thrown
        /// internally, written to the console and turned into false. The finally block closes the
        /// handle and frees the marshalled memory on both paths.
        /// </summary>
        public static bool SendStringToPrinter(string printerName, string data)
        {
            IntPtr hPrinter = IntPtr.Zero;
            IntPtr pBytes = IntPtr.Zero;
            int dwCount;

            try
            {
                if (!OpenPrinter(printerName, out hPrinter, IntPtr.Zero))
                    throw new ApplicationException("Nie można otworzyć drukarki.");

                DOCINFOA docInfo = new DOCINFOA()
                {
                    pDocName = "ZPL Document",
                    pDataType = "RAW"
                };

                if (!StartDocPrinter(hPrinter, 1, ref docInfo))
                    throw new ApplicationException("Nie można rozpocząć dokumentu drukowania.");

                // StringToHGlobalAnsi converts to the system ANSI code page. Length counts
                // characters, which equals the byte count when every character maps to one ANSI
                // byte, as with ZPL's ASCII hex.
                pBytes = Marshal.StringToHGlobalAnsi(data);
                dwCount = data.Length;

                if (!WritePrinter(hPrinter, pBytes, dwCount, out _))
                    throw new ApplicationException("Błąd podczas wysyłania danych do drukarki.");

                EndDocPrinter(hPrinter);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Błąd: " + ex.Message);
                return false;
            }
            finally
            {
                if (hPrinter != IntPtr.Zero) ClosePrinter(hPrinter);
                if (pBytes != IntPtr.Zero) Marshal.FreeHGlobal(pBytes);
            }
        }

        // Send a byte array to the printer. nCount is the number of bytes in the array.
        public static bool SendBytesToPrinter(string szPrinterName, IntPtr pBytes, Int32 dwCount)
        {
            Int32 dwError = 0, dwWritten = 0;
            IntPtr hPrinter = new IntPtr(0);
            DOCINFOA di = new DOCINFOA();
            bool bSuccess = false; // Assume failure unless you specifically succeed.
            di.pDocName = "My C#.NET RAW Document";
            di.pDataType = "RAW";

            // Open the printer.
            if (OpenPrinter(szPrinterName.Normalize(), out hPrinter, IntPtr.Zero))
            {
                // Start a document.
                if (StartDocPrinter(hPrinter, 1, ref di))
                {
                    // Start a page.
                    if (StartPagePrinter(hPrinter))
                    {
                        // Write your bytes.
                        bSuccess = WritePrinter(hPrinter, pBytes, dwCount, out dwWritten);
                        EndPagePrinter(hPrinter);
                    }
                    EndDocPrinter(hPrinter);
                }
                ClosePrinter(hPrinter);
            }
            if (bSuccess == false)
            {
                dwError = Marshal.GetLastWin32Error();
            }
            return bSuccess;
        }   //  SendBytesToPrinter()

        // Send a file to the printer. You supply a fully qualified path name as to where the file can be found.
        public static bool SendFileToPrinter(string szPrinterName, string szFileName)
        {
            // Reads the whole file into memory. A missing file or one over int.MaxValue bytes
            // throws from here to the caller, since nothing here is caught. Closing the reader
            // also closes the stream.
            FileStream fs = new FileStream(szFileName, FileMode.Open);
            BinaryReader br = new BinaryReader(fs);
            int nLength = Convert.ToInt32(fs.Length);
            Byte[] bytes = br.ReadBytes(nLength); // Read entire file into array for safety during copy
            br.Close();

            // The bytes are copied to COM task memory for the unmanaged write and freed once the
            // send returns.
            IntPtr pUnmanagedBytes = Marshal.AllocCoTaskMem(nLength);
            Marshal.Copy(bytes, 0, pUnmanagedBytes, nLength);

            // Send the converted Byte[] of ZPL files.
            bool bSuccess = SendBytesToPrinter(szPrinterName, pUnmanagedBytes, nLength);

            Marshal.FreeCoTaskMem(pUnmanagedBytes);

            return bSuccess;
        }   //  SendFileToPrinter()
    }
}
