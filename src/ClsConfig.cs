using System.Collections;
using System.IO;

/// <summary>
/// Reads the config file, one KEY=VALUE a line, into ConfigList.
/// </summary>
public class ClsConfig
{
    public static Hashtable ConfigList = new Hashtable();

    /// <summary>
    /// Returns false when the config file is missing.
    /// </summary>
    public static bool ConfigReadFile()
    {
        string path = "c:\\belmerix\\dbconfig.txt";
        string[] lines;
        try
        {
            lines = File.ReadAllLines(path);
        }
        catch (IOException)
        {
            return false;
        }
        ConfigList = new Hashtable();
        foreach (string line in lines)
        {
            // Split at the first '=' only, so a Base64 value keeps its '=' padding.
            int i = line.IndexOf('=');
            if (i > 0) ConfigList[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
        }
        return true;
    }
}
