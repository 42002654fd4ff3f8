/*
 * Persists a Telerik RadGridView layout as XML in a per-application folder under the user profile,
 * restores it, and deletes one or all saved layouts. Each public layout method resolves its path
 * through CheckFolder, which also creates the folders, and catches its own failures, writing them
 * to the event log when one is given instead of throwing. Saving runs the grid's XML through two
 * passes that drop ContextMenu and then FilterDescriptor elements before writing. Loading clears
 * filters again, so no filter is restored. ContextMenuOpening is a separate menu handler that
 * strips conditional-formatting entries.
 */
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using Telerik.WinControls.UI;

namespace ixraLio.formatki
{
    public class FormVisibilityColumns
    {
        public class SortAndVisible
        {
            public string Name { get; set; }
            public bool Visible { get; set; }
        }

        /// <summary>
        /// Builds the path user profile, vendor folder, appName, fileName, creating the vendor
        /// folder and then the app folder if either is missing. Because load and delete call it
        /// too, they also create the folders as a side effect. On any exception it logs when evLog
        /// is non-null and returns string.Empty instead of a path.
        /// </summary>
        private static string CheckFolder(string fileName, string appName, EventLogHelper evLog)
        {
            string pFile = string.Empty;

            try
            {
                string folder = string.Format("{0}\\{1}\\{2}", Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "vendor.example", appName);
                string folderRoot = string.Format("{0}\\{1}", Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "vendor.example");

                if (!Directory.Exists(folderRoot))
                { Directory.CreateDirectory(folderRoot); }

                if (!Directory.Exists(folder))
                { Directory.CreateDirectory(folder); }

                pFile = Path.Combine(folder, fileName);
            }
            catch (Exception ex)
            {
                if (evLog != null)
                {
                    evLog.WriteEntry("Metoda CheckFolder. Błąd: " + ex.Message, EventLogEntryType.Error);
                }
            }

            return pFile;
        }

        /// <summary>
        /// When withOutSave is true the call does nothing. Otherwise the old file is deleted first
        /// and the cleaned layout is written fresh, so a failure after the delete logs and leaves
        /// no file at all.
        /// </summary>
        public static void SaveTableOrder(string fileName, string appName, RadGridView grid, EventLogHelper evLog, bool withOutSave)
        {
            if (!withOutSave)
            {
                try
                {
                    string pFile = CheckFolder(fileName, appName, evLog);

                    if (File.Exists(pFile))
                    {
                        File.Delete(pFile);
                    }

                    using (var stream = new MemoryStream())
                    {
                        grid.SaveLayout(stream);
                        // Writing advances the MemoryStream to its end, so it must be rewound here
                        // or ReadToEnd returns nothing.
                        stream.Position = 0;

                        string xmlLayout = new StreamReader(stream).ReadToEnd();

                        // Usuń główne Contextmenu
                        xmlLayout = RemoveContextMenuFromLayout(xmlLayout);

                        // This pass has to run after the context-menu pass because only this one
                        // writes without an XML declaration; if the order were swapped, the saved
                        // file would keep the utf-16 declaration that the other pass emits.
                        xmlLayout = RemoveFiltersFromLayout(xmlLayout);

                        File.WriteAllText(pFile, xmlLayout);
                    }
                }
                catch (Exception ex)
                {
                    if (evLog != null)
                    {
                        evLog.WriteEntry("Metoda SaveTableOrder. Błąd: " + ex.Message, EventLogEntryType.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes every file directly inside the app folder but leaves subfolders and the folder
        /// itself; unlike the other methods it does not create the folder. The first file that
        /// fails to delete ends the loop, and the files after it remain.
        /// </summary>
        public static void RemoveTableOrders(string appName, EventLogHelper evLog)
        {
            try
            {
                string folder = string.Format("{0}\\{1}\\{2}", Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "vendor.example", appName);

                if (Directory.Exists(folder))
                {
                    string[] files = Directory.GetFiles(folder);

                    foreach (string file in files)
                    {
                        File.Delete(file);
                    }
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                {
                    evLog.WriteEntry("Metoda RemoveTableOrders. Błąd: " + ex.Message, EventLogEntryType.Error);
                }
            }
        }

        /// <summary>
        /// Deletes only the one named layout file.
        /// </summary>
        public static void RemoveTableOrder(string fileName, string appName, RadGridView grid, EventLogHelper evLog)
        {
            try
            {
                string pFile = CheckFolder(fileName, appName, evLog);

                if (File.Exists(pFile))
                {
                    File.Delete(pFile);
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                {
                    evLog.WriteEntry("Metoda LoadTableOrder. Błąd: " + ex.Message, EventLogEntryType.Error);
                }
            }
        }

        private static string RemoveFiltersFromLayout(string layoutXml)
        {
            var doc = new XmlDocument();

            doc.LoadXml(layoutXml);

            var nodeList = doc.GetElementsByTagName("FilterDescriptor");

            // GetElementsByTagName returns a live list that shrinks as nodes are removed, so
            // walking from the end keeps each remaining index valid; a forward loop would skip
            // every other match.
            for (int i = nodeList.Count - 1; i >= 0; i--)
            {
                var node = nodeList[i];

                node.ParentNode.RemoveChild(node);
            }

            // The XML header is omitted, so the UTF-8 text written by File.WriteAllText is not
            // declared as UTF-16 when the file is loaded.
            using (var stringWriter = new StringWriter())
            using (var xmlTextWriter = XmlWriter.Create(stringWriter, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                doc.WriteTo(xmlTextWriter);
                // Pushes the writer's buffered output into the StringWriter before its text is
                // read below.
                xmlTextWriter.Flush();
                return stringWriter.GetStringBuilder().ToString();
            }
        }

        private static string RemoveContextMenuFromLayout(string layoutXml)
        {
            var doc = new XmlDocument();

            doc.LoadXml(layoutXml);

            var nodeList = doc.GetElementsByTagName("ContextMenu");

            for (int i = nodeList.Count - 1; i >= 0; i--)
            {
                var node = nodeList[i];

                node.ParentNode.RemoveChild(node);
            }

            // Default settings emit a declaration naming utf-16, the StringWriter's encoding;
            // SaveTableOrder relies on the filter pass that follows to drop it.
            using (var stringWriter = new StringWriter())
            using (var xmlTextWriter = XmlWriter.Create(stringWriter))
            {
                doc.WriteTo(xmlTextWriter);
                xmlTextWriter.Flush();
                return stringWriter.GetStringBuilder().ToString();
            }
        }

        public static void LoadTableOrder(string fileName, string appName, RadGridView grid, EventLogHelper evLog)
        {
            try
            {
                string pFile = CheckFolder(fileName, appName, evLog);

                if (File.Exists(pFile))
                {
                    grid.LoadLayout(pFile);
                    // Clearing after LoadLayout makes the restored grid start unfiltered, whatever
                    // the file holds.
                    grid.FilterDescriptors.Clear();
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                {
                    evLog.WriteEntry("Metoda LoadTableOrder. Błąd: " + ex.Message, EventLogEntryType.Error);
                }
            }
        }

        /// <summary>
        /// Scans for items whose text is exactly the conditional-formatting label, hides the item
        /// right after each one, and removes the label items only after the scan so the loop's
        /// indices do not shift under it. Example: a match at index 3 hides item 4, then item 3 is
        /// removed, leaving the hidden item at index 3.
        /// </summary>
        public static void ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            var l = new System.Collections.Generic.List<int>();

            for (int i = 0; i < e.ContextMenu.Items.Count; i++)
            {
                if (e.ContextMenu.Items[i].Text == "Formatowanie warunkowe")
                {
                    l.Add(i);
                    e.ContextMenu.Items[i + 1].Visibility = Telerik.WinControls.ElementVisibility.Hidden; //ukryj menu
                }
            }

            foreach (var item in l)
            {
                e.ContextMenu.Items.RemoveAt(item);
            }
        }
    }
}
