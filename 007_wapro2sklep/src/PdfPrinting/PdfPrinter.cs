/*
 * Prints PDF bytes to a named printer without showing them. The bytes go to a temporary file, a
 * hidden RadPdfViewer loads it, and its DocumentLoaded handler builds a RadPrintDocument and
 * prints it. The printer and file name reach the handler through two static fields, so they must
 * be set before loading starts.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace PdfPrinting
{
    internal class PdfPrinter
    {
        /// <summary>
        /// Set by PrintPdfBytes and read by OnDocumentLoaded; every call overwrites it.
        /// </summary>
        private static string printerName = string.Empty;

        private static string documentName = string.Empty;

        public static void PrintPdfBytes(byte[] pdfBytes, string targetPrinterName, EventLogHelper eventLog)
        {
            try
            {
                string tempFile = Path.GetTempFileName();
                // Changing the extension yields a second path, so both this file and tempFile
                // exist and are deleted after printing.
                string text = Path.ChangeExtension(tempFile, StringResources.StringDecoder.rU3EHxiimq(1573161286 >> 3 ^ 196660924));
                File.WriteAllBytes(text, pdfBytes);
                printerName = targetPrinterName;
                documentName = new FileInfo(text).Name;
                RadPdfViewer radPdfViewer = new RadPdfViewer();
                radPdfViewer.DocumentLoaded += OnDocumentLoaded;
                radPdfViewer.LoadDocument(text);
                radPdfViewer.LoadElementTree();
                radPdfViewer.IsAccessible = false;
                // Gets the viewer element's private BackgroundWorker by reflection, using an
                // encoded field name, so the method can wait for loading to end.
                BackgroundWorker backgroundWorker = radPdfViewer.PdfViewerElement.GetType().GetField(StringResources.StringDecoder.rU3EHxiimq(-257903968 ^ -257889024), BindingFlags.Instance | BindingFlags.NonPublic).GetValue(radPdfViewer.PdfViewerElement) as BackgroundWorker;
                // Polls once a second; DoEvents pumps window messages so the viewer's completion
                // and the print handler can run on this thread.
                while (backgroundWorker.IsBusy)
                {
                    Thread.Sleep(1000);
                    Application.DoEvents();
                }
                if (File.Exists(text))
                {
                    File.Delete(text);
                }
                if (File.Exists(tempFile))
                {
                    File.Delete(tempFile);
                }
            }
            catch (Exception ex)
            {
                // Without a log, the exception is swallowed.
                if (eventLog != null)
                {
                    eventLog.WriteEntry(StringResources.StringDecoder.rU3EHxiimq(unchecked(-309032405 - 373658050) ^ -682711127) + ex.Message, EventLogEntryType.Error);
                }
            }
        }

        private static void OnDocumentLoaded(object sender, EventArgs e)
        {
            RadPrintDocument radPrintDocument = new RadPrintDocument
            {
                Landscape = false
            };
            PaperSize paperSize = new PaperSize();
            // Raw kind 9 matches PaperKind.A4; the margins below are in hundredths of an inch.
            paperSize.RawKind = 9;
            radPrintDocument.DocumentName = documentName;
            radPrintDocument.PaperSize = paperSize;
            radPrintDocument.Margins = new Margins
            {
                Bottom = 10,
                Left = 10,
                Right = 10,
                Top = 10
            };
            radPrintDocument.PrinterSettings.PrinterName = printerName;
            radPrintDocument.PrinterSettings.Copies = 1;
            // Links the print job to the viewer element that raised the event, whose loaded
            // document is printed.
            radPrintDocument.AssociatedObject = sender as RadPdfViewerElement;
            radPrintDocument.Print();
        }
    }
}
