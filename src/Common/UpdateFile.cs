/*
 * Holds one update entry: a file name, a relative path, execution flags with command-line
 * arguments, and a .NET assembly flag. All properties are get-only, so the copy constructor is the
 * only way to set IsNETAssembly; the first constructor leaves it false.
 */
namespace InstantUpdate.Common
{
    public class UpdateFile
    {
        public UpdateFile(string filename, string relativePath, bool execute, bool executeBefore, string commandLineArgs)
        {
            Filename = filename;
            RelativePath = relativePath;
            Execute = execute;
            ExecuteBefore = executeBefore;
            CommandLineArgs = commandLineArgs;
        }

        public UpdateFile(UpdateFile source, bool isNETAssembly)
            : this(source.Filename, source.RelativePath, source.Execute, source.ExecuteBefore, source.CommandLineArgs)
        {
            IsNETAssembly = isNETAssembly;
        }

        public string Filename { get; }

        public string RelativePath { get; }

        public bool Execute { get; }

        public bool ExecuteBefore { get; }

        public string CommandLineArgs { get; }

        public bool IsNETAssembly { get; }
    }
}
