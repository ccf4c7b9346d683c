/*
 * Tells whether a file on disk is a .NET assembly by walking its PE headers with a BinaryReader.
 * The DOS header leads to the PE signature, the optional header's magic picks the PE32 or PE32+
 * layout, and the CLR entry of the data directory table decides. Each step first checks that the
 * bytes it needs lie inside the file and returns false otherwise.
 */
using System.IO;

namespace InstantUpdate.Common
{
    public static class NETAssembly
    {
        // True when the file is a PE image with a CLR runtime header (data directory 14).
        public static bool IsCLRAssembly(string path)
        {
            // FileShare.ReadWrite lets the check read files that another process holds open for
            // writing; I/O errors are not caught here.
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (BinaryReader reader = new BinaryReader(fs))
            {
                long length = fs.Length;
                // 0x40 bytes is the size of the DOS header, whose first field must hold the MZ
                // signature.
                if (length < 0x40 || reader.ReadUInt16() != 0x5A4D)
                {
                    return false;
                }

                // Offset 0x3C of the DOS header holds the position of the PE header.
                fs.Position = 0x3C;
                long peOffset = reader.ReadUInt32();
                // The PE signature and file header take 24 bytes, followed by the 2-byte optional
                // header magic, so all of that must fit in the file.
                if (peOffset + 24 + 2 > length)
                {
                    return false;
                }

                fs.Position = peOffset;
                if (reader.ReadUInt32() != 0x00004550)
                {
                    return false;
                }

                long optHeader = peOffset + 24;
                fs.Position = optHeader;
                ushort magic = reader.ReadUInt16();
                int countOffset;
                // The count of data directories sits 92 bytes into a PE32 optional header and 108
                // bytes into a PE32+ one; any other magic is rejected.
                if (magic == 0x10B)
                {
                    countOffset = 92;
                }
                else if (magic == 0x20B)
                {
                    countOffset = 108;
                }
                else
                {
                    return false;
                }

                // Directory entries follow the 4-byte count at 8 bytes each; e.g. a PE32 image
                // with its PE header at 0x80 has its optional header at 0x98 and the CLR entry at
                // 0x98 + 92 + 4 + 112 = 0x168.
                long clrEntry = optHeader + countOffset + 4 + 14 * 8;
                if (clrEntry + 8 > length)
                {
                    return false;
                }

                fs.Position = optHeader + countOffset;
                // An image declaring 14 or fewer directories has no CLR slot at all.
                if (reader.ReadUInt32() <= 14)
                {
                    return false;
                }

                fs.Position = clrEntry;
                // A nonzero RVA in the CLR entry marks a managed image.
                return reader.ReadUInt32() != 0;
            }
        }
    }
}
