/*
 * Lets a user choose a global printer, a print type and a flag, loading the data in the background
 * and saving each choice to that user's record. On load, the waiting bar covers the main panel
 * while bwLoad reads flags with QueryFlag through ConnStr and reads the AppUser matching UserID
 * through ConnStrEmo. On completion, the UI thread fills the three drop-downs and preselects the
 * stored values. UserID, QueryFlag and evLog should be set before the form loads. Each save button
 * reads the user again and writes the chosen values, plus the host name, with SingleUpdate.
 */
using bralaVik;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using ixraLio.Parcel.model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using static ixraLio.Parcel.Formatki.UniversalControl;

namespace ixraLio.formatki
{
    public partial class MyUser : RadForm
    {
        public Guid UserID { get; set; }
        /// <summary>
        /// Filled on the worker thread and read on the UI thread; stays null when no row matches
        /// UserID, and then nothing is preselected.
        /// </summary>
        AppUser EmoUser;
        private readonly string ConnStrEmo;
        private readonly string ConnStr;
        public EventLogHelper evLog { get; set; }
        /// <summary>
        /// Starts with one placeholder whose Id is 0; it is replaced only when the flag query
        /// succeeds, so cbFlag still has one entry if that query fails.
        /// </summary>
        List<Flag> lFlags { get; set; } = new List<Flag>() { new Flag { Id = 0, Name = "Brak ustawień" } };
        /// <summary>
        /// Raw SQL run with SqlQuery&lt;Flag&gt;, so its result columns must map onto Flag's
        /// properties.
        /// </summary>
        public string QueryFlag { get; set; } = string.Empty;

        public MyUser(string connStrEmo, string connStr)
        {
            InitializeComponent();
            ConnStrEmo = connStrEmo;
            ConnStr = connStr;
        }

        private void butPrintSave_Click(object sender, EventArgs e)
        {
            try
            {
                using (ModelPackage ctx = new ModelPackage(ConnStrEmo))
                {
                    EmoUser = ctx.AppUsers.Where(x => x.Id == UserID).FirstOrDefault();

                    // Stores the SKU, because cbPrinter uses SKU as its value member.
                    EmoUser.Printer = cbPrinter.SelectedValue.ToString();
                    EmoUser.TypePrinter = Convert.ToInt32(cbPrinterType.SelectedValue);
                    EmoUser.ComputerId = Dns.GetHostName();

                    ctx.SingleUpdate(EmoUser);
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, and only when evLog is set.
                if (evLog != null)
                    evLog.WriteEntry($"Błąd przy zapisywaniu danych użytkownika. Opis : {ex.Message}", EventType.ERROR);
            }
        }

        private void MyUser_Load(object sender, EventArgs e)
        {
            // Ties the spinner to panelMain so it shows over the panel while loading.
            radWaitingBar1.AssociatedControl = panelMain;
            //włącz kursor oczekiwania
            radWaitingBar1.StartWaiting();
            //uruchom wątek roboczy
            bwLoad.RunWorkerAsync();


        }

        /// <summary>
        /// Runs off the UI thread, so it touches no controls and passes its results back through
        /// lFlags and EmoUser. The inner try lets the user record still load if the flag query
        /// throws.
        /// </summary>
        private void bwLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                try
                {
                using (ModelPackage ctx = new ModelPackage(ConnStr))
                {
                    lFlags = ctx.Database.SqlQuery<Flag>(QueryFlag).ToList();
                }
                }
                catch (Exception ex)
                {
                    if (evLog != null)
                        evLog.WriteEntry($"Błąd przy ładowaniu danych użytkownika. Opis : {ex.Message}", EventType.ERROR);
                }

                using (ModelPackage ctx = new ModelPackage(ConnStrEmo))
                {
                    EmoUser = ctx.AppUsers.Where(x => x.Id == UserID).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                    evLog.WriteEntry($"Błąd przy ładowaniu danych użytkownika. Opis : {ex.Message}", EventType.ERROR);
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork finishes. It binds each list before setting
        /// SelectedValue, so the stored value can match an item.
        /// </summary>
        private void bwLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            cbPrinter.DataSource = Printers.GetPrinters();
            cbPrinter.DisplayMember = "Name";
            cbPrinter.ValueMember = "SKU";
            if (EmoUser != null)
                cbPrinter.SelectedValue = EmoUser.Printer;

            cbPrinterType.DataSource = PrinterHelper.TypePrinters;
            cbPrinterType.DisplayMember = "Name";
            cbPrinterType.ValueMember = "Id";
            if (EmoUser != null)
                cbPrinterType.SelectedValue = EmoUser.TypePrinter;

            // Shows the flags in alphabetical order.
            cbFlag.DataSource = lFlags.OrderBy(a => a.Name).ToList();
            cbFlag.DisplayMember = "Name";
            cbFlag.ValueMember = "Id";
            if (EmoUser != null)
                cbFlag.SelectedValue = EmoUser.FlagID;

            radWaitingBar1.StopWaiting();
        }

        private void radButton1_Click(object sender, EventArgs e)
        {
            try
            {
                using (ModelPackage ctx = new ModelPackage(ConnStrEmo))
                {
                    EmoUser = ctx.AppUsers.Where(x => x.Id == UserID).FirstOrDefault();

                    // Convert.ToInt32 gives 0 for a null selection, which is the Id of the
                    // placeholder flag.
                    EmoUser.FlagID = Convert.ToInt32(cbFlag.SelectedValue);
                    EmoUser.ComputerId = Dns.GetHostName();

                    ctx.SingleUpdate(EmoUser);
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                    evLog.WriteEntry($"Błąd przy zapisywaniu danych użytkownika. Opis : {ex.Message}", EventType.ERROR);
            }
        }
    }
}
