// Stand-in for the EnterpriseDT.Net.Ftp library: a small FTP client (passive mode, directory listing, MKD) over TcpClient.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace EnterpriseDT.Net.Ftp
{
    public class FTPException : Exception
    {
        public FTPException(string message)
            : base(message)
        {
        }
    }

    public class FTPFile
    {
        public FTPFile(string name, bool dir, long size)
        {
            Name = name;
            Dir = dir;
            Size = size;
        }

        public string Name { get; private set; }

        public bool Dir { get; private set; }

        public long Size { get; private set; }
    }

    public class FTPClient
    {
        /// <summary>
        /// The connect, send and receive timeout is fixed here at 15 seconds, unlike edtFTPnet's
        /// FTPClient, where it can be set through a Timeout property.
        /// </summary>
        private const int Timeout = 15000;

        // Unix "ls -l": type+permissions, links, owner [group], size, date (time or year), name
        private static readonly Regex UnixLine = new Regex(
            @"^([dlbcps\-])\S{9}\S*\s+\d+\s+(?:\S+\s+){1,2}(\d+)\s+[A-Za-z]{3}\s+\d{1,2}\s+(?:\d{1,2}:\d{2}|\d{4})\s(.+)$");

        private static readonly Encoding Utf8 = new UTF8Encoding(false);

        private TcpClient control;
        private StreamReader reader;
        private StreamWriter writer;

        public FTPClient()
        {
            ControlPort = 21;
        }

        public string RemoteHost { get; set; }

        public int ControlPort { get; set; }

        public bool IsConnected
        {
            get { return control != null && control.Connected; }
        }

        public void Connect()
        {
            Close();
            control = OpenSocket(RemoteHost, ControlPort);
            NetworkStream stream = control.GetStream();
            reader = new StreamReader(stream, Utf8);
            writer = new StreamWriter(stream, Utf8);
            writer.AutoFlush = true;
            CheckReply(ReadReply());
        }

        public void Login(string user, string password)
        {
            string reply = SendCommand("USER " + user);
            if (reply.StartsWith("331") || reply.StartsWith("332"))
                SendCommand("PASS " + password);
        }

        public void ChDir(string dir)
        {
            SendCommand("CWD " + dir);
        }

        public string Pwd()
        {
            // 257 "/some ""quoted"" dir" is the current directory.
            string reply = SendCommand("PWD");
            int start = reply.IndexOf('"');
            if (start < 0)
                return reply.Substring(4).Trim();
            StringBuilder path = new StringBuilder();
            for (int i = start + 1; i < reply.Length; i++)
            {
                if (reply[i] == '"')
                {
                    if (i + 1 < reply.Length && reply[i + 1] == '"')
                        i++;
                    else
                        break;
                }
                path.Append(reply[i]);
            }
            return path.ToString();
        }

        public FTPFile[] DirDetails(string dir)
        {
            List<FTPFile> files = new List<FTPFile>();
            using (TcpClient data = OpenPassive())
            {
                CheckReply(SendRaw(string.IsNullOrEmpty(dir) ? "LIST" : "LIST " + dir));
                using (StreamReader listing = new StreamReader(data.GetStream(), Utf8))
                {
                    string line;
                    while ((line = listing.ReadLine()) != null)
                    {
                        FTPFile file = ParseLine(line);
                        if (file != null)
                            files.Add(file);
                    }
                }
            }
            CheckReply(ReadReply());
            return files.ToArray();
        }

        public void MkDir(string dir)
        {
            SendCommand("MKD " + dir);
        }

        public void Quit()
        {
            if (IsConnected)
            {
                try
                {
                    SendRaw("QUIT");
                }
                catch (Exception)
                {
                    // closing anyway
                }
            }
            Close();
        }

        private void Close()
        {
            if (control != null)
                control.Close();
            control = null;
            reader = null;
            writer = null;
        }

        private static TcpClient OpenSocket(string host, int port)
        {
            TcpClient client = new TcpClient();
            client.ReceiveTimeout = Timeout;
            client.SendTimeout = Timeout;
            IAsyncResult result = client.BeginConnect(host, port, null, null);
            if (!result.AsyncWaitHandle.WaitOne(Timeout))
            {
                client.Close();
                throw new FTPException("Timed out connecting to " + host + ":" + port);
            }
            try
            {
                client.EndConnect(result);
            }
            catch
            {
                client.Close();
                throw;
            }
            return client;
        }

        /// <summary>
        /// Data transfers here always use passive mode, unlike edtFTPnet, whose ConnectMode
        /// property can also select active mode.
        /// </summary>
        private TcpClient OpenPassive()
        {
            // 227 Entering Passive Mode (h1,h2,h3,h4,p1,p2)
            string reply = SendCommand("PASV");
            Match m = Regex.Match(reply, @"(\d+),(\d+),(\d+),(\d+),(\d+),(\d+)");
            if (!m.Success)
                throw new FTPException("Bad PASV reply: " + reply);
            int port = int.Parse(m.Groups[5].Value) * 256 + int.Parse(m.Groups[6].Value);
            // use the control connection's address: the one in the reply may be a private one behind NAT
            IPAddress host = ((IPEndPoint)control.Client.RemoteEndPoint).Address;
            return OpenSocket(host.ToString(), port);
        }

        private string SendCommand(string command)
        {
            return CheckReply(SendRaw(command));
        }

        private string SendRaw(string command)
        {
            if (!IsConnected)
                throw new FTPException("Not connected");
            writer.Write(command + "\r\n");
            return ReadReply();
        }

        private string ReadReply()
        {
            string line = reader.ReadLine();
            if (line == null)
                throw new FTPException("Connection closed by server");
            string reply = line;
            if (line.Length > 3 && line[3] == '-')
            {
                // multi-line reply ends with "123 text"
                string end = line.Substring(0, 3) + " ";
                do
                {
                    line = reader.ReadLine();
                    if (line == null)
                        throw new FTPException("Connection closed by server");
                    reply += "\n" + line;
                }
                while (!line.StartsWith(end));
            }
            return reply;
        }

        private static string CheckReply(string reply)
        {
            if (reply.Length < 3 || reply[0] == '4' || reply[0] == '5')
                throw new FTPException(reply);
            return reply;
        }

        /// <summary>
        /// Only Unix "ls -l" lines are parsed here, and any other line is silently dropped, so a
        /// Windows-style listing yields an empty array. edtFTPnet's FTPClient, by contrast, also
        /// parses Windows and other listing formats.
        /// </summary>
        private static FTPFile ParseLine(string line)
        {
            Match m = UnixLine.Match(line);
            if (!m.Success)
                return null;
            string name = m.Groups[3].Value;
            string type = m.Groups[1].Value;
            if (type == "l")
            {
                int arrow = name.IndexOf(" -> ");
                if (arrow >= 0)
                    name = name.Substring(0, arrow);
            }
            return new FTPFile(name, type == "d", long.Parse(m.Groups[2].Value));
        }
    }
}
