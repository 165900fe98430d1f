/*
 * Reads and writes survey data sets in two forms: a packed binary layout for SWT and SWM files,
 * built with BitConverter, and an XML layout for SWTX and SWMX files. ReadFile picks a reader by
 * EFileType, and every reader fills the caller's file info, settings, soil collection and point
 * list in place through ref parameters. The binary reader and the two binary savers walk the same
 * fixed sequence of blocks: header, job, hole, instrument, settings, soil layers, then per point
 * an instrument block, a point block and nine channels of samples. A change to any block width or
 * order must therefore be made on both sides. The binary savers first shift each channel's Data by
 * its MoveLRCounter and clear the counter, while the XML writer stores Data and the counters
 * unchanged. The SWTX readers divide many depths, times, speeds and intervals by 1000, whereas the
 * SWMX readers and the XML writer keep values unscaled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace WelsaRia
{
    /// <summary>
    /// Every member is static, and all data travels through parameters, so no call depends on an
    /// earlier call or on shared state. Each read or save opens and closes its own FileStream or
    /// builds its own XmlDocument.
    /// </summary>
    public static class CSWTDataReaderWrite
    {
        /// <summary>
        /// For SWT and SWM the result is ReadSWTFile's: false when the type tag or the counts are
        /// rejected, true once every point is read. The two XML readers report failure only by
        /// throwing, so for them the result is true whenever they return. Any other EFileType value
        /// reads nothing and still returns true. Points are added to the caller's list with
        /// List.Add after any entries it already holds.
        /// </summary>
        static public bool ReadFile(ref CSWTFileInfo fileInfo, ref CSWTSettingParam config,
            ref CSWTSoilData soils, ref List<CSWTPointData> points, string fileName, EFileType fileType) {
            bool res = true;
            if (fileType == EFileType.SWTX) {
                readSWTXFile(ref fileInfo, ref config, ref soils, ref points, fileName, fileType);
            } else if (fileType == EFileType.SWMX) {
                readSWMXFile(ref fileInfo, ref config, ref soils, ref points, fileName, fileType);
            } else if (fileType == EFileType.SWT || fileType == EFileType.SWM) {
                // SWT and SWM share one reader; fileType is passed on so that it can pick the text
                // encoding of the job block and decide whether each soil layer has the extra SWM
                // tail.
                res = ReadSWTFile(ref fileInfo, ref config, ref soils, ref points, fileName, fileType);
            }

            return res;
        }

        /// <summary>
        /// Reads the file strictly in order, block by block. Each fixed-size block is cleared, read
        /// into the shared scratch buffer and decoded from offset 0, with condata as the running
        /// cursor. fileInfo is filled from the header before any check, so a false result can still
        /// leave the header values in it. Nothing in config, soils or points is touched before both
        /// checks pass.
        /// </summary>
        static private bool ReadSWTFile(ref CSWTFileInfo fileInfo, ref CSWTSettingParam config,
            ref CSWTSoilData soils, ref List<CSWTPointData> points, string fileName, EFileType fileType)
        {
            bool res=false;
            // Every int and float in the layout takes four bytes, the sizes that
            // BitConverter.ToInt32 and BitConverter.ToSingle consume, and every cursor step below
            // relies on these two constants.
            int INT_LEN = 4, FLOAT_LEN = 4;
            int condata = 0;
            int flen = 0;
            // Other handles may read the file at the same time; FileShare.Read grants no write
            // sharing.
            FileStream fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            // One 256-byte scratch buffer serves every fixed block. The largest block read into it
            // is the 172-byte SWM soil tail, so every block fits.
            byte[] buf = new byte[256];
            // The header is 32 bytes: a 16-byte tag field followed by four ints for version, point
            // count, soil count and samples per channel.
            flen = 16 + 4 * INT_LEN;    //文件类型+版本号+测点数+土层数+一个测点中的采样点数
            System.Array.Clear(buf, 0, flen);
            fs.Read(buf, 0, flen);
            condata = 0;
            // The tag is decoded only up to its first zero byte, so a tag shorter than 16 bytes
            // and padded with zeros compares equal to the plain string.
            fileInfo.FileType = change2String(buf, 0, 16);
            condata += 16;
            // Only the "VELDADEX-SWT" tag is accepted. Any other tag returns before the rest of the
            // file is read.
            if (!fileInfo.FileType.Equals("VELDADEX-SWT"))
            {
                fs.Close();
                return res;
            }
            // The version matters later on: from 103 the settings block grows by four ints.
            fileInfo.FileVer = BitConverter.ToInt32(buf, condata);
            condata += INT_LEN;
            fileInfo.PointCount = BitConverter.ToInt32(buf, condata);
            condata += INT_LEN;
            fileInfo.SoilCount = BitConverter.ToInt32(buf, condata);
            condata += INT_LEN;
            fileInfo.SampleLen = BitConverter.ToInt32(buf, condata);
            condata += INT_LEN;
            // This runs before any allocation or loop that uses the counts. It rejects negative
            // counts and counts that could not fit in the file. The products are formed in long,
            // so a huge SampleLen cannot wrap around to a small or negative value. Example:
            // SampleLen 1000 gives 36,000 sample bytes per point plus 104 bytes of instrument and
            // point fields (5 ints and 21 floats). Ten points therefore need at least 361,040
            // bytes. The estimate leaves out the fixed blocks and the SWM soil tails, so it is a
            // lower bound on the real size.
            if (fileInfo.PointCount < 0 || fileInfo.SoilCount < 0 || fileInfo.SampleLen < 0
                || (long)fileInfo.SoilCount * (20 + 6 * FLOAT_LEN) > fs.Length
                || (long)fileInfo.SampleLen * FLOAT_LEN * 9 > fs.Length
                || fileInfo.PointCount * ((long)fileInfo.SampleLen * FLOAT_LEN * 9 + 5 * INT_LEN + 21 * FLOAT_LEN) > fs.Length)
            {
                fs.Close();
                return res;
            }

            // The job block is 107 bytes: three 32-byte text fields followed by an 11-byte time
            // field.
            flen = 97 + 10;
            System.Array.Clear(buf, 0, flen);
            fs.Read(buf, 0, flen);
            condata = 0;
            // SWM files store these four fields as UTF-8 and SWT files as GBK. In both cases each
            // field is read up to the first zero within its fixed width, so the cursor always
            // moves by the full width.
            if (fileType == EFileType.SWM)
            {
                config.JobInfo.PrjName = changeUTF2String(buf, condata, 32);
                condata += 32;
                config.JobInfo.TestCompany = changeUTF2String(buf, condata, 32);
                condata += 32;
                config.JobInfo.Tester = changeUTF2String(buf, condata, 32);
                condata += 32;
                config.JobInfo.TestTime = changeUTF2String(buf, condata, 11);
                condata += 11;
            }
            else if (fileType == EFileType.SWT)
            {
                config.JobInfo.PrjName = change2String(buf, condata, 32);
                condata += 32;
                config.JobInfo.TestCompany = change2String(buf, condata, 32);
                condata += 32;
                config.JobInfo.Tester = change2String(buf, condata, 32);
                condata += 32;
                config.JobInfo.TestTime = change2String(buf, condata, 11);
                condata += 11;
            }

            // The hole block is 85 bytes: a 20-byte hole number, three 11-byte time strings, then
            // eight floats. These strings are decoded as GBK for both file types.
            flen = 53 + 8 * FLOAT_LEN;
            System.Array.Clear(buf, 0, flen);
            fs.Read(buf, 0, flen);
            condata = 0;
            config.HoleInfo.HoleNum = change2String(buf, condata, 20);
            condata += 20;
            config.HoleInfo.DrillStartTime = change2String(buf, condata, 11);
            condata += 11;
            config.HoleInfo.DrillEndTime = change2String(buf, condata, 11);
            condata += 11;
            config.HoleInfo.WaterMeasureTime = change2String(buf, condata, 11);
            condata += 11;
            // The eight floats follow at offset 53, in the same order saveSWMFile and
            // SplitsaveSWMFile write them.
            config.HoleInfo.topElevation = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.HoleInfo.BottomElevation = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.HoleInfo.Depth = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.HoleInfo.StableWaterLevel = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.HoleInfo.XPos = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.HoleInfo.YPos = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.HoleInfo.D1 = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.HoleInfo.D2 = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;

            // The instrument block is 60 bytes: three ints, then Trigger, Zoom, LowPass and
            // HighPass for X, Y and Z in that order. The same layout is repeated at the start of
            // every point record.
            flen = 3 * INT_LEN + 12 * FLOAT_LEN;
            System.Array.Clear(buf, 0, flen);
            fs.Read(buf, 0, flen);
            condata = 0;
            config.InstInfo.TriggerSensorType = BitConverter.ToInt32(buf, condata);
            condata += INT_LEN;
            config.InstInfo.TriggerChn = BitConverter.ToInt32(buf, condata);
            condata += INT_LEN;
            config.InstInfo.TriggerLevel = BitConverter.ToInt32(buf, condata);
            condata += INT_LEN;
            config.InstInfo.X.Trigger = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.InstInfo.X.Zoom = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.InstInfo.X.LowPass = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.InstInfo.X.HighPass = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.InstInfo.Y.Trigger = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.InstInfo.Y.Zoom = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.InstInfo.Y.LowPass = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.InstInfo.Y.HighPass = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.InstInfo.Z.Trigger = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.InstInfo.Z.Zoom = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.InstInfo.Z.LowPass = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.InstInfo.Z.HighPass = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;

            // The settings block grows from 48 to 64 bytes at version 103, because SoilType and
            // three more ints follow MaxVelocity. Example: FileVer 102 gives 3 * 4 + 9 * 4 = 48
            // bytes; FileVer 103 gives 7 * 4 + 9 * 4 = 64 bytes.
            int num = 3;
            if (fileInfo.FileVer >= 103)
            {
                num = 7;
            }
            flen = num * INT_LEN + 9 * FLOAT_LEN;
            System.Array.Clear(buf, 0, flen);
            fs.Read(buf, 0, flen);
            condata = 0;
            // config.SoilCount is taken from this block, but the soil loop below is driven by the
            // header's fileInfo.SoilCount. The two counts are not compared.
            config.SoilCount = BitConverter.ToInt32(buf, condata);
            condata += INT_LEN;
            config.StartDepth = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.PointGap = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.TvsDistance = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.TvsHeight = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            // The field order is fixed: four floats after the first int, then two ints, then five
            // floats, matching the writers exactly.
            config.TestType = BitConverter.ToInt32(buf, condata);
            condata += INT_LEN;
            config.SampleLen = BitConverter.ToInt32(buf, condata);
            condata += INT_LEN;
            config.SwSampleInterval = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.SwDelay = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.PwSampleInterval = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.PwDelay = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            config.MaxVelocity = BitConverter.ToSingle(buf, condata);
            condata += FLOAT_LEN;
            // From version 103 the int after MaxVelocity is SoilType. The three ints after it are
            // passed over by advancing the cursor only, so their contents are ignored. Older files
            // leave config.SoilType as it was.
            if (fileInfo.FileVer >= 103)
            {
                config.SoilType = BitConverter.ToInt32(buf, condata);
                condata += INT_LEN;
                condata += INT_LEN;
                condata += INT_LEN;
                condata += INT_LEN;
            }

            // Each layer is a 44-byte record: a 20-byte GBK name and six floats. For SWM the
            // 172-byte tail follows each record directly, so the two reads must stay paired inside
            // this loop.
            for (int n = 0; n < fileInfo.SoilCount; n++)
            {//20+6*4
                int tmplen = 20 + 6 * FLOAT_LEN;
                System.Array.Clear(buf, 0, tmplen);
                fs.Read(buf, 0, tmplen);
                condata = 0;
                // A new CSoilLayer is created for each record, and the finished layer is handed to
                // soils.AppendSoil in file order.
                CSoilLayer soillayer = new CSoilLayer();
                soillayer.Param.Name = change2String(buf, condata, 20);
                condata += 20;
                // Start depth and end depth each carry a flag packed into the hundred-thousands.
                // The cast binds before the integer division, so the flag is the integer part
                // divided by 100000 and the depth is the remainder. Example: a stored 100012.5
                // gives (int)100012.5 / 100000 = 1 for IsCal and 100012.5 - 100000 = 12.5 for
                // StartDepth. A stored 12.5 gives flag 0 and depth 12.5.
                float packedDepth = BitConverter.ToSingle(buf, condata);
                soillayer.Param.IsCal = (int)packedDepth / 100000;
                soillayer.Param.StartDepth = packedDepth - soillayer.Param.IsCal * 100000;
                condata += FLOAT_LEN;
                // The end depth is split the same way, giving IsCustom and EndDepth. The savers
                // rebuild both packed values as depth + flag * 100000.
                packedDepth = BitConverter.ToSingle(buf, condata);
                soillayer.Param.IsCustom = (int)packedDepth / 100000;
                soillayer.Param.EndDepth = packedDepth - soillayer.Param.IsCustom * 100000;
                condata += FLOAT_LEN;
                soillayer.Param.Thick = BitConverter.ToSingle(buf, condata);
                condata += FLOAT_LEN;
                soillayer.Param.Capacity = BitConverter.ToSingle(buf, condata);
                condata += FLOAT_LEN;
                soillayer.Param.SwSpeed = BitConverter.ToSingle(buf, condata);
                condata += FLOAT_LEN;
                soillayer.Param.PwSpeed = BitConverter.ToSingle(buf, condata);
                condata += FLOAT_LEN;

                if (fileType == EFileType.SWM)
                {
                    // The SWM tail is 172 bytes: a 32-byte UTF-8 sketch file name, a 128-byte
                    // UTF-8 description, then three floats.
                    tmplen = 160 + 3 * FLOAT_LEN;
                    System.Array.Clear(buf, 0, tmplen);
                    fs.Read(buf, 0, tmplen);
                    condata = 0;
                    soillayer.SketchFilename = changeUTF2String(buf, condata, 32);
                    condata += 32;
                    soillayer.Desc = changeUTF2String(buf, condata, 128);
                    condata += 128;
                    soillayer.Ecoef = BitConverter.ToSingle(buf, condata);
                    condata += FLOAT_LEN;
                    soillayer.Gcoef = BitConverter.ToSingle(buf, condata);
                    condata += FLOAT_LEN;
                    soillayer.Vcoef = BitConverter.ToSingle(buf, condata);
                    condata += FLOAT_LEN;
                }

                soils.AppendSoil(soillayer);
            }


            // One sample buffer of SampleLen * 36 bytes is reused for every point. The size check
            // above has already limited SampleLen * 36 to the file length.
            byte[] fileBuf = new byte[fileInfo.SampleLen * FLOAT_LEN * 9];
            for (int n = 0; n < fileInfo.PointCount; n++)
            {
                // The sample loop below indexes SrcData and Data up to SampleLen in each of nine
                // channels. The point built here must therefore already hold nine lists of at
                // least that length.
                CSWTPointData point = new CSWTPointData(n, fileInfo.SampleLen);

                // The per-point instrument block has the same 60-byte layout as the global one and
                // fills point.InstParam instead of config.InstInfo.
                flen = 3 * INT_LEN + 12 * FLOAT_LEN;
                System.Array.Clear(buf, 0, flen);
                fs.Read(buf, 0, flen);
                condata = 0;
                point.InstParam.TriggerSensorType = BitConverter.ToInt32(buf, condata);
                condata += INT_LEN;
                point.InstParam.TriggerChn = BitConverter.ToInt32(buf, condata);
                condata += INT_LEN;
                point.InstParam.TriggerLevel = BitConverter.ToInt32(buf, condata);
                condata += INT_LEN;
                point.InstParam.X.Trigger = BitConverter.ToSingle(buf, condata);
                condata += FLOAT_LEN;
                point.InstParam.X.Zoom = BitConverter.ToSingle(buf, condata);
                condata += FLOAT_LEN;
                point.InstParam.X.LowPass = BitConverter.ToSingle(buf, condata);
                condata += FLOAT_LEN;
                point.InstParam.X.HighPass = BitConverter.ToSingle(buf, condata);
                condata += FLOAT_LEN;
                point.InstParam.Y.Trigger = BitConverter.ToSingle(buf, condata);
                condata += FLOAT_LEN;
                point.InstParam.Y.Zoom = BitConverter.ToSingle(buf, condata);
                condata += FLOAT_LEN;
                point.InstParam.Y.LowPass = BitConverter.ToSingle(buf, condata);
                condata += FLOAT_LEN;
                point.InstParam.Y.HighPass = BitConverter.ToSingle(buf, condata);
                condata += FLOAT_LEN;
                point.InstParam.Z.Trigger = BitConverter.ToSingle(buf, condata);
                condata += FLOAT_LEN;
                point.InstParam.Z.Zoom = BitConverter.ToSingle(buf, condata);
                condata += FLOAT_LEN;
                point.InstParam.Z.LowPass = BitConverter.ToSingle(buf, condata);
                condata += FLOAT_LEN;
                point.InstParam.Z.HighPass = BitConverter.ToSingle(buf, condata);
                condata += FLOAT_LEN;

                // The point block is 44 bytes: index and soil layer index as ints, then nine
                // floats. Its order must match the savers exactly.
                flen = 2 * INT_LEN + 9 * FLOAT_LEN;
                System.Array.Clear(buf, 0, flen);
                fs.Read(buf, 0, flen);
                condata = 0;
                // The index stored in the file replaces the position n that was given to the
                // constructor.
                point.Index = BitConverter.ToInt32(buf, condata);
                condata += INT_LEN;
                point.SoilLayerIndex = BitConverter.ToInt32(buf, condata);
                condata += INT_LEN;
                point.Depth = BitConverter.ToSingle(buf, condata);
                condata += FLOAT_LEN;
                point.SwTime = BitConverter.ToSingle(buf, condata);
                condata += FLOAT_LEN;
                point.SwAdjTime = BitConverter.ToSingle(buf, condata);
                // The stored SwAdjTime and SwSpeed are still read so that the cursor stays
                // aligned, but both are then set to 0F. A point loaded here therefore starts with
                // zero in these two fields, while PwAdjTime and PwSpeed keep their stored values.
                point.SwAdjTime = 0F;
                condata += FLOAT_LEN;
                point.SwDelayTime = BitConverter.ToSingle(buf, condata);
                condata += FLOAT_LEN;
                point.SwSpeed = BitConverter.ToSingle(buf, condata);
                point.SwSpeed = 0F;
                condata += FLOAT_LEN;
                point.PwTime = BitConverter.ToSingle(buf, condata);
                condata += FLOAT_LEN;
                point.PwAdjTime = BitConverter.ToSingle(buf, condata);
                condata += FLOAT_LEN;
                point.PwDelayTime = BitConverter.ToSingle(buf, condata);
                condata += FLOAT_LEN;
                point.PwSpeed = BitConverter.ToSingle(buf, condata);
                condata += FLOAT_LEN;

                //数据
                flen = 9 * FLOAT_LEN * fileInfo.SampleLen;
                // Samples are stored channel by channel: all SampleLen floats of channel 0, then
                // channel 1, and so on up to channel 8. Example: with SampleLen 1000, channel 2
                // starts at byte 8000 of this block.
                fs.Read(fileBuf, 0, flen);
                condata = 0;
                for (int ii = 0; ii < 9; ii++)
                {//9个通道
                    for (int jj = 0; jj < fileInfo.SampleLen; jj++)
                    {    //一个测点中的采样点数
                        float tmpFloat = BitConverter.ToSingle(fileBuf, condata);
                        // SrcData and Data get the same value. The binary savers shift only Data,
                        // so SrcData keeps the samples as read.
                        point.SrcData[ii][jj] = tmpFloat;
                        point.Data[ii][jj] = tmpFloat;  //modify 180930以前老的程序没有校正，现在使用中问题不大。
                        condata += FLOAT_LEN;
                    }
                }
                // A point is added only after all nine channels are filled, so the list never
                // holds a half-read point.
                points.Add(point);
            }

            res = true;
            fs.Close();
            return res;
        }

        /// <summary>
        /// 文件头信息，编码转string
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="offset"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        static private string change2String(byte[] buf, int offset, int len)
        {
            // Scans at most len bytes for a zero terminator and decodes only the bytes before it
            // as GBK. A field with three text bytes and zero padding yields those three bytes
            // decoded. A field with no zero is decoded over its full width, and a field whose
            // first byte is zero yields an empty string.
            int i;
            for (i = 0; i < len; i++)
            {
                if (buf[i + offset] == 0)
                {
                    break;
                }
            }
            return System.Text.Encoding.GetEncoding("GBK").GetString(buf, offset, i);
        }
        /// <summary>
        /// 文件头信息，编码转string
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="offset"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        static private string changeUTF2String(byte[] buf, int offset, int len)
        {
            // Uses the same terminator scan as change2String but decodes the bytes as UTF-8. It is
            // used for SWM job fields and for the SWM soil tail.
            int i;
            for (i = 0; i < len; i++)
            {
                if (buf[i + offset] == 0)
                {
                    break;
                }
            }
            return System.Text.Encoding.UTF8.GetString(buf, offset, i);
        }

        /// <summary>
        /// 保存数据文件
        /// </summary>
        /// <param name="fileInfo">文件描述信息</param>
        /// <param name="config">配置信息</param>
        /// <param name="soils">土层信息</param>
        /// <param name="points">保存的数组信息</param>
        /// <param name="fileName">保存的文件路径</param>
        /// <returns></returns>
        static public bool saveSWMFile(CSWTFileInfo fileInfo, ref CSWTSettingParam config,
            ref CSWTSoilData soils, ref List<CSWTPointData> points, string fileName)
        {
            // Writes the binary layout that ReadSWTFile reads, in the same block order and widths.
            // Header counts come from fileInfo, and the soil and point loops run
            // fileInfo.SoilCount and fileInfo.PointCount times. soils.Data and points must
            // therefore hold at least that many entries. Each block is cleared, filled at a
            // running offset and written whole, so bytes not filled stay zero. The method returns
            // true whenever it finishes; failures surface as exceptions.
            int INT_LEN = 4, FLOAT_LEN = 4;
            int condata = 0;
            int copyLen = 0;
            int flen = 0;
            FileStream fs = File.Open(fileName, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Write);
            byte[] buf = new byte[256];
            flen = 16 + 4 * INT_LEN;    //文件类型+版本号+测点数+土层数+一个测点中的采样点数
            System.Array.Clear(buf, 0, flen);
            // At most 15 ASCII bytes of the tag are copied, so the 16th byte stays zero. That zero
            // is the terminator change2String looks for when the tag is read back.
            byte[] bufTmp = System.Text.Encoding.ASCII.GetBytes(fileInfo.FileType);
            copyLen = Math.Min(15, bufTmp.Length);
            Array.Copy(bufTmp, 0, buf, condata, copyLen);
            condata += 16;
            // Version, point count, soil count and SampleLen follow at offsets 16, 20, 24 and 28,
            // as the reader expects.
            bufTmp = BitConverter.GetBytes(fileInfo.FileVer);
            Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
            condata += INT_LEN;
            bufTmp = BitConverter.GetBytes(fileInfo.PointCount);
            Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
            condata += INT_LEN;
            bufTmp = BitConverter.GetBytes(fileInfo.SoilCount);
            Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
            condata += INT_LEN;
            bufTmp = BitConverter.GetBytes(fileInfo.SampleLen);
            Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
            condata += INT_LEN;
            fs.Write(buf, 0, flen);

            // Text fields are cut to one byte less than their width (31 of 32, and 10 of 11),
            // which keeps a zero terminator in each field. Project, company and tester are written
            // as UTF-8, the form that the SWM branch of ReadSWTFile decodes; the time is written
            // as ASCII.
            flen = 107;
            System.Array.Clear(buf, 0, flen);
            condata = 0;
            bufTmp = System.Text.Encoding.UTF8.GetBytes(config.JobInfo.PrjName);
            copyLen = Math.Min(31, bufTmp.Length);
            Array.Copy(bufTmp, 0, buf, condata, copyLen);
            condata += 32;
            bufTmp = System.Text.Encoding.UTF8.GetBytes(config.JobInfo.TestCompany);
            copyLen = Math.Min(31, bufTmp.Length);
            Array.Copy(bufTmp, 0, buf, condata, copyLen);
            condata += 32;
            bufTmp = System.Text.Encoding.UTF8.GetBytes(config.JobInfo.Tester);
            copyLen = Math.Min(31, bufTmp.Length);
            Array.Copy(bufTmp, 0, buf, condata, copyLen);
            condata += 32;
            bufTmp = System.Text.Encoding.ASCII.GetBytes(config.JobInfo.TestTime);
            copyLen = Math.Min(10, bufTmp.Length);
            Array.Copy(bufTmp, 0, buf, condata, copyLen);
            condata += 11;
            fs.Write(buf, 0, flen);

            // The hole block is 85 bytes. The four strings are encoded as ASCII, where
            // Encoding.ASCII turns any character outside ASCII into '?'. They are cut to 19 and 10
            // bytes, then the eight floats follow in reader order.
            flen = 53 + 8 * FLOAT_LEN;
            System.Array.Clear(buf, 0, flen);
            condata = 0;
            bufTmp = System.Text.Encoding.ASCII.GetBytes(config.HoleInfo.HoleNum);
            copyLen = Math.Min(19, bufTmp.Length);
            Array.Copy(bufTmp, 0, buf, condata, copyLen);
            condata += 20;
            bufTmp = System.Text.Encoding.ASCII.GetBytes(config.HoleInfo.DrillStartTime);
            copyLen = Math.Min(10, bufTmp.Length);
            Array.Copy(bufTmp, 0, buf, condata, copyLen);
            condata += 11;
            bufTmp = System.Text.Encoding.ASCII.GetBytes(config.HoleInfo.DrillEndTime);
            copyLen = Math.Min(10, bufTmp.Length);
            Array.Copy(bufTmp, 0, buf, condata, copyLen);
            condata += 11;
            bufTmp = System.Text.Encoding.ASCII.GetBytes(config.HoleInfo.WaterMeasureTime);
            copyLen = Math.Min(10, bufTmp.Length);
            Array.Copy(bufTmp, 0, buf, condata, copyLen);
            condata += 11;
            bufTmp = BitConverter.GetBytes(config.HoleInfo.topElevation);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.HoleInfo.BottomElevation);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.HoleInfo.Depth);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.HoleInfo.StableWaterLevel);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.HoleInfo.XPos);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.HoleInfo.YPos);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.HoleInfo.D1);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.HoleInfo.D2);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            fs.Write(buf, 0, flen);

            // The global instrument block is 60 bytes: three ints, then four floats each for X, Y
            // and Z.
            flen = 3 * INT_LEN + 12 * FLOAT_LEN;
            System.Array.Clear(buf, 0, flen);
            condata = 0;
            bufTmp = BitConverter.GetBytes(config.InstInfo.TriggerSensorType);
            Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
            condata += INT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.TriggerChn);
            Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
            condata += INT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.TriggerLevel);
            Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
            condata += INT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.X.Trigger);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.X.Zoom);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.X.LowPass);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.X.HighPass);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.Y.Trigger);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.Y.Zoom);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.Y.LowPass);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.Y.HighPass);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.Z.Trigger);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.Z.Zoom);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.Z.LowPass);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.Z.HighPass);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            fs.Write(buf, 0, flen);

            // This settings block has 3 ints and 9 floats (48 bytes), and from version 103 four
            // more ints (SoilType plus three unused, 64 bytes), the layout ReadSWTFile expects.
            flen = (fileInfo.FileVer >= 103 ? 7 : 3) * INT_LEN + 9 * FLOAT_LEN;
            System.Array.Clear(buf, 0, flen);
            condata = 0;
            // The layer count written here is fileInfo.SoilCount, not config.SoilCount, so it
            // always equals the number of layer records that follow.
            bufTmp = BitConverter.GetBytes(fileInfo.SoilCount);
            Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
            condata += INT_LEN;
            bufTmp = BitConverter.GetBytes(config.StartDepth);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.PointGap);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.TvsDistance);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.TvsHeight);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.TestType);
            Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
            condata += INT_LEN;
            // This block's SampleLen comes from config; the header's SampleLen comes from
            // fileInfo, and that one decides how many samples are written per channel.
            bufTmp = BitConverter.GetBytes(config.SampleLen);
            Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
            condata += INT_LEN;
            bufTmp = BitConverter.GetBytes(config.SwSampleInterval);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.SwDelay);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.PwSampleInterval);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.PwDelay);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.MaxVelocity);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            // SoilType is always copied into the buffer at offset 48, right after MaxVelocity. For
            // versions below 103 flen is 48, so SoilType is left out of the write. From 103 it
            // fills the first extra int, and the three ints after it stay zero from the Clear.
            Array.Copy(BitConverter.GetBytes(config.SoilType), 0, buf, condata, INT_LEN);
            fs.Write(buf, 0, flen);

            //写入土层信息 20字节名称 4字节起始深度 4字节结束深度 4字节厚度 4字节承载力 4字节S速度 4字节P速度
            for (int n = 0; n < fileInfo.SoilCount; n++)
            {
                // Each layer is written as the 44-byte record the reader expects. The name is
                // encoded as GBK and cut to 19 bytes, so its terminator survives.
                int tmplen = 20 + 6 * FLOAT_LEN;
                System.Array.Clear(buf, 0, tmplen);
                CSoilLayer soillayer = soils.Data[n];
                condata = 0;
                bufTmp = System.Text.Encoding.GetEncoding("GBK").GetBytes(soillayer.Param.Name);
                copyLen = Math.Min(19, bufTmp.Length);
                Array.Copy(bufTmp, 0, buf, condata, copyLen);
                condata += 20;
                // Start and end depth are packed with their flags, the inverse of the reader's
                // split. Example: StartDepth 12.5 with IsCal 1 is stored as 100012.5, and the
                // reader gets back flag 1 and depth 12.5. The split recovers both values only
                // while the depth stays below 100000 and the flag is a small non-negative integer.
                bufTmp = BitConverter.GetBytes(soillayer.Param.StartDepth + soillayer.Param.IsCal * 100000);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(soillayer.Param.EndDepth + soillayer.Param.IsCustom * 100000);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(soillayer.Param.Thick);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(soillayer.Param.Capacity);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;                    //承载力
                bufTmp = BitConverter.GetBytes(soillayer.Param.SwSpeed);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(soillayer.Param.PwSpeed);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                fs.Write(buf, 0, tmplen);
                // The last three characters of the file name decide whether the 172-byte tail
                // follows. They are upper-cased and compared with the enum name "SWM", so
                // "data.swm" gets the tail and "data.swt" does not.
                string fileExt = fileName.Substring(fileName.Length - 3, 3).ToUpper();
                if (fileExt.Equals(EFileType.SWM.ToString()))
                {
                    tmplen = 160 + 3 * FLOAT_LEN;
                    System.Array.Clear(buf, 0, tmplen);
                    condata = 0;
                    // The sketch name and the description are encoded as UTF-8 and cut to 31 and
                    // 127 bytes, so each keeps a zero terminator. The three floats follow at
                    // offsets 160, 164 and 168.
                    bufTmp = System.Text.Encoding.UTF8.GetBytes(soillayer.SketchFilename);
                    copyLen = Math.Min(31, bufTmp.Length);
                    Array.Copy(bufTmp, 0, buf, condata, copyLen);
                    condata += 32;
                    bufTmp = System.Text.Encoding.UTF8.GetBytes(soillayer.Desc);
                    copyLen = Math.Min(127, bufTmp.Length);
                    Array.Copy(bufTmp, 0, buf, condata, copyLen);
                    condata += 128;
                    bufTmp = BitConverter.GetBytes(soillayer.Ecoef);
                    Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                    condata += FLOAT_LEN;
                    bufTmp = BitConverter.GetBytes(soillayer.Gcoef);
                    Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                    condata += FLOAT_LEN;
                    bufTmp = BitConverter.GetBytes(soillayer.Vcoef);
                    Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                    condata += FLOAT_LEN;
                    fs.Write(buf, 0, tmplen);
                }
            }

            // One buffer of SampleLen * 36 bytes serves every point. All nine channel slices are
            // rewritten for each point, so nothing is carried over from the previous point.
            byte[] fileBuf = new byte[fileInfo.SampleLen * FLOAT_LEN * 9];
            for (int ll = 0; ll < fileInfo.PointCount; ll++)
            {

                flen = 3 * INT_LEN + 12 * FLOAT_LEN;
                System.Array.Clear(buf, 0, flen);
                // Points are written in list order, one record per index, up to
                // fileInfo.PointCount.
                CSWTPointData point = points[ll];
                condata = 0;
                bufTmp = BitConverter.GetBytes(point.InstParam.TriggerSensorType);
                Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
                condata += INT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.TriggerChn);
                Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
                condata += INT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.TriggerLevel);
                Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
                condata += INT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.X.Trigger);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.X.Zoom);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.X.LowPass);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.X.HighPass);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.Y.Trigger);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.Y.Zoom);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.Y.LowPass);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.Y.HighPass);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.Z.Trigger);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.Z.Zoom);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.Z.LowPass);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.Z.HighPass);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                fs.Write(buf, 0, flen);


                // The 44-byte point block is written in the order the reader expects. On reading,
                // SwAdjTime and SwSpeed are replaced by zero, whatever is stored here.
                flen = 2 * INT_LEN + 9 * FLOAT_LEN;
                System.Array.Clear(buf, 0, flen);
                condata = 0;
                bufTmp = BitConverter.GetBytes(point.Index);
                Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
                condata += INT_LEN;
                bufTmp = BitConverter.GetBytes(point.SoilLayerIndex);
                Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
                condata += INT_LEN;
                bufTmp = BitConverter.GetBytes(point.Depth);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.SwTime);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.SwAdjTime);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.SwDelayTime);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.SwSpeed);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.PwTime);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.PwAdjTime);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.PwDelayTime);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.PwSpeed);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                fs.Write(buf, 0, flen);

                //数据处理
                flen = 9 * FLOAT_LEN * fileInfo.SampleLen;
                condata = 0;
                for (int ii = 0; ii < 9; ii++)
                {
                    //数据偏移
                    int r = 0;
                    // The saved offset turns into a whole number of samples, r. Channels 0 to 5
                    // divide their MoveLRCounter by SwSampleInterval, and channels 6 to 8 divide
                    // by PwSampleInterval. Math.Round uses banker's rounding by default, so a
                    // ratio of 2.5 gives 2 and 3.5 gives 4. Example: a counter of 0.3 with an
                    // interval of 0.1 gives r = 3.
                    if (ii < 6)
                    {
                        r = (int)Math.Round((point.MoveLRCounter[ii]) / config.SwSampleInterval);
                    }
                    else
                    {
                        r = (int)Math.Round((point.MoveLRCounter[ii]) / config.PwSampleInterval);
                    }
                    List<float> list = new List<float>();
                    // |r| zeros are built once and used to pad whichever end the shift empties.
                    for (int i = 0; i < Math.Abs(r); i++)
                    {
                        list.Add(0.0F);
                    }
                    // A positive r delays the channel: r zeros go in front and the last r samples
                    // are dropped. A negative r advances it: |r| zeros are appended and the first
                    // |r| samples are removed. Either way the list keeps its length, and neither
                    // RemoveRange call can go out of range. Example: r = 2 on [a,b,c,d] gives
                    // [0,0,a,b], and r = -1 gives [b,c,d,0].
                    if (r > 0)
                    {
                        point.Data[ii].InsertRange(0, list);
                        point.Data[ii].RemoveRange(point.Data[ii].Count - r, r);
                    }
                    else if (r < 0)
                    {
                        point.Data[ii].AddRange(list);
                        point.Data[ii].RemoveRange(0, -r);
                    }
                    // The counter is cleared once its shift has gone into Data, so saving the same
                    // points again does not shift them a second time. The shifted Data stays in
                    // memory after the save, and SrcData is not touched.
                    point.MoveLRCounter[ii] = 0;
                    // Exactly SampleLen values of each channel are written, at the offsets the
                    // reader uses. Each Data list must therefore hold at least SampleLen values.
                    for (int jj = 0; jj < fileInfo.SampleLen; jj++)
                    {    //一个测点中的采样点数
                        bufTmp = BitConverter.GetBytes(point.Data[ii][jj]);
                        Array.Copy(bufTmp, 0, fileBuf, condata, FLOAT_LEN);
                        condata += FLOAT_LEN;
                    }
                }

                // One write per point covers all nine channels, 36 * SampleLen bytes in total.
                fs.Write(fileBuf, 0, flen);

            }
            
            fs.Close();
            return true;
        }
        /// <summary>
        /// Writes the full header, job, hole, instrument and soil sections like saveSWMFile,
        /// followed by a single point. Only its given channel is shifted and copied into
        /// the sample buffer.
        /// </summary>
        static public bool SplitsaveSWMFile(CSWTFileInfo fileInfo, ref CSWTSettingParam config,
            ref CSWTSoilData soils, ref List<CSWTPointData> points, string fileName,int pointIndex,int channel)
        {
            // The header written below declares one point. The fixed blocks and the soil records
            // are built the same way as in saveSWMFile, with the differences noted below. channel
            // must lie between 0 and 8, because it indexes MoveLRCounter and Data and selects a
            // slice of the nine-channel block.
            int INT_LEN = 4, FLOAT_LEN = 4;
            int condata = 0;
            int copyLen = 0;
            int flen = 0;
            FileStream fs = File.Open(fileName, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Write);
            byte[] buf = new byte[256];
            flen = 16 + 4 * INT_LEN;    //文件类型+版本号+测点数+土层数+一个测点中的采样点数
            System.Array.Clear(buf, 0, flen);
            byte[] bufTmp = System.Text.Encoding.ASCII.GetBytes(fileInfo.FileType);
            copyLen = Math.Min(15, bufTmp.Length);
            Array.Copy(bufTmp, 0, buf, condata, copyLen);
            condata += 16;
            bufTmp = BitConverter.GetBytes(fileInfo.FileVer);
            Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
            condata += INT_LEN;
            bufTmp = BitConverter.GetBytes(1);    // 分段文件只含一个测点
            Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
            condata += INT_LEN;
            bufTmp = BitConverter.GetBytes(fileInfo.SoilCount);
            Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
            condata += INT_LEN;
            bufTmp = BitConverter.GetBytes(fileInfo.SampleLen);
            Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
            condata += INT_LEN;
            fs.Write(buf, 0, flen);

            flen = 107;
            System.Array.Clear(buf, 0, flen);
            condata = 0;
            // Here the three job text fields are encoded as GBK, each cut to 31 bytes; saveSWMFile
            // encodes the same fields as UTF-8.
            bufTmp = System.Text.Encoding.GetEncoding("GBK").GetBytes(config.JobInfo.PrjName);
            copyLen = Math.Min(31, bufTmp.Length);
            Array.Copy(bufTmp, 0, buf, condata, copyLen);
            condata += 32;
            bufTmp = System.Text.Encoding.GetEncoding("GBK").GetBytes(config.JobInfo.TestCompany);
            copyLen = Math.Min(31, bufTmp.Length);
            Array.Copy(bufTmp, 0, buf, condata, copyLen);
            condata += 32;
            bufTmp = System.Text.Encoding.GetEncoding("GBK").GetBytes(config.JobInfo.Tester);
            copyLen = Math.Min(31, bufTmp.Length);
            Array.Copy(bufTmp, 0, buf, condata, copyLen);
            condata += 32;
            bufTmp = System.Text.Encoding.ASCII.GetBytes(config.JobInfo.TestTime);
            copyLen = Math.Min(10, bufTmp.Length);
            Array.Copy(bufTmp, 0, buf, condata, copyLen);
            condata += 11;
            fs.Write(buf, 0, flen);

            flen = 53 + 8 * FLOAT_LEN;
            System.Array.Clear(buf, 0, flen);
            condata = 0;
            // The hole strings use ASCII with the same widths as saveSWMFile, so this block is 85
            // bytes as well.
            bufTmp = System.Text.Encoding.ASCII.GetBytes(config.HoleInfo.HoleNum);
            copyLen = Math.Min(19, bufTmp.Length);
            Array.Copy(bufTmp, 0, buf, condata, copyLen);
            condata += 20;
            bufTmp = System.Text.Encoding.ASCII.GetBytes(config.HoleInfo.DrillStartTime);
            copyLen = Math.Min(10, bufTmp.Length);
            Array.Copy(bufTmp, 0, buf, condata, copyLen);
            condata += 11;
            bufTmp = System.Text.Encoding.ASCII.GetBytes(config.HoleInfo.DrillEndTime);
            copyLen = Math.Min(10, bufTmp.Length);
            Array.Copy(bufTmp, 0, buf, condata, copyLen);
            condata += 11;
            bufTmp = System.Text.Encoding.ASCII.GetBytes(config.HoleInfo.WaterMeasureTime);
            copyLen = Math.Min(10, bufTmp.Length);
            Array.Copy(bufTmp, 0, buf, condata, copyLen);
            condata += 11;
            bufTmp = BitConverter.GetBytes(config.HoleInfo.topElevation);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.HoleInfo.BottomElevation);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.HoleInfo.Depth);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.HoleInfo.StableWaterLevel);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.HoleInfo.XPos);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.HoleInfo.YPos);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.HoleInfo.D1);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.HoleInfo.D2);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            fs.Write(buf, 0, flen);

            flen = 3 * INT_LEN + 12 * FLOAT_LEN;
            System.Array.Clear(buf, 0, flen);
            condata = 0;
            bufTmp = BitConverter.GetBytes(config.InstInfo.TriggerSensorType);
            Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
            condata += INT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.TriggerChn);
            Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
            condata += INT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.TriggerLevel);
            Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
            condata += INT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.X.Trigger);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.X.Zoom);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.X.LowPass);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.X.HighPass);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.Y.Trigger);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.Y.Zoom);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.Y.LowPass);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.Y.HighPass);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.Z.Trigger);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.Z.Zoom);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.Z.LowPass);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.InstInfo.Z.HighPass);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            fs.Write(buf, 0, flen);

            flen = (fileInfo.FileVer >= 103 ? 7 : 3) * INT_LEN + 9 * FLOAT_LEN;    // 103 版起多 SoilType 与 3 个保留字
            System.Array.Clear(buf, 0, flen);
            condata = 0;
            // As in saveSWMFile, the written soil count is fileInfo.SoilCount, the number of layer
            // records that follow.
            bufTmp = BitConverter.GetBytes(fileInfo.SoilCount);
            Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
            condata += INT_LEN;
            bufTmp = BitConverter.GetBytes(config.StartDepth);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.PointGap);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.TvsDistance);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.TvsHeight);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.TestType);
            Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
            condata += INT_LEN;
            bufTmp = BitConverter.GetBytes(config.SampleLen);
            Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
            condata += INT_LEN;
            bufTmp = BitConverter.GetBytes(config.SwSampleInterval);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.SwDelay);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.PwSampleInterval);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.PwDelay);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            bufTmp = BitConverter.GetBytes(config.MaxVelocity);
            Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
            condata += FLOAT_LEN;
            // SoilType goes to offset 48. It reaches the file only when the version is 103 or
            // later, because otherwise flen stops at 48.
            Array.Copy(BitConverter.GetBytes(config.SoilType), 0, buf, condata, INT_LEN);
            fs.Write(buf, 0, flen);

            //写入土层信息 20字节名称 4字节起始深度 4字节结束深度 4字节厚度 4字节承载力 4字节S速度 4字节P速度
            for (int n = 0; n < fileInfo.SoilCount; n++)
            {
                // Each layer record is the same 44-byte GBK-named record with packed depth flags
                // that saveSWMFile writes.
                int tmplen = 20 + 6 * FLOAT_LEN;
                System.Array.Clear(buf, 0, tmplen);
                CSoilLayer soillayer = soils.Data[n];
                condata = 0;
                bufTmp = System.Text.Encoding.GetEncoding("GBK").GetBytes(soillayer.Param.Name);
                copyLen = Math.Min(19, bufTmp.Length);
                Array.Copy(bufTmp, 0, buf, condata, copyLen);
                condata += 20;
                bufTmp = BitConverter.GetBytes(soillayer.Param.StartDepth + soillayer.Param.IsCal * 100000);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(soillayer.Param.EndDepth + soillayer.Param.IsCustom * 100000);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(soillayer.Param.Thick);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(soillayer.Param.Capacity);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;                    //承载力
                bufTmp = BitConverter.GetBytes(soillayer.Param.SwSpeed);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(soillayer.Param.PwSpeed);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                fs.Write(buf, 0, tmplen);
                string fileExt = fileName.Substring(fileName.Length - 4, 4).ToUpper();
                if (fileExt.Equals(EFileType.SWM.ToString()))
                {
                    tmplen = 160 + 3 * FLOAT_LEN;
                    System.Array.Clear(buf, 0, tmplen);
                    condata = 0;
                    bufTmp = System.Text.Encoding.UTF8.GetBytes(soillayer.SketchFilename);
                    copyLen = Math.Min(31, bufTmp.Length);
                    Array.Copy(bufTmp, 0, buf, condata, copyLen);
                    condata += 32;
                    bufTmp = System.Text.Encoding.UTF8.GetBytes(soillayer.Desc);
                    copyLen = Math.Min(127, bufTmp.Length);
                    Array.Copy(bufTmp, 0, buf, condata, copyLen);
                    condata += 128;
                    bufTmp = BitConverter.GetBytes(soillayer.Ecoef);
                    Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                    condata += FLOAT_LEN;
                    bufTmp = BitConverter.GetBytes(soillayer.Gcoef);
                    Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                    condata += FLOAT_LEN;
                    bufTmp = BitConverter.GetBytes(soillayer.Vcoef);
                    Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                    condata += FLOAT_LEN;
                    fs.Write(buf, 0, tmplen);
                }
            }

            // A freshly allocated buffer starts as all zeros. Only the chosen channel's slice is
            // filled, so the other eight channels are written as zeros.
            byte[] fileBuf = new byte[fileInfo.SampleLen * FLOAT_LEN * 9];
            
                // The chosen point's own instrument block comes first, as in a full save.
                flen = 3 * INT_LEN + 12 * FLOAT_LEN;
                System.Array.Clear(buf, 0, flen);
                // Only one point is written here, picked by pointIndex, and the header gives 1 as its
                // point count.
                CSWTPointData point = points[pointIndex];
                condata = 0;
                bufTmp = BitConverter.GetBytes(point.InstParam.TriggerSensorType);
                Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
                condata += INT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.TriggerChn);
                Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
                condata += INT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.TriggerLevel);
                Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
                condata += INT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.X.Trigger);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.X.Zoom);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.X.LowPass);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.X.HighPass);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.Y.Trigger);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.Y.Zoom);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.Y.LowPass);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.Y.HighPass);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.Z.Trigger);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.Z.Zoom);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.Z.LowPass);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.InstParam.Z.HighPass);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                fs.Write(buf, 0, flen);


                // The point block is copied from the chosen point unchanged, so point.Index keeps
                // its original value even though the file holds a single point.
                flen = 2 * INT_LEN + 9 * FLOAT_LEN;
                System.Array.Clear(buf, 0, flen);
                condata = 0;
                bufTmp = BitConverter.GetBytes(point.Index);
                Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
                condata += INT_LEN;
                bufTmp = BitConverter.GetBytes(point.SoilLayerIndex);
                Array.Copy(bufTmp, 0, buf, condata, INT_LEN);
                condata += INT_LEN;
                bufTmp = BitConverter.GetBytes(point.Depth);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.SwTime);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.SwAdjTime);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.SwDelayTime);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.SwSpeed);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.PwTime);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.PwAdjTime);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.PwDelayTime);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                bufTmp = BitConverter.GetBytes(point.PwSpeed);
                Array.Copy(bufTmp, 0, buf, condata, FLOAT_LEN);
                condata += FLOAT_LEN;
                fs.Write(buf, 0, flen);

                //数据处理
                flen = 9 * FLOAT_LEN * fileInfo.SampleLen;
			    // The cursor starts at the chosen channel's slice, where ReadSWTFile expects that
			    // channel. Example: channel 7 with SampleLen 1000 starts at 7 * 1000 * 4 = 28000
			    // bytes.
			    condata = 0 + channel * fileInfo.SampleLen * FLOAT_LEN;
                
                
                    //数据偏移
                    int r = 0;
                    // As in the full save, channels below 6 use SwSampleInterval and the others
                    // use PwSampleInterval.
                    if (channel < 6)
                    {
                        // Shifts only the single channel asked for, with the same zero-fill
                        // rule as the full save. Its counter is cleared afterwards, so the shift
                        // is applied once.
                        r = (int)Math.Round((point.MoveLRCounter[channel]) / config.SwSampleInterval);
                    }
                    else
                    {
                        r = (int)Math.Round((point.MoveLRCounter[channel]) / config.PwSampleInterval);
                    }
                    List<float> list = new List<float>();
                    for (int i = 0; i < Math.Abs(r); i++)
                    {
                        list.Add(0.0F);
                    }
                    // Same padding rule as in saveSWMFile: the list keeps its length and the shift
                    // stays in the point's Data after this call.
                    if (r > 0)
                    {
                        point.Data[channel].InsertRange(0, list);
                        point.Data[channel].RemoveRange(point.Data[channel].Count - r, r);
                    }
                    else if (r < 0)
                    {
                        point.Data[channel].AddRange(list);
                        point.Data[channel].RemoveRange(0, -r);
                    }
                    point.MoveLRCounter[channel] = 0;
                    // SampleLen values of the chosen channel fill its slice; the chosen Data list
                    // must hold at least that many values.
                    for (int jj = 0; jj < fileInfo.SampleLen; jj++)
                    {    //一个测点中的采样点数
                        bufTmp = BitConverter.GetBytes(point.Data[channel][jj]);
                        Array.Copy(bufTmp, 0, fileBuf, condata, FLOAT_LEN);
                        condata += FLOAT_LEN;
                    }
                

                // The whole nine-channel block is written, so the file has the same layout and
                // size as a one-point file from saveSWMFile.
                fs.Write(fileBuf, 0, flen);

            fs.Close();
            return true;
        }

        static private void readSWTXFile(ref CSWTFileInfo fileInfo, ref CSWTSettingParam config,
            ref CSWTSoilData soils, ref List<CSWTPointData> points, string fileName,EFileType fileType)
        {
            // Loads the whole XML document, then hands the fileInfo, jobCfg, soils and points
            // children of the swt root to their readers in that order. A load or parse error
            // reaches ReadFile's caller as an exception. So does a missing section, because its
            // null node is dereferenced in the reader it is passed to.
            try
            {

                XmlDocument document = new XmlDocument();
                // With XmlResolver set to null, the loader does not resolve external resources
                // named in the file, such as external DTDs or entities.
                document.XmlResolver = null;
                document.Load(fileName);

                // Only a root element named swt matches. A file with any other root gives null
                // here, and the next line throws.
                XmlNode root = document.SelectSingleNode("swt");

                XmlNode fileInfoNode = root.SelectSingleNode("fileInfo");    //文件基本信息
                ReadFileInfo(ref fileInfo, fileInfoNode);

                XmlNode jobCfgNode = root.SelectSingleNode("jobCfg");        //任务配置信息
                ReadJobCfg(ref config, jobCfgNode);

                XmlNode soilsNode = root.SelectSingleNode("soils");          //土层信息
                // fileType is passed on unchanged; ReadSoil uses it to decide whether the
                // SWMX-only soil fields are read.
                ReadSoils(ref soils, soilsNode, fileType);

                XmlNode pointsNode = root.SelectSingleNode("points");        //测点数据信息
                ReadPoints(ref points, pointsNode);
                
            }
            catch (Exception ee)
            {
                throw ee;
            }

        }

        static private void ReadFileInfo(ref CSWTFileInfo cswtFileInfo, XmlNode fileInfoNode)
        {
            // Each field falls back to an empty string or to 0 when its element is missing or not
            // a valid integer. fileVer is the exception: it is parsed strictly and throws on bad
            // text.
            int intValue;
            XmlElement xmlText;
            xmlText = (XmlElement)fileInfoNode.SelectSingleNode("fileType");
            cswtFileInfo.FileType = (xmlText != null) ? xmlText.InnerText : "";
            xmlText = (XmlElement)fileInfoNode.SelectSingleNode("fileVer");
            // fileVer is hexadecimal, matching the "0x{0:X8}" form WriteFileInfo produces;
            // Convert.ToInt32 with base 16 accepts the 0x prefix. Example: "0x00000067" gives 103.
            cswtFileInfo.FileVer = (xmlText != null && xmlText.InnerText != "") ? Convert.ToInt32(xmlText.InnerText,16) : 0;
            xmlText = (XmlElement)fileInfoNode.SelectSingleNode("pointCount");
            cswtFileInfo.PointCount = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 0;
            xmlText = (XmlElement)fileInfoNode.SelectSingleNode("soilCount");
            cswtFileInfo.SoilCount = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 0;
            xmlText = (XmlElement)fileInfoNode.SelectSingleNode("sampleLen");
            cswtFileInfo.SampleLen = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 0;
        }

        /// <summary>
        /// 任务配置信息
        /// </summary>
        /// <param name="cswtSettingParam"></param>
        /// <param name="jobCfgNode"></param>
        static private void ReadJobCfg(ref CSWTSettingParam cswtSettingParam, XmlNode jobCfgNode)
        {
            // The three nested sections are read first, then the scalar settings. In this SWTX
            // variant, startDepth, pointGap, tvsDistance, tvsHeight and both sample intervals are
            // divided by 1000, while the two delays and maxVelocity are kept as written. A missing
            // or unparsable value becomes 0, except soilType, which falls back to 1.
            int intValue;
            float floatValue;
            XmlNode prjNode = jobCfgNode.SelectSingleNode("prjCfg");       //工程配置信息
            // prjCfg, holeCfg and devCfg must all be present, because each reader dereferences the
            // node it receives.
            ReadPrjCfg(ref cswtSettingParam.JobInfo, prjNode);

            XmlNode holeNode = jobCfgNode.SelectSingleNode("holeCfg");     //钻孔配置信息
            ReadHoleCfg(ref cswtSettingParam.HoleInfo, holeNode);

            XmlNode devNode = jobCfgNode.SelectSingleNode("devCfg");       //仪器配置信息
            ReadDevCfg(ref cswtSettingParam.InstInfo, devNode);

            XmlElement xmlText;
            xmlText = (XmlElement)jobCfgNode.SelectSingleNode("startDepth");
            // startDepth is parsed as an int, so text with a decimal point fails TryParse and
            // gives 0. A value of 1500 gives 1.5.
            cswtSettingParam.StartDepth = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue/1000.0f : 0;
            xmlText = (XmlElement)jobCfgNode.SelectSingleNode("pointGap");
            // float.TryParse here and ToString in the writers both follow the current culture's
            // number format. Example: a pointGap of 500 becomes 0.5.
            cswtSettingParam.PointGap = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue/1000.0f : 0;
            xmlText = (XmlElement)jobCfgNode.SelectSingleNode("tvsDistance");
            cswtSettingParam.TvsDistance = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue/1000.0f : 0;
            xmlText = (XmlElement)jobCfgNode.SelectSingleNode("tvsHeight");
            cswtSettingParam.TvsHeight = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue/1000.0f : 0;
            xmlText = (XmlElement)jobCfgNode.SelectSingleNode("testType");
            cswtSettingParam.TestType = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 0;
            xmlText = (XmlElement)jobCfgNode.SelectSingleNode("sampleLength");
            cswtSettingParam.SampleLen = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 0;
            xmlText = (XmlElement)jobCfgNode.SelectSingleNode("sSampleInterval");
            // The binary savers divide MoveLRCounter by SwSampleInterval and PwSampleInterval, so
            // these values also set how a saved offset turns into a sample count. Example:
            // sSampleInterval 0.2 becomes 0.0002.
            cswtSettingParam.SwSampleInterval = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue/1000.0f : 0;
            xmlText = (XmlElement)jobCfgNode.SelectSingleNode("sDelay");
            cswtSettingParam.SwDelay = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)jobCfgNode.SelectSingleNode("pSampleInterval");
            cswtSettingParam.PwSampleInterval = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue/1000.0f : 0;

            xmlText = (XmlElement)jobCfgNode.SelectSingleNode("pDelay");
            cswtSettingParam.PwDelay = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)jobCfgNode.SelectSingleNode("maxVelocity");
            cswtSettingParam.MaxVelocity = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)jobCfgNode.SelectSingleNode("soilType");
            // SoilType falls back to 1, not 0, when the element is missing or not an integer.
            cswtSettingParam.SoilType = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 1;
        }
        static private void ReadPrjCfg(ref CSWTJobParam jobInfo, XmlNode prjCfgNode)
        {
            // A missing project element gives an empty string, so later string handling never sees
            // null from this path.
            XmlElement xmlText;
            xmlText = (XmlElement)prjCfgNode.SelectSingleNode("prjName");
            jobInfo.PrjName = (xmlText != null) ? xmlText.InnerText : "";
            xmlText = (XmlElement)prjCfgNode.SelectSingleNode("testCom");
            jobInfo.TestCompany = (xmlText != null) ? xmlText.InnerText : "";
            xmlText = (XmlElement)prjCfgNode.SelectSingleNode("tester");
            jobInfo.Tester = (xmlText != null) ? xmlText.InnerText : "";
            xmlText = (XmlElement)prjCfgNode.SelectSingleNode("testTime");
            jobInfo.TestTime = (xmlText != null) ? xmlText.InnerText : "";
        }
        static private void ReadHoleCfg(ref CSWTHoleParam holeInfo, XmlNode holeCfgNode)
        {
            // In this variant only depth and stableWaterLevel are divided by 1000; elevations,
            // positions, d1 and d2 are kept as written. Example: depth 25000 becomes 25.
            float floatValue;
            XmlElement xmlText;
            xmlText = (XmlElement)holeCfgNode.SelectSingleNode("holeNo");
            holeInfo.HoleNum = (xmlText != null) ? xmlText.InnerText : "";
            xmlText = (XmlElement)holeCfgNode.SelectSingleNode("drillStartTime");
            holeInfo.DrillStartTime = (xmlText != null) ? xmlText.InnerText : "";
            xmlText = (XmlElement)holeCfgNode.SelectSingleNode("drillEndTime");
            holeInfo.DrillEndTime = (xmlText != null) ? xmlText.InnerText : "";
            xmlText = (XmlElement)holeCfgNode.SelectSingleNode("waterMeasureTime");
            holeInfo.WaterMeasureTime = (xmlText != null) ? xmlText.InnerText : "";
            xmlText = (XmlElement)holeCfgNode.SelectSingleNode("topElevation");
            holeInfo.topElevation = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)holeCfgNode.SelectSingleNode("bottomElevation");
            holeInfo.BottomElevation = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)holeCfgNode.SelectSingleNode("depth");
            holeInfo.Depth = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue/1000.0f : 0;
            xmlText = (XmlElement)holeCfgNode.SelectSingleNode("stableWaterLevel");
            holeInfo.StableWaterLevel = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue/1000.0f : 0;
            xmlText = (XmlElement)holeCfgNode.SelectSingleNode("xPos");
            holeInfo.XPos = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)holeCfgNode.SelectSingleNode("yPos");
            holeInfo.YPos = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)holeCfgNode.SelectSingleNode("d1");
            holeInfo.D1 = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)holeCfgNode.SelectSingleNode("d2");
            holeInfo.D2 = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
        }
        static private void ReadDevCfg(ref CSWTInstParam instInfo, XmlNode devCfgNode)
        {
            // Reads the three trigger ints, then X, Y and Z through ReadChCfg. Each axis element
            // must be present, because a missing one passes null and ReadChCfg throws. The same
            // method also reads each point's devCfg.
            int intValue;
            XmlElement xmlText;
            xmlText = (XmlElement)devCfgNode.SelectSingleNode("triggerSensorType");
            instInfo.TriggerSensorType = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 0;
            xmlText = (XmlElement)devCfgNode.SelectSingleNode("triggerChn");
            instInfo.TriggerChn = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 0;
            xmlText = (XmlElement)devCfgNode.SelectSingleNode("triggerLevel");
            instInfo.TriggerLevel = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 0;

            XmlNode xNode = devCfgNode.SelectSingleNode("X");       //X通道配置
            ReadChCfg(ref instInfo.X, xNode);
            XmlNode yNode = devCfgNode.SelectSingleNode("Y");       //Y通道配置
            ReadChCfg(ref instInfo.Y, yNode);
            XmlNode zNode = devCfgNode.SelectSingleNode("Z");       //Z通道配置
            ReadChCfg(ref instInfo.Z, zNode);
        }
        static private void ReadChCfg(ref CSWTXyzParam xyzParam, XmlNode xyzNode)
        {
            float floatValue;
            XmlElement xmlText;
            // Trigger is read from an element named triggerSensorType inside each axis, the same
            // name WriteChCfg writes it under, so the reader and the writer stay paired.
            xmlText = (XmlElement)xyzNode.SelectSingleNode("triggerSensorType");
            xyzParam.Trigger = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)xyzNode.SelectSingleNode("zoom");
            xyzParam.Zoom = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)xyzNode.SelectSingleNode("lowPass");
            xyzParam.LowPass = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)xyzNode.SelectSingleNode("highPass");
            xyzParam.HighPass = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
        }
        /// <summary>
        /// 土层参数信息
        /// </summary>
        /// <param name="cswtSoilData"></param>
        /// <param name="soilsNode"></param>
        static private void ReadSoils(ref CSWTSoilData cswtSoilData, XmlNode soilsNode, EFileType fileType)
        {
            // Every child node of soils becomes one layer, in document order. Element names are
            // not checked, and the soilCount in fileInfo is not compared with the number of layers
            // found.
            int count = soilsNode.ChildNodes.Count;
            for (int i = 0; i < count; i++)
            {
                CSoilLayer soilLayer = new CSoilLayer();
                XmlNode soilNode = soilsNode.ChildNodes[i];
                ReadSoil(ref soilLayer, soilNode, fileType);
                cswtSoilData.AppendSoil(soilLayer);
            }
        }
        static private void ReadSoil(ref CSoilLayer soilLayer, XmlNode soilNode, EFileType fileType)
        {
            // StartDepth, EndDepth and both speeds are divided by 1000; thick and capacity are
            // kept as written. Example: an sSpeed of 250000 becomes 250. Missing values become 0,
            // and a missing name becomes an empty string.
            int intValue;
            float floatValue;
            XmlElement xmlText;
            xmlText = (XmlElement)soilNode.SelectSingleNode("soilName");
            soilLayer.Param.Name = (xmlText != null) ? xmlText.InnerText : "";
            xmlText = (XmlElement)soilNode.SelectSingleNode("startDepth");
            soilLayer.Param.StartDepth = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue/1000.0f : 0;
            xmlText = (XmlElement)soilNode.SelectSingleNode("endDepth");
            soilLayer.Param.EndDepth = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue/1000.0f : 0;
            xmlText = (XmlElement)soilNode.SelectSingleNode("thick");
            soilLayer.Param.Thick = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)soilNode.SelectSingleNode("capacity");
            soilLayer.Param.Capacity = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)soilNode.SelectSingleNode("sSpeed");
            soilLayer.Param.SwSpeed = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue/1000.0f : 0;
            xmlText = (XmlElement)soilNode.SelectSingleNode("pSpeed");
            soilLayer.Param.PwSpeed = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue/1000.0f : 0;
            if (fileType == EFileType.SWMX)
            {
                xmlText = (XmlElement)soilNode.SelectSingleNode("isCal");
                soilLayer.Param.IsCal = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 0;
                xmlText = (XmlElement)soilNode.SelectSingleNode("isCustom");
                soilLayer.Param.IsCustom = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 0;
                
                xmlText = (XmlElement)soilNode.SelectSingleNode("sketchFilename");
                soilLayer.SketchFilename = (xmlText != null) ? xmlText.InnerText.Replace("粘", "黏") : "";
                xmlText = (XmlElement)soilNode.SelectSingleNode("desc");
                soilLayer.Desc = (xmlText != null) ? xmlText.InnerText : "";
                xmlText = (XmlElement)soilNode.SelectSingleNode("ecoef");
                soilLayer.Ecoef = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
                xmlText = (XmlElement)soilNode.SelectSingleNode("gcoef");
                soilLayer.Gcoef = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
                xmlText = (XmlElement)soilNode.SelectSingleNode("vcoef");
                soilLayer.Vcoef = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            }
        }
        static private void ReadPoints(ref List<CSWTPointData> points, XmlNode pointsNode)
        {
            // Index is preset to the child's position, but ReadPoint then replaces it with the
            // value of the index element. When that element is missing or not an integer, the
            // index falls back to 0, not to the position.
            int count = pointsNode.ChildNodes.Count;
            for (int i = 0; i < count; i++)
            {
                CSWTPointData point = new CSWTPointData();
                point.Index = i;
                XmlNode pointNode = pointsNode.ChildNodes[i];
                ReadPoint(ref point, pointNode);
                points.Add(point);
            }
        }
        static private void ReadPoint(ref CSWTPointData point, XmlNode pointNode)
        {

            // devCfg must be present under each point, because ReadDevCfg dereferences the node it
            // receives.
            XmlNode devNode = pointNode.SelectSingleNode("devCfg");       //仪器配置信息
            ReadDevCfg(ref point.InstParam, devNode);

            int intValue;
            float floatValue;
            XmlElement xmlText;
            xmlText = (XmlElement)pointNode.SelectSingleNode("index");
            point.Index = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 0;
            xmlText = (XmlElement)pointNode.SelectSingleNode("soilLayer");
            point.SoilLayerIndex = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 0;
            xmlText = (XmlElement)pointNode.SelectSingleNode("depth");
            // In this variant depth and all eight time and speed values are divided by 1000.
            // Example: an sTime of 1250 becomes 1.25.
            point.Depth = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue/1000.0f : 0;
            xmlText = (XmlElement)pointNode.SelectSingleNode("sTime");
            point.SwTime = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue/1000.0f : 0;
            xmlText = (XmlElement)pointNode.SelectSingleNode("sAdjTime");
            point.SwAdjTime = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue/1000.0f : 0;
            xmlText = (XmlElement)pointNode.SelectSingleNode("sDelayTime");
            point.SwDelayTime = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue/1000.0f : 0;
            xmlText = (XmlElement)pointNode.SelectSingleNode("sSpeed");
            point.SwSpeed = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue /1000.0f : 0;
            xmlText = (XmlElement)pointNode.SelectSingleNode("pTime");
            point.PwTime = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue / 1000.0f : 0;
            xmlText = (XmlElement)pointNode.SelectSingleNode("pAdjTime");
            point.PwAdjTime = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue / 1000.0f : 0;
            xmlText = (XmlElement)pointNode.SelectSingleNode("pDelayTime");
            point.PwDelayTime = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue / 1000.0f : 0;
            xmlText = (XmlElement)pointNode.SelectSingleNode("pSpeed");
            point.PwSpeed = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue / 1000.0f : 0;
            // Comma-separated floats fill MoveLRCounter from index 0. If fewer values are given,
            // the remaining counters keep what they already held. More values than the array holds
            // throw, and Convert.ToSingle throws on text that is not a number. Example: "2,0,-1"
            // sets the first three counters to 2, 0 and -1.
            xmlText = (XmlElement)pointNode.SelectSingleNode("moveLRCounter");
            string strMoveLRCount = (xmlText != null) ? xmlText.InnerText : "";
            if (strMoveLRCount != "")
            {
                string[] arrMoveLRCount = strMoveLRCount.Split(',');
                for (int i = 0; i < arrMoveLRCount.Length; i++)
                {
                    point.MoveLRCounter[i] = Convert.ToSingle(arrMoveLRCount[i]);
                }
            }

            // 导入数据
            int firstDataIndex = pointNode.ChildNodes.Count - 9;                //pointNode 最后有 9 个指向data的标签
            // The nine data elements are found by position, as the last nine children of the
            // point; this is why WritePoint appends them after every other child. A point with
            // fewer than nine children gives a negative index and throws. Each data element holds
            // Base64 text of packed four-byte floats.
            for (int i = 0; i < 9; i++)
            {
                xmlText = (XmlElement)(pointNode.ChildNodes[i + firstDataIndex]);
                byte[] buf = Convert.FromBase64String(xmlText.InnerText);               //读入数据
                List<float> srcdata = new List<float>();
                List<float> data = new List<float>();
                // Reads one float per four bytes. A payload whose length is not a multiple of four
                // makes the final ToSingle call throw. Example: a 4000-byte payload gives 1000
                // samples.
                for (int k = 0; k < buf.Length; k += 4)
                {
                    srcdata.Add(BitConverter.ToSingle(buf, k));
                    data.Add(BitConverter.ToSingle(buf, k));        //此处不用复制，只是为了防止下面移动操作影响到SrcData
                }
                // Length ends up as the sample count of the last channel read; channels of
                // different sizes are not reconciled.
                point.Length = srcdata.Count;
                // Channels are appended in document order, so the first of the nine data elements
                // becomes channel 0, the first of the six channels the binary savers shift with
                // SwSampleInterval.
                point.Data.Add(data);   //数据移动处理
                point.SrcData.Add(srcdata);
            }
        }


        static private void readSWMXFile(ref CSWTFileInfo fileInfo, ref CSWTSettingParam config,
            ref CSWTSoilData soils, ref List<CSWTPointData> points, string fileName, EFileType fileType)
        {
            // Takes the same steps as readSWTXFile, through the M readers, which store every value
            // exactly as written and never divide by 1000. This matches WriteSWMXFile, which
            // writes values unscaled. The same XmlResolver setting and the same root and section
            // requirements apply, and errors propagate as exceptions.
            try
            {

                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.Load(fileName);

                XmlNode root = document.SelectSingleNode("swt");

                XmlNode fileInfoNode = root.SelectSingleNode("fileInfo");    //文件基本信息
                ReadFileInfoM(ref fileInfo, fileInfoNode);

                XmlNode jobCfgNode = root.SelectSingleNode("jobCfg");        //任务配置信息
                ReadJobCfgM(ref config, jobCfgNode);

                XmlNode soilsNode = root.SelectSingleNode("soils");          //土层信息
                ReadSoilsM(ref soils, soilsNode, fileType);

                XmlNode pointsNode = root.SelectSingleNode("points");        //测点数据信息
                ReadPointsM(ref points, pointsNode);

            }
            catch (Exception ee)
            {
                throw ee;
            }

        }

        /// <summary>
        /// Uses the same rules as ReadFileInfo: fileVer is strict hexadecimal, and the counts fall
        /// back to 0 when missing or not integers.
        /// </summary>
        static private void ReadFileInfoM(ref CSWTFileInfo cswtFileInfo, XmlNode fileInfoNode)
        {
            int intValue;
            XmlElement xmlText;
            xmlText = (XmlElement)fileInfoNode.SelectSingleNode("fileType");
            cswtFileInfo.FileType = (xmlText != null) ? xmlText.InnerText : "";
            xmlText = (XmlElement)fileInfoNode.SelectSingleNode("fileVer");
            cswtFileInfo.FileVer = (xmlText != null && xmlText.InnerText != "") ? Convert.ToInt32(xmlText.InnerText, 16) : 0;
            xmlText = (XmlElement)fileInfoNode.SelectSingleNode("pointCount");
            cswtFileInfo.PointCount = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 0;
            xmlText = (XmlElement)fileInfoNode.SelectSingleNode("soilCount");
            cswtFileInfo.SoilCount = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 0;
            xmlText = (XmlElement)fileInfoNode.SelectSingleNode("sampleLen");
            cswtFileInfo.SampleLen = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 0;
        }

        /// <summary>
        /// 任务配置信息
        /// </summary>
        /// <param name="cswtSettingParam"></param>
        /// <param name="jobCfgNode"></param>
        static private void ReadJobCfgM(ref CSWTSettingParam cswtSettingParam, XmlNode jobCfgNode)
        {
            // Unlike ReadJobCfg, startDepth is parsed as a float and nothing is scaled, so a
            // startDepth of 1.5 stays 1.5 and a pointGap of 0.5 stays 0.5. soilType still falls
            // back to 1.
            int intValue;
            float floatValue;
            XmlNode prjNode = jobCfgNode.SelectSingleNode("prjCfg");       //工程配置信息
            ReadPrjCfgM(ref cswtSettingParam.JobInfo, prjNode);

            XmlNode holeNode = jobCfgNode.SelectSingleNode("holeCfg");     //钻孔配置信息
            ReadHoleCfgM(ref cswtSettingParam.HoleInfo, holeNode);

            XmlNode devNode = jobCfgNode.SelectSingleNode("devCfg");       //仪器配置信息
            ReadDevCfgM(ref cswtSettingParam.InstInfo, devNode);

            XmlElement xmlText;
            xmlText = (XmlElement)jobCfgNode.SelectSingleNode("startDepth");
            cswtSettingParam.StartDepth = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)jobCfgNode.SelectSingleNode("pointGap");
            cswtSettingParam.PointGap = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)jobCfgNode.SelectSingleNode("tvsDistance");
            cswtSettingParam.TvsDistance = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)jobCfgNode.SelectSingleNode("tvsHeight");
            cswtSettingParam.TvsHeight = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)jobCfgNode.SelectSingleNode("testType");
            cswtSettingParam.TestType = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 0;
            xmlText = (XmlElement)jobCfgNode.SelectSingleNode("sampleLength");
            cswtSettingParam.SampleLen = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 0;
            xmlText = (XmlElement)jobCfgNode.SelectSingleNode("sSampleInterval");
            cswtSettingParam.SwSampleInterval = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)jobCfgNode.SelectSingleNode("sDelay");
            cswtSettingParam.SwDelay = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)jobCfgNode.SelectSingleNode("pSampleInterval");
            cswtSettingParam.PwSampleInterval = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)jobCfgNode.SelectSingleNode("pDelay");
            cswtSettingParam.PwDelay = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)jobCfgNode.SelectSingleNode("maxVelocity");
            cswtSettingParam.MaxVelocity = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)jobCfgNode.SelectSingleNode("soilType");
            cswtSettingParam.SoilType = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 1;
        }
        static private void ReadPrjCfgM(ref CSWTJobParam jobInfo, XmlNode prjCfgNode)
        {
            // Each missing text element becomes an empty string, as in ReadPrjCfg.
            XmlElement xmlText;
            xmlText = (XmlElement)prjCfgNode.SelectSingleNode("prjName");
            jobInfo.PrjName = (xmlText != null) ? xmlText.InnerText : "";
            xmlText = (XmlElement)prjCfgNode.SelectSingleNode("testCom");
            jobInfo.TestCompany = (xmlText != null) ? xmlText.InnerText : "";
            xmlText = (XmlElement)prjCfgNode.SelectSingleNode("tester");
            jobInfo.Tester = (xmlText != null) ? xmlText.InnerText : "";
            xmlText = (XmlElement)prjCfgNode.SelectSingleNode("testTime");
            jobInfo.TestTime = (xmlText != null) ? xmlText.InnerText : "";
        }
        static private void ReadHoleCfgM(ref CSWTHoleParam holeInfo, XmlNode holeCfgNode)
        {
            // Here depth and stableWaterLevel are kept as written, with no division by 1000; every
            // other field follows the ReadHoleCfg rules.
            float floatValue;
            XmlElement xmlText;
            xmlText = (XmlElement)holeCfgNode.SelectSingleNode("holeNo");
            holeInfo.HoleNum = (xmlText != null) ? xmlText.InnerText : "";
            xmlText = (XmlElement)holeCfgNode.SelectSingleNode("drillStartTime");
            holeInfo.DrillStartTime = (xmlText != null) ? xmlText.InnerText : "";
            xmlText = (XmlElement)holeCfgNode.SelectSingleNode("drillEndTime");
            holeInfo.DrillEndTime = (xmlText != null) ? xmlText.InnerText : "";
            xmlText = (XmlElement)holeCfgNode.SelectSingleNode("waterMeasureTime");
            holeInfo.WaterMeasureTime = (xmlText != null) ? xmlText.InnerText : "";
            xmlText = (XmlElement)holeCfgNode.SelectSingleNode("topElevation");
            holeInfo.topElevation = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)holeCfgNode.SelectSingleNode("bottomElevation");
            holeInfo.BottomElevation = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)holeCfgNode.SelectSingleNode("depth");
            holeInfo.Depth = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)holeCfgNode.SelectSingleNode("stableWaterLevel");
            holeInfo.StableWaterLevel = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)holeCfgNode.SelectSingleNode("xPos");
            holeInfo.XPos = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)holeCfgNode.SelectSingleNode("yPos");
            holeInfo.YPos = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)holeCfgNode.SelectSingleNode("d1");
            holeInfo.D1 = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)holeCfgNode.SelectSingleNode("d2");
            holeInfo.D2 = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
        }
        static private void ReadDevCfgM(ref CSWTInstParam instInfo, XmlNode devCfgNode)
        {
            // Applies the same rules as ReadDevCfg; X, Y and Z must each be present, and their
            // values are read through ReadChCfgM.
            int intValue;
            XmlElement xmlText;
            xmlText = (XmlElement)devCfgNode.SelectSingleNode("triggerSensorType");
            instInfo.TriggerSensorType = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 0;
            xmlText = (XmlElement)devCfgNode.SelectSingleNode("triggerChn");
            instInfo.TriggerChn = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 0;
            xmlText = (XmlElement)devCfgNode.SelectSingleNode("triggerLevel");
            instInfo.TriggerLevel = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 0;

            XmlNode xNode = devCfgNode.SelectSingleNode("X");       //X通道配置
            ReadChCfgM(ref instInfo.X, xNode);
            XmlNode yNode = devCfgNode.SelectSingleNode("Y");       //Y通道配置
            ReadChCfgM(ref instInfo.Y, yNode);
            XmlNode zNode = devCfgNode.SelectSingleNode("Z");       //Z通道配置
            ReadChCfgM(ref instInfo.Z, zNode);
        }
        static private void ReadChCfgM(ref CSWTXyzParam xyzParam, XmlNode xyzNode)
        {
            // As in ReadChCfg, Trigger is read from the triggerSensorType element inside each
            // axis.
            float floatValue;
            XmlElement xmlText;
            xmlText = (XmlElement)xyzNode.SelectSingleNode("triggerSensorType");
            xyzParam.Trigger = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)xyzNode.SelectSingleNode("zoom");
            xyzParam.Zoom = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)xyzNode.SelectSingleNode("lowPass");
            xyzParam.LowPass = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)xyzNode.SelectSingleNode("highPass");
            xyzParam.HighPass = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
        }
        /// <summary>
        /// 土层参数信息
        /// </summary>
        /// <param name="cswtSoilData"></param>
        /// <param name="soilsNode"></param>
        static private void ReadSoilsM(ref CSWTSoilData cswtSoilData, XmlNode soilsNode, EFileType fileType)
        {
            // Every child node becomes one layer in document order. fileType comes from ReadFile
            // as SWMX, so the extra layer fields below are read as well.
            int count = soilsNode.ChildNodes.Count;
            for (int i = 0; i < count; i++)
            {
                CSoilLayer soilLayer = new CSoilLayer();
                XmlNode soilNode = soilsNode.ChildNodes[i];
                ReadSoilM(ref soilLayer, soilNode, fileType);
                cswtSoilData.AppendSoil(soilLayer);
            }
        }
        static private void ReadSoilM(ref CSoilLayer soilLayer, XmlNode soilNode, EFileType fileType)
        {
            // Depths and speeds are kept as written, matching WriteSoil. Missing values become 0,
            // and a missing name becomes an empty string.
            int intValue;
            float floatValue;
            XmlElement xmlText;
            xmlText = (XmlElement)soilNode.SelectSingleNode("soilName");
            soilLayer.Param.Name = (xmlText != null) ? xmlText.InnerText : "";
            xmlText = (XmlElement)soilNode.SelectSingleNode("startDepth");
            soilLayer.Param.StartDepth = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)soilNode.SelectSingleNode("endDepth");
            soilLayer.Param.EndDepth = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)soilNode.SelectSingleNode("thick");
            soilLayer.Param.Thick = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)soilNode.SelectSingleNode("capacity");
            soilLayer.Param.Capacity = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)soilNode.SelectSingleNode("sSpeed");
            soilLayer.Param.SwSpeed = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)soilNode.SelectSingleNode("pSpeed");
            soilLayer.Param.PwSpeed = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            // On the SWMX path the flags and the tail fields are read too. IsCal and IsCustom
            // arrive as separate elements instead of being packed into the depths as in the binary
            // layout.
            if (fileType == EFileType.SWMX)
            {
                xmlText = (XmlElement)soilNode.SelectSingleNode("isCal");
                soilLayer.Param.IsCal = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 0;
                xmlText = (XmlElement)soilNode.SelectSingleNode("isCustom");
                soilLayer.Param.IsCustom = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 0;
                
                xmlText = (XmlElement)soilNode.SelectSingleNode("sketchFilename");
                // Every 粘 in the sketch file name is replaced by 黏 before the name is stored; the
                // rest of the name is unchanged.
                soilLayer.SketchFilename = (xmlText != null) ? xmlText.InnerText.Replace("粘", "黏") : "";
                xmlText = (XmlElement)soilNode.SelectSingleNode("desc");
                soilLayer.Desc = (xmlText != null) ? xmlText.InnerText : "";
                xmlText = (XmlElement)soilNode.SelectSingleNode("ecoef");
                soilLayer.Ecoef = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
                xmlText = (XmlElement)soilNode.SelectSingleNode("gcoef");
                soilLayer.Gcoef = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
                xmlText = (XmlElement)soilNode.SelectSingleNode("vcoef");
                soilLayer.Vcoef = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            }
        }
        static private void ReadPointsM(ref List<CSWTPointData> points, XmlNode pointsNode)
        {
            // As in ReadPoints, the preset position is replaced by the index element's value, or
            // by 0 when that element is missing.
            int count = pointsNode.ChildNodes.Count;
            for (int i = 0; i < count; i++)
            {
                CSWTPointData point = new CSWTPointData();
                point.Index = i;
                XmlNode pointNode = pointsNode.ChildNodes[i];
                ReadPointM(ref point, pointNode);
                points.Add(point);
            }
        }
        static private void ReadPointM(ref CSWTPointData point, XmlNode pointNode)
        {

            // devCfg is read with ReadDevCfg, whose rules are the same as ReadDevCfgM's. All
            // scalar values below are kept unscaled.
            XmlNode devNode = pointNode.SelectSingleNode("devCfg");       //仪器配置信息
            ReadDevCfg(ref point.InstParam, devNode);

            int intValue;
            float floatValue;
            XmlElement xmlText;
            xmlText = (XmlElement)pointNode.SelectSingleNode("index");
            point.Index = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 0;
            xmlText = (XmlElement)pointNode.SelectSingleNode("soilLayer");
            point.SoilLayerIndex = (xmlText != null && int.TryParse(xmlText.InnerText, out intValue)) ? intValue : 0;
            xmlText = (XmlElement)pointNode.SelectSingleNode("depth");
            point.Depth = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)pointNode.SelectSingleNode("sTime");
            point.SwTime = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)pointNode.SelectSingleNode("sAdjTime");
            point.SwAdjTime = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)pointNode.SelectSingleNode("sDelayTime");
            point.SwDelayTime = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)pointNode.SelectSingleNode("sSpeed");
            point.SwSpeed = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)pointNode.SelectSingleNode("pTime");
            point.PwTime = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)pointNode.SelectSingleNode("pAdjTime");
            point.PwAdjTime = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)pointNode.SelectSingleNode("pDelayTime");
            point.PwDelayTime = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)pointNode.SelectSingleNode("pSpeed");
            point.PwSpeed = (xmlText != null && float.TryParse(xmlText.InnerText, out floatValue)) ? floatValue : 0;
            xmlText = (XmlElement)pointNode.SelectSingleNode("moveLRCounter");
            string strMoveLRCount = (xmlText != null) ? xmlText.InnerText : "";
            if (strMoveLRCount != "")
            {
                // Same counter rules as ReadPoint: values fill MoveLRCounter from index 0, extra
                // values throw, and non-numeric text throws.
                string[] arrMoveLRCount = strMoveLRCount.Split(',');
                for (int i = 0; i < arrMoveLRCount.Length; i++)
                {
                    point.MoveLRCounter[i] = Convert.ToSingle(arrMoveLRCount[i]);
                }
            }

            // 导入数据
            int firstDataIndex = pointNode.ChildNodes.Count - 9;                //pointNode 最后有 9 个指向data的标签
            // The last nine children are the channels, decoded from Base64 into two separate lists
            // each, as in ReadPoint.
            for (int i = 0; i < 9; i++)
            {
                xmlText = (XmlElement)(pointNode.ChildNodes[i + firstDataIndex]);
                byte[] buf = Convert.FromBase64String(xmlText.InnerText);               //读入数据
                List<float> srcdata = new List<float>();
                List<float> data = new List<float>();
                for (int k = 0; k < buf.Length; k += 4)
                {
                    srcdata.Add(BitConverter.ToSingle(buf, k));
                    data.Add(BitConverter.ToSingle(buf, k));        //此处不用复制，只是为了防止下面移动操作影响到SrcData
                }

                point.Length = srcdata.Count;
                point.Data.Add(data);   //数据移动处理
                point.SrcData.Add(srcdata);
            }
        }

        static public void WriteSWMXFile(CSWTFileInfo fileInfo, CSWTSettingParam config,
             CSWTSoilData soils, List<CSWTPointData> points, string fileName)
        {
            // Builds the whole document in memory and writes it only at the end with
            // document.Save, so an exception while building leaves any existing file as it was.
            // All numbers are written with ToString in the current culture and without scaling,
            // the form readSWMXFile expects. The arguments are read but not changed.
            XmlDocument document = new XmlDocument();

            // The declaration gives UTF-8 as the document encoding, so non-ASCII names and
            // descriptions are stored as text.
            XmlDeclaration dec = document.CreateXmlDeclaration("1.0", "UTF-8", null);
            document.AppendChild(dec);

            XmlElement root = document.CreateElement("swt");
            document.AppendChild(root);

            XmlElement fileInfoNode = document.CreateElement("fileInfo");    //文件基本信息
            root.AppendChild(fileInfoNode);
            // Each section element is appended to the root before it is filled; the result is the
            // same because the element is filled through its reference.
            WriteFileInfo(fileInfo, document, fileInfoNode);

            XmlElement jobCfgNode = document.CreateElement("jobCfg");        //任务配置信息
            root.AppendChild(jobCfgNode);
            WriteJobCfg(config, document, jobCfgNode);

            XmlElement soilsNode = document.CreateElement("soils");          //土层信息
            root.AppendChild(soilsNode);
            WriteSoils(soils, document, soilsNode);

            XmlElement pointsNode = document.CreateElement("points");        //测点数据信息
            root.AppendChild(pointsNode);
            WritePoints(points, document, pointsNode);

            document.Save(fileName);
        }

        static private void WriteFileInfo(CSWTFileInfo cswtFileInfo, XmlDocument xmldoc, XmlElement fileInfoElmt)
        {
            XmlElement xmlText;
            xmlText = xmldoc.CreateElement("fileType"); //创建一个<fileType>节点
            xmlText.InnerText = cswtFileInfo.FileType;
            fileInfoElmt.AppendChild(xmlText);            //添加到<fileInfo>节点中
            xmlText = xmldoc.CreateElement("fileVer");
            // The version is written as 0x followed by eight upper-case hex digits, the form that
            // ReadFileInfo and ReadFileInfoM parse with base 16. Example: 103 is written as
            // 0x00000067.
            xmlText.InnerText = String.Format("0x{0:X8}",cswtFileInfo.FileVer);
            fileInfoElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("pointCount");
            xmlText.InnerText = cswtFileInfo.PointCount.ToString();
            fileInfoElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("soilCount");
            xmlText.InnerText = cswtFileInfo.SoilCount.ToString();
            fileInfoElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("sampleLen");
            xmlText.InnerText = cswtFileInfo.SampleLen.ToString();
            fileInfoElmt.AppendChild(xmlText);
        }

        /// <summary>
        /// 任务配置信息
        /// </summary>
        /// <param name="cswtSettingParam"></param>
        /// <param name="jobCfgElmt"></param>
        static private void WriteJobCfg(CSWTSettingParam cswtSettingParam, XmlDocument xmldoc, XmlElement jobCfgElmt)
        {
            // The three nested sections come first, then the scalar settings. Every element name
            // matches a lookup in both job readers, which search by name, so only the names must
            // stay in step.
            XmlElement xmlText;
            xmlText = xmldoc.CreateElement("prjCfg");       //工程配置信息
            WritePrjCfg(cswtSettingParam.JobInfo, xmldoc, xmlText);
            jobCfgElmt.AppendChild(xmlText);

            xmlText = xmldoc.CreateElement("holeCfg");     //钻孔配置信息
            WriteHoleCfg(cswtSettingParam.HoleInfo, xmldoc, xmlText);
            jobCfgElmt.AppendChild(xmlText);

            xmlText = xmldoc.CreateElement("devCfg");       //仪器配置信息
            WriteDevCfg(cswtSettingParam.InstInfo, xmldoc, xmlText);
            jobCfgElmt.AppendChild(xmlText);

            xmlText = xmldoc.CreateElement("startDepth");
            // Values are written exactly as held. An SWMX reader gets them back at the same scale;
            // an SWTX reader would divide several of them by 1000.
            xmlText.InnerText = cswtSettingParam.StartDepth.ToString();
            jobCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("pointGap");
            xmlText.InnerText = cswtSettingParam.PointGap.ToString();
            jobCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("tvsDistance");
            xmlText.InnerText = cswtSettingParam.TvsDistance.ToString();
            jobCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("tvsHeight");
            xmlText.InnerText = cswtSettingParam.TvsHeight.ToString();
            jobCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("testType");
            xmlText.InnerText = cswtSettingParam.TestType.ToString();
            jobCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("sampleLength");
            xmlText.InnerText = cswtSettingParam.SampleLen.ToString();
            jobCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("sSampleInterval");
            xmlText.InnerText = cswtSettingParam.SwSampleInterval.ToString();
            jobCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("sDelay");
            xmlText.InnerText = cswtSettingParam.SwDelay.ToString();
            jobCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("pSampleInterval");
            xmlText.InnerText = cswtSettingParam.PwSampleInterval.ToString();
            jobCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("pDelay");
            xmlText.InnerText = cswtSettingParam.PwDelay.ToString();
            jobCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("maxVelocity");
            xmlText.InnerText = cswtSettingParam.MaxVelocity.ToString();
            jobCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("soilType");
            xmlText.InnerText = cswtSettingParam.SoilType.ToString();
            jobCfgElmt.AppendChild(xmlText);
        }
        static private void WritePrjCfg(CSWTJobParam jobInfo, XmlDocument xmldoc, XmlElement prjCfgElmt)
        {
            XmlElement xmlText;
            xmlText = xmldoc.CreateElement("prjName");
            xmlText.InnerText = jobInfo.PrjName;
            prjCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("testCom");
            xmlText.InnerText = jobInfo.TestCompany;
            prjCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("tester");
            xmlText.InnerText = jobInfo.Tester;
            prjCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("testTime");
            xmlText.InnerText = jobInfo.TestTime;
            prjCfgElmt.AppendChild(xmlText);
        }
        static private void WriteHoleCfg(CSWTHoleParam holeInfo, XmlDocument xmldoc, XmlElement holeCfgElmt)
        {
            // stableWaterLevel is written before depth. The readers look elements up by name, so
            // this order has no effect on reading.
            XmlElement xmlText;
            xmlText = xmldoc.CreateElement("holeNo");
            xmlText.InnerText = holeInfo.HoleNum;
            holeCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("drillStartTime");
            xmlText.InnerText = holeInfo.DrillStartTime;
            holeCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("drillEndTime");
            xmlText.InnerText = holeInfo.DrillEndTime;
            holeCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("waterMeasureTime");
            xmlText.InnerText = holeInfo.WaterMeasureTime;
            holeCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("topElevation");
            xmlText.InnerText = holeInfo.topElevation.ToString();
            holeCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("bottomElevation");
            xmlText.InnerText = holeInfo.BottomElevation.ToString();
            holeCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("stableWaterLevel");
            xmlText.InnerText = holeInfo.StableWaterLevel.ToString();
            holeCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("depth");
            xmlText.InnerText = holeInfo.Depth.ToString();
            holeCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("xPos");
            xmlText.InnerText = holeInfo.XPos.ToString();
            holeCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("yPos");
            xmlText.InnerText = holeInfo.YPos.ToString();
            holeCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("d1");
            xmlText.InnerText = holeInfo.D1.ToString();
            holeCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("d2");
            xmlText.InnerText = holeInfo.D2.ToString();
            holeCfgElmt.AppendChild(xmlText);
        }
        static private void WriteDevCfg(CSWTInstParam instInfo, XmlDocument xmldoc, XmlElement devCfgElmt)
        {
            // The three trigger ints come first, then one element per axis, each filled by
            // WriteChCfg after it has been appended.
            XmlElement xmlText;
            xmlText = xmldoc.CreateElement("triggerSensorType");
            xmlText.InnerText = instInfo.TriggerSensorType.ToString();
            devCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("triggerChn");
            xmlText.InnerText = instInfo.TriggerChn.ToString();
            devCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("triggerLevel");
            xmlText.InnerText = instInfo.TriggerLevel.ToString();
            devCfgElmt.AppendChild(xmlText);

            xmlText = xmldoc.CreateElement("X");       //X通道配置
            devCfgElmt.AppendChild(xmlText);
            WriteChCfg(instInfo.X, xmldoc, xmlText);
            XmlElement yNode = xmldoc.CreateElement("Y");       //Y通道配置
            devCfgElmt.AppendChild(yNode);
            WriteChCfg(instInfo.Y, xmldoc, yNode);
            XmlElement zNode = xmldoc.CreateElement("Z");       //Z通道配置
            devCfgElmt.AppendChild(zNode);
            WriteChCfg(instInfo.Z, xmldoc, zNode);
        }
        static private void WriteChCfg(CSWTXyzParam xyzParam, XmlDocument xmldoc, XmlElement xyzCfgElmt)
        {
            XmlElement xmlText;
            // Trigger is stored under the name triggerSensorType, the name both channel readers
            // look for.
            xmlText = xmldoc.CreateElement("triggerSensorType");
            xmlText.InnerText = xyzParam.Trigger.ToString();
            xyzCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("zoom");
            xmlText.InnerText = xyzParam.Zoom.ToString();
            xyzCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("lowPass");
            xmlText.InnerText = xyzParam.LowPass.ToString();
            xyzCfgElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("highPass");
            xmlText.InnerText = xyzParam.HighPass.ToString();
            xyzCfgElmt.AppendChild(xmlText);
        }
        /// <summary>
        /// 土层参数信息
        /// </summary>
        /// <param name="cswtSoilData"></param>
        /// <param name="soilsElmt"></param>
        static private void WriteSoils(CSWTSoilData cswtSoilData, XmlDocument xmldoc, XmlElement soilsElmt)
        {
            // Loops over LayerCount of the soil data rather than fileInfo.SoilCount, so the soils
            // element holds as many layers as the collection reports.
            for (int i = 0; i < cswtSoilData.LayerCount; i++)
            {
                XmlElement soilElmt;
                soilElmt = xmldoc.CreateElement("soil");
                WriteSoil(cswtSoilData.Data[i], xmldoc, soilElmt);
                soilsElmt.AppendChild(soilElmt);
            }
        }
        static private void WriteSoil(CSoilLayer soilLayer, XmlDocument xmldoc, XmlElement soilElmt)
        {
            // Writes every layer field, including isCal, isCustom and the tail fields, whatever
            // the file type. Depths are neither packed nor scaled. SketchFilename must not be
            // null, because ToString is called on it.
            XmlElement xmlText;
            xmlText = xmldoc.CreateElement("soilName");
            xmlText.InnerText = soilLayer.Param.Name;
            soilElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("startDepth");
            xmlText.InnerText = soilLayer.Param.StartDepth.ToString();
            soilElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("endDepth");
            xmlText.InnerText = soilLayer.Param.EndDepth.ToString();
            soilElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("thick");
            xmlText.InnerText = soilLayer.Param.Thick.ToString();
            soilElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("capacity");
            xmlText.InnerText = soilLayer.Param.Capacity.ToString();
            soilElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("sSpeed");
            xmlText.InnerText = soilLayer.Param.SwSpeed.ToString();
            soilElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("pSpeed");
            xmlText.InnerText = soilLayer.Param.PwSpeed.ToString();
            soilElmt.AppendChild(xmlText);

            xmlText = xmldoc.CreateElement("isCal");
            xmlText.InnerText = soilLayer.Param.IsCal.ToString();
            soilElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("isCustom");
            xmlText.InnerText = soilLayer.Param.IsCustom.ToString();
            soilElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("sketchFilename");
            xmlText.InnerText = soilLayer.SketchFilename.ToString();
            soilElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("desc");
            xmlText.InnerText = soilLayer.Desc;
            soilElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("ecoef");
            xmlText.InnerText = soilLayer.Ecoef.ToString();
            soilElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("gcoef");
            xmlText.InnerText = soilLayer.Gcoef.ToString();
            soilElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("vcoef");
            xmlText.InnerText = soilLayer.Vcoef.ToString();
            soilElmt.AppendChild(xmlText);
        }
        static private void WritePoints(List<CSWTPointData> points, XmlDocument xmldoc, XmlElement pointsNode)
        {
            // Writes one point element per list entry, in list order, so the readers rebuild the
            // list in the same order.
            int count = points.Count;
            for (int i = 0; i < count; i++)
            {
                XmlElement xmlText;
                xmlText = xmldoc.CreateElement("point");
                WritePoint(points[i], xmldoc, xmlText);
                pointsNode.AppendChild(xmlText);
            }
        }
        static private void WritePoint(CSWTPointData point, XmlDocument xmldoc, XmlElement pointElmt)
        {
            // The order of children matters here: devCfg and the scalar fields first, then
            // moveLRCounter, and the nine data elements last, because the readers take the last
            // nine children as channels.
            XmlElement xmlText;
            xmlText = xmldoc.CreateElement("devCfg");       //仪器配置信息
            WriteDevCfg(point.InstParam, xmldoc, xmlText);
            pointElmt.AppendChild(xmlText);

            xmlText = xmldoc.CreateElement("index");
            xmlText.InnerText = point.Index.ToString();
            pointElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("soilLayer");
            xmlText.InnerText = point.SoilLayerIndex.ToString();
            pointElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("depth");
            xmlText.InnerText = point.Depth.ToString();
            pointElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("sTime");
            xmlText.InnerText = point.SwTime.ToString();
            pointElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("sAdjTime");
            xmlText.InnerText = point.SwAdjTime.ToString();
            pointElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("sDelayTime");
            xmlText.InnerText = point.SwDelayTime.ToString();
            pointElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("sSpeed");
            xmlText.InnerText = point.SwSpeed.ToString();
            pointElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("pTime");
            xmlText.InnerText = point.PwTime.ToString();
            pointElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("pAdjTime");
            xmlText.InnerText = point.PwAdjTime.ToString();
            pointElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("pDelayTime");
            xmlText.InnerText = point.PwDelayTime.ToString();
            pointElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("pSpeed");
            xmlText.InnerText = point.PwSpeed.ToString();
            pointElmt.AppendChild(xmlText);
            xmlText = xmldoc.CreateElement("moveLRCounter");
            // Joins all the counters with commas, starting from element 0, so MoveLRCounter must
            // have at least one entry. Example: counters 2, 0 and -1.5 give "2,0,-1.5".
            string strMoveLRCount = point.MoveLRCounter[0].ToString();
            for (int i = 1; i < point.MoveLRCounter.Length; i++)
            {
                strMoveLRCount += "," + point.MoveLRCounter[i].ToString();
            }
            xmlText.InnerText = strMoveLRCount;
            pointElmt.AppendChild(xmlText);
            // 导出数据
            for (int i = 0; i < 9; i++)
            {
                // Exactly nine data elements are written. Data is written as it stands: unlike the
                // binary savers, this method does not apply MoveLRCounter to the samples, and it
                // stores the counters beside them instead.
                xmlText = xmldoc.CreateElement("data");
                // Each float becomes four bytes at offset 4 * k, and the buffer is then
                // Base64-encoded. Example: 1000 samples give a 4000-byte buffer and a
                // 5336-character string.
                byte[] buf = new byte[point.Data[i].Count * 4];
                List<float> data = point.Data[i];
                for (int k = 0; k < data.Count; k++)
                {
                    System.Array.Copy(BitConverter.GetBytes(data[k]), 0, buf, 4 * k, 4);
                }
                xmlText.InnerText = Convert.ToBase64String(buf);
                pointElmt.AppendChild(xmlText);
            }
        }
    }
}
