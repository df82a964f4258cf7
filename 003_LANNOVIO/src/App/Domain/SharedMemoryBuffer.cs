/*
 * Wraps a named, 1024-byte memory-mapped file that holds one fixed-layout record at offset 0: a
 * 512-byte ASCII path buffer, an Int32 index and a Boolean flag. Open creates the map or attaches
 * to an existing one of the same name, so separate processes share the record. Write marshals the
 * record to bytes and overwrites offset 0. Read copies those bytes back into a struct. Both return
 * false until Open has succeeded, and Close releases the map and view.
 */
using System;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;
using System.Text;
using LANNOVIO.resources;

namespace App.Domain
{
    internal class SharedMemoryBuffer
    {
        #region "Λ Variables Λ"
        private bool _isOpenMMF;
        private MemoryMappedFile _MM;
        private MemoryMappedViewAccessor _viewer;
        /// <summary>
        /// The constructor always replaces this default with its argument.
        /// </summary>
        private string _mmfName = GlobalStrings.PKG_NAME;
        private int _sizeMMF = 1024;
        #endregion

        #region "Λ Structure Λ"
        /// <summary>
        /// Sequential layout gives a fixed marshalled size. The Boolean marshals as a 4-byte BOOL,
        /// so the record takes 512 + 4 + 4 = 520 bytes, inside the 1024-byte map.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        internal struct SharedRecord
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
            internal Byte[] PathBytes;
            internal Int32 Index;
            internal Boolean Flag;
        }
        #endregion

        #region "Λ Methods Λ"
        internal SharedMemoryBuffer(string name)
        {
            _mmfName = name;
        }

        internal bool Open()
        {
            // An empty name returns false without touching any map.
            if (_mmfName.Length < 1) return false;

            // Reopening releases the previous map and view first.
            if (_isOpenMMF) Close();

            try
            {
                _MM = MemoryMappedFile.CreateOrOpen(_mmfName, _sizeMMF, MemoryMappedFileAccess.ReadWrite);
                _viewer = _MM.CreateViewAccessor();
                _isOpenMMF = true;
            }
            catch (Exception e)
            {
                Logger.Write(string.Format(Message.OUTPUT_MMF_CREATE, e), Logger.LogLevel.Fatal, false);

                if (_MM != null) _MM.Dispose();
                if (_viewer != null) _viewer.Dispose();

                _isOpenMMF = false;
            }
            return _isOpenMMF;
        }

        internal void Close()
        {
            if (_MM != null) _MM.Dispose();
            if (_viewer != null) _viewer.Dispose();

            _isOpenMMF = false;
        }

        internal bool Write (int index, bool isDownloadFile, string strmessage)
        {
            if (!_isOpenMMF) return false;

            SharedRecord messages;

            messages.PathBytes = new Byte[512];
            messages.Index = index;
            messages.Flag = isDownloadFile;

            // ASCII encoding turns each non-ASCII character into '?'. Unused bytes in the buffer
            // stay zero.
            var byMessage = StringToBytes(strmessage);

            Array.Copy(byMessage, messages.PathBytes, byMessage.Length);

            // The struct goes through unmanaged memory so the bytes follow the marshalled layout
            // that Read expects.
            var dataSize = Marshal.SizeOf(typeof(SharedRecord));
            var values = new Byte[dataSize];
            var ptrMatchData = Marshal.AllocHGlobal(dataSize);

            Marshal.StructureToPtr(messages, ptrMatchData, false);
            Marshal.Copy(ptrMatchData, values, 0, dataSize);

            // Every write goes to offset 0 and replaces the previous record.
            _viewer.WriteArray(0, values, 0, values.Length);

            Marshal.FreeHGlobal(ptrMatchData);
            ptrMatchData = IntPtr.Zero;

            return true;
        }

        internal bool Read(ref SharedRecord messages)
        {
            if (!_isOpenMMF) return false;

            var dataSize = Marshal.SizeOf(typeof(SharedRecord));
            var values = new Byte[dataSize];
            var ptrMatchData = Marshal.AllocHGlobal(dataSize);

            _viewer.ReadArray(0, values, 0, values.Length);

            Marshal.Copy(values, 0, ptrMatchData, dataSize);

            // The caller's struct is replaced by the record rebuilt from the shared bytes.
            messages = (SharedRecord)Marshal.PtrToStructure(ptrMatchData, typeof(SharedRecord));

            Marshal.FreeHGlobal(ptrMatchData);
            ptrMatchData = IntPtr.Zero;

            return true;
        }

        private byte[] StringToBytes(string text)
        {
            return Encoding.ASCII.GetBytes(text);
        }
        #endregion
    }
}
