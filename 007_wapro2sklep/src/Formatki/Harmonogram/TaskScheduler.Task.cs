using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;
using Telerik.WinControls.UI;

namespace wapro2sklep.Formatki.Harmonogram
{
    /// <summary>
    /// Handlers of the save and generate buttons and of the products-configuration box: the
    /// Windows task this window describes (its name, description, program with GetArguments,
    /// start time and repetition) is exported (butZapisz: command line and task XML, through TaskExportContext)
    /// or registered in the Windows Task Scheduler and started (butGeneruj).
    /// </summary>
    public partial class TaskScheduler : RadForm
    {
        private void butZapisz_Click(object sender, EventArgs e)
        {
            try
            {
                TaskExportContext context = new TaskExportContext();
                context.taskName = tBTaskName.Text.Trim();
                context.cmdLine = string.Format("\"{0}\" {1}", Application.ExecutablePath, GetArguments());
                using (TaskService taskService = new TaskService())
                {
                    context.xml = NowaDefinicjaZadania(taskService).XmlText;
                }
                ContextMenuStrip menu = new ContextMenuStrip();
                menu.Items.Add("Kopiuj linię poleceń", null, context.CopyCommandLine);
                menu.Items.Add("Kopiuj zadanie (XML)", null, context.CopyXml);
                menu.Items.Add("Zapisz zadanie do pliku (XML)", null, context.SaveXmlToFile);
                menu.Show(butZapisz, new Point(0, butZapisz.Height));
            }
            catch (Exception ex)
            {
                evLog?.WriteEntry("Harmonogram: " + ex.Message, bralaVik.Helpers.New.EventType.Error);
                MessageBox.Show(ex.Message, "Wapro2Sklep", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void butGeneruj_Click(object sender, EventArgs e)
        {
            try
            {
                using (TaskService taskService = new TaskService())
                {
                    TaskDefinition definition = NowaDefinicjaZadania(taskService);
                    bool user = !string.IsNullOrWhiteSpace(tBUserWindows.Text);
                    Task task = taskService.RootFolder.RegisterTaskDefinition(tBTaskName.Text.Trim(), definition, TaskCreation.CreateOrUpdate,
                        user ? tBUserWindows.Text : null, user && !string.IsNullOrEmpty(tBUserPassword.Text) ? tBUserPassword.Text : null,
                        user && !string.IsNullOrEmpty(tBUserPassword.Text) ? TaskLogonType.Password : TaskLogonType.InteractiveToken);
                    task.Run();
                }
                TaskName = tBTaskName.Text.Trim();
                MessageBox.Show("Zadanie zostało utworzone i uruchomione.", "Wapro2Sklep", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                evLog?.WriteEntry("Harmonogram: " + ex.Message, bralaVik.Helpers.New.EventType.Error);
                MessageBox.Show(ex.Message, "Wapro2Sklep", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Product download asks for its options in the same input box as the update methods.
        /// </summary>
        private void cBDownloadProductsConfig_CheckedChanged(object sender, EventArgs e)
        {
            if (cBDownloadProductsConfig.Checked)
            {
                TaskScheduler_OpcjeAktualizacji inputBox = new TaskScheduler_OpcjeAktualizacji();
                inputBox.OpcjeAktualizacji = string.Empty;
                inputBox.PobieranieProduktow = true;
                inputBox.ShowDialog();
                OpcjeAktualizacji = inputBox.OpcjeAktualizacji;
            }
        }

        /// <summary>
        /// The task runs this program with GetArguments, starting at the date and time of the
        /// pickers; with the additional settings ticked it repeats every nUTimeValue units of
        /// cBTimeUnit (seconds, minutes, hours, days, months) and is stopped when a run lasts
        /// longer than that.
        /// </summary>
        private TaskDefinition NowaDefinicjaZadania(TaskService taskService)
        {
            TaskDefinition definition = taskService.NewTask();
            definition.RegistrationInfo.Description = tBTaskDescription.Text;
            DateTime start = dateTimePicker.Value;
            TimeTrigger trigger = new TimeTrigger(start);
            if (cBAddTaskSchedulerAdditionalSettings.Checked)
            {
                trigger.StartBoundary = dateTimePicker.Value.Date + dateTimePickerTimeOnly.Value.TimeOfDay;
                int value = (int)nUTimeValue.Value;
                TimeSpan interval;
                switch (cBTimeUnit.SelectedIndex)
                {
                    case 0: interval = TimeSpan.FromSeconds(value); break;
                    case 1: interval = TimeSpan.FromMinutes(value); break;
                    case 2: interval = TimeSpan.FromHours(value); break;
                    case 4: interval = TimeSpan.FromDays(30 * value); break;
                    default: interval = TimeSpan.FromDays(value); break;
                }
                trigger.Repetition = new RepetitionPattern(interval, TimeSpan.Zero, true);
                definition.Settings.ExecutionTimeLimit = interval;
            }
            definition.Triggers.Add(trigger);
            definition.Actions.Add(new ExecAction(Application.ExecutablePath, GetArguments(), Application.StartupPath));
            return definition;
        }
    }
}
