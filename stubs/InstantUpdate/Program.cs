// Stand-in for the InstantUpdate.exe update client: reports the arguments and the client data file it was given.
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace InstantUpdate
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            StringBuilder report = new StringBuilder();
            report.AppendLine("InstantUpdate stand-in (the real update client is not available).");
            if (args.Length == 0)
                report.AppendLine("No arguments: Check for Updates.");

            foreach (string arg in args)
            {
                report.AppendLine("Argument: " + arg);
                if (arg.StartsWith("-cdata:", StringComparison.OrdinalIgnoreCase))
                {
                    string path = arg.Substring("-cdata:".Length).Trim('"');
                    report.AppendLine("  Client data file: " + path);
                    if (File.Exists(path))
                        report.AppendLine("  Exists: yes, " + new FileInfo(path).Length + " bytes");
                    else
                        report.AppendLine("  Exists: no");
                }
            }

            Console.Out.Write(report.ToString());
            MessageBox.Show(report.ToString(), "InstantUpdate");
        }
    }
}
