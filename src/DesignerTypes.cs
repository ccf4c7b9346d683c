/*
 * Plain shared types for the Designer: the state of the open project file, the record kept in each
 * files-tree node's Tag, enums naming groups, panels and job kinds, two progress callback
 * delegates, and the job record of the work queue.
 */
using System;
using System.Windows.Forms;

namespace InstantUpdate.Designer
{
    public class CurrentFile
    {
        public bool Changed;
        public bool FileExists;
        public bool ProjectOpen;
        public string Filename = "";
    }

    // What a node of the files tree stands for (stored in its Tag).
    public struct ObjectInfo
    {
        public string Type; // "PredefinedFolder", "Folder" or "File"
        public string Name;
        public string CompletePath;
        public bool ExecuteFile;
        public bool ExecuteBefore;
        public string CommandLineSwitch;
    }

    public enum SelectedGroup { GeneralInfo, UpdateInfo, CompileDeploy }

    public enum PanelGeneralInfo { GeneralInfo, AppDesigner }

    public enum PanelUpdateInfo { NewUpdateInfo, FilesFolders, RegMods }

    public enum PanelCompileDeploy { BuildClient, BuildUpdate, UploadServer }

    public delegate void ShowZipProgressDelegate(long totalSize, long totalComplete, bool done, string extraStatus, Exception ex);

    public delegate void ShowAddProgressDel(long totalSize, long totalComplete, bool done, TreeNode newTreeNode, Exception ex);

    public enum Task { BuildUpdate, UploadUpdateFile, UploadServerFile }

    // One job of the work queue; Error is set when it failed.
    public class TaskDetails
    {
        public readonly Task Task;
        public readonly string Site;
        public readonly Exception Error;

        /// <summary>
        /// Leaves Site null; TaskTitle reads Site only for the two upload kinds.
        /// </summary>
        public TaskDetails(Task task) : this(task, null)
        {
        }

        public TaskDetails(Task task, string site)
        {
            Task = task;
            Site = site;
        }

        /// <summary>
        /// Copies a job and attaches an error. The fields are readonly, so marking a queued job as
        /// failed means replacing it in the queue with this copy.
        /// </summary>
        public TaskDetails(TaskDetails task, Exception error)
        {
            Task = task.Task;
            Site = task.Site;
            Error = error;
        }
    }
}
