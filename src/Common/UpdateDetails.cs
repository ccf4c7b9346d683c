/*
 * Serializes an update's file list and registry changes into one byte array: a 7-byte UTF-8
 * header, each file as a group of records between two bare marker bytes, each registry change
 * through WriteFiles.WriteRegChange, and a closing 0xFF. The lists are exposed directly, so items
 * added through the properties are written the same as those added with the Add methods.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace InstantUpdate.Common
{
    // Files and registry changes of an update, stored as "updtdetails.udt" in the update zip.
    public class UpdateDetails
    {
        private readonly List<UpdateFile> updateFiles = new List<UpdateFile>();
        private readonly List<RegChange> registryModifications = new List<RegChange>();

        public List<UpdateFile> UpdateFiles
        {
            get { return updateFiles; }
        }

        public List<RegChange> RegistryModifications
        {
            get { return registryModifications; }
        }

        public void AddUpdateFile(UpdateFile f)
        {
            updateFiles.Add(f);
        }

        public void AddRegChange(RegChange r)
        {
            registryModifications.Add(r);
        }

        public byte[] ToByteArray()
        {
            MemoryStream ms = new MemoryStream();
            ms.Write(Encoding.UTF8.GetBytes("IUUDFV2"), 0, 7);

            foreach (UpdateFile f in updateFiles)
            {
                // 0x8B and 0x9B lie in the marker range that ReadFiles treats as having no length
                // field.
                ms.WriteByte(0x8B);
                WriteFiles.WriteString(ref ms, 0x40, f.RelativePath);
                WriteFiles.WriteBool(ref ms, 0x41, f.Execute);
                WriteFiles.WriteBool(ref ms, 0x42, f.ExecuteBefore);
                WriteFiles.WriteString(ref ms, 0x43, f.CommandLineArgs);
                WriteFiles.WriteBool(ref ms, 0x44, f.IsNETAssembly);
                ms.WriteByte(0x9B);
            }

            foreach (RegChange r in registryModifications)
            {
                WriteFiles.WriteRegChange(ref ms, r);
            }

            ms.WriteByte(0xFF);
            return ms.ToArray();
        }
    }
}
