/*
 * Reads a JPEG's pixel size and stored density by walking its marker segments, without decoding
 * the image. After checking the FF D8 start, it finds each next marker in turn. It takes the size
 * from a 0xC0 frame header and the density from a 0xE0 header, and it jumps past each segment by
 * its length field until the 0xDA scan start or the end of the file.
 */
using System;

using System.IO;


namespace oPhotoAlbum2
{
    class FastgetJpgSize
    {
        /// <summary>
        /// The return value holds flags: 1 when the 0xC0 size was read, 2 when the 0xE0 density was
        /// read, 3 for both. It is 0 for neither, for a missing file, or for a stream that does not
        /// start with FF D8. Only the 0xC0 frame type supplies a size.
        /// </summary>
        public static int getJpgSize(string FileName, out System.Drawing.Size JpgSize, out float Wpx, out float Hpx)
        {
            // The outputs are zeroed first, so every early return leaves them defined.
            JpgSize = new System.Drawing.Size(0, 0);
            Wpx = 0f;
            Hpx = 0f;

            int iResult = 0;
            if (!File.Exists(FileName.Trim())) return iResult;

            FileStream Fs = File.OpenRead(FileName);
            int Byte1 = Fs.ReadByte();
            int Byte2 = Fs.ReadByte();

            if (Byte1 != 0xFF || Byte2 != 0xD8)
            {
                Fs.Close();
                return iResult; //不是图像文件
            }

            long p = 0;
            do
            {
                do
                {
                    // ReadByte returns -1 at the end of the file, which ends the search. Any bytes
                    // other than 0xFF are skipped.
                    Byte1 = Fs.ReadByte();
                    if (Byte1 < 0)
                    {
                        Fs.Close();
                        return iResult;
                    }
                }
                while (Byte1 != 0xFF);
                // Repeated 0xFF bytes are fill before the marker code. If the end of the file is
                // hit here, -1 falls to the default case, whose length read fails and returns.
                do
                {
                    Byte2 = Fs.ReadByte();
                }
                while (Byte2 == 0xFF);

                p = Fs.Position;
                switch (Byte2)
                {
                    // These markers carry no length field, so p stays just past the marker and the
                    // search resumes from there.
                    case 0x00:
                    case 0x01:
                    case 0xD0:
                    case 0xD1:
                    case 0xD2:
                    case 0xD3:
                    case 0xD4:
                    case 0xD5:
                    case 0xD6:
                    case 0xD7: //无长度字段的标记
                        break;
                    case 0xC0: //获取尺寸
                        {
                            p = Fs.ReadByte() * 256;
                            int Lo = Fs.ReadByte();
                            if (p < 0 || Lo < 0)
                            {
                                Fs.Close();
                                return iResult;
                            }
                            // The position before the low length byte is taken, so p lands one
                            // byte before the segment end. The 0xFF search in the next pass walks
                            // on to the marker. E.g. length 17 read at offset 100 gives p = 101 +
                            // 17 - 2 = 116.
                            p = Fs.Position - 1 + p + Lo - 2;
                            // This skips the precision byte. Height comes before width, and both
                            // are big-endian, so bytes 01 E0 02 80 give a height of 480 and a
                            // width of 640.
                            Fs.ReadByte();
                            JpgSize.Height = Fs.ReadByte() * 256;
                            JpgSize.Height = JpgSize.Height + Fs.ReadByte();
                            JpgSize.Width = Fs.ReadByte() * 256;
                            JpgSize.Width = JpgSize.Width + Fs.ReadByte();
                            // A flag of 0 becomes 1 and 2 becomes 3. A later 0xC0 leaves the flags
                            // unchanged but still overwrites the size.
                            if (iResult != 0x1 && iResult < 3) iResult++;
                            break;
                        }
                    case 0xE0: //获取图片分辨率
                        {
                            p = Fs.ReadByte() * 256;
                            int Lo = Fs.ReadByte();
                            if (p < 0 || Lo < 0)
                            {
                                Fs.Close();
                                return iResult;
                            }
                            p = Fs.Position - 1 + p + Lo - 2;
                            // This skips five identifier bytes and two version bytes to reach the
                            // units byte, followed by the two big-endian density values.
                            Fs.Seek(5, SeekOrigin.Current);
                            Fs.Seek(2, SeekOrigin.Current);
                            int iBit = Fs.ReadByte();
                            Wpx = Fs.ReadByte() * 256;
                            Wpx = Wpx + Fs.ReadByte();
                            // Units 2 is scaled by 2.54, so 118 becomes 299.72. Other units keep
                            // the raw values.
                            if (iBit == 2) Wpx = (float)(Wpx * 2.54);
                            Hpx = Fs.ReadByte() * 256;
                            Hpx = Hpx + Fs.ReadByte();
                            if (iBit == 2) Hpx = (float)(Hpx * 2.54);
                            // A flag of 0 becomes 2 and 1 becomes 3, mirroring the 0xC0 flag.
                            if (iResult != 0x2 && iResult < 3) iResult = iResult + 2;
                            break;
                        }
                    default:
                        {
                            p = Fs.ReadByte() * 256;
                            int Lo = Fs.ReadByte();
                            if (p < 0 || Lo < 0)
                            {
                                Fs.Close();
                                return iResult;
                            }
                            p = Fs.Position - 1 + p + Lo - 2;
                            break;
                        }
                }
                // The walk stops when the next segment would start at or past the last byte of the
                // file.
                if (p + 1 >= Fs.Length)
                {
                    Fs.Close();
                    return iResult; //文件结束
                }
                // After this jump the loop exits if the segment just handled was the 0xDA scan
                // start.
                Fs.Position = p;
            }
            while (Byte2 != 0xDA); //遇到图像数据开始退出
            Fs.Close();
            return iResult;

        }
    }
}
