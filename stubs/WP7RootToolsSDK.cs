// Stand-in for the homebrew WP7RootToolsSDK library. The phone's registry belongs to the device,
// so this reads it from registry.txt in the current directory, one value a line:
// LocalMachine\ControlPanel\Themes\CurrentTheme=1 (hive, key and value name, then "=" and the value).
using System;
using System.IO;

namespace WP7RootToolsSDK
{
    public enum RegistryHyve
    {
        LocalMachine
    }

    public static class Registry
    {
        private const string FileName = "registry.txt";

        /// <summary>Returns the value, or null when there is no file or no such line.</summary>
        public static string GetStringValue(RegistryHyve hyve, string key, string valueName)
        {
            if (!File.Exists(FileName))
                return null;
            string name = hyve + @"\" + key + @"\" + valueName + "=";
            foreach (string line in File.ReadLines(FileName))
            {
                if (line.StartsWith(name, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(name.Length);
            }
            return null;
        }
    }
}
