using System;
using System.Collections.Generic;
using System.IO;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// Temporary file of fixed-length report lines (recLength bytes each). Lines are appended in
    /// order and read back by index; sorting writes new files that then take the place of the
    /// data file.
    /// </summary>
    public unsafe class BrowserDataFile
    {
        private readonly int recLength;
        private string path;
        private FileStream fs;
        private byte[] buf;
        private Stack<long> posStack = new Stack<long>();

        public BrowserDataFile(int recLength)
        {
            this.recLength = recLength;
            // One record-sized buffer is reused for every copy between the pointer memory and the
            // stream.
            this.buf = new byte[recLength];
        }

        public bool IsCreated
        {
            get { return this.fs != null; }
        }

        /// <summary>
        /// Opens a new empty temporary file. False when it cannot be made.
        /// </summary>
        public bool Create()
        {
            try
            {
                // GetTempFileName makes an empty file on disk. FileMode.Create then opens it,
                // truncated.
                this.path = Path.GetTempFileName();
                // FileShare.None means no other stream can open the file while this one is open,
                // so it must be closed before Open can take it over.
                this.fs = new FileStream(this.path, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                return true;
            }
            catch (IOException)
            {
                this.fs = null;
                return false;
            }
        }

        /// <summary>
        /// Closes the file and keeps it on disk, so another BrowserDataFile can open it.
        /// </summary>
        public void Close()
        {
            if (this.fs != null)
            {
                this.fs.Dispose();
                this.fs = null;
            }
        }

        public void CloseAndDelete()
        {
            // The stream must be disposed first, or File.Delete fails on the still-open file.
            this.Close();
            if (this.path != null && File.Exists(this.path))
            {
                File.Delete(this.path);
            }
            this.path = null;
        }

        /// <summary>
        /// Takes over the file of another (closed) data file for reading and writing.
        /// </summary>
        public void Open(BrowserDataFile other)
        {
            this.path = other.path;
            // Clearing the other's path means a later CloseAndDelete on it cannot delete the file
            // this instance now uses.
            other.path = null;
            this.fs = new FileStream(this.path, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
        }

        /// <summary>
        /// Takes over the file of another (closed) data file and reads it from the start.
        /// </summary>
        public void OpenForReading(BrowserDataFile other)
        {
            this.Open(other);
            this.Rewind();
        }

        public void Rewind()
        {
            this.fs.Seek(0, SeekOrigin.Begin);
        }

        public void PushPos()
        {
            // Saved positions nest: each PopPos returns to the most recent PushPos.
            this.posStack.Push(this.fs.Position);
        }

        public void PopPos()
        {
            this.fs.Seek(this.posStack.Pop(), SeekOrigin.Begin);
        }

        /// <summary>
        /// Appends n lines from p at the end of the file.
        /// </summary>
        public void WriteN(sbyte* p, int n)
        {
            // Seeking to the end every time means appends land after the last line, even after
            // ReadAt or WriteAt has moved the position.
            this.fs.Seek(0, SeekOrigin.End);
            this.WriteLines(p, n);
        }

        public void WriteAt(sbyte* p, int line)
        {
            this.fs.Seek((long)line * this.recLength, SeekOrigin.Begin);
            this.WriteLines(p, 1);
        }

        private void WriteLines(sbyte* p, int n)
        {
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < this.recLength; j++)
                {
                    // Line i of the source starts at i * recLength. The long product keeps large
                    // offsets from overflowing int.
                    this.buf[j] = (byte)p[(long)i * this.recLength + j];
                }
                this.fs.Write(this.buf, 0, this.recLength);
            }
        }

        /// <summary>
        /// Reads the next line; false at the end of the file.
        /// </summary>
        public bool Read(sbyte* p)
        {
            return this.ReadLines(p, 1) == 1;
        }

        /// <summary>
        /// Reads line number line into p; false when there is no such line.
        /// </summary>
        public bool ReadAt(sbyte* p, int line)
        {
            if (line < 0 || (long)(line + 1) * this.recLength > this.fs.Length)
            {
                return false;
            }
            this.fs.Seek((long)line * this.recLength, SeekOrigin.Begin);
            return this.ReadLines(p, 1) == 1;
        }

        /// <summary>
        /// Reads n lines starting at line number line; returns how many were there.
        /// </summary>
        public int ReadNAt(sbyte* p, int n, int line)
        {
            this.fs.Seek((long)line * this.recLength, SeekOrigin.Begin);
            return this.ReadLines(p, n);
        }

        private int ReadLines(sbyte* p, int n)
        {
            int i;
            for (i = 0; i < n; i++)
            {
                int got = 0;
                // Stream.Read may return fewer bytes than asked, so reading repeats until a full
                // record is in the buffer.
                while (got < this.recLength)
                {
                    int r = this.fs.Read(this.buf, got, this.recLength - got);
                    if (r <= 0)
                    {
                        // A partial record at the end is neither copied nor counted.
                        return i;
                    }
                    got += r;
                }
                for (int j = 0; j < this.recLength; j++)
                {
                    p[(long)i * this.recLength + j] = (sbyte)this.buf[j];
                }
            }
            return i;
        }
    }
}
