// Stands in for Emgu.CV (not served here): FileStorage and FileNode over OpenCvSharp's, for the
// XML parameter files.
using System;

namespace Emgu.CV
{
    public class FileStorage : IDisposable
    {
        public enum Mode
        {
            Read = 0,
            Write = 1,
        }

        private readonly OpenCvSharp.FileStorage _storage;

        /// <summary>Opens the file; a file that can't be read leaves IsOpened false.</summary>
        public FileStorage(string source, Mode flags)
        {
            _storage = new OpenCvSharp.FileStorage(CvInvoke.NativePath(source), (OpenCvSharp.FileStorage.Modes)flags);
        }

        public bool IsOpened
        {
            get { return _storage.IsOpened(); }
        }

        public FileNode GetNode(string nodeName)
        {
            return new FileNode(_storage[nodeName]);
        }

        public void Write(Mat m, string nodeName)
        {
            _storage.Write(nodeName, m.CvMat);
        }

        public void Dispose()
        {
            _storage.Dispose();
        }
    }

    public class FileNode
    {
        private readonly OpenCvSharp.FileNode _node;

        internal FileNode(OpenCvSharp.FileNode node)
        {
            _node = node;
        }

        /// <summary>Reads the node's matrix into m; a missing node leaves m as it is.</summary>
        public void ReadMat(Mat m)
        {
            if (_node != null && !_node.Empty)
                _node.ReadMat(null).CopyTo(m.CvMat);
        }
    }
}
