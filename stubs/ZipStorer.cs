// Stand-in for the ZipStorer library: only the members the program calls, handing on to
// System.IO.Compression.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

public class ZipStorer
{
    public class ZipFileEntry
    {
        public string FilenameInZip;
        internal ZipArchiveEntry Entry;
    }

    private ZipArchive archive;

    public static ZipStorer Open(string filename, FileAccess access)
    {
        return new ZipStorer { archive = new ZipArchive(File.Open(filename, FileMode.Open, access), ZipArchiveMode.Read) };
    }

    public List<ZipFileEntry> ReadCentralDir()
    {
        List<ZipFileEntry> entries = new List<ZipFileEntry>();
        foreach (ZipArchiveEntry entry in archive.Entries)
            entries.Add(new ZipFileEntry { FilenameInZip = entry.FullName, Entry = entry });
        return entries;
    }

    /// <summary>
    /// Always true in this stub; ZipStorer's own returns false for a compression method it does not
    /// support.
    /// </summary>
    public bool ExtractFile(ZipFileEntry entry, string filename)
    {
        using (Stream source = entry.Entry.Open())
        using (FileStream target = File.Create(filename))
            source.CopyTo(target);
        return true;
    }

    public void Close()
    {
        archive.Dispose();
    }
}
