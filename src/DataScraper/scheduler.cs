using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32.TaskScheduler;
using Strings;

namespace DataScraper
{
    /// <summary>
    /// Creates (Tasks' New) or edits (Tasks' Edit) a schedule: the file that the scheduled run of
    /// mainFrm.openConfigToolStripButton_Click reads, named after the task, and the task that
    /// starts that run.
    /// </summary>
    public partial class scheduler : Form
    {
        private mainFrm _MainFormRef;

        /// <summary>
        /// Minutes to the first run for each interval item (GetString282 to GetString285 in that
        /// order), as the scheduled run arms its next one.
        /// </summary>
        private static readonly int[] intervalMinutes = { 60, 1440, 10080, 43200 };

        public scheduler(mainFrm mainForm)
        {
            _MainFormRef = mainForm;
            InitializeComponent();
            cmbInterval.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads an existing schedule file, whose name without extension is the task's name.
        /// </summary>
        public scheduler(string taskFilePath, mainFrm mainForm) : this(mainForm)
        {
            txtName.Text = Path.GetFileNameWithoutExtension(taskFilePath);
            txtName.ReadOnly = true;
            XmlDocument scheduleDoc = new XmlDocument();
            scheduleDoc.XmlResolver = null;
            scheduleDoc.Load(taskFilePath);
            txtConfig.Text = scheduleDoc.SelectSingleNode(StringTable.GetString277()).InnerText;
            chkSaveResult.Checked = Convert.ToBoolean(scheduleDoc.SelectSingleNode(StringTable.GetString278()).InnerText);
            numPages.Value = Convert.ToDecimal(scheduleDoc.SelectSingleNode(StringTable.GetString279()).InnerText);
            cmbInterval.SelectedItem = scheduleDoc.SelectSingleNode(StringTable.GetString280()).InnerText;
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = StringTable.GetString260();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtConfig.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Writes the schedule file where the scheduled run looks for it and registers the first
        /// run under the task's name, starting this executable with the name as its argument.
        /// An empty name is refused as ColumnName refuses one.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtName.Text))
            {
                WindowTitlePatcher.PatchMsgBox(new string[] { _MainFormRef.lstAlertBox.Items[10].ToString() });
                MessageBox.Show(_MainFormRef.lstAlertBox.Items[23].ToString(), _MainFormRef.lstAlertBox.Items[45].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            XmlTextWriter writer = new XmlTextWriter(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +
                                                     StringTable.GetString275() + txtName.Text + StringTable.GetString276(), null);
            writer.WriteStartDocument();
            writer.WriteStartElement(StringTable.GetString620());
            writer.WriteElementString(StringTable.GetString621(), txtConfig.Text);
            writer.WriteElementString(StringTable.GetString622(), chkSaveResult.Checked.ToString());
            writer.WriteElementString(StringTable.GetString623(), numPages.Value.ToString());
            writer.WriteElementString(StringTable.GetString624(), cmbInterval.Text);
            writer.WriteEndElement();
            writer.Close();

            using (TaskService taskService = new TaskService())
            {
                TaskDefinition definition = taskService.NewTask();
                definition.RegistrationInfo.Description = StringTable.GetString281();
                Trigger trigger = Trigger.CreateTrigger(TaskTriggerType.Time);
                trigger.StartBoundary = DateTime.Now.AddMinutes(intervalMinutes[cmbInterval.SelectedIndex]);
                definition.Triggers.Add(trigger);
                definition.Actions.Add(new ExecAction(Application.ExecutablePath, txtName.Text, null));
                taskService.RootFolder.RegisterTaskDefinition(txtName.Text, definition);
            }
            Close();
        }
    }
}
