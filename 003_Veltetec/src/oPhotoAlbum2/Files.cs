using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace oPhotoAlbum2
{
    /// <summary>
    /// 文件操作: 用系统程序打开文件, 以及剪贴板上的文件复制、剪切。
    /// </summary>
    public class Files : IDisposable
    {
        /// <summary>
        /// Clipboard format with which Explorer tells a cut (DragDropEffects.Move) from a copy.
        /// </summary>
        const string PreferredDropEffect = "Preferred DropEffect";

        /// <summary>
        /// Opens the file with the program the system associates with it. False when there is
        /// no file or no program to open it.
        /// </summary>
        public bool OpenFileWithDefaulSystemApp(string filePath)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath)) return false;
            try
            {
                Process.Start(new ProcessStartInfo(filePath) { UseShellExecute = true });
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Opens the folder of the file in Explorer with the file selected.
        /// </summary>
        public void OpenWindowsDirectory(string filePath)
        {
            if (string.IsNullOrEmpty(filePath)) return;
            Process.Start("explorer.exe", "/select,\"" + filePath + "\"");
        }

        /// <summary>
        /// Opens the file in Paint.
        /// </summary>
        public void OpenFileWithMsPaint(string filePath)
        {
            if (string.IsNullOrEmpty(filePath)) return;
            Process.Start("mspaint.exe", "\"" + filePath + "\"");
        }

        /// <summary>
        /// Puts the files on the clipboard as Explorer does, marked as cut or copied.
        /// </summary>
        public void CopyCutFiles2Clipboard(StringCollection fileList, bool isCut)
        {
            DataObject data = new DataObject();
            data.SetFileDropList(fileList);
            DragDropEffects effect = isCut ? DragDropEffects.Move : DragDropEffects.Copy | DragDropEffects.Link;
            data.SetData(PreferredDropEffect, new MemoryStream(BitConverter.GetBytes((int)effect)));
            Clipboard.SetDataObject(data, true);
        }

        public void CopyImage2Clipboard(Image image)
        {
            Clipboard.SetImage(image);
        }

        /// <summary>
        /// True when the files on the clipboard were put there by a cut.
        /// </summary>
        public bool IsDataFromCutInClipboard()
        {
            IDataObject data = Clipboard.GetDataObject();
            if (data == null) return false;
            MemoryStream stream = data.GetData(PreferredDropEffect) as MemoryStream;
            if (stream == null || stream.Length < 4) return false;
            byte[] bytes = new byte[4];
            stream.Position = 0;
            stream.Read(bytes, 0, 4);
            return ((DragDropEffects)BitConverter.ToInt32(bytes, 0) & DragDropEffects.Move) == DragDropEffects.Move;
        }

        /// <summary>
        /// True when the clipboard holds at least one file with one of the extensions (e.g.
        /// ".jpg"), compared without regard to case.
        /// </summary>
        public bool IsFilesInClipBoard(string[] extensions)
        {
            if (!Clipboard.ContainsFileDropList()) return false;
            foreach (string file in Clipboard.GetFileDropList())
            {
                string ext = Path.GetExtension(file);
                if (extensions.Any(x => string.Equals(x, ext, StringComparison.OrdinalIgnoreCase)))
                    return true;
            }
            return false;
        }

        public void Dispose()
        {
        }
    }
}
