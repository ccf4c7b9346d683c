/*
 * Collects the settings of one product's update and writes them as two record streams through
 * WriteFiles. The client data holds company, product, installed version, site lists and header
 * look; the server data holds new version, change text, download sites, checksum, size and
 * registry changes. Each stream starts with its own 7-byte UTF-8 header and ends with 0xFF. Both
 * save methods create or truncate the target file and write fields in a fixed id order; each list
 * becomes one record per entry under a repeated id, and an empty list writes none.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace InstantUpdate.Common
{
    // Holds the client data (.iuc) and server data (.ius) and writes them.
    public class UpdateEngine
    {
        private readonly List<RegChange> regChanges = new List<RegChange>();

        public string CompanyName { get; set; }

        public string ProductName { get; set; }

        public string InstalledVersion { get; set; }

        public ImageAlign HeaderImageAlign { get; set; }

        public string HeaderTextColorName { get; set; }

        public int HeaderTextIndent { get; set; }

        public Image TopImage { get; set; }

        public Image SideImage { get; set; }

        public bool ShowWelcomeScreen { get; set; }

        public List<string> ServerFileSites { get; set; } = new List<string>();

        public List<string> ClientServerSites { get; set; } = new List<string>();

        public List<string> UpdateFileSites { get; set; } = new List<string>();

        public string MinClientVersion { get; set; }

        public string ChangesText { get; set; }

        public string NewVersion { get; set; }

        public UpdateType NewUpdateType { get; set; }

        public bool InstallBaseDir { get; set; }

        public bool InstallSysDir { get; set; }

        public string UpdateCRC { get; set; }

        public int UpdateFileSize { get; set; }

        public List<RegChange> RegChanges
        {
            get { return regChanges; }
        }

        /// <summary>
        /// Returns a new list copied from the array, or an empty list for null; the array itself is
        /// left unchanged.
        /// </summary>
        public static List<string> StringArrayToList(ref string[] arr)
        {
            return arr == null ? new List<string>() : new List<string>(arr);
        }

        public void SaveClientDatav2(string filename)
        {
            using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
            {
                // A using variable is read-only and cannot be passed by ref, so the stream is
                // copied into an ordinary local for the ref-taking writers.
                FileStream w = fs;
                w.Write(Encoding.UTF8.GetBytes("IUCDFV2"), 0, 7);

                WriteFiles.WriteString(ref w, 0x01, CompanyName);
                WriteFiles.WriteString(ref w, 0x02, ProductName);
                WriteFiles.WriteString(ref w, 0x03, InstalledVersion);

                // Each site becomes its own 0x04 record in list order, so several records share
                // one id and a reader has to collect them all.
                foreach (string site in ServerFileSites)
                {
                    WriteFiles.WriteString(ref w, 0x04, site);
                }

                foreach (string site in ClientServerSites)
                {
                    WriteFiles.WriteString(ref w, 0x05, site);
                }

                WriteFiles.WriteInt(ref w, 0x06, (int)HeaderImageAlign);
                WriteFiles.WriteString(ref w, 0x07, HeaderTextColorName);
                WriteFiles.WriteInt(ref w, 0x08, HeaderTextIndent);

                // Images are optional: when null, their record is left out entirely rather than
                // written empty, and when present they are re-encoded as PNG whatever format they
                // were loaded in.
                if (TopImage != null)
                {
                    WriteFiles.WriteByteArray(ref w, 0x09, ImageToPng(TopImage));
                }

                if (SideImage != null)
                {
                    WriteFiles.WriteByteArray(ref w, 0x0A, ImageToPng(SideImage));
                }

                WriteFiles.WriteBool(ref w, 0x0B, ShowWelcomeScreen);
                w.WriteByte(0xFF);
            }
        }

        public void SaveServerDatav2(string filename)
        {
            using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
            {
                FileStream w = fs;
                w.Write(Encoding.UTF8.GetBytes("IUSDFV2"), 0, 7);

                WriteFiles.WriteString(ref w, 0x01, NewVersion);
                WriteFiles.WriteInt(ref w, 0x02, (int)NewUpdateType);
                WriteFiles.WriteString(ref w, 0x03, ChangesText);

                foreach (string site in UpdateFileSites)
                {
                    WriteFiles.WriteString(ref w, 0x04, site);
                }

                // The checksum is stored as text, and WriteString turns a null value into an empty
                // string.
                WriteFiles.WriteString(ref w, 0x05, UpdateCRC);
                WriteFiles.WriteInt(ref w, 0x06, UpdateFileSize);
                WriteFiles.WriteString(ref w, 0x07, MinClientVersion);
                WriteFiles.WriteBool(ref w, 0x08, InstallBaseDir);
                WriteFiles.WriteBool(ref w, 0x09, InstallSysDir);

                // Registry changes come last, each framed by the bare start and end markers,
                // before the closing 0xFF.
                foreach (RegChange reg in regChanges)
                {
                    WriteFiles.WriteRegChange(ref w, reg);
                }

                w.WriteByte(0xFF);
            }
        }

        /// <summary>
        /// Saves into a memory stream and returns its bytes; the stream is disposed once the array
        /// has been taken.
        /// </summary>
        private static byte[] ImageToPng(Image img)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                img.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }
}
