// Stand-in for the CommandLine.Utility argument parser: -name:value, -name=value, -name value, /name, --name.
using System;
using System.Collections.Generic;

namespace CommandLine.Utility
{
    public class Arguments
    {
        private readonly Dictionary<string, string> parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Arguments(string[] args)
        {
            string pending = null;
            foreach (string arg in args ?? new string[0])
            {
                string name = StripPrefix(arg);
                if (name == null)
                {
                    // a plain word: the value of the previous parameter, if it still lacks one
                    if (pending != null)
                    {
                        parameters[pending] = Unquote(arg);
                        pending = null;
                    }
                    continue;
                }

                if (pending != null)
                    parameters[pending] = "true";
                pending = null;

                int split = name.IndexOfAny(new[] { ':', '=' });
                if (split >= 0)
                {
                    parameters[name.Substring(0, split)] = Unquote(name.Substring(split + 1));
                }
                else if (name.Length > 0)
                {
                    parameters[name] = "true";
                    pending = name;
                }
            }
        }

        public string this[string name]
        {
            get
            {
                string value;
                return parameters.TryGetValue(name, out value) ? value : null;
            }
        }

        private static string StripPrefix(string arg)
        {
            if (arg.StartsWith("--"))
                return arg.Substring(2);
            if (arg.StartsWith("-"))
                return arg.Substring(1);
            // "/name" is a switch, but "/some/path" (a Unix path) is a value
            if (arg.StartsWith("/"))
            {
                int end = arg.IndexOfAny(new[] { ':', '=' });
                int slash = arg.IndexOf('/', 1);
                if (slash < 0 || (end >= 0 && slash > end))
                    return arg.Substring(1);
            }
            return null;
        }

        private static string Unquote(string value)
        {
            if (value.Length >= 2 && ((value[0] == '"' && value[value.Length - 1] == '"') || (value[0] == '\'' && value[value.Length - 1] == '\'')))
                return value.Substring(1, value.Length - 2);
            return value;
        }
    }
}
