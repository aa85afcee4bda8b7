/*
 * Lists the files in the tasks folder by file name and lets the user create, edit or delete them.
 * Creating and editing open a modal scheduler dialog. Deleting also removes any Task Scheduler
 * task in the root folder whose name equals the file name without its extension. The list is
 * rebuilt from the folder after every change, so the folder is the only record of which tasks
 * exist.
 */
using System;
using System.IO;
using Microsoft.Win32.TaskScheduler;
using System.Windows.Forms;

namespace DataScraper
{
    public partial class Tasks : Form
    {
        /// <summary>
        /// Passed unchanged to every scheduler dialog this window opens.
        /// </summary>
        private mainFrm _MainFormRef;

        public Tasks(mainFrm mainForm)
        {
            _MainFormRef = mainForm;

            InitializeComponent();
        }

        /// <summary>
        /// Both folders are created before the first listing, because Directory.GetFiles throws
        /// when the tasks folder is missing.
        /// </summary>
        void Tasks_Load(object sender, EventArgs e)
        {
            if (!Directory.Exists(MainVariables.FolderPath))
            {
                Directory.CreateDirectory(MainVariables.FolderPath);
            }
            if (!Directory.Exists(MainVariables.TasksFolderPath))
            {
                Directory.CreateDirectory(MainVariables.TasksFolderPath);
            }

            FillListView();
        }

        /// <summary>
        /// Items hold only bare file names, not paths, so the click handlers match a selection back
        /// to its file by comparing names.
        /// </summary>
        private void FillListView()
        {
            tasksExplorer.Items.Clear();
            string[] tasksFilesDirPaths = Directory.GetFiles(MainVariables.TasksFolderPath);
            foreach (var taskFilePath in tasksFilesDirPaths)
            {
                var currentTaskFile = new FileInfo(taskFilePath);
                tasksExplorer.Items.Add(currentTaskFile.Name);
            }
        }

        /// <summary>
        /// For the file whose name matches the selected item, the scheduled task with the same base
        /// name is deleted first and then the file. With nothing selected, no file matches and
        /// nothing is removed. MultiSelect is off, so at most one file is affected.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            string[] tasksFilesDirPaths = Directory.GetFiles(MainVariables.TasksFolderPath);
            foreach (var taskFilePath in tasksFilesDirPaths)
            {
                var currentTaskFile = new FileInfo(taskFilePath);
                foreach (ListViewItem lvi in tasksExplorer.SelectedItems)
                {
                    if (lvi.Text == currentTaskFile.Name)
                    {
                        using (TaskService ts = new TaskService())
                        {
                            TaskCollection tasks = ts.RootFolder.Tasks;
                            foreach (var t in tasks)
                            {
                                if (t.Name == Path.GetFileNameWithoutExtension(taskFilePath))
                                {
                                    ts.RootFolder.DeleteTask(Path.GetFileNameWithoutExtension(taskFilePath));
                                }
                            }
                        }
                        currentTaskFile.Delete();
                    }
                }
            }
            FillListView();
        }

        /// <summary>
        /// Opens the dialog on the matching file's full path and blocks until it closes. The list
        /// is then refilled, so a renamed or removed file shows up at once.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            string[] tasksFilesDirPaths = Directory.GetFiles(MainVariables.TasksFolderPath);
            foreach (var taskFilePath in tasksFilesDirPaths)
            {
                var currentTaskFile = new FileInfo(taskFilePath);
                foreach (ListViewItem lvi in tasksExplorer.SelectedItems)
                {
                    if (lvi.Text == currentTaskFile.Name)
                    {
                        scheduler editTask = new scheduler(taskFilePath, _MainFormRef);
                        editTask.ShowDialog();
                        editTask.Dispose();
                        FillListView();
                    }
                }
            }
        }
        /// <summary>
        /// The dialog is opened without a path. The list is refilled afterwards, so whatever file
        /// it saved appears.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            scheduler newTask = new scheduler(_MainFormRef);
            newTask.ShowDialog();
            newTask.Dispose();
            FillListView();
        }

    }

}
