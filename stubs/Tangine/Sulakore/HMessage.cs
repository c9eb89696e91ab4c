// Stand-in for the host library's packet class (Sulakore.Protocol): reads, writes and parses the
// game's wire format and the text format of DESIGN.md "Packets". Called members only.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Sulakore.Protocol
{
    /// <summary>
    /// Builds and reads packets laid out as a 4-byte big-endian length, a 2-byte header and a body.
    /// The text constructor turns tagged text into those bytes through Parse. The Read methods then
    /// walk the body from Position, which counts from the byte after the header.
    /// </summary>
    public enum HDestination
    {
        Client,
        Server
    }

    public static class BigEndian
    {
        public static byte[] GetBytes(int value)
        {
            return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        public static byte[] GetBytes(ushort value)
        {
            return new[] { (byte)(value >> 8), (byte)value };
        }

        public static int ToInt32(byte[] value, int startIndex)
        {
            return (value[startIndex] << 24) | (value[startIndex + 1] << 16) | (value[startIndex + 2] << 8) | value[startIndex + 3];
        }

        public static ushort ToUInt16(byte[] value, int startIndex)
        {
            return (ushort)((value[startIndex] << 8) | value[startIndex + 1]);
        }
    }

    /// <summary>
    /// One packet: 4-byte length, 2-byte header, body. Reads move Position forward through the body.
    /// </summary>
    public class HMessage
    {
        private static readonly Regex _token = new Regex(@"\{(l)\}|\{(u):(\d+)\}|\{(i):(-?\d+)\}|\{(b):((?i)true|false)\}|\{(s):(.*?)\}(?=\{|$)", RegexOptions.Singleline);
        private readonly byte[] _data;

        public ushort Header { get; }
        public int Position { get; set; }

        public HMessage(byte[] data)
        {
            _data = data;
            Header = BigEndian.ToUInt16(data, 4);
            Position = 0;
        }

        /// <summary>
        /// In this stub the destination argument is ignored, unlike Sulakore, whose HMessage keeps
        /// it as its Destination.
        /// </summary>
        public HMessage(string packet, HDestination destination)
            : this(Parse(packet))
        {
        }

        public int ReadInteger()
        {
            int value = BigEndian.ToInt32(_data, 6 + Position);
            Position += 4;
            return value;
        }

        public ushort ReadShort()
        {
            ushort value = BigEndian.ToUInt16(_data, 6 + Position);
            Position += 2;
            return value;
        }

        public bool ReadBoolean()
        {
            return _data[6 + Position++] != 0;
        }

        public string ReadString()
        {
            int length = ReadShort();
            string value = Encoding.UTF8.GetString(_data, 6 + Position, length);
            Position += length;
            return value;
        }

        public byte[] ToBytes()
        {
            return (byte[])_data.Clone();
        }

        /// <summary>
        /// Bytes as text, one char a byte, the values 0 to 13 shown as [0]...[13].
        /// </summary>
        public static string ToString(byte[] data)
        {
            StringBuilder builder = new StringBuilder();
            foreach (byte value in data)
                builder.Append(value <= 13 ? "[" + value + "]" : ((char)value).ToString());
            return builder.ToString();
        }

        /// <summary>
        /// Reads back what ToString(byte[]) shows.
        /// </summary>
        public static byte[] ToBytes(string data)
        {
            for (int i = 0; i <= 13; i++)
                data = data.Replace("[" + i + "]", ((char)i).ToString());
            byte[] bytes = new byte[data.Length];
            for (int i = 0; i < data.Length; i++)
                bytes[i] = (byte)data[i];
            return bytes;
        }

        /// <summary>
        /// Builds the bytes of a packet in the text format: {l}{u:N}{i:N}{s:text}{b:true}, with
        /// text between the tags taken as ToString(byte[]) shows it. {l} is filled with the length of
        /// what follows it.
        /// </summary>
        private static byte[] Parse(string packet)
        {
            List<byte> bytes = new List<byte>();
            int lengthAt = -1, last = 0;
            foreach (Match match in _token.Matches(packet))
            {
                bytes.AddRange(ToBytes(packet.Substring(last, match.Index - last)));
                last = match.Index + match.Length;
                string tag = "l", value = "";
                for (int group = 2; group < match.Groups.Count; group += 2)
                {
                    if (match.Groups[group].Success)
                    {
                        tag = match.Groups[group].Value;
                        value = match.Groups[group + 1].Value;
                    }
                }
                switch (tag)
                {
                    case "l": lengthAt = bytes.Count; bytes.AddRange(new byte[4]); break;
                    case "u": bytes.AddRange(BigEndian.GetBytes(ushort.Parse(value))); break;
                    case "i": bytes.AddRange(BigEndian.GetBytes(int.Parse(value))); break;
                    case "b": bytes.Add((byte)(bool.Parse(value) ? 1 : 0)); break;
                    case "s":
                        byte[] text = Encoding.UTF8.GetBytes(value);
                        bytes.AddRange(BigEndian.GetBytes((ushort)text.Length));
                        bytes.AddRange(text);
                        break;
                }
            }
            bytes.AddRange(ToBytes(packet.Substring(last)));
            if (lengthAt < 0)
                return bytes.ToArray();
            byte[] length = BigEndian.GetBytes(bytes.Count - lengthAt - 4);
            for (int i = 0; i < 4; i++)
                bytes[lengthAt + i] = length[i];
            return bytes.ToArray();
        }
    }
}
