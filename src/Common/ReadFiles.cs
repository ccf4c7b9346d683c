/*
 * Reads back the record streams that WriteFiles produces, with the same BitConverter byte order
 * and UTF-8 text. The scalar readers take the data part of one record, while ReadRegChange walks
 * id bytes until the registry-change end marker, filling a RegChange field by field and skipping
 * unknown records by their length. All reads go through ReadBytes, which throws on a negative
 * length or on a stream that ends early instead of returning short data.
 */
using System;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace InstantUpdate.Common
{
    // Reads the data part of records; the caller has already skipped the id and length.
    public static class ReadFiles
    {
        public static int ReadInt<T>(ref T fs) where T : Stream
        {
            return BitConverter.ToInt32(ReadBytes(fs, 4), 0);
        }

        public static bool ReadBool<T>(ref T fs) where T : Stream
        {
            return ReadBytes(fs, 1)[0] != 0;
        }

        public static string ReadString<T>(ref T fs) where T : Stream
        {
            // String data is itself an int32 byte count followed by UTF-8 bytes, so a count of 0
            // yields an empty string.
            int count = ReadInt(ref fs);
            return Encoding.UTF8.GetString(ReadBytes(fs, count));
        }

        // Marker ids carry no length field.
        public static bool InSkipByteRange(byte b)
        {
            // The bare markers written by UpdateDetails and WriteRegChange (0x8B, 0x9B, 0x8E,
            // 0x9E) all fall in this range.
            return b >= 0x80 && b <= 0x9F;
        }

        // Called right after the 0x8E marker was read.
        public static RegChange ReadRegChange<T>(ref T fs) where T : Stream
        {
            // Fields missing from the stream keep these defaults, including String as the value
            // kind from the shorter constructor.
            RegChange reg = new RegChange(RegOperations.CreateValue, RegBasekeys.HKEY_CURRENT_USER, "", "", "");
            int b;

            // Reaching end of stream also stops the loop, returning whatever fields were read so
            // far.
            while ((b = fs.ReadByte()) != WriteFiles.RegChangeEnd && b != -1)
            {
                switch (b)
                {
                    case 0x01:
                        // Skips the record's int32 length; the value follows directly.
                        fs.Position += 4;
                        reg.RegOperation = (RegOperations)ReadInt(ref fs);
                        break;
                    case 0x02:
                        fs.Position += 4;
                        reg.RegBasekey = (RegBasekeys)ReadInt(ref fs);
                        break;
                    case 0x03:
                        // For "ab" the bytes are 0x03, record length 6, count 2, then the two
                        // characters; ReadString consumes only the count and text.
                        fs.Position += 4;
                        reg.SubKey = ReadString(ref fs);
                        break;
                    case 0x04:
                        fs.Position += 4;
                        reg.ValueName = ReadString(ref fs);
                        break;
                    case 0x05:
                        fs.Position += 4;
                        reg.ValueData = ReadString(ref fs);
                        break;
                    case 0x06:
                        fs.Position += 4;
                        reg.RegValueKind = (RegistryValueKind)ReadInt(ref fs);
                        break;
                    default:
                        // Unknown ids outside the marker range are skipped by their length, while
                        // markers inside it carry none and are passed over alone.
                        if (!InSkipByteRange((byte)b))
                        {
                            int skip = ReadInt(ref fs);
                            fs.Position += skip;
                        }
                        break;
                }
            }

            return reg;
        }

        private static byte[] ReadBytes(Stream fs, int count)
        {
            if (count < 0)
            {
                throw new InvalidDataException("Negative length in record.");
            }

            byte[] data = new byte[count];
            int done = 0;

            // Stream.Read may return fewer bytes than asked, so this loops until the buffer is
            // full; a zero return means the stream ended inside the record.
            while (done < count)
            {
                int read = fs.Read(data, done, count - done);
                if (read <= 0)
                {
                    throw new EndOfStreamException();
                }

                done += read;
            }

            return data;
        }
    }
}
