/*
 * Loads and saves the Designer's settings as one XML file through XmlSerializer, and edits the
 * recent-project list and the appearance-template list held in memory. Call LoadSettings before
 * reading the lists. With no file, it seeds one bundled template. With a file, it copies each
 * field from a freshly deserialized instance. SaveSettings serializes this object's public fields,
 * which make up the file's content.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using InstantUpdate.Common;

namespace InstantUpdate.Designer
{
    // The Designer's own settings: window placement, recent projects and appearance templates,
    // kept in the user's application data folder.
    public class Settings
    {
        public Point WindowPosition = new Point(50, 50);
        public Size WindowSize = new Size(752, 686);
        public FormWindowState WindowState = FormWindowState.Normal;
        /// <summary>
        /// Most recent project first. AddHistory and RemoveHistory replace this array rather than
        /// resizing it.
        /// </summary>
        public ProjectHistory[] m_History = new ProjectHistory[0];
        public List<ClientImageTemplate> ImageTemplates = new List<ClientImageTemplate>();

        private static string SettingsFilename
        {
            // The file sits in an InstantUpdate subfolder of the roaming application data folder.
            get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "InstantUpdate"), "designer.settings"); }
        }

        public ClientImageTemplate this[int index]
        {
            get { return ImageTemplates[index]; }
        }

        public void LoadSettings()
        {
            // With no file, the field defaults stay and the bundled template is added. Nothing is
            // written to disk until SaveSettings runs.
            if (!File.Exists(SettingsFilename))
            {
                // first start: the template that ships with the Designer
                string templates = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources"), "Templates");
                ClientImageTemplate simpleBlue = new ClientImageTemplate();
                simpleBlue.Name = "Simple Blue";
                simpleBlue.SideFilename = Path.Combine(templates, "simpleblue-side.png");
                // The header image fills the header, and its text is indented 90 and drawn in
                // black.
                simpleBlue.HeaderImages.Add(new ImageDescription(Path.Combine(templates, "simpleblue-top.png"), ImageAlign.Fill, 90, "Black"));
                ImageTemplates.Add(simpleBlue);
                return;
            }

            try
            {
                Settings loaded;
                using (FileStream fs = File.OpenRead(SettingsFilename))
                {
                    // Fields are copied only after the whole file deserializes. A file that fails
                    // to read or parse leaves every field as it was.
                    loaded = (Settings)new XmlSerializer(typeof(Settings)).Deserialize(fs);
                }
                WindowPosition = loaded.WindowPosition;
                WindowSize = loaded.WindowSize;
                WindowState = loaded.WindowState;
                m_History = loaded.m_History;
                ImageTemplates = loaded.ImageTemplates;
            }
            catch (Exception)
            {
                //unreadable settings, keep the defaults
            }
        }

        public void SaveSettings()
        {
            // Creates the InstantUpdate folder on the first save. File.Create then overwrites any
            // earlier file.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFilename));
            using (FileStream fs = File.Create(SettingsFilename))
            {
                new XmlSerializer(typeof(Settings)).Serialize(fs, this);
            }
        }

        public void AddHistory(string title, string fullDirectory, DateTime dateModified)
        {
            List<ProjectHistory> history = new List<ProjectHistory>(m_History);
            // Removing any entry for the same directory first keeps one entry per directory. For
            // example, reopening B in [A, B, C] gives [B, A, C].
            history.RemoveAll(delegate(ProjectHistory ph) { return ph.FullDirectory == fullDirectory; });

            ProjectHistory newest = new ProjectHistory(title, fullDirectory);
            newest.DateModified = dateModified;
            history.Insert(0, newest);
            m_History = history.ToArray();
        }

        public void RemoveHistory(string fullDirectory)
        {
            List<ProjectHistory> history = new List<ProjectHistory>(m_History);
            history.RemoveAll(delegate(ProjectHistory ph) { return ph.FullDirectory == fullDirectory; });
            m_History = history.ToArray();
        }

        public int FindImageTemplate(string name)
        {
            // Returns -1 when no template has this name. The comparison is exact and
            // case-sensitive.
            return ImageTemplates.FindIndex(delegate(ClientImageTemplate t) { return t.Name == name; });
        }

        public string GetTemplateName(int index)
        {
            // An index out of range, including -1 from FindImageTemplate, gives an empty name.
            if (index < 0 || index >= ImageTemplates.Count)
                return "";
            return ImageTemplates[index].Name;
        }

        public bool AddImageTemplate(ClientImageTemplate template)
        {
            // Template names stay unique: a template whose name is already taken is refused, and
            // false is returned.
            if (FindImageTemplate(template.Name) != -1)
                return false;
            ImageTemplates.Add(template);
            return true;
        }
    }

    public class ProjectHistory
    {
        public string Title;
        public string FullDirectory;
        /// <summary>
        /// Holds for entries whose XML has no stored date. AddHistory always overwrites it.
        /// </summary>
        public DateTime DateModified = DateTime.Now;

        public ProjectHistory()
        {
        }

        public ProjectHistory(string title, string fullDirectory)
        {
            Title = title;
            FullDirectory = fullDirectory;
        }
    }

    public class ClientImageTemplate
    {
        public string Name;
        public string SideFilename;
        public List<ImageDescription> HeaderImages = new List<ImageDescription>();
    }

    public class ImageDescription
    {
        public string Filename;
        public ImageAlign Align;
        public int HeaderTextIndent;
        public string HeaderTextColor;

        public ImageDescription()
        {
        }

        public ImageDescription(string filename, ImageAlign align, int textIndent, string textColor)
        {
            Filename = filename;
            Align = align;
            HeaderTextIndent = textIndent;
            HeaderTextColor = textColor;
        }
    }
}
