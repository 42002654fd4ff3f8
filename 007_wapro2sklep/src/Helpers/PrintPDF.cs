using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace wapro2sklep.Helpers
{
    /// <summary>
    /// Klasa służąca do wydruku PDF za pomocą kontrolki Telerik RadPdfViewer
    /// </summary>
    class PrintPDF
    {
        /// <summary>
        /// Static fields hand the printer and document name to the DocumentLoaded handler, so
        /// concurrent calls to PrintFile would overwrite each other's values.
        /// </summary>
        private static string PrinterName = string.Empty;
        private static string DocName = string.Empty;

        /// <summary>
        /// Kept so the DocumentLoaded handler can open its own event log when printing fails, since
        /// it has no access to the caller's log.
        /// </summary>
        private static EventLogHelper.Variables variables = null;

        /// <summary>
        /// Metoda służąca do wydruku zawartości dokumentu PDF na urządzeniu wskazanym w parametrze printerName
        /// </summary>
        /// <param name="content">Byte[] z danymi pliku PDF</param>
        /// <param name="printerName">string z nazwą drukarki</param>
        /// <param name="evLog">EventLogHelper</param>
        public static void PrintFile(Byte[] content, string printerName, EventLogHelper evLog)
        {
            try
            {
                // A null evLog throws here, and the catch skips logging for a null evLog, so the
                // failure is silent.
                variables = evLog.GetVariables();

                // Zapisanie Byte[] do TMP file
                string TmpBaseFile = Path.GetTempFileName();
                string ZamTmpFile = Path.ChangeExtension(TmpBaseFile, CloneCurrentClass.Enkrypt.StringEnkrypt.DeCode(6128264928502153379 ^ 6128302556437887215));
                File.WriteAllBytes(ZamTmpFile, content);

                // Parametry globalne niższej bibliotee - DocumentLoaded
                PrinterName = printerName;
                // Only the file name, not the full temp path, is used as the print job name.
                DocName = new FileInfo(ZamTmpFile).Name;

                // Load PDF File
                RadPdfViewer RViewer = new RadPdfViewer();
                // The handler must be attached before LoadDocument, otherwise the load may finish
                // before anyone prints.
                RViewer.DocumentLoaded += new EventHandler(RViewer_DocumentLoaded);
                RViewer.LoadDocument(ZamTmpFile);

                RViewer.LoadElementTree();
                RViewer.IsAccessible = false;

                // Reads a non-public field of the viewer element by reflection; if the library
                // renames it, GetValue or IsBusy throws and the catch logs the error.
                BackgroundWorker PrintWorker = RViewer.PdfViewerElement.GetType().GetField(CloneCurrentClass.Enkrypt.StringEnkrypt.DeCode(5594126435922489970 ^ 5594090439814198812), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(RViewer.PdfViewerElement) as BackgroundWorker;
                while (PrintWorker.IsBusy)
                {
                    // Czekam aż zadzia się to co mialo sie stac
                    System.Threading.Thread.Sleep(1000);
                    // Pumps Windows messages so the worker's completion and the print can run
                    // while this thread waits.
                    Application.DoEvents();
                }

                // Proba usunkiecia pliku TMP, jeśli tylko nie ładuje go inna usługa jednoczesnie
                if (File.Exists(ZamTmpFile))
                {
                    // Deleted only after the worker finishes; deleting earlier could remove the
                    // file while it is still being read.
                    File.Delete(ZamTmpFile);
                }
                if (File.Exists(TmpBaseFile))
                {
                    File.Delete(TmpBaseFile);
                }
            }
            catch (Exception ex)
            {
                // Info o nieudanym wydruku PDF
                if (evLog != null)
                    evLog.WriteEntry(CloneCurrentClass.Enkrypt.StringEnkrypt.DeCode(7657234497421972484 ^ 7657254226456122307) + ex.Message, EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Po wczytaniu dokumentu PDF do modułu wyświetlania uruchamiana jest funkcja wydruku dokumentu PDF.
        /// Następnie zwalniane są zasoby .NET.
        /// </summary> 
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void RViewer_DocumentLoaded(object sender, EventArgs e)
        {
            try
            {
                // Printing via Telerik Library
                RadPrintDocument PrintDoc = new RadPrintDocument();

                // Kieunek wydruku i format papieru
                PrintDoc.Landscape = false;
                PaperSize psize = new PaperSize();
                // Setting RawKind alone selects A4 without filling in the dimensions by hand.
                psize.RawKind = (int)PaperKind.A4;

                // Ustawienia Telerik.Document'u
                PrintDoc.DocumentName = DocName;
                PrintDoc.PaperSize = psize as PaperSize;
                PrintDoc.Margins = new Margins(10, 10, 10, 10);

                // Ustawienie drukarki i execute wydruku
                PrintDoc.PrinterSettings.PrinterName = PrinterName;
                PrintDoc.PrinterSettings.Copies = 1;
                PrintDoc.AssociatedObject = sender as RadPdfViewerElement;
                PrintDoc.Print();
            }
            catch (Exception ex)
            {
                if (variables != null)
                {
                    // A fresh log is built from the saved variables and disposed right after
                    // writing.
                    EventLogHelper evLog = new EventLogHelper(variables.ConnStr
                        , variables.IdUstawienia
                        , variables.AppName
                        , variables.ErrSystem
                        , variables.ErrEmo);
                    evLog.WriteEntry(string.Format(CloneCurrentClass.Enkrypt.StringEnkrypt.DeCode(7978729045613956887 ^ 7978698832314566977), PrinterName, ex.Message), EventLogEntryType.Error);
                    evLog.Dispose();
                }
            }
        }
    }
}
