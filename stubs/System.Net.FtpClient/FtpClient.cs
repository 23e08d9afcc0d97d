// Replacement for the System.Net.FtpClient library, which no registry here serves. Only the members
// that FormMain calls; each call is handed on to FluentFTP, which does the FTP work.
using System.IO;
using System.Linq;
using System.Text;

namespace System.Net.FtpClient
{
    public enum FtpFileSystemObjectType
    {
        File,
        Directory,
        Link
    }

    public class FtpListItem
    {
        public string Name { get; set; }
        public FtpFileSystemObjectType Type { get; set; }
    }

    public class FtpClient : IDisposable
    {
        readonly FluentFTP.FtpClient m_client = new FluentFTP.FtpClient();

        public string Host { get { return m_client.Host; } set { m_client.Host = value; } }
        public NetworkCredential Credentials { get { return m_client.Credentials; } set { m_client.Credentials = value; } }
        public Encoding Encoding { get { return m_client.Encoding; } set { m_client.Encoding = value; } }
        public int ConnectTimeout { get { return m_client.ConnectTimeout; } set { m_client.ConnectTimeout = value; } }
        public int ReadTimeout { get { return m_client.ReadTimeout; } set { m_client.ReadTimeout = value; } }
        public bool IsConnected { get { return m_client.IsConnected; } }

        public void Connect() { m_client.Connect(); }
        public void Disconnect() { m_client.Disconnect(); }
        public void SetWorkingDirectory(string path) { m_client.SetWorkingDirectory(path); }
        public string GetWorkingDirectory() { return m_client.GetWorkingDirectory(); }
        public bool DirectoryExists(string path) { return m_client.DirectoryExists(path); }
        public void CreateDirectory(string path) { m_client.CreateDirectory(path); }
        public void Rename(string path, string dest) { m_client.Rename(path, dest); }
        public void DeleteFile(string path) { m_client.DeleteFile(path); }

        public FtpListItem[] GetListing(string path)
        {
            return m_client.GetListing(path).Select(i => new FtpListItem
            {
                Name = i.Name,
                Type = i.Type == FluentFTP.FtpFileSystemObjectType.Directory ? FtpFileSystemObjectType.Directory
                    : i.Type == FluentFTP.FtpFileSystemObjectType.Link ? FtpFileSystemObjectType.Link : FtpFileSystemObjectType.File
            }).ToArray();
        }

        /// <summary>
        /// Disposing the stream also reads the transfer's closing reply, so that the next command
        /// runs on the same connection and working directory.
        /// </summary>
        public Stream OpenRead(string path)
        {
            return new TransferStream(m_client.OpenRead(path), m_client);
        }

        public void Dispose() { m_client.Dispose(); }

        class TransferStream : Stream
        {
            readonly Stream m_inner;
            readonly FluentFTP.FtpClient m_owner;
            bool m_done;

            public TransferStream(Stream inner, FluentFTP.FtpClient owner) { m_inner = inner; m_owner = owner; }

            public override bool CanRead { get { return m_inner.CanRead; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return false; } }
            public override long Length { get { return m_inner.Length; } }
            public override long Position { get { return m_inner.Position; } set { throw new NotSupportedException(); } }
            public override int Read(byte[] buffer, int offset, int count) { return m_inner.Read(buffer, offset, count); }
            public override void Flush() { }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }
            public override void Write(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }

            protected override void Dispose(bool disposing)
            {
                if (disposing && !m_done)
                {
                    m_done = true;
                    m_inner.Dispose();
                    m_owner.GetReply();
                }
                base.Dispose(disposing);
            }
        }
    }
}
