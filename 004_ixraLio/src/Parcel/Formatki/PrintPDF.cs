/*
 * Sends PDF bytes to a named printer in one of several ways, picked by an integer type. It can
 * render pages to monochrome ZPL graphics and send them raw, pass the bytes to the spooler
 * unchanged, or print through a Telerik RadPdfViewer with a paper size matched to the first page.
 * In the viewer paths the PDF is written to a temp file and loaded, and the viewer's
 * DocumentLoaded handler does the printing. The caller pumps the message loop with DoEvents while
 * the viewer's private background loader, read by reflection, is busy. The static entry methods
 * pass printer name, document name, log and the built print document to static handlers through
 * static fields, so their calls must not overlap; the nested RadPdfViewerEmo keeps this state per
 * instance instead.
 */
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using PdfiumViewer;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Telerik.WinControls.UI;

namespace ixraLio.Parcel.Formatki
{
    public class PrintPDF
    {
        /// <summary>
        /// Static state written by the public entry methods and read by the static DocumentLoaded
        /// handlers and helpers. Each call overwrites it, so two prints running at once would mix
        /// their printer names, logs and documents.
        /// </summary>
        private static string PrinterName = string.Empty;
        private static string DocName = string.Empty;
        private static string ImageTempName = string.Empty;
        private static EventLogHelper printLog;
        /// <summary>
        /// Set by RViewer_DocumentLoaded and read by the default case of PrintFile after loading
        /// finishes. It stays null when the handler returns early or fails.
        /// </summary>
        private static RadPrintDocument ViewerPrintDocument;

        /// <summary>
        /// Renders every PDF page to ZPL and sends it raw. The bytes go to a temp PDF and load into
        /// a RadPdfViewer, whose DocumentLoaded event runs RViewerImages_DocumentLoaded to do the
        /// conversion. The method blocks until the loader finishes, then disposes the viewer and
        /// deletes the PDF. Any exception is logged, not rethrown.
        /// </summary>
        public static void PrintPDFToZPL(byte[] content,string printerName, EventLogHelper evLog)
        {
            try
            {
                string tempPdfPath = Path.ChangeExtension(Path.GetTempFileName(), ".pdf");
                File.WriteAllBytes(tempPdfPath, content);

                // The handler reads PrinterName and printLog, so both are set before LoadDocument
                // starts the background load.
                PrinterName = printerName;
                printLog = evLog;

                RadPdfViewer pdfViewer = new RadPdfViewer();
                pdfViewer.DocumentLoaded += RViewerImages_DocumentLoaded;
                pdfViewer.LoadDocument(tempPdfPath);
                pdfViewer.LoadElementTree();
                pdfViewer.IsAccessible = false;

                var pdfViewerElement = pdfViewer.PdfViewerElement;
                // The loader is a private field reached by reflection. If the field is not found,
                // GetValue on the null FieldInfo throws and the catch below logs it, whereas
                // WaitForDocumentLoad uses ?. and just skips the wait.
                var documentLoaderField = pdfViewerElement.GetType().GetField("documentLoader", BindingFlags.NonPublic | BindingFlags.Instance);
                var documentLoader = documentLoaderField.GetValue(pdfViewerElement) as BackgroundWorker;
                // DoEvents lets the BackgroundWorker's completion, and with it DocumentLoaded, run
                // on this thread. The loop spins without sleeping until IsBusy turns false.
                while (documentLoader != null && documentLoader.IsBusy)
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                pdfViewer.Dispose();

                if (File.Exists(tempPdfPath))
                {
                    File.Delete(tempPdfPath);
                }
            }
            catch (Exception ex)
            {
                evLog?.WriteEntry($"Błąd podczas drukowania etykiety do drukarki *{printerName}*: {PrinterName}. Opis: {ex.Message}{Environment.NewLine}{ex.StackTrace}", EventType.ERROR);
            }
        }

        /// <summary>
        /// Dispatches on typePrint: 1 renders to ZPL through RadPdfViewerEmo, 2 sends the content
        /// as text, 3 sends the PDF file raw, and 0 or any other value prints the PDF through the
        /// viewer. Unlike PrintFile it keeps no state in the static fields. Exceptions are logged
        /// and swallowed.
        /// </summary>
        public static void PrintFileNew(byte[] content, string printerName, EventLogHelper evLog, int typePrint)
        {
            try
            {
                switch (typePrint)
                {
                    case 1:
                        using (var pdfViewer = new RadPdfViewerEmo())
                        {
                            pdfViewer.PrintPdfAsZpl(content, printerName, evLog);
                            // The wait runs before the using block disposes the viewer, so the
                            // DocumentLoaded handler works on a viewer that is still alive.
                            WaitForDocumentLoad(pdfViewer);
                        }
                        break;
                    case 2: // RAW (ZPL tekstowy)
                        // The bytes are read as UTF-8 text, which SendStringToPrinter passes on as
                        // a RAW job.
                        RawPrinterHelper.SendStringToPrinter(printerName, Encoding.UTF8.GetString(content));
                        break;
                    case 3:
                        string tempPdfPath = Path.ChangeExtension(Path.GetTempFileName(), ".pdf");
                        File.WriteAllBytes(tempPdfPath, content);

                        // The PDF bytes go to the spooler unchanged as a RAW job, so the printer
                        // itself must accept PDF data.
                        RawPrinterHelper.SendFileToPrinter(printerName, tempPdfPath);

                        if (File.Exists(tempPdfPath))
                        {
                            File.Delete(tempPdfPath);
                        }
                        break;
                    // Domyślny (PDF i na drukark laserową)
                    case 0:
                    default:
                        using (var pdfViewer = new RadPdfViewerEmo())
                        {
                            pdfViewer.PrintPdfDirect(content, printerName, evLog, "Dokument PDF", 1);
                            WaitForDocumentLoad(pdfViewer);
                        }
                        break;
                }                 
            }
            catch (Exception ex)
            {
                if (evLog != null)
                    evLog.WriteEntry($"Błąd podczas drukowania na drukarkę (main). Opis: {ex.Message}", EventType.ERROR);
            }
        }

        /// <summary>
        /// Blocks, pumping messages, while the viewer's private documentLoader BackgroundWorker is
        /// busy. If the field or its value is null it returns at once without waiting.
        /// </summary>
        private static void WaitForDocumentLoad(RadPdfViewer viewer)
        {
            var element = viewer.PdfViewerElement;
            var field = element.GetType().GetField("documentLoader", BindingFlags.NonPublic | BindingFlags.Instance);
            var loader = field?.GetValue(element) as BackgroundWorker;
            while (loader != null && loader.IsBusy)
            {
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Same type codes as PrintFileNew, but type 1 renders with PDFium, not the viewer, and the
        /// default path uses the static RViewer_DocumentLoaded handler with the static fields.
        /// </summary>
        public static void PrintFile(byte[] content, string printerName, EventLogHelper evLog,int typePrint)
        {
            try
            {
                // Set first so FindClosestPaperSize and ConvertImageToZPL, which log through
                // printLog, write to this call's log.
                printLog = evLog;
                switch (typePrint)
                {
                    case 1:
                        PrintPDFToZPL_Pdfium(content, printerName, evLog);
                        break;
                    case 2: // RAW (ZPL tekstowy)
                        RawPrinterHelper.SendStringToPrinter(printerName, Encoding.UTF8.GetString(content));
                        break;
                    case 3:
                        string tempPdfPath = Path.ChangeExtension(Path.GetTempFileName(), ".pdf");
                        File.WriteAllBytes(tempPdfPath, content);

                        RawPrinterHelper.SendFileToPrinter(printerName, tempPdfPath);

                        if (File.Exists(tempPdfPath))
                        {
                            File.Delete(tempPdfPath);
                        }
                        // The empty .tmp file made by Path.GetTempFileName is deleted too.
                        File.Delete(Path.ChangeExtension(tempPdfPath, ".tmp"));
                        break;
                    // Domyślny (PDF i na drukark laserową)
                    case 0: 
                    default:
                        string filename = Path.ChangeExtension(Path.GetTempFileName(), ".pdf");
                        File.WriteAllBytes(filename, content);

                        PrinterName = printerName;
                        // The spool job takes the temp file's name, which the handler reads from
                        // DocName.
                        DocName = new FileInfo(filename).Name;
                        // Cleared so that a document built in an earlier call is never printed
                        // when this load's handler builds none.
                        ViewerPrintDocument = null;

                        RadPdfViewer radPdfViewer = new RadPdfViewer();
                        radPdfViewer.DocumentLoaded += RViewer_DocumentLoaded;
                        radPdfViewer.LoadDocument(filename);
                        radPdfViewer.LoadElementTree();
                        radPdfViewer.IsAccessible = false;

                        var pdfViewerElement = radPdfViewer.PdfViewerElement;
                        var documentLoaderField = pdfViewerElement.GetType().GetField("documentLoader", BindingFlags.NonPublic | BindingFlags.Instance);
                        var documentLoader = documentLoaderField.GetValue(pdfViewerElement) as BackgroundWorker;
                        // Unlike the other waits, this one sleeps one second per pass, so it
                        // always ends on a whole-second boundary.
                        while (documentLoader != null && documentLoader.IsBusy)
                        {
                            Thread.Sleep(1000);
                            System.Windows.Forms.Application.DoEvents();
                        }
                        radPdfViewer.Refresh();
                        radPdfViewer.Invalidate();
                        // The print document built by the handler is printed; the viewer's own
                        // Print is used only when the handler built none.
                        if (ViewerPrintDocument != null)
                            ViewerPrintDocument.Print();
                        else
                            radPdfViewer.Print();

                        // The temp PDF and its .tmp sibling are deleted two seconds later on a
                        // thread-pool continuation. The method returns before this happens.
                        Task.Delay(2000).ContinueWith(t =>
                        {
                            if (File.Exists(filename))
                            {
                                try
                                {
                                    File.Delete(filename);
                                    File.Delete(Path.ChangeExtension(filename, ".tmp"));
                                }
                                catch (Exception ex)
                                {
                                    evLog.WriteEntry($"Błąd podczas drukowania na drukarkę (usuwanie pliku). Opis: {ex.Message}", EventType.ERROR);
                                }
                            }
                        });
                        break;
                }
            }
            catch (Exception ex)
            {
                if(evLog != null)
                    evLog.WriteEntry($"Błąd podczas drukowania na drukarkę (main). Opis: {ex.Message}", EventType.ERROR);
            }
        }

        /// <summary>
        /// Picks the printer paper closest to a page size given in millimetres. PaperSize
        /// dimensions are in hundredths of an inch, so ×25.4/100 gives mm. Short and long sides are
        /// compared separately, so orientation does not matter. Example: page 100×150 mm against
        /// paper 400×600 (101.6×152.4 mm) scores 1.6 + 2.4 = 4.0. With the strict &lt; the first of
        /// equal scores wins. An empty list returns the default paper size.
        /// </summary>
        private static PaperSize FindClosestPaperSize(PrinterSettings printerSettings, double wMm, double hMm)
        {
            PaperSize best = null;
            double bestScore = double.MaxValue;

            foreach (PaperSize ps in printerSettings.PaperSizes)
            {
                double widthMm = ps.Width * 25.4 / 100;
                double heightMm = ps.Height * 25.4 / 100;

                double minI = Math.Min(widthMm, heightMm);
                double maxI = Math.Max(widthMm, heightMm);

                double score = Math.Abs(minI - Math.Min(wMm, hMm)) + Math.Abs(maxI - Math.Max(wMm, hMm));
                if (score < bestScore)
                {
                    bestScore = score;
                    best = ps;
                    // Every candidate is logged, chosen or not, so the log shows how the score
                    // evolved.
                    printLog?.WriteEntry($"Best score:{bestScore.ToString("N2")}. Nazwa papieru:{ps.PaperName}, width: {ps.Width}, height:{ps.Height}, kind:{ps.Kind.ToString()}", EventType.IMPORTANT);
                }
                else
                {
                    printLog?.WriteEntry($"Brak wyboru. Nazwa papieru:{ps.PaperName}, width: {ps.Width}, height:{ps.Height}, kind:{ps.Kind.ToString()}", EventType.IMPORTANT);
                }
            }
                

            return best ?? printerSettings.DefaultPageSettings.PaperSize;
        }

        /// <summary>
        /// Renders each page with PDFium at 203 DPI with a transparent background, turns it into
        /// ZPL and sends one ^XA…^XZ job per page. The loop counts 1..PageCount while Render takes
        /// a zero-based index, hence index = i - 1. Errors are logged and the remaining pages are
        /// skipped.
        /// </summary>
        public static void PrintPDFToZPL_Pdfium(byte[] content, string printerName, EventLogHelper evLog)
        {
            try
            {
                using (var ms = new MemoryStream(content))
                using (var doc = PdfiumViewer.PdfDocument.Load(ms))
                {
                    for (int i = 1; i <= doc.PageCount; i++)
                    {
                        int index = i - 1;
                        using (var img = doc.Render(
                            index,
                            203f, 203f,                   // 203 DPI
                            PdfRenderFlags.Transparent))
                        {
                            string zpl = ConvertImageToZPL(img);
                            if (!string.IsNullOrWhiteSpace(zpl))
                                RawPrinterHelper.SendStringToPrinter(printerName, zpl);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                evLog?.WriteEntry($"Błąd PDF->ZPL (PDFium): {ex.Message}{Environment.NewLine}{ex.StackTrace}", EventType.ERROR);
            }
        }


        /// <summary>
        /// Runs when the viewer finishes loading, for the default path of PrintFile. It sets the
        /// print options on the viewer element before the caller's Print() call. The
        /// RadPrintDocument built here is kept in ViewerPrintDocument for that call.
        /// </summary>
        private static void RViewer_DocumentLoaded(object sender, EventArgs e)
        {
            try
            {
                RadPdfViewerElement viewer = sender as RadPdfViewerElement;
                if (viewer == null)
                    return;

                // Scales the page to the chosen paper when the print document prints from this
                // element.
                viewer.PrintScalePageToPaperSize = true;
                PrinterSettings printerSettings = new PrinterSettings()
                {
                    PrinterName = PrinterName
                };

                // An unknown printer name makes the settings invalid. The handler then leaves
                // ViewerPrintDocument null, and PrintFile falls back to the viewer's own Print.
                if (!printerSettings.IsValid)
                {
                    printLog?.WriteEntry($"Błąd podczas drukowania na drukarkę *{PrinterName}* (Viewer). Opis: drukarka nie jest valid.{Environment.NewLine}", EventType.WARNING);
                    return;
                }

                // Only the first page's size picks the paper, and that paper is used for every
                // page.
                var page = viewer.Document.Pages[0];
                var size = page.Size;

                // One DIP is 1/96 inch, so 96 DIP is 25.4 mm. An A4 page of about 793.7×1122.5 DIP
                // gives 210×297 mm.
                double wMm = Telerik.Windows.Documents.Media.Unit.DipToMm(size.Width);
                double hMm = Telerik.Windows.Documents.Media.Unit.DipToMm(size.Height);

                PaperSize closest = FindClosestPaperSize(printerSettings, wMm, hMm);

                // 2) Build print document
                RadPrintDocument doc = new RadPrintDocument();
                doc.DocumentName = DocName;
                doc.PrinterSettings = printerSettings;
                doc.PrinterSettings.Copies = 1;
                doc.Landscape = false;
                // Margins are in hundredths of an inch, so 10 is 0.1 inch, about 2.54 mm per side.
                doc.Margins = new Margins()
                {
                    Bottom = 10,
                    Left = 10,
                    Right = 10,
                    Top = 10
                };

                // Ustaw tę samą stronę w oryginale i w RadPrintDocument
                doc.DefaultPageSettings.PaperSize = closest;
                doc.PaperSize = closest;

                // AssociatedObject ties the print document to this viewer element, whose pages it
                // prints.
                doc.AssociatedObject = viewer;
                // StandardPrintController prints without the progress dialog that the default
                // WinForms print controller shows.
                doc.PrintController = new StandardPrintController();
                ViewerPrintDocument = doc;
            }
            catch (Exception ex)
            {
                if (printLog != null) 
                {
                    printLog.WriteEntry($"Błąd podczas drukowania na drukarkę *{PrinterName}* (Viewer). Opis: {ex.Message}{Environment.NewLine}{ex.StackTrace} ", EventType.ERROR);
                }
            }
        }

        /// <summary>
        /// Used by PrintPDFToZPL. It exports each page as a PNG image and sends one ZPL job per
        /// page to PrinterName. The scale 203/96 ≈ 2.115 turns 96 DIP per inch into 203 dots per
        /// inch.
        /// </summary>
        private static void RViewerImages_DocumentLoaded(object sender, EventArgs e)
        {
            try
            {
                RadPdfViewerElement viewer = sender as RadPdfViewerElement;
                if (viewer == null || viewer.Document.Pages.Count <= 0)
                {
                    return;
                }

                double dpi = 203 / 96.0;

                int pageCount = viewer.Document.Pages.Count;
                for (int i = 1; i <= pageCount; i++)
                {
                    using (Image image = viewer.ExportPage(i, dpi, true, System.Drawing.Imaging.ImageFormat.Png))
                    {
                        string zpl = ConvertImageToZPL(image);
                        RawPrinterHelper.SendStringToPrinter(PrinterName, zpl);
                    }
                }
            }
            catch (Exception ex)
            {
                if (printLog != null)
                {
                    printLog.WriteEntry($"Błąd podczas tworzenia obrazka(ViewerImages) . Opis: {ex.Message}{Environment.NewLine}{ex.StackTrace} ", EventType.ERROR);
                }
            }
        }

        /// <summary>
        /// Converts an image file to a ZPL label holding one ^GFA graphic. Each pixel is
        /// thresholded on luminance 0.3R + 0.59G + 0.11B: below 160 is black. For example
        /// (200,150,100) gives 159.5, truncated to 159, so black. Pixels are packed eight per byte
        /// with the leftmost pixel in the high bit, and each row is padded to whole bytes. On any
        /// error it logs and returns a fixed label printing ERROR at 50,50.
        /// </summary>
        private static string ConvertImageToZPL(string imagePath)
        {
            try
            {
                using (Bitmap bitmap = new Bitmap(imagePath))
                {
                    // Konwersja na czarno-biały
                    int width = bitmap.Width;
                    int height = bitmap.Height;

                    Bitmap monochromeBitmap = new Bitmap(width, height);

                    for (int y = 0; y < height; y++)
                    {
                        for (int x = 0; x < width; x++)
                        {
                            Color pixel = bitmap.GetPixel(x, y);
                            int gray = (int)(0.3 * pixel.R + 0.59 * pixel.G + 0.11 * pixel.B);
                            monochromeBitmap.SetPixel(x, y, gray < 160 ? Color.Black : Color.White); // Binarne piksele
                        }
                    }
                    // Konwersja bitmapy na format ZPL (Binary Graphics)
                    int bytesPerRow = (int)Math.Ceiling(width / 8.0);
                    byte[] bitmapBytes = new byte[bytesPerRow * height];

                    for (int y = 0; y < height; y++)
                    {
                        for (int x = 0; x < width; x++)
                        {
                            Color pixel = monochromeBitmap.GetPixel(x, y);
                            int bitIndex = x % 8;
                            int byteIndex = y * bytesPerRow + (x / 8);

                            // After thresholding each pixel is pure black (R 0) or pure white (R
                            // 255), so R alone tells them apart.
                            if (pixel.R == 0) // Czarne piksele
                            {
                                // For x = 0 the bit is 0x80, and for x = 7 it is 0x01.
                                bitmapBytes[byteIndex] |= (byte)(1 << (7 - bitIndex));
                            }
                        }
                    }
                    // Konwersja bajtów na szesnastkowy ciąg ZPL
                    StringBuilder sb = new StringBuilder();
                    foreach (byte b in bitmapBytes)
                    {
                        sb.Append(b.ToString("X2"));
                    }

                    string hexString = sb.ToString();
                    int totalBytes = bitmapBytes.Length;

                    // ^PW and ^LL set the print width and label length in dots to the bitmap size.
                    // ^GFA takes the ASCII-hex data, the byte count twice and the bytes per row,
                    // and the hex string has two characters per byte.
                    return
                        $"^XA\n" +
                        $"^PW{width}\n" +   // Modyfikacja 1: ZPL wymaga PW (Print Width)
                        $"^LL{height}\n" +  // Modyfikacja 1: ZPL wymaga LL (Label Length)
                        $"^FO0,0\n" +
                        $"^GFA,{totalBytes},{totalBytes},{bytesPerRow}," +
                        hexString + $"\n" +
                        $"^XZ";
                }
            }
            catch (Exception ex)
            {
                printLog?.WriteEntry($"Błąd podczas tworzenia wydruku ZPL. Opis: {ex.Message}{Environment.NewLine}{ex.StackTrace}", EventType.ERROR);
                return "^XA\n^FO50,50^A0N,30,30^FDERROR^FS\n^XZ";
            }
        }

        /// <summary>
        /// Same conversion as the file-path overload, but it starts from an Image already in
        /// memory. Copying it into a new Bitmap allows GetPixel, and the monochrome bitmap is
        /// disposed here.
        /// </summary>
        private static string ConvertImageToZPL(Image image)
        {
            try
            {
                using (Bitmap bitmap = new Bitmap(image))
                {
                    int width = bitmap.Width;
                    int height = bitmap.Height;

                    using (Bitmap monochromeBitmap = new Bitmap(width, height))
                    {
                        for (int y = 0; y < height; y++)
                        {
                            for (int x = 0; x < width; x++)
                            {
                                Color pixel = bitmap.GetPixel(x, y);
                                int gray = (int)(0.3 * pixel.R + 0.59 * pixel.G + 0.11 * pixel.B);
                                monochromeBitmap.SetPixel(x, y, gray < 160 ? Color.Black : Color.White);
                            }
                        }

                        int bytesPerRow = (int)Math.Ceiling(width / 8.0);
                        byte[] bitmapBytes = new byte[bytesPerRow * height];

                        for (int y = 0; y < height; y++)
                        {
                            for (int x = 0; x < width; x++)
                            {
                                Color pixel = monochromeBitmap.GetPixel(x, y);
                                int bitIndex = x % 8;
                                int byteIndex = y * bytesPerRow + (x / 8);

                                if (pixel.R == 0)
                                {
                                    bitmapBytes[byteIndex] |= (byte)(1 << (7 - bitIndex));
                                }
                            }
                        }

                        StringBuilder sb = new StringBuilder();
                        foreach (byte b in bitmapBytes)
                        {
                            sb.Append(b.ToString("X2"));
                        }

                        string hexString = sb.ToString();
                        int totalBytes = bitmapBytes.Length;

                        return
                            $"^XA\n" +
                            $"^PW{width}\n" +   // Modyfikacja 1: ZPL wymaga PW (Print Width)
                            $"^LL{height}\n" +  // Modyfikacja 1: ZPL wymaga LL (Label Length)
                            $"^FO0,0\n" +
                            $"^GFA,{totalBytes},{totalBytes},{bytesPerRow}," +
                            hexString + $"\n" +
                            $"^XZ";
                    }
                }
            }
            catch (Exception ex)
            {
                printLog?.WriteEntry($"Błąd podczas tworzenia wydruku ZPL. Opis: {ex.Message}{Environment.NewLine}{ex.StackTrace}", EventType.ERROR);
                return "^XA\n^FO50,50^A0N,30,30^FDERROR^FS\n^XZ";
            }
        }


        /// <summary>
        /// RadPdfViewer subclass that keeps printer, log, mode and temp PDF path per instance.
        /// PrintPdfAsZpl or PrintPdfDirect stores the mode, writes the temp PDF and starts loading.
        /// OnDocumentLoaded then dispatches on the mode and deletes the temp file. The caller must
        /// keep the instance alive until loading completes, as PrintFileNew does with
        /// WaitForDocumentLoad.
        /// </summary>
        public class RadPdfViewerEmo : RadPdfViewer
        {
            private string _tempPdfPath;
            /// <summary>
            /// Stays None until one of the print methods runs. With None, OnDocumentLoaded does
            /// nothing but clean up.
            /// </summary>
            private EmoPrintMode _mode;
            public string PrinterName { get; set; }
            public string DocName { get; set; }
            public EventLogHelper EvLog { get; set; }

            public RadPdfViewerEmo()
            {
                this.DocumentLoaded += OnDocumentLoaded;
                this.IsAccessible = false;
            }

            public void PrintPdfAsZpl(byte[] content, string printerName, EventLogHelper evLog)
            {
                PrinterName = printerName;
                EvLog = evLog;
                _mode = EmoPrintMode.PdfToZpl;

                _tempPdfPath = Path.ChangeExtension(Path.GetTempFileName(), ".pdf");
                File.WriteAllBytes(_tempPdfPath, content);

                LoadDocument(_tempPdfPath);
                LoadElementTree();
            }

            public void PrintPdfDirect(byte[] content, string printerName, EventLogHelper evLog, string docName = null, int copies = 1)
            {
                PrinterName = printerName;
                EvLog = evLog;
                // A null docName falls back to "Dokument" as the spool job name.
                DocName = docName ?? "Dokument";
                _mode = EmoPrintMode.PdfDirect;

                _tempPdfPath = Path.ChangeExtension(Path.GetTempFileName(), ".pdf");
                File.WriteAllBytes(_tempPdfPath, content);

                LoadDocument(_tempPdfPath);
                LoadElementTree();
            }

            private void OnDocumentLoaded(object sender, EventArgs e)
            {
                try
                {
                    var viewer = this.PdfViewerElement;
                    if (viewer == null || viewer.Document == null)
                        return;

                    switch (_mode)
                    {
                        case EmoPrintMode.PdfToZpl:
                            HandlePdfToZpl(viewer);
                            break;
                        case EmoPrintMode.PdfDirect:
                            HandlePdfDirect(viewer);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    EvLog?.WriteEntry($"Błąd podczas drukowania (RadPdfViewerEmo). Opis: {ex.Message}{Environment.NewLine}{ex.StackTrace}", EventType.ERROR);
                }
                finally
                {
                    // Runs whether the handler succeeded or threw. Clearing the path stops Dispose
                    // from trying to delete it again.
                    if (!string.IsNullOrEmpty(_tempPdfPath))
                    {
                        try
                        {
                            if (File.Exists(_tempPdfPath))
                                File.Delete(_tempPdfPath);
                        }
                        catch
                        {
                        }

                        _tempPdfPath = null;
                    }
                }
            }

            /// <summary>
            /// Exports each page as a PNG at 203/96 scale, converts it to ZPL through the file-path
            /// converter and sends it raw. Each page's temp files are removed before the next page.
            /// With zero pages nothing is sent.
            /// </summary>
            private void HandlePdfToZpl(RadPdfViewerElement pdfViewerElement)
            {
                var pageCount = pdfViewerElement.Document.Pages.Count;
                if (pageCount == 0) return;

                double dpi = 203 / 96.0;

                for (int i = 0; i < pageCount; i++)
                {
                    using (Image image = pdfViewerElement.ExportPage(
                        i,
                        dpi,
                        true,
                        System.Drawing.Imaging.ImageFormat.Png))
                    {
                        // The PNG goes through a temp file so the file-path ConvertImageToZPL can
                        // be reused. The empty .tmp file made by Path.GetTempFileName is deleted too.
                        string tempTmpPath = Path.GetTempFileName();
                        string tempPath = Path.ChangeExtension(tempTmpPath, ".png");
                        image.Save(tempPath);

                        string zpl = ConvertImageToZPL(tempPath);
                        if (!string.IsNullOrWhiteSpace(zpl))
                        {
                            RawPrinterHelper.SendStringToPrinter(PrinterName, zpl);
                        }
                        else
                        {
                            EvLog?.WriteEntry($"Błąd podczas konwertowania obrazu do formatu ZPL. Opis: Wystąpił błąd przy zapisie pliku.", EventType.WARNING);
                        }

                        try
                        {
                            if (File.Exists(tempPath))
                                File.Delete(tempPath);
                            if (File.Exists(tempTmpPath))
                                File.Delete(tempTmpPath);
                        }
                        catch (Exception ex)
                        {
                            EvLog?.WriteEntry($"Błąd podczas usuwania pliku tymczasowego obrazka '{tempPath}'. Opis: {ex.Message}", EventType.ERROR);
                        }
                    }
                }
            }

            /// <summary>
            /// Builds the same RadPrintDocument as RViewer_DocumentLoaded and prints it at once
            /// inside the handler, so no state has to outlive the event. An invalid printer name
            /// only logs a warning.
            /// </summary>
            private void HandlePdfDirect(RadPdfViewerElement viewer)
            {
                try
                {
                    viewer.PrintScalePageToPaperSize = true;

                    var printerSettings = new PrinterSettings() { PrinterName = PrinterName };
                    if (!printerSettings.IsValid)
                    {
                        EvLog?.WriteEntry($"Błąd podczas drukowania na drukarkę *{PrinterName}* (Viewer). Opis: drukarka nie jest valid.{Environment.NewLine}", EventType.WARNING);
                        return;
                    }

                    var page = viewer.Document.Pages[0];
                    var size = page.Size;

                    double wMm = Telerik.Windows.Documents.Media.Unit.DipToMm(size.Width);
                    double hMm = Telerik.Windows.Documents.Media.Unit.DipToMm(size.Height);

                    PaperSize closest = FindClosestPaperSize(printerSettings, wMm, hMm);

                    var doc = new RadPrintDocument()
                    {
                        DocumentName = DocName,
                        PrinterSettings = printerSettings,
                        Landscape = false
                    };

                    doc.Margins = new Margins()
                    {
                        Bottom = 10,
                        Left = 10,
                        Right = 10,
                        Top = 10
                    };
                    doc.PrintController = new StandardPrintController();
                    doc.PrinterSettings.Copies = 1;
                    doc.DefaultPageSettings.PaperSize = closest;
                    doc.PaperSize = closest;
                    doc.AssociatedObject = viewer;
                    doc.Print();
                }
                catch (Exception ex)
                {
                    EvLog?.WriteEntry($"Błąd podczas drukowania na drukarkę *{PrinterName}* (Viewer). Opis: {ex.Message}{Environment.NewLine}{ex.StackTrace} ", EventType.ERROR);
                }
            }

            /// <summary>
            /// Scores papers by the plain width and height difference in mm, where ×0.254 equals
            /// ×25.4/100. Orientation counts here: a 100×150 mm page against 150×100 mm paper
            /// scores 100. The search starts from the default paper size, which is returned when
            /// the list is empty.
            /// </summary>
            private static PaperSize FindClosestPaperSize(PrinterSettings printerSettings, double widthMm, double heightMm)
            {
                PaperSize best = printerSettings.DefaultPageSettings.PaperSize;
                double bestScore = double.MaxValue;

                foreach (PaperSize ps in printerSettings.PaperSizes)
                {
                    double pw = ps.Width * 0.254;
                    double ph = ps.Height * 0.254;

                    double score = Math.Abs(pw - widthMm) + Math.Abs(ph - heightMm);
                    if (score < bestScore)
                    {
                        bestScore = score;
                        best = ps;
                    }
                }

                return best;
            }
            /// <summary>
            /// Forwards to the outer class's private converter, so this class's calls use the same
            /// threshold and ZPL layout.
            /// </summary>
            private static string ConvertImageToZPL(string imagePath)
            {
                return PrintPDF.ConvertImageToZPL(imagePath);
            }

            /// <summary>
            /// Deletes the temp PDF if it is still set, for instance when DocumentLoaded never ran
            /// before disposal.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    if (!string.IsNullOrEmpty(_tempPdfPath) && File.Exists(_tempPdfPath))
                    {
                        try { File.Delete(_tempPdfPath); } catch { }
                    }
                }
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Selects what OnDocumentLoaded does once the PDF has loaded.
        /// </summary>
        public enum EmoPrintMode
        {
            None,
            PdfToZpl,
            PdfDirect
        }
    }
}
