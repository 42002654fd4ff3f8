/*
 * Prints PDF bytes to a named printer without showing a window. Print writes the bytes to a
 * temporary file, loads it into an off-screen RadPdfViewer, and waits for loading to finish. The
 * viewer's DocumentLoaded event runs OnDocumentLoaded, which sends the document to the printer.
 * The printer and document names reach that handler through static fields, so Print must set them
 * before loading starts.
 */
using System;
using System.IO;
using System.Diagnostics;
using Telerik.WinControls.UI;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;

#pragma warning disable

namespace PdfPrinting
{
	internal class PdfPrinter
	{
		static PdfPrinter()
		{
			PdfPrinter.printerName = string.Empty;
			PdfPrinter.documentName = string.Empty;
		}

		/// <summary>
		/// Every exception is caught; it is logged as an error only when eventLog is non-null,
		/// otherwise it is dropped silently.
		/// </summary>
		public static void Print(byte[] pdfData, string printer, bralaVik.Helpers.New.EventLogHelper eventLog)
		{
			try
			{
				// ChangeExtension gives a new path beside the empty file that GetTempFileName
				// creates, and the PDF bytes are written to that new path.
				string text = Path.ChangeExtension(Path.GetTempFileName(), w04CrGDVtYjancZTU8M.Dmrq7xDluTrurjy02AH.yq6DyVM0yi(~1513223243 ^ -1513204138));
				File.WriteAllBytes(text, pdfData);
				PdfPrinter.printerName = printer;
				PdfPrinter.documentName = new FileInfo(text).Name;
				RadPdfViewer radPdfViewer = new RadPdfViewer();
				radPdfViewer.DocumentLoaded += new EventHandler(PdfPrinter.OnDocumentLoaded);
				radPdfViewer.LoadDocument(text);
				radPdfViewer.LoadElementTree();
				radPdfViewer.IsAccessible = false;
				// Reads a non-public instance field of the viewer element by reflection. The
				// as-cast yields null if that field is not a BackgroundWorker.
				global::System.ComponentModel.BackgroundWorker backgroundWorker = radPdfViewer.PdfViewerElement.GetType().GetField(w04CrGDVtYjancZTU8M.Dmrq7xDluTrurjy02AH.yq6DyVM0yi(-1880119949 << 1 ^ 534714120), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(radPdfViewer.PdfViewerElement) as global::System.ComponentModel.BackgroundWorker;
				// Each pass sleeps one second and then lets DoEvents pump the message queue, so
				// loading and the DocumentLoaded handler can run on this thread.
				while (backgroundWorker.IsBusy)
				{
					Thread.Sleep(1000);
					Application.DoEvents();
				}
				// The file is deleted only after the loader's worker is idle.
				if (File.Exists(text))
				{
					File.Delete(text);
				}
			}
			catch (Exception ex)
			{
				if (eventLog != null)
				{
					eventLog.WriteEntry(w04CrGDVtYjancZTU8M.Dmrq7xDluTrurjy02AH.yq6DyVM0yi(-987090282 ^ -987075432) + ex.Message, EventLogEntryType.Error);
				}
			}
		}

		/// <summary>
		/// Prints portrait on RawKind 9, which is PaperKind.A4, with 10/100-inch margins and one
		/// copy. It uses the sender as the associated RadPdfViewerElement; a sender of another type
		/// becomes null.
		/// </summary>
		private static void OnDocumentLoaded(object sender, EventArgs e)
		{
			RadPrintDocument radPrintDocument = new RadPrintDocument();
			radPrintDocument.Landscape = false;
			PaperSize paperSize = new PaperSize();
			paperSize.RawKind = 9;
			radPrintDocument.DocumentName = PdfPrinter.documentName;
			radPrintDocument.PaperSize = paperSize;
			radPrintDocument.Margins = new Margins
			{
				Bottom = 10,
				Left = 10,
				Right = 10,
				Top = 10
			};
			radPrintDocument.PrinterSettings.PrinterName = PdfPrinter.printerName;
			radPrintDocument.PrinterSettings.Copies = 1;
			radPrintDocument.AssociatedObject = (sender as RadPdfViewerElement);
			radPrintDocument.Print();
		}

		private static string printerName;

		private static string documentName;
	}
}
