// Stand-in for a writer of Outlook's PST and Lotus Notes' NSF stores: no served package writes
// either format. It keeps what such a store holds, the folder tree and each mail's full MIME form,
// in one file: a ZIP archive with one .eml entry per mail under its folder's path.
using System;
using System.IO;
using System.IO.Compression;

namespace ElvaVex
{
    public class StoreWriter : IDisposable
    {
        private readonly ZipArchive zip;
        private int count;

        /// <summary>The bytes of the mails added so far.</summary>
        public long Length;

        public StoreWriter(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create);
        }

        public void Add(string folder, byte[] mime)
        {
            using (Stream entry = zip.CreateEntry(folder + "/" + (++count).ToString("00000") + ".eml").Open())
                entry.Write(mime, 0, mime.Length);
            Length += mime.Length;
        }

        public void Dispose()
        {
            zip.Dispose();
        }
    }
}
