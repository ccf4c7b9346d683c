/*
 * Writes the record format shared by the update data streams: each value becomes an id byte, an
 * int32 data length from BitConverter, then the data, and ReadFiles reads the same layout back. A
 * registry change is a fixed run of six records between two bare marker bytes that have no length.
 */
using System;
using System.IO;
using System.Text;

namespace InstantUpdate.Common
{
    // Writes records: [id byte][int32 length][data].
    public static class WriteFiles
    {
        public const byte RegChangeStart = 0x8E;
        public const byte RegChangeEnd = 0x9E;

        public static void WriteInt<T>(ref T fs, byte id, int value) where T : Stream
        {
            // e.g. id 0x06 with value 5 gives 9 bytes: 0x06, the length 4, then 5 as an int32.
            WriteRecord(fs, id, BitConverter.GetBytes(value));
        }

        public static void WriteBool<T>(ref T fs, byte id, bool value) where T : Stream
        {
            WriteRecord(fs, id, new byte[] { value ? (byte)1 : (byte)0 });
        }

        public static void WriteString<T>(ref T fs, byte id, string value) where T : Stream
        {
            // Null is written as an empty string, so the data is just a zero count and reads back
            // as "" rather than null.
            byte[] text = Encoding.UTF8.GetBytes(value ?? "");
            byte[] data = new byte[4 + text.Length];
            Buffer.BlockCopy(BitConverter.GetBytes(text.Length), 0, data, 0, 4);
            Buffer.BlockCopy(text, 0, data, 4, text.Length);
            WriteRecord(fs, id, data);
        }

        public static void WriteByteArray<T>(ref T fs, byte id, byte[] value) where T : Stream
        {
            // Null gives a zero-length record.
            WriteRecord(fs, id, value ?? new byte[0]);
        }

        public static void WriteRegChange<T>(ref T fs, RegChange reg) where T : Stream
        {
            // The ids match the cases in ReadFiles.ReadRegChange, and both markers fall in its
            // no-length range.
            fs.WriteByte(RegChangeStart);
            WriteInt(ref fs, 0x01, (int)reg.RegOperation);
            WriteInt(ref fs, 0x02, (int)reg.RegBasekey);
            WriteString(ref fs, 0x03, reg.SubKey);
            WriteString(ref fs, 0x04, reg.ValueName);
            WriteString(ref fs, 0x05, reg.ValueData);
            WriteInt(ref fs, 0x06, (int)reg.RegValueKind);
            fs.WriteByte(RegChangeEnd);
        }

        private static void WriteRecord(Stream fs, byte id, byte[] data)
        {
            fs.WriteByte(id);
            fs.Write(BitConverter.GetBytes(data.Length), 0, 4);
            fs.Write(data, 0, data.Length);
        }
    }
}
