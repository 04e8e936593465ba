// Stand-in for Java.IO (Mono.Android): files on this machine's file system.
using System.Linq;

namespace Java.IO
{
    public class IOException : System.Exception
    {
        public IOException(string message, System.Exception inner = null) : base(message, inner) { }
    }

    public class FileNotFoundException : IOException
    {
        public FileNotFoundException(string message, System.Exception inner = null) : base(message, inner) { }
    }

    public class File
    {
        /// <summary>
        /// AbsolutePath is normalized here, with ".." resolved, where Java's getAbsolutePath keeps
        /// such parts as given.
        /// </summary>
        public File(string path) { AbsolutePath = System.IO.Path.GetFullPath(path); }

        public File(File parent, string child) : this(System.IO.Path.Combine(parent.AbsolutePath, child)) { }

        public string AbsolutePath { get; }

        /// <summary>The folder's entries, or null when this is no folder, as in Java.</summary>
        public File[] ListFiles()
        {
            if (!System.IO.Directory.Exists(AbsolutePath))
                return null;
            return System.IO.Directory.EnumerateFileSystemEntries(AbsolutePath).Select(path => new File(path)).ToArray();
        }

        public bool Exists() => System.IO.File.Exists(AbsolutePath) || System.IO.Directory.Exists(AbsolutePath);

        public bool Delete()
        {
            try
            {
                if (System.IO.File.Exists(AbsolutePath))
                    System.IO.File.Delete(AbsolutePath);
                else if (System.IO.Directory.Exists(AbsolutePath))
                    System.IO.Directory.Delete(AbsolutePath);
                else
                    return false;
                return true;
            }
            catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException)
            {
                return false;
            }
        }
    }

    /// <summary>Writes text to a file, replacing what it held; failures are Java's IOException.</summary>
    public class FileWriter : System.IDisposable
    {
        readonly System.IO.StreamWriter m_writer;

        public FileWriter(File file)
        {
            try
            {
                m_writer = new System.IO.StreamWriter(file.AbsolutePath, false);
            }
            catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException)
            {
                throw new FileNotFoundException(file.AbsolutePath, e);
            }
        }

        public void Write(string text) => Guard(() => m_writer.Write(text));

        public void Flush() => Guard(m_writer.Flush);

        public void Dispose() => Guard(m_writer.Dispose);

        /// <summary>
        /// Only .NET's IOException becomes Java's IOException; writing after Dispose throws
        /// ObjectDisposedException, where Java's FileWriter throws IOException.
        /// </summary>
        static void Guard(System.Action action)
        {
            try { action(); }
            catch (System.IO.IOException e) { throw new IOException(e.Message, e); }
        }
    }
}
