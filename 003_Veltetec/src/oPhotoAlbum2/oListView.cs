/*
 * Shows the files of one or more folders in a WinForms ListView and keeps three collections lined
 * up by index: the list items, the pictures in an ImageList and the FileInfo objects in
 * listFileInfo. The folder-listing methods first fill item i with detail columns and image i with
 * a shared placeholder, then send WM_ADDITEMS_FINISHED to a caller window. LoadDocs2ListView can
 * later swap the real thumbnails into those same slots. Selection queries, next and previous
 * navigation, clipboard paste, deletion and the folder-change handlers all turn an item into its
 * file through that shared index. Renaming by label edit reaches disk through lv_AfterLabelEdit,
 * which tells the window set by SetReceiveMsgWnd when the saved name differs from the typed one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
namespace oPhotoAlbum2
{
    /// <summary>
    /// oListView base public than three: 
    /// 1.1 base initialize
    /// 1.2 destructor
    /// 2. some public methods
    /// </summary>
    public class oListView
    {
        /// <summary>
        /// msg to inform listview all additems done
        /// </summary>
        const int WM_ADDITEMS_FINISHED = 24576;
        /// <summary>
        /// msg to inform listview all additems done
        /// </summary>
        const int WM_ADDITEMSUB_FINISHED = 24577;
        /// <summary>
        /// msg to ask for a refresh after a file name was changed
        /// </summary>
        const int WM_ADDITEMS_REFRESH = 24577;

        #region variables
        /// <summary>
        /// The wrapped list. Item i shows listFileInfo[i] and normally uses picture i of il, and
        /// the add and remove paths below change all three together to keep that true.
        /// </summary>
        private ListView lv;

        /// <summary>
        /// Holds one picture per listed item. At first each slot holds the shared placeholder, and
        /// LoadDocs2ListView later writes the real thumbnail over the same slot.
        /// </summary>
        ImageList il;
        /// <summary>
        /// Makes the real thumbnails at the cell size il had when this object was built.
        /// </summary>
        Thumbnail thumb;
        /// <summary>
        /// Receives the open, folder and clipboard requests for the selected files.
        /// </summary>
        Files fs = new Files();
        private List<int> listSelectedItemIndex = new List<int>();
        /// <summary>
        /// Public and parallel to lv.Items. Outside code that changes it must change the items too,
        /// or each index lookup in this class reaches the wrong file.
        /// </summary>
        public List<FileInfo> listFileInfo = new List<FileInfo>();
        /// <summary>
        /// Last image handed to the list by LoadDoc2ListView; read by test.
        /// </summary>
        Image imgtest = null;
        /// <summary>
        /// Window told by lv_AfterLabelEdit when the name on disk differs from the typed label. It
        /// stays zero until SetReceiveMsgWnd is called.
        /// </summary>
        private IntPtr hwndMsg = IntPtr.Zero;
        #endregion

        #region window msg
        /// <summary>
        /// Win32 SendMessage, used to tell the owner window that listing is finished or that a
        /// rename changed the name. It returns only after that window has handled the message, so
        /// the owner's handler runs before the calling method goes on.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        #endregion

        #region base initialize
        /// <summary>
        /// ListView Initialize, set prop and image preview size and color 
        /// </summary>
        /// <param name="imgList">Windows.Forms.ImageList</param>
        protected void ListViewInit(ListView list, ImageList imgList)
        {
            lv = list;
            // In-place label editing is how the user renames files. The new text reaches
            // lv_AfterLabelEdit, which is hooked up just below.
            list.LabelEdit = true;

            lv.LargeImageList = imgList;

            lv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.None);
            lv.AfterLabelEdit += new LabelEditEventHandler(lv_AfterLabelEdit);
            // Size and depth are set on il, which is the same object the constructor passes in as
            // imgList. 120 by 80 is the starting cell size, and SetImageSize can change it later.
            il.ImageSize = new Size(120, 80);
            
            il.ColorDepth = ColorDepth.Depth24Bit;
        }

        /// <summary> 
        /// Constructor
        /// </summary>
        /// <param name="list">ListView which want to init</param>
        public oListView(ListView list)
        {
            // The image list must exist before ListViewInit runs, because that method writes its
            // size and colour depth.
            il = new ImageList();
            // 把传进来的ListView进行设置，进行图片预览图片尺寸以及颜色设置
            ListViewInit(list, il);
            // The list's handle is made before anything is added, so each added image is copied
            // into the list at once and the callers can dispose theirs. (Mono's ImageList keeps
            // the caller's image until its handle is made and then fails on a disposed one.)
            IntPtr handle = il.Handle;

            // Thumbnails are made at the size ListViewInit just set, 120 by 80.
            thumb = new Thumbnail(il.ImageSize.Width, il.ImageSize.Height);

            fs = new Files();
        }

        /// <summary>
        /// 设置show out listview photo preview size
        /// </summary>
        public void SetImageSize(int w,int h)
        {
            // Items, pictures and files are dropped together because item i relies on picture i
            // and file i. The caller must list the folder again afterwards to fill the new cell
            // size.
            il.Images.Clear();
            listFileInfo.Clear();
            lv.Items.Clear();
            il.ImageSize = new Size(w, h);
            il.ColorDepth = ColorDepth.Depth24Bit;
        }




        /// <summary>
        /// when loading olistview , run it destructor when loading another folder
        /// </summary>
        public void Dispose()
        {
            /// release imgList
            if (il != null)
            {
                // After this il, fs and listFileInfo are null, so any later call that uses them
                // throws. A new instance is needed to show another folder.
                il.Dispose();
                il = null;
            }

            /// release files
            if (fs != null)
            {
                fs.Dispose();
                fs = null;
            }

            /// release fileList
            if (listFileInfo != null)
            {
                listFileInfo.Clear();
                listFileInfo = null;
            }
        }
        #endregion
        /// <summary>
        /// add file items with placeholder thumbnails to ListView
        /// </summary>
        /// <param name="hwndReceiveMsg">window informed when all items are added</param>
        /// <param name="strFolderName">folders to list</param>
        public void AddItems2ListView(IntPtr hwndReceiveMsg, params string[] strFolderName)
        {
            /// 文件列表参数为空——退出
            if (strFolderName == null)
            {
                // A null array lists nothing and sends no finished message.
                return;
            }

            /// 对默认列表加载图片，并获取参数
            int count = 0; 
            // All three collections are cleared together, so indices start again at zero in each.
            il.Images.Clear();
            listFileInfo.Clear();
            lv.Items.Clear();

            int len = strFolderName.Length;
            // One placeholder bitmap the size of a cell is added for each listed file. Blue at
            // alpha 50 of 255 gives a faint tinted square that stays until real thumbnails come
            // in.
            Bitmap bmp = new Bitmap(il.ImageSize.Width, il.ImageSize.Height);
            Graphics g = Graphics.FromImage(bmp);
            g.Clear(Color.FromArgb(50, Color.Blue));

            // Repainting is held until EndUpdate after the loops, so the list draws once instead
            // of once per added item.
            lv.BeginUpdate();
            // With one folder, every known type is accepted. With several, the folder's position
            // in the array decides the one type it may hold.
            if (len == 1) /// photo folder
            {
                DirectoryInfo folder = new DirectoryInfo(strFolderName[0]);
                FileInfo[] fileInfo = folder.GetFiles();
                foreach (FileInfo file in fileInfo)
                {
                    // The image index is the picture count before this file's placeholder is
                    // added, which is exactly the slot that placeholder takes at the end of the
                    // loop body.
                    ListViewItem lvi = new ListViewItem(file.Name, il.Images.Count);
                    try
                    {
                        /// 文件属性设置
                        switch (file.Extension.ToLower())
                        {
                            case ".jpg":
                                Size sizeTemp;
                                float horizontalResolution;
                                float verticalResolution;
                                // A reported size of 0 by 0 counts as unknown, and the file is
                                // then opened in full to read its dimensions.
                                FastgetJpgSize.getJpgSize(file.FullName, out sizeTemp, out horizontalResolution, out verticalResolution);
                                if (sizeTemp.Width != 0 || sizeTemp.Height !=0 )
                                {
                                    lvi.SubItems.Add(Path.GetExtension(file.FullName).ToUpper());
                                    lvi.SubItems.Add(file.LastWriteTime.ToString());
                                    lvi.SubItems.Add(file.Length / 1024 + " KB");
                                    lvi.SubItems.Add(sizeTemp.Width + "*" + sizeTemp.Height);
                                }
                                else
                                {
                                    lvi.SubItems.Add(Path.GetExtension(file.FullName).ToUpper());
                                    lvi.SubItems.Add(file.LastWriteTime.ToString());
                                    lvi.SubItems.Add(file.Length / 1024 + " KB");
                                    Image img = Image.FromFile(file.FullName);
                                    lvi.SubItems.Add(img.Width + "*" + img.Height);
                                    // Disposed at once so the image file is no longer held open.
                                    img.Dispose();
                                    img = null;
                                }
                                break;
                            case ".bmp":
                            case ".png":
                            case ".tiff":
                                // The image is opened before any column is filled, so a file that
                                // won't load goes straight to the catch.
                                Image imgPNG = Image.FromFile(file.FullName);
                                lvi.SubItems.Add(Path.GetExtension(file.FullName).ToUpper());
                                lvi.SubItems.Add(file.LastWriteTime.ToString());
                                lvi.SubItems.Add(file.Length / 1024 + " KB");
                                lvi.SubItems.Add(imgPNG.Width + "*" + imgPNG.Height);
                                imgPNG.Dispose();
                                imgPNG = null;
                                break;
                            case ".pdf":
                            case ".avi":
                            case ".mp4":
                            case ".mkv":
                            case ".rtf":
                                lvi.SubItems.Add(Path.GetExtension(file.FullName).ToUpper());
                                lvi.SubItems.Add(file.LastWriteTime.ToString());
                                lvi.SubItems.Add(file.Length / 1024 + " KB");
                                break;
                            // Any other extension skips to the next file. The continue applies to
                            // the foreach, so no item, file or picture is added for it.
                            default: 
                                continue;
                        }
                    }
                    catch (Exception er)
                    {
                        // Any failure while reading a file asks whether to delete it from disk.
                        // Either way the continue leaves it out of the list.
                        if (MessageBox.Show(file.FullName + "\r\nis an eorror file，delete this file?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            System.IO.File.Delete(file.FullName);
                        continue;
                    }


                    // File, item and placeholder are appended together here, so their indices stay
                    // equal.
                    listFileInfo.Add(file);
                    lv.Items.Add(lvi);
                    // The same bitmap is added each time. The image list keeps its own copy, which
                    // is why bmp can be disposed after the loops.
                    il.Images.Add(bmp);
                    // Columns are refitted to their header widths after each added item.
                    lv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                }
            }
            else   /// all photo folder
            {
                // Folder 0 takes pictures, 1 PDF, 2 video and 3 RTF. PasteFilesFromClipboard reads
                // the destination array in the same order.
                for (int i = 0; i < len; i++)
                {
                    DirectoryInfo folder = new DirectoryInfo(strFolderName[i]);
                    FileInfo[] fileInfo = folder.GetFiles();
                    foreach (FileInfo file in fileInfo)
                    {
                        ListViewItem lvi = new ListViewItem(file.Name, il.Images.Count);
                        // The outer switch picks the type filter by folder position. The break at
                        // the end of each case leaves only this switch, so a matching file still
                        // reaches the appends below.
                        switch (i)
                        {
                            case 0:
                                try
                                {
                                    switch (file.Extension.ToLower())
                                    {
                                        case ".jpg":
                                            Size sizeTemp;
                                            float horizontalResolution;
                                            float verticalResolution;
                                            FastgetJpgSize.getJpgSize(file.FullName, out sizeTemp, out horizontalResolution, out verticalResolution);
                                            if (sizeTemp.Width != 0 || sizeTemp.Height != 0)
                                            {
                                                lvi.SubItems.Add(Path.GetExtension(file.FullName).ToUpper());
                                                lvi.SubItems.Add(file.LastWriteTime.ToString());
                                                lvi.SubItems.Add(file.Length / 1024 + " KB");
                                                lvi.SubItems.Add(sizeTemp.Width + "*" + sizeTemp.Height);
                                            }
                                            else
                                            {
                                                lvi.SubItems.Add(Path.GetExtension(file.FullName).ToUpper());
                                                lvi.SubItems.Add(file.LastWriteTime.ToString());
                                                lvi.SubItems.Add(file.Length / 1024 + " KB");
                                                Image img = Image.FromFile(file.FullName);
                                                lvi.SubItems.Add(img.Width + "*" + img.Height);
                                                img.Dispose();
                                                img = null;
                                            }
                                            break;
                                        case ".bmp":
                                        case ".png":
                                        case ".tiff":
                                            lvi.SubItems.Add(Path.GetExtension(file.FullName).ToUpper());
                                            lvi.SubItems.Add(file.LastWriteTime.ToString());
                                            lvi.SubItems.Add(file.Length / 1024 + " KB");
                                            Image imgPNG = Image.FromFile(file.FullName);
                                            lvi.SubItems.Add(imgPNG.Width + "*" + imgPNG.Height);
                                            imgPNG.Dispose();
                                            imgPNG = null;
                                            break;
                                        // As in the single-folder branch, a continue inside the
                                        // try skips the file entirely.
                                        default: continue;
                                    }
                                    
                                }
                                catch (Exception er)
                                {
                                    if (MessageBox.Show(file.FullName + "\r\nis an eorror file，delete this file?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        System.IO.File.Delete(file.FullName);
                                    continue;
                                }
                                break;
                            case 1:
                                try
                                {
                                    switch (file.Extension.ToLower())
                                    {
                                        case ".pdf":
                                            lvi.SubItems.Add(Path.GetExtension(file.FullName).ToUpper());
                                            lvi.SubItems.Add(file.LastWriteTime.ToString());
                                            lvi.SubItems.Add(file.Length / 1024 + " KB");
                                            break;
                                        default: continue;
                                    }

                                }
                                catch (Exception er)
                                {
                                    if (MessageBox.Show(file.FullName + "\r\nis an eorror file，delete this file?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        System.IO.File.Delete(file.FullName);
                                    continue;
                                }
                                break;
                            case 2:
                                try
                                {
                                    switch (file.Extension.ToLower())
                                    {
                                        case ".mkv":
                                        case ".avi":
                                        case ".mp4":
                                            lvi.SubItems.Add(Path.GetExtension(file.FullName).ToUpper());
                                            lvi.SubItems.Add(file.LastWriteTime.ToString());
                                            lvi.SubItems.Add(file.Length / 1024 + " KB");
                                            break;
                                        default: continue;
                                    }

                                }
                                catch (Exception er)
                                {
                                    if (MessageBox.Show(file.FullName + "\r\nis an eorror file，delete this file?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        System.IO.File.Delete(file.FullName);
                                    continue;
                                }
                                break;
                            case 3:
                                try
                                {
                                    switch (file.Extension.ToLower())
                                    {
                                        case ".rtf":
                                            lvi.SubItems.Add(Path.GetExtension(file.FullName).ToUpper());
                                            lvi.SubItems.Add(file.LastWriteTime.ToString());
                                            lvi.SubItems.Add(file.Length / 1024 + " KB");
                                            break;
                                        default: continue;
                                    }

                                }
                                catch (Exception er)
                                {
                                    if (MessageBox.Show(file.FullName + "\r\nis an eorror file，delete this file?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        System.IO.File.Delete(file.FullName);
                                    continue;
                                }
                                break;
                            // A folder at position 4 or later has no type filter, so each of its
                            // files is listed with only its name and no detail columns.
                            default:
                                break;
                        }
                        listFileInfo.Add(file);
                        lv.Items.Add(lvi);
                        il.Images.Add(bmp);
                        lv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                    }
                }
            }
            // Ends the update opened before the loops and forces an immediate repaint.
            lv.EndUpdate();
            lv.Update();
            lv.Refresh();

            // The bitmap and its Graphics are needed only while adding; the image list holds its
            // own copies.
            bmp.Dispose();
            bmp = null;
            g.Dispose();
            g = null;

            // Sent once the loops finish, even when no file matched. After this, LoadDocs2ListView
            // can replace the placeholders with real thumbnails.
            SendMessage(hwndReceiveMsg, WM_ADDITEMS_FINISHED, 0, 0);
        }




        /// <summary>
        /// Lists the files of one folder that belong to one category: "Photo", "PDF", "Video" or
        /// "OCR". With cls false, the new files are appended to what is already shown instead of
        /// replacing it.
        /// </summary>
        public void AddItems2ListViewType(IntPtr hwndReceiveMsg,string FileType, bool cls, string strFolderName)
        {
            /// 文件列表参数为空——退出
            if (strFolderName == null)
            {
                return;
            }

            // Any other category string shows a message and leaves the list as it was.
            if (FileType != "Photo" && FileType != "PDF" && FileType != "Video" && FileType != "OCR")
            {
                MessageBox.Show("AddItems2ListViewType-> FileType transmission is not correct");
                return;
            }
            /// 对默认列表加载图片，并获取参数
            int count = 0;
            // When appending, new items still take il.Images.Count as their image index, so the
            // three collections stay aligned after the earlier items.
            if (cls)
            {
                il.Images.Clear();
                listFileInfo.Clear();
                lv.Items.Clear();
            }
            

            Bitmap bmp = new Bitmap(il.ImageSize.Width, il.ImageSize.Height);
            Graphics g = Graphics.FromImage(bmp);
            g.Clear(Color.FromArgb(50, Color.Blue));

            lv.BeginUpdate();

            DirectoryInfo folder = new DirectoryInfo(strFolderName);
            FileInfo[] fileInfo = folder.GetFiles();
            foreach (FileInfo file in fileInfo)
            {
                ListViewItem lvi = new ListViewItem(file.Name, il.Images.Count);
                try
                {
                    switch (file.Extension.ToLower())
                    {
                        case ".jpg":
                            oImageHelper.GetImageSize(file);
                            // Each case first checks the category and skips the file with continue
                            // on a mismatch. With "Video", for example, a .png is passed over
                            // before it is opened.
                            if (FileType != "Photo") continue;
                            Size sizeTemp;
                            float horizontalResolution;
                            float verticalResolution;
                            FastgetJpgSize.getJpgSize(file.FullName, out sizeTemp, out horizontalResolution, out verticalResolution);
                            if (sizeTemp.Width != 0 || sizeTemp.Height != 0)
                            {
                                lvi.SubItems.Add(Path.GetExtension(file.FullName).ToUpper());
                                lvi.SubItems.Add(file.LastWriteTime.ToString());
                                lvi.SubItems.Add(file.Length / 1024 + " KB");
                                lvi.SubItems.Add(sizeTemp.Width + "*" + sizeTemp.Height);
                            }
                            else
                            {
                                lvi.SubItems.Add(Path.GetExtension(file.FullName).ToUpper());
                                lvi.SubItems.Add(file.LastWriteTime.ToString());
                                lvi.SubItems.Add(file.Length / 1024 + " KB");
                                Image img = Image.FromFile(file.FullName);
                                lvi.SubItems.Add(img.Width + "*" + img.Height);
                                img.Dispose();
                                img = null;
                            }
                            break;
                        case ".bmp":
                        case ".png":
                        case ".tiff":
                            if (FileType != "Photo") continue;
                            Image imgPNG = Image.FromFile(file.FullName);
                            lvi.SubItems.Add(Path.GetExtension(file.FullName).ToUpper());
                            lvi.SubItems.Add(file.LastWriteTime.ToString());
                            lvi.SubItems.Add(file.Length / 1024 + " KB");
                            lvi.SubItems.Add(imgPNG.Width + "*" + imgPNG.Height);
                            imgPNG.Dispose();
                            imgPNG = null;
                            break;
                        case ".pdf":
                            // With "PDF", only .pdf files get past their check. Every other known
                            // extension hits its own continue and unknown ones fall to default.
                            if (FileType != "PDF") continue;
                            lvi.SubItems.Add(Path.GetExtension(file.FullName).ToUpper());
                            lvi.SubItems.Add(file.LastWriteTime.ToString());
                            lvi.SubItems.Add(file.Length / 1024 + " KB");
                            break;
                        case ".avi":
                        case ".mp4":
                        case ".mkv":
                            if (FileType != "Video") continue;
                            lvi.SubItems.Add(Path.GetExtension(file.FullName).ToUpper());
                            lvi.SubItems.Add(file.LastWriteTime.ToString());
                            lvi.SubItems.Add(file.Length / 1024 + " KB");
                            break;
                        case ".rtf":
                            if (FileType != "OCR") continue;
                            lvi.SubItems.Add(Path.GetExtension(file.FullName).ToUpper());
                            lvi.SubItems.Add(file.LastWriteTime.ToString());
                            lvi.SubItems.Add(file.Length / 1024 + " KB");
                            break;
                        default:
                            continue;
                    }
                }
                catch (Exception er)
                {
                    if (MessageBox.Show(file.FullName + "\r\nis an eorror file，delete this file?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        System.IO.File.Delete(file.FullName);
                    continue;
                }


                listFileInfo.Add(file);
                lv.Items.Add(lvi);
                il.Images.Add(bmp);
                lv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            lv.EndUpdate();
            lv.Update();
            lv.Refresh();

            bmp.Dispose();
            bmp = null;
            g.Dispose();
            g = null;
            // Sent after the folder is processed, including when cls kept earlier items.
            SendMessage(hwndReceiveMsg, WM_ADDITEMS_FINISHED, 0, 0);
        }
        /// <summary>
        /// add image dimensions as sub items of the listed image files
        /// </summary>
        /// <param name="hwndReceiveMsg">window handle</param>
        /// <param name="strFolderName">folders that were listed</param>
        public void GetSubItemsListView(IntPtr hwndReceiveMsg, params string[] strFolderName)
        {
            /// 文件列表参数为空——退出
            if (strFolderName == null)
            {
                return;
            }

            /// 对默认列表加载图片，并获取参数
            int len = strFolderName.Length;
            // Walks lv.Items alongside the folder listing. It lands on the right item only when
            // the files that advance it are exactly the ones listed earlier, in the same order.
            int itemIndex = 0; 

            for (int i = 0; i < len; i++)
            {
                DirectoryInfo folder = new DirectoryInfo(strFolderName[i]);
                FileInfo[] fileInfo = folder.GetFiles();

                foreach (FileInfo file in fileInfo)
                {
                    // Pictures get width*height added as a column. The other known types only
                    // advance the index, and unknown types leave it where it is.
                    switch (file.Extension.ToLower())
                    {
                        case ".jpg":
                        case ".bmp":
                        case ".png":
                        case ".tiff":
                            // The image is disposed right after its size is read, so the file is
                            // not kept open.
                            Image img = Image.FromFile(file.FullName);
                            lv.Items[itemIndex].SubItems.Add(img.Width + "*" + img.Height);
                            img.Dispose();
                            break;
                        case ".avi":
                        case ".mp4":
                        case ".mkv":
                        case ".rtf":
                        case ".pdf":
                        break;
                        default: continue;
                    }
                    itemIndex++;
                }
            }
            // Repaints the list so the added size column shows.
            lv.EndUpdate();
            lv.Update();
            lv.Refresh();
        }


        /// <summary>
        /// get the thumbnail of a file, using an icon for folders, documents and videos
        /// </summary>
        /// <param name="strFilePath">file path</param>
        private Image GetThumbnailEx(string strFilePath,IntPtr hbit)
        {
            // A null path gives null, which callers take to mean no thumbnail.
            if (strFilePath == null)
            {
                return null;
            }

            Image img;
            // Lower-cased copy used only for extension tests that ignore case.
            string path = strFilePath.ToLower();
            // A folder gets the stack icon unless its own name ends in one of the document or
            // video extensions, which pick that type's icon instead.
            if (Directory.Exists(path.Trim()))
            {
                path = Application.StartupPath + "\\Res\\stack_icon.png";
                if (strFilePath.EndsWith(".pdf"))
                {
                    path = Application.StartupPath + "\\Res\\pdf_icon.png";
                }
                else if (strFilePath.EndsWith(".avi") || strFilePath.EndsWith(".mp4"))
                {
                    path = Application.StartupPath + "\\Res\\movie_icon.png";
                }
                else if (strFilePath.EndsWith(".rtf"))
                {
                    path = Application.StartupPath + "\\Res\\ocr_rtf.png";
                }
                else if (strFilePath.EndsWith(".mkv"))
                {
                    path = Application.StartupPath + "\\Res\\mkv_icon.png";
                }
            }
            // Non-picture files get an icon from the Res folder beside the program. For example,
            // "Clip.MP4" lowers to "clip.mp4" and takes movie_icon.png, while pictures keep their
            // own path and are thumbnailed from their content.
            if (path.EndsWith(".pdf"))
            {
                path = Application.StartupPath + "\\Res\\pdf_icon.png";
            }
            else if (path.EndsWith(".avi") || path.EndsWith(".mp4"))
            {
                path = Application.StartupPath + "\\Res\\movie_icon.png";
            }
            else if (path.EndsWith(".rtf"))
            {
                path = Application.StartupPath + "\\Res\\ocr_rtf.png";
            }
            else if (path.EndsWith(".mkv"))
            {
                path = Application.StartupPath + "\\Res\\mkv_icon.png";
            }
            // The lower-cased path is only for the extension tests: a file thumbnailed from its own
            // content is read under its own name, as file systems that tell case apart need.
            if (path == strFilePath.ToLower()) path = strFilePath;
            // hbit is passed on unchanged to the thumbnail maker.
            img = thumb.GetThumbnail(path, hbit);
            return img;
        }
        /// <summary>
        /// when open out dialog add one items with thumbail and information to listview
        /// </summary>
        /// <param name="strFilePath">file path</param>
        public void LoadDoc2ListView(string strFilePath, IntPtr hbit)
        {
            Image img = null;

            img = GetThumbnailEx(strFilePath,hbit);
            // Nothing is added when no thumbnail could be made.
            if (img == null)
            {
                return;
            }
            // The real thumbnail goes in directly, with no placeholder, and the new item is
            // pointed at it explicitly.
            il.Images.Add(img);   
            int imgIndex = il.Images.Count - 1;

            lv.Items.Add(Path.GetFileName(strFilePath));
            int fileIndex = lv.Items.Count - 1;
            lv.Items[fileIndex].ImageIndex = imgIndex;

            // The FileInfo is appended right after the item, so it has the same index as the item.
            FileInfo file = new FileInfo(strFilePath);
            listFileInfo.Add(file);
            imgtest = img;
            // Same columns as AddItems2ListView. .mkv and unknown types get only the name here.
            switch (file.Extension.ToLower())
            {
                case ".jpg":
                    Size sizeTemp;
                    float horizontalResolution;
                    float verticalResolution;
                    FastgetJpgSize.getJpgSize(file.FullName, out sizeTemp, out horizontalResolution, out verticalResolution);
                    if (sizeTemp.Width != 0 || sizeTemp.Height != 0)
                    {
                        lv.Items[fileIndex].SubItems.Add(Path.GetExtension(file.FullName).ToUpper());
                        lv.Items[fileIndex].SubItems.Add(file.LastWriteTime.ToString());
                        lv.Items[fileIndex].SubItems.Add(file.Length / 1024 + " KB");
                        lv.Items[fileIndex].SubItems.Add(sizeTemp.Width + "*" + sizeTemp.Height);
                    }
                    else
                    {
                        lv.Items[fileIndex].SubItems.Add(Path.GetExtension(file.FullName).ToUpper());
                        lv.Items[fileIndex].SubItems.Add(file.LastWriteTime.ToString());
                        lv.Items[fileIndex].SubItems.Add(file.Length / 1024 + " KB");
                        Image imgTemp = Image.FromFile(file.FullName);
                        lv.Items[fileIndex].SubItems.Add(imgTemp.Width + "*" + imgTemp.Height);
                        imgTemp.Dispose();
                        imgTemp = null;
                    }       
                    break;
                case ".bmp":
                case ".png":
                case ".tiff":
                    lv.Items[fileIndex].SubItems.Add(Path.GetExtension(file.FullName).ToUpper());
                    lv.Items[fileIndex].SubItems.Add(file.LastWriteTime.ToString());
                    lv.Items[fileIndex].SubItems.Add(file.Length/1024 + " KB");
                    Image img1 = Image.FromFile(file.FullName);
                    lv.Items[fileIndex].SubItems.Add(img1.Width + "*" +img1.Height);
                    img1.Dispose();
                    break;
                case ".avi":
                case ".mp4":
                case ".rtf":
                case ".pdf":
                    lv.Items[fileIndex].SubItems.Add(Path.GetExtension(file.FullName).ToUpper());
                    lv.Items[fileIndex].SubItems.Add(file.LastWriteTime.ToString());
                    lv.Items[fileIndex].SubItems.Add(file.Length/1024 + " KB");
                    break;
                default:
                    break;
            }
            // The image list keeps its own copy, so this image can be released.
            img.Dispose();
            img = null;
            // Scrolls the new item into view.
            lv.Items[fileIndex].EnsureVisible();
        }

        public void test(IntPtr ptir)
        {
            Graphics g;
            g = Graphics.FromHwnd(ptir);
            Rectangle destRect = new Rectangle(0, 0, 200, 200);
            g.DrawImage(imgtest, destRect);
        }



        /// <summary>
        /// after add all file names and other info by AddItems2ListView and User actively allowed this function, load real images into ImageList
        /// </summary>
        public void LoadDocs2ListView(bool bReplace)
        {
            int len = listFileInfo.Count;
            // Nothing to do before a folder has been listed.
            if (len <= 0)
            {
                return;
            }
            

            for (int i = 0; i < len; i++)
            {
                // After the first six thumbnails the list repaints once, so the top rows show real
                // pictures before the rest are finished.
                if (i == 6) lv.Refresh();
                Image img = null;
                img = GetThumbnailEx(listFileInfo[i].FullName,IntPtr.Zero);
                // A missing thumbnail stops the loop, and every later item keeps its placeholder.
                if (img == null)
                {
                    break;
                }

                // Overwrites placeholder slot i. This relies on item i, picture i and file i
                // matching, as AddItems2ListView leaves them.
                il.Images[i] = img;
                lv.Items[i].ImageIndex = i;
                img.Dispose();
                img = null;
            }
            lv.Refresh();
            // Scrolls to the last item; len is at least 1 here.
            lv.Items[len - 1].EnsureVisible();
        }

        /// <summary>
        /// set seletcted item in listview according to file Name
        /// </summary>
        /// <param name="strFileName">selected item image file Name</param>
        public void SetSlectedFromFileName(string strFileName)
        {
            if (strFileName == null)
            {
                return;
            }

            // FindItemWithText returns the first item whose text begins with the given string, so
            // when several names share that start, the earliest one is picked.
            ListViewItem lvi = lv.FindItemWithText(strFileName);
            if (lvi == null)
            {
                return;
            }
            int index = lvi.Index;
            // Activates the list control, marks the item and then scrolls it into view.
            lv.Select();
            lv.Items[index].Selected = true;
            lv.Items[index].EnsureVisible();
        }

        /// <summary>
        /// set seletcted item in listview according to file path
        /// </summary>
        /// <param name="strFilePath">selected item image full path</param>
        public void SetSlectedFromFilePath(string strFilePath)
        {
            if (strFilePath == null)
            {
                return;
            }

            string strFileName = Path.GetFileName(strFilePath);
            // Only the name part of the path is matched, so the same name in another folder
            // selects the same item.
            SetSlectedFromFileName(strFileName);
        }

        /// <summary>
        /// set seletcted item in listview according to file index
        /// </summary>
        /// <param name="index">selected item index</param>
        public void SetSlectedFromItemIndex(int index)
        {
            // The index isn't checked and must lie within lv.Items.
            lv.Select();
            lv.Items[index].Selected = true;
        }



        /// <summary>
        /// judge if listview have furure select item
        /// </summary>
        /// <returns>item is avaiable</returns>
        public bool IsSelectedItem()
        {
            // True when at least one item is selected.
            int selectedCount = lv.SelectedItems.Count;
            if (selectedCount <= 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// judge if the file can do ocr, Exclude movies
        /// </summary>
        public bool IsCanOcrFile()
        {
            if (!IsSelectedItem())
            {
                return false;
            }
            // Only the first selected item counts, and its position picks its file. Any extension
            // other than the three video ones, including unknown ones, returns true.
            int index = lv.SelectedItems[0].Index;
            string fileType = listFileInfo[index].Extension.ToLower();
            if (fileType != ".avi" && fileType != ".mp4" && fileType != ".mkv")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        ///  get first selected item file path in listview
        /// </summary>
        public string GetFirstSelectedFilePath()
        {
            string filePath = null;

            if (!IsSelectedItem())
            {
                return null;
            }

            // The file belonging to the first entry of SelectedItems, found through the shared
            // index.
            int index = lv.SelectedItems[0].Index;
            filePath = listFileInfo[index].FullName;
            
            return filePath;
        }

        /// <summary>
        ///  get last selected item file path in listview
        /// </summary>
        public string GetLastSelectedFilePath()
        {
            string filePath = null;

            if (!IsSelectedItem())
            {
                return null;
            }

            int selectedCount = lv.SelectedItems.Count;
            // Same lookup as GetFirstSelectedFilePath, but for the last entry of SelectedItems.
            int index = lv.SelectedItems[selectedCount - 1].Index;
            filePath = listFileInfo[index].FullName;
            
            return filePath;
        }

        /// <summary>
        ///  get all selected item file path in listview
        /// </summary>
        public StringCollection GetSlectedFilePaths()
        {

            // Returns null, not an empty collection, when nothing is selected.
            if (!IsSelectedItem())
            {
                return null;
            }

            StringCollection fileList = new StringCollection();
            int index;
            string filePath;

            foreach (ListViewItem lvi in lv.SelectedItems)
            {
                index = lvi.Index;
                filePath = listFileInfo[index].FullName;
                fileList.Add(filePath);
            }
            return fileList;
        }


        /// <summary>
        ///  get the next file path in listview according to last file pathname
        /// </summary>
        public string GetNextFilePath(string strCurFilePath)
        {
            string nextFilePath = null;
            if (strCurFilePath == null)
            {
                return null;
            }

            // The current file is found by name through the items' text, and then listFileInfo is
            // scanned forward from there for the next viewable file: PDF, BMP, JPG, PNG or TIFF.
            ListViewItem lvi = lv.FindItemWithText(Path.GetFileName(strCurFilePath));
            if (lvi == null)
            {
                return null;
            }
            int  index = lvi.Index;
            int fileCount = listFileInfo.Count;
            // Example: with items a.jpg, b.mp4, c.png and current a.jpg, b.mp4 hits continue,
            // c.png sets the result, and the break after the switch ends the loop, giving c.png.
            // Null means no viewable file follows.
            for (int i = index + 1; i < fileCount; i++)
            {
                switch (listFileInfo[i].Extension.ToLower())
                {
                    case ".pdf":
                    case ".bmp":
                    case ".jpg":
                    case ".png":
                    case ".tiff":
                        nextFilePath = listFileInfo[i].FullName;
                        break;
                    default:
                        continue;
                }
                break;
            }
            return nextFilePath;
 
 
        }

        /// <summary>
        ///  get the pre file path in listview according to next file pathname
        /// </summary>
        public string GetPreFilePath(string strCurFilePath)
        {
            string nextFilePath = null;
            if (strCurFilePath == null)
            {
                return null;
            }
            ListViewItem lvi = lv.FindItemWithText(Path.GetFileName(strCurFilePath));
            if (lvi == null)
            {
                return null;
            }
            int index = lvi.Index;
            int fileCount = listFileInfo.Count;
            // The same scan as GetNextFilePath, run backwards from the item before the current
            // one. Null when no viewable file comes before it.
            for (int i = index - 1; i >= 0; i--)
            {
                switch (listFileInfo[i].Extension.ToLower())
                {
                    case ".pdf":
                    case ".bmp":
                    case ".jpg":
                    case ".png":
                    case ".tiff":
                        nextFilePath = listFileInfo[i].FullName;
                        break;
                    default:
                        continue;
                }
                break;
            }
            return nextFilePath;
        }

        public string GetLastFilePath()
        {
            string nextFilePath = null;
            int fileCount = listFileInfo.Count;
            // Scans back from the end for the last PDF, BMP, JPG or PNG; TIFF is not in this set.
            // Null when the list is empty or holds none of these.
            for (int i = fileCount - 1; i >= 0; i--)
            {
                switch (listFileInfo[i].Extension.ToLower())
                {
                    case ".pdf":
                    case ".bmp":
                    case ".jpg":
                    case ".png":
                        nextFilePath = listFileInfo[i].FullName;
                        break;
                    default:
                        continue;
                }
                break;
            }
            return nextFilePath;
        }

        public string GetFirstFilePath()
        {
            string firstFilePath = null;
            // Loops over lv.Items.Count but reads listFileInfo, so both must hold the same number
            // of entries. Returns the first PDF, BMP, JPG or PNG, or null.
            for (int i = 0; i < lv.Items.Count; i++)
            {
                switch (listFileInfo[i].Extension.ToLower())
                {
                    case ".bmp":
                    case ".jpg":
                    case ".png":
                    case ".pdf":
                        firstFilePath = listFileInfo[i].FullName;
                        return firstFilePath;
                    default:
                        continue;
                }
            }
            return firstFilePath;
        }
        /// <summary>
        /// use default application of system to open currently selected file 
        /// </summary>
        public void OpenFileWithDefaulSystemApp()
        {
            // A null path from an empty selection is passed on, and the message shows whenever the
            // call returns false.
            if(!fs.OpenFileWithDefaulSystemApp(GetFirstSelectedFilePath()))
            {
                MessageBox.Show("No correct appliction to open this file");                
            }
        }
        /// <summary>
        /// open windows directory from listview 
        /// </summary>
        public void OpenWindwosDirectoryFromSelect()
        {
            // Passes the first selected path, which is null when nothing is selected.
            fs.OpenWindowsDirectory(GetFirstSelectedFilePath());
        }

        /// <summary>
        /// open msPaint.exe with current selected path file
        /// </summary>
        public void OpenFileWithMsPaint()
        {
            fs.OpenFileWithMsPaint(GetFirstSelectedFilePath());
        }


        /// <summary>
        /// copy selected items in listview
        /// </summary>
        public void CopyCutFiles2Clipboard(bool IsCut)
        {
            int selectedCount = lv.SelectedItems.Count;
            if (selectedCount <= 0)
            {
                return;
            }
            StringCollection fileList = new StringCollection();
            int index = 0;

            // Each selected item's path comes from listFileInfo at that item's index. IsCut is
            // passed on so the clipboard data is marked as cut or copied.
            for (int i = 0; i < selectedCount; i++)
            {
                index = lv.SelectedItems[i].Index;
                string filePath = listFileInfo[index].FullName;
                fileList.Add(filePath);
            }
            fs.CopyCutFiles2Clipboard(fileList, IsCut);

        }

        public void CopyImage2Clipboard(Image image, bool bIsCut)
        {
            fs.CopyImage2Clipboard(image);
        }

        /// <summary>
        /// paste the files int clipboard
        /// </summary>
        /// <param name="overWrite">overwrite current file ,if file have same name</param>
        /// <param name="strDestFileDir">destination file folder path</param>
        public void PasteFilesFromClipboard(bool overWrite, params string[] strDestFileDir)
        {
            StringCollection fileList = new StringCollection();
            // Only a file drop list on the clipboard is pasted.
            fileList = Clipboard.GetFileDropList();
            if (fileList == null)
            {
                return;
            }
            // Read once before the loop, so the cut-or-copy choice applies to every file.
            bool bCut = fs.IsDataFromCutInClipboard();
            string sourcePath = null;
            string strFileName = null;
            string strFileNameNoneType = null;
            string strFileType = null;
            string destFilePath = null;
            string destFolder = null;
            foreach (string curFile in fileList)
            {
                sourcePath = Path.GetDirectoryName(curFile);
                strFileName = Path.GetFileName(curFile);
                strFileNameNoneType = Path.GetFileNameWithoutExtension(curFile);
                strFileType = Path.GetExtension(curFile).ToLower();

                // strDestFileDir must hold the folders in the order pictures, PDF, video, RTF.
                // Other extensions, TIFF included, are skipped.
                switch (strFileType)
                {
                    case ".jpg":
                    case ".bmp":
                    case ".png":
                        destFolder = strDestFileDir[0];
                        break;
                    case ".pdf":
                        destFolder = strDestFileDir[1];
                        break;
                    case ".avi":
                    case ".mp4":
                    case ".mkv":
                        destFolder = strDestFileDir[2];
                        break;
                    case ".rtf":
                        destFolder = strDestFileDir[3];
                        break;
                    default:
                        continue;
                }

                destFilePath = Path.Combine(destFolder, strFileName);
                int index = 0;
                // Taken names get a counter: if a.jpg exists, a_1.jpg is tried, then a_2.jpg,
                // until a free name is found.
                while (File.Exists(destFilePath.Trim()))
                {
                    index++;
                    string strFileName2 = strFileNameNoneType + "_" + index.ToString() + strFileType;
                    destFilePath = Path.Combine(destFolder, strFileName2);
                }
                if (bCut)
                {
                    // A cut whose source folder equals the destination clears the clipboard and
                    // ends the whole paste at once, leaving the remaining files where they are.
                    // The compare is plain string equality.
                    if (sourcePath == destFolder)
                    {
                        Clipboard.Clear();
                        return;
                    }
                    File.Move(curFile, destFilePath);
                }
                else
                {
                    File.Copy(curFile, destFilePath, overWrite);
                }
                // Each pasted file is added to the list under its final name, with its thumbnail.
                LoadDoc2ListView(destFilePath, IntPtr.Zero);
            }
            // A cut is emptied from the clipboard after pasting, so it can't be pasted a second
            // time.
            if (bCut)
            {
                Clipboard.Clear();
            }
        }
        /// <summary>
        /// delete all seleted file in listview
        /// </summary>
        public void DeleteFiles()
        {
            int selectedCount = lv.SelectedItems.Count;
            if (selectedCount <= 0)
            {
                return;
            }
            // Removing an item also drops it from SelectedItems, so taking entry 0 on each round
            // works through the whole selection.
            while (lv.SelectedItems.Count > 0)
            {
                ListViewItem lvi = lv.SelectedItems[0];
                if (lvi == null)
                {
                    return;
                }
                int index = lvi.Index;
                string strFilePath = listFileInfo[index].FullName;


                // A folder entry is deleted together with everything inside it.
                if (Directory.Exists(strFilePath.Trim()))
                {
                    Directory.Delete(strFilePath, true);
                }
                else File.Delete(strFilePath);
                // The FileInfo is removed once the file is gone, so the list index and the item
                // index still agree when the item is removed below.
                listFileInfo.RemoveAt(index);

                //删除删除选项卡后面的选项卡对应图片的索引
                for (int i = lvi.Index + 1; i < lv.Items.Count; i++)
                {
                    // Example: removing item 2 of 5 makes pictures 3 and 4 slide down to 2 and 3.
                    // Items 3 and 4 therefore lower their image index by one to keep showing their
                    // own pictures.
                    lv.Items[i].ImageIndex -= 1;
                }
                lv.Items.Remove(lvi);
                il.Images.RemoveAt(lvi.ImageIndex);
            }
        }

        /// <summary>
        /// Finds the item by file name and deletes the file it maps to on disk. It is then taken
        /// out of all three collections the same way DeleteFiles does it; a name matching no item
        /// changes nothing.
        /// </summary>
        public void DelteFilesFromFilePath(string strFilePath)
        {
            if (strFilePath == null)
            {
                return;
            }
            string strFileName = Path.GetFileName(strFilePath);
            if (strFileName == null)
            {
                return;
            }
            ListViewItem lvi = lv.FindItemWithText(strFileName);
            if (lvi == null)
            {
                return;
            }
            int index = lvi.Index;
            string strFilePath2 = listFileInfo[index].FullName;
            File.Delete(strFilePath2);
            listFileInfo.RemoveAt(index);

            //删除删除选项卡后面的选项卡对应图片的索引
            for (int i = lvi.Index + 1; i < lv.Items.Count; i++)
            {
                lv.Items[i].ImageIndex -= 1;
            }
            lv.Items.Remove(lvi);
            il.Images.RemoveAt(lvi.ImageIndex);
        }

        /// <summary>
        /// rename the file of the selected item
        /// </summary>
        public void RenameFIles()
        {
            int selectedCount = lv.SelectedItems.Count;
            if (selectedCount <= 0)
            {
                return;
            }
            int index = lv.SelectedItems[0].Index;
            // Only the first selected item enters edit mode. The rename on disk happens in
            // lv_AfterLabelEdit once editing ends.
            lv.Items[index].BeginEdit();
        }




        public void WhenFileBeCreatedInFolder(string strFilePath)
        {
            if (strFilePath == null)
            {
                return;
            }
            string strFileName = Path.GetFileName(strFilePath);
            ListViewItem lvi = lv.FindItemWithText(strFileName);
            // A name that is already listed is not added again, so a file already shown doesn't
            // appear twice.
            if (lvi != null)
            {
                //ouser refresh will have 2 same file
                return;
            }
            LoadDoc2ListView(strFilePath,IntPtr.Zero);
        }
        public void WhenFileBeRenamedInFolder(string strNewFilePath, string strOldFilePath)
        {
            if (strNewFilePath == null || strOldFilePath == null)
            {
                return;
            }

            string strOldFileName = Path.GetFileName(strOldFilePath);
            string strNewFileName = Path.GetFileName(strNewFilePath);
            ListViewItem lvi = lv.FindItemWithText(strOldFileName);
            if (lvi == null)
            {
                return;
            }
            // Only the label and the FileInfo at the same index change. The picture and the item's
            // position stay as they were.
            lvi.Text = strNewFileName;
            int index = lvi.Index;
            listFileInfo.RemoveAt(index);
            FileInfo fi = new FileInfo(strNewFilePath);
            DirectoryInfo di = new DirectoryInfo(strNewFilePath);
            listFileInfo.Insert(index, fi);
            
        }
        public void WhenFileBeChangedInFolder(string strFilePath)
        {
            if (strFilePath == null)
            {
                return;
            }
            string strFileName = Path.GetFileName(strFilePath);
            ListViewItem lvi = lv.FindItemWithText(strFileName);
            if (lvi == null)
            {
                return;
            }           
            int index = lvi.Index;
            Image img = null;
            // The thumbnail is rebuilt and written into the slot equal to the item's index, and
            // then only that item is repainted.
            img = GetThumbnailEx(strFilePath,IntPtr.Zero);            
            il.Images[index] = img;
            lv.RedrawItems(index, index, false);
        }
        public void WhenFileBeDeleteInFolder(string strFilePath)
        {
            if (strFilePath == null)
            {
                return;
            }
            string strFileName = Path.GetFileName(strFilePath);
            ListViewItem lvi = lv.FindItemWithText(strFileName);
            if (lvi == null)
            {
                return;
            }
            int index = lvi.Index;
            string strFilePath2 = listFileInfo[index].FullName;
            // File.Delete does not throw when the file no longer exists. The item is then removed
            // exactly as in DeleteFiles.
            File.Delete(strFilePath2);

            listFileInfo.RemoveAt(index);

            //删除删除选项卡后面的选项卡对应图片的索引
            for (int i = lvi.Index + 1; i < lv.Items.Count; i++)
            {
                lv.Items[i].ImageIndex -= 1;
            }
            lv.Items.Remove(lvi);
            il.Images.RemoveAt(lvi.ImageIndex);
        }

        private void lv_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            bool bModifyName = false;
            // A null label means the edit was cancelled or left unchanged, so the file is not
            // touched.
            if (e.Label == null)
            {
                return;
            }
            // e.Item is the edited item's index, which is also the file's index in listFileInfo.
            int index = e.Item;
            string fromFile = listFileInfo[index].FullName;
            string extentionFile = System.IO.Path.GetExtension(fromFile);
            string inputFile = e.Label;
            // A name typed without an extension keeps the old one, so "holiday" typed on a.jpg
            // becomes holiday.jpg. bModifyName records that the name on disk will differ from the
            // text shown.
            if (!System.IO.Path.HasExtension(inputFile))
            {
                inputFile = inputFile + extentionFile;
                bModifyName = true;
            }
            string dir = listFileInfo[index].DirectoryName;
            string toFile = Path.Combine(dir, inputFile);
            int i = 1;
            // Each clash appends _1 to the current name, so b.jpg becomes b_1.jpg and, if that is
            // taken too, b_1_1.jpg.
            while (System.IO.File.Exists(toFile.Trim()))
            {                
                toFile = Path.Combine(dir, Path.GetFileNameWithoutExtension(toFile) + "_1" + Path.GetExtension(toFile));
                bModifyName = true;
            }
            try
            {
                // If the move fails, the old path is kept and the shown label no longer matches
                // it, so the refresh flag is set.
                System.IO.File.Move(fromFile, toFile);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.ToString());
                toFile = fromFile;
                bModifyName = true;
            }

            // The FileInfo is replaced in place, so its index still matches the item's.
            listFileInfo.RemoveAt(index);
            FileInfo fi = new FileInfo(toFile);
            DirectoryInfo di = new DirectoryInfo(dir);
            listFileInfo.Insert(index, fi);
            if (bModifyName)
            {
                // Once this handler returns, the list keeps the typed label. The owner window is
                // therefore asked to refresh whenever the real name differs.
                SendMessage(hwndMsg, WM_ADDITEMS_REFRESH, 0, 0);
            }

        }

        public void SetReceiveMsgWnd(IntPtr hwndReceiveMsg)
        {
            // Must be called before any rename by label edit needs a refresh; until then hwndMsg
            // is zero.
            this.hwndMsg = hwndReceiveMsg;
        }



    }
}
