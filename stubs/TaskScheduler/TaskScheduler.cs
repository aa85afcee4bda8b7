// Stand-in for the TaskScheduler package (Microsoft.Win32.TaskScheduler), which reaches the
// Windows Task Scheduler service through COM and cannot run outside Windows. It offers only the
// members DataScraper calls. Each registered task (name, description, start time, program,
// arguments, directory) is a file in one folder, listed and deleted from there; running a task
// at its time is the service's part and is not done here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Microsoft.Win32.TaskScheduler
{
    /// <summary>
    /// Stores each task as a text file: the description on the first line, then one tab-separated
    /// line per trigger and per exec action, which Read parses back into a TaskDefinition whenever
    /// Tasks is listed.
    /// </summary>
    public enum TaskTriggerType { Time = 1 }

    public class Trigger
    {
        public DateTime StartBoundary { get; set; } = DateTime.Now;

        /// <summary>
        /// The trigger type is ignored and a plain Trigger is always returned, whereas the library
        /// returns a trigger of the requested kind, such as a TimeTrigger.
        /// </summary>
        public static Trigger CreateTrigger(TaskTriggerType triggerType)
        {
            return new Trigger();
        }
    }

    public class ExecAction
    {
        public string Path, Arguments, WorkingDirectory;

        public ExecAction(string path, string arguments = null, string workingDirectory = null)
        {
            Path = path;
            Arguments = arguments;
            WorkingDirectory = workingDirectory;
        }
    }

    public class RegistrationInfo
    {
        public string Description { get; set; }
    }

    public class TaskDefinition
    {
        public RegistrationInfo RegistrationInfo { get; } = new RegistrationInfo();
        public List<Trigger> Triggers { get; } = new List<Trigger>();
        public List<ExecAction> Actions { get; } = new List<ExecAction>();
    }

    public class Task
    {
        public string Name { get; internal set; }
        public TaskDefinition Definition { get; internal set; }
    }

    public class TaskCollection : IEnumerable<Task>
    {
        private readonly List<Task> tasks;

        internal TaskCollection(List<Task> tasks)
        {
            this.tasks = tasks;
        }

        public int Count { get { return tasks.Count; } }
        public IEnumerator<Task> GetEnumerator() { return tasks.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return tasks.GetEnumerator(); }
    }

    public class TaskFolder
    {
        private const string Extension = ".task";

        /// <summary>The folder that holds one file per registered task.</summary>
        public static string StorePath = System.IO.Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TaskSchedulerStandIn");

        public TaskCollection Tasks
        {
            get
            {
                List<Task> tasks = new List<Task>();
                if (Directory.Exists(StorePath))
                    foreach (string file in Directory.GetFiles(StorePath, "*" + Extension))
                        tasks.Add(Read(file));
                return new TaskCollection(tasks);
            }
        }

        public Task RegisterTaskDefinition(string path, TaskDefinition definition)
        {
            Directory.CreateDirectory(StorePath);
            List<string> lines = new List<string> { definition.RegistrationInfo.Description ?? "" };
            foreach (Trigger trigger in definition.Triggers)
                lines.Add("trigger\t" + trigger.StartBoundary.ToString("o", CultureInfo.InvariantCulture));
            foreach (ExecAction action in definition.Actions)
                lines.Add("exec\t" + action.Path + "\t" + action.Arguments + "\t" + action.WorkingDirectory);
            File.WriteAllLines(FileOf(path), lines.ToArray());
            return new Task { Name = path, Definition = definition };
        }

        /// <summary>
        /// A task that does not exist is ignored here, whereas the library's DeleteTask throws for
        /// it by default.
        /// </summary>
        public void DeleteTask(string name)
        {
            if (File.Exists(FileOf(name))) File.Delete(FileOf(name));
        }

        private static string FileOf(string name)
        {
            return System.IO.Path.Combine(StorePath, name + Extension);
        }

        private static Task Read(string file)
        {
            TaskDefinition definition = new TaskDefinition();
            string[] lines = File.ReadAllLines(file);
            if (lines.Length > 0) definition.RegistrationInfo.Description = lines[0];
            for (int i = 1; i < lines.Length; i++)
            {
                string[] parts = lines[i].Split('\t');
                if (parts[0] == "trigger")
                    definition.Triggers.Add(new Trigger { StartBoundary = DateTime.Parse(parts[1], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind) });
                else if (parts[0] == "exec" && parts.Length >= 4)
                    definition.Actions.Add(new ExecAction(parts[1], parts[2], parts[3] == "" ? null : parts[3]));
            }
            return new Task { Name = System.IO.Path.GetFileNameWithoutExtension(file), Definition = definition };
        }
    }

    public class TaskService : IDisposable
    {
        public TaskFolder RootFolder { get; } = new TaskFolder();

        public TaskDefinition NewTask()
        {
            return new TaskDefinition();
        }

        public void Dispose()
        {
        }
    }
}
