/*
 * Holds one loaded survey: the file header, the settings, the soil layers and a list of
 * measurement points, each with nine sample channels. The constructor reads a file through
 * CSWTDataReaderWrite and sorts the points by depth. It builds a depth-to-index map, assigns each
 * point to a soil layer and then classifies the site. Later calls edit points and layers in place
 * (insert, delete, clipboard copy and paste, clearing samples) and recompute per-point and
 * per-layer wave speeds. CalSoilsVelocity ends by calling CalLandType and CalSoilsVEG. Depth
 * lookups depend on Config.PointGap and on whether SortPoints found uneven spacing.
 */
namespace WelsaRia
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.IO;
    using System.Windows.Forms;
    [Serializable]
    public class CSWTData
    {
        /// <summary>
        /// Set by loadFile from the upper-cased file-name suffix. It keeps its default value when
        /// the name matches none of the three checked suffixes.
        /// </summary>
        private EFileType _fileType;

        /// <summary>
        /// Scratch point that CopyPoint fills with copies of one point's nine channels and shift
        /// counters. loadFile creates it and clears its Data, so CopyPoint can add nine fresh
        /// lists.
        /// </summary>
        private CSWTPointData _pointBuf;

        /// <summary>
        /// Maps each distinct point depth to its index in the sorted _points list, and is rebuilt
        /// by SortPoints. Inside this class it is read only by CalDepthPointIndex, and only when
        /// _isVaryGap is set.
        /// </summary>
        private Dictionary<float, int> _pointIndex;

        /// <summary>
        /// True when SortPoints finds two neighbouring points whose depth difference is not exactly
        /// Config.PointGap.
        /// </summary>
        private bool _isVaryGap;

        /// <summary>
        /// Path given to the constructor. SplitSaveFile takes the output directory and base name
        /// from it, not from its own argument.
        /// </summary>
        private string _curOpenFileName;

        /// <summary>
        /// Created only by the constructor, and only when the file exists. CalSoilsVEG and Psd call
        /// through it.
        /// </summary>
        private CSWTAlogrithm _alogrithm;

        private CSWTFileInfo _fileInf = new CSWTFileInfo();

        private CSWTSettingParam _config = new CSWTSettingParam();

        private CSWTSoilData _soils = new CSWTSoilData();

        private List<CSWTPointData> _points = new List<CSWTPointData>();

        private CSWTAnalyseLog _analyseLog = new CSWTAnalyseLog();

        /// <summary>
        /// Nothing in this class changes this value; it is exposed read-only through FileVer.
        /// </summary>
        private int _fileVer = 100;

        public CSWTFileInfo FileInf
        {
            get { return _fileInf; }
            set { _fileInf = value; }
        }

        public CSWTSettingParam Config
        {
            get { return _config; }
            set { _config = value; }
        }

        public CSWTSoilData Soils
        {
            get { return _soils; }
            set { _soils = value; }
        }

        public List<CSWTPointData> Points
        {
            get { return _points; }
            set { _points = value; }
        }

        public CSWTAnalyseLog AnalyseLog
        {
            get { return _analyseLog; }
            set { _analyseLog = value; }
        }

        public EFileType FileType
        {
            get { return _fileType; }
        }

        public int FileVer
        {
            get { return _fileVer; }
        }

        public CSWTPointData PointBuf
        {
            get { return _pointBuf; }
        }

        public Dictionary<float, int> PointIndex
        {
            get { return _pointIndex; }
        }

        public bool IsVaryGap
        {
            get { return _isVaryGap; }
        }

        /// <summary>
        /// When the name is empty or the file does not exist, the constructor returns at once. The
        /// default header, settings, soils and empty point list remain, while _alogrithm,
        /// _pointIndex and _pointBuf stay null. Calls that use those fields need a successfully
        /// opened file.
        /// </summary>
        public CSWTData(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return;
            }

            _alogrithm = new CSWTAlogrithm();

            _curOpenFileName = fileName;
            _pointIndex = new Dictionary<float, int>();
            // Order matters: loadFile fills _points, and SortPoints orders them and builds the
            // depth map. CalSoilOfPoints then sets each point's layer, and CalLandType uses the
            // layer speeds read from the file. The boolean result of loadFile is not checked here.
            loadFile(fileName);
            SortPoints();
            CalSoilOfPoints();
            CalLandType();
        }

        /// <summary>
        /// The three suffix tests run one after another on the upper-cased name, so "site.swmx"
        /// becomes "SITE.SWMX" and matches only SWMX. The chosen type is then handed to the reader.
        /// </summary>
        private bool loadFile(string fileName)
        {
            if (fileName.ToUpper().EndsWith(EFileType.SWM.ToString()))
            {
                _fileType = EFileType.SWM;
            }

            if (fileName.ToUpper().EndsWith(EFileType.SWTX.ToString()))
            {
                _fileType = EFileType.SWTX;
            }

            if (fileName.ToUpper().EndsWith(EFileType.SWMX.ToString()))
            {
                _fileType = EFileType.SWMX;
            }

            // The reader replaces the header, settings, soils and point list through the ref
            // parameters. Its success flag is what loadFile returns.
            bool flag = CSWTDataReaderWrite.ReadFile(ref _fileInf, ref _config, ref _soils, ref _points, fileName, _fileType);
            // The buffer's sample length comes from the header just read, so the header must be
            // loaded before this line.
            _pointBuf = new CSWTPointData(0, _fileInf.SampleLen);
            _pointBuf.Data.Clear();
            return flag;
        }

        /// <summary>
        /// Path.ChangeExtension replaces any existing extension, so the data is written as an SWMX
        /// file whatever type was loaded. The method returns true without looking at the writer's
        /// outcome.
        /// </summary>
        public bool SaveFile(string fileName)
        {
            fileName = System.IO.Path.ChangeExtension(fileName, ".SWMX");
            CSWTDataReaderWrite.WriteSWMXFile(_fileInf, _config, _soils, _points, fileName);
            return true;
        }

        public void SetIfCostumSoilDepth(bool isCustom)
        {
            _soils.isCustomed = isCustom;
        }

        /// <summary>
        /// Writes two ".SF" files per point, next to the opened file, for PointCount points taken
        /// from the header. For example, opening "D:\s\site.SWM" with two points produces
        /// site&amp;1A.SF, site&amp;1B.SF, site&amp;2A.SF and site&amp;2B.SF. The fileName argument
        /// is overwritten before it is read.
        /// </summary>
        public bool SplitSaveFile(string fileName)
        {
            string baseName = System.IO.Path.GetFileNameWithoutExtension(_curOpenFileName);
            string nameWithExt = System.IO.Path.GetFileName(_curOpenFileName);
            string fullCurOpenPathFileName = System.IO.Path.GetFullPath(_curOpenFileName);
            // Subtracting the name length from the full path keeps the trailing directory
            // separator, so plain string concatenation gives a valid path.
            int dirLength = fullCurOpenPathFileName.Length - nameWithExt.Length;
            string dirPath = fullCurOpenPathFileName.Substring(0, dirLength);
            for (int i = 0; i < _fileInf.PointCount; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    if (j == 0)
                    {
                        fileName = dirPath + baseName + "&" + Convert.ToString(i + 1) + "A.SF";
                        CSWTDataReaderWrite.SplitsaveSWMFile(_fileInf, ref _config, ref _soils, ref _points, fileName, i, j);
                    }
                    else
                    {
                        fileName = dirPath + baseName + "&" + Convert.ToString(i + 1) + "B.SF";
                        // The "B" file passes 3 as the last argument rather than j, so the writer
                        // receives 0 for the A file and 3 for the B file.
                        CSWTDataReaderWrite.SplitsaveSWMFile(_fileInf, ref _config, ref _soils, ref _points, fileName, i, 3);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// A point belongs to layer i when StartDepth &lt; Depth &lt;= EndDepth, so the top
        /// boundary is exclusive. With layers 0–3 and 3–7, a point at 3 goes to layer 0 and a point
        /// at 3.5 goes to layer 1. A point inside no layer keeps its previous SoilLayerIndex. If
        /// layers overlap, the deeper-indexed layer wins because the layers are scanned in order.
        /// </summary>
        public void CalSoilOfPoints()
        {
            for (int i = 0; i < _soils.LayerCount; i++)
            {
                for (int j = 0; j < _points.Count; j++)
                {
                    if (_points[j].Depth > _soils.Data[i].Param.StartDepth && _points[j].Depth <= _soils.Data[i].Param.EndDepth)
                    {
                        _points[j].SoilLayerIndex = i;
                    }
                }
            }
        }

        /// <summary>
        /// Fits the layers to the surveyed depth: the first layer starts at 0 and the last layer
        /// ends at the deepest point. The list and the point list must both be non-empty. Walking
        /// backwards lets RemoveAt drop layers without shifting layers not yet visited. For
        /// example, with a deepest point at 10 and layers 0–4, 4–9 and 9–15, the result is 0–4, 4–9
        /// and 9–10.
        /// </summary>
        public void CalSoilsParam()
        {
            _soils.Data[0].Param.StartDepth = 0f;
            _soils.Data[_soils.Data.Count - 1].Param.EndDepth = _points[_points.Count - 1].Depth;
            for (int i = _soils.Data.Count - 1; i >= 0; i--)
            {
                if (_soils.Data[i].Param.StartDepth >= _points[_points.Count - 1].Depth)
                {
                    _soils.Data.RemoveAt(i);
                    continue;
                }

                if (_soils.Data[i].Param.EndDepth > _points[_points.Count - 1].Depth)
                {
                    _soils.Data[i].Param.EndDepth = _points[_points.Count - 1].Depth;
                }

                _soils.Data[i].Param.Thick = _soils.Data[i].Param.EndDepth - _soils.Data[i].Param.StartDepth;
            }

            // The header's layer count is kept equal to the list size after any removals.
            _fileInf.SoilCount = _soils.Data.Count;
        }

        public int CalDepthPointIndex(decimal depth)
        {
            if (_isVaryGap)
            {
                // Walks the depth index from the deepest entry down to entry 0, so only a depth above
                // the first point falls through to 0. The entry order is the order of insertion in
                // SortPoints, which is ascending depth.
                for (int j = _pointIndex.Count - 1; j >= 0; j--)
                {
                    KeyValuePair<float, int> item = _pointIndex.ElementAt(j);
                    if ((float)depth == item.Key)
                    {
                        return item.Value;
                    }
                    else if ((float)depth > item.Key)
                    {
                        // A depth between two entries returns the index just past the shallower
                        // entry. With keys 1, 2 and 5 at indexes 0, 1 and 2, depth 3 returns 2,
                        // the 5 m point. A depth beyond the deepest entry returns one past the
                        // last index.
                        return item.Value + 1;
                    }
                }

                return 0;
            }

            float startDepth = Config.StartDepth;
            float pointGap = Config.PointGap;
            // With a gap of exactly 1, the index is the whole part of the depth, less one when the
            // depth equals StartDepth. With StartDepth 1, depth 1 gives 0 and depth 3.5 gives 3.
            if (pointGap == 1f)
            {
                if (Convert.ToDouble(depth) == Config.StartDepth)
                {
                    return Convert.ToInt16(Math.Floor(depth)) - 1;
                }
                else
                {
                    return Convert.ToInt16(Math.Floor(depth));
                }
            }

            // A depth at or below the first point counts gaps from StartDepth, rounded up to the next
            // point (within 0.0001), e.g. StartDepth 2, gap 2 and depth 5 give 2, the 6 m point.
            if ((float)depth >= startDepth)
            {
                return Convert.ToInt16(Math.Ceiling(((float)depth - startDepth) / pointGap - 0.0001f));
            }

            // For depths above StartDepth, the code builds a grid from StartDepth upward in gap
            // steps, plus 0, sorted ascending. With StartDepth 5 and gap 2, pointNum is
            // floor(2.5)=2, raised to 3 by the remainder, and the grid is [0, 1, 3, 5].
            int pointNum = Convert.ToInt16(Math.Floor(startDepth / pointGap));
            if (startDepth % pointGap > 0)
            {
                pointNum++;
            }

            List<float> listTmpDepth = new List<float>();
            for (int i = pointNum; i > 0; i--)
            {
                listTmpDepth.Add(startDepth);
                startDepth = startDepth - pointGap;
            }

            listTmpDepth.Add(0);
            listTmpDepth.Reverse();
            float tmpDepth = (float)depth;
            // Negative depths return -1. CalSoilsVelocity treats -1 as a reason to stop.
            if (depth < 0)
            {
                return -1;
            }

            // Traced on the grid [0, 1, 3, 5]: depth 3 matches grid[2] and returns 2. The loop
            // below returns 2 for depth 2 (greater than grid[1]), 1 for depth 1 (exact match) and
            // 0 for depth 0.5 (below grid[1]).
            if (pointNum >= 1 && Math.Abs(listTmpDepth[pointNum - 1] - tmpDepth) < 0.0001f)
            {
                return pointNum - 1;
            }

            for (int i = pointNum; i > 0; i--)
            {
                if (i == pointNum && i >= 2 && tmpDepth > listTmpDepth[i - 2])
                {
                    return i - 1;
                }

                if (i == 1 && tmpDepth < listTmpDepth[1])
                {
                    return 0;
                }

                if (i >= 1 && Math.Abs(listTmpDepth[i - 1] - tmpDepth) < 0.0001f)
                {
                    return i - 1;
                }

                if (i >= 1 && tmpDepth > listTmpDepth[i - 1] && tmpDepth < listTmpDepth[i])
                {
                    return i - 1;
                }
            }

            // Reached only when no grid test above matched.
            return -1;
        }

        /// <summary>
        /// Works in two passes. The first pass finds the cumulative travel time at each layer's
        /// EndDepth. The second pass turns time differences into one speed per layer for the chosen
        /// wave, caps it at 4000 and stores it. If any EndDepth maps to index -1, the method
        /// returns before the second pass. In that case no layer speed is written, and CalLandType
        /// and CalSoilsVEG are not run.
        /// </summary>
        public void CalSoilsVelocity(EWaveType waveType)
        {
            // Point speeds are refreshed first because the second pass reads _points[...].SwSpeed
            // and PwSpeed.
            CalEveryPointSpeed();
            List<float> listTime;
            List<int> listIndex;
            List<float> listTotalAdjTime = new List<float>();
            for (int i = 0; i < _soils.LayerCount; i++)
            {
                decimal endDepth = Convert.ToDecimal(_soils.Data[i].Param.EndDepth);
                int maxPointIndex = CalDepthPointIndex(endDepth);
                if (maxPointIndex == -1)
                {
                    return;
                }

                // CalDepthPointIndex can return an index past the last point (the unit-gap shortcut
                // counts from depth 0); this clamps it back into the list.
                if (maxPointIndex >= _points.Count)
                {
                    maxPointIndex = _points.Count - 1;
                }

                float totalAdjTime;
                if (_soils.Data[i].Param.EndDepth == _points.Count)
                {
                    totalAdjTime = 0.0f;
                }
                else if (maxPointIndex >= 1)
                {
                    if (waveType == EWaveType.Shear)
                    {
                        totalAdjTime = _points[maxPointIndex].SwAdjTime - _points[maxPointIndex - 1].SwAdjTime;
                    }
                    else
                    {
                        totalAdjTime = _points[maxPointIndex].PwAdjTime - _points[maxPointIndex - 1].PwAdjTime;
                    }

                    Console.WriteLine("totalSwAdjTime is {0}", totalAdjTime);
                }
                else
                {
                    if (waveType == EWaveType.Shear)
                    {
                        totalAdjTime = _points[maxPointIndex].SwAdjTime;
                    }
                    else
                    {
                        totalAdjTime = _points[maxPointIndex].PwAdjTime;
                    }

                    Console.WriteLine("totalSwAdjTime is {0}", totalAdjTime);
                }

                // The time at EndDepth is extrapolated from the matched point using that point's
                // own speed. Because the index is usually rounded up, the point often lies below
                // EndDepth and the correction subtracts. For example, a point at 6 with time 30
                // and speed 200, and EndDepth 5, gives 30 + (5-6)/200*1000 = 25.
                float curAdjTime;
                if (maxPointIndex >= 0)
                {
                    if (waveType == EWaveType.Shear)
                    {
                        curAdjTime = _points[maxPointIndex].SwAdjTime + (_soils.Data[i].Param.EndDepth - _points[maxPointIndex].Depth) / (_points[maxPointIndex].SwSpeed) * 1000.0f;
                        Console.WriteLine("curSwAdjTime is {0}", curAdjTime);
                    }
                    else
                    {
                        curAdjTime = _points[maxPointIndex].PwAdjTime + (_soils.Data[i].Param.EndDepth - _points[maxPointIndex].Depth) / (_points[maxPointIndex].PwSpeed) * 1000.0f;
                    }
                }
                else
                {
                    curAdjTime = totalAdjTime;
                }

                listTotalAdjTime.Add(curAdjTime);
            }

            // Second pass. Points with StartDepth <= Depth <= EndDepth (both ends inclusive) are
            // gathered, and their adjusted times are listed for the chosen wave.
            for (int i = 0; i < _soils.LayerCount; i++)
            {
                Console.WriteLine("EndDepth is {0}", _soils.Data[i].Param.EndDepth);
                float velocity;
                listIndex = new List<int>();
                listTime = new List<float>();
                for (int j = 0; j < _points.Count; j++)
                {
                    if (_points[j].Depth >= _soils.Data[i].Param.StartDepth && _points[j].Depth <= _soils.Data[i].Param.EndDepth)
                    {
                        listTime.Add(waveType == EWaveType.Shear ? _points[j].SwAdjTime : _points[j].PwAdjTime);
                        listIndex.Add(j);
                    }
                }

                if (listIndex.Count > 0)
                {
                    // For the top layer, the speed is EndDepth divided by the cumulative time at
                    // EndDepth, times 1000. It becomes 0 when the last in-layer time is under 0.1.
                    if (i == 0)
                    {
                        if (listTime[listIndex.Count - 1] < 0.1)
                        {
                            velocity = 0.0f;
                        }
                        else
                        {
                            velocity = _soils.Data[i].Param.EndDepth / listTotalAdjTime[i] * 1000.0f;
                            int wholeEndDepth = (int)_soils.Data[i].Param.EndDepth;
                            Console.WriteLine("tmp is {0}", wholeEndDepth);
                            Console.WriteLine("StartDepth is {0}", _soils.Data[i].Param.StartDepth);
                            Console.WriteLine("EndDepth is {0}", _soils.Data[i].Param.EndDepth);
                            // With wholeEndDepth the whole part of EndDepth, this holds when the
                            // layer starts no more than 0.01 before that whole value. In that case
                            // the layer lies within one whole unit, and the speed of the point at
                            // list index wholeEndDepth is used instead. For the top layer,
                            // starting at 0, this means EndDepth below 1.
                            if (_soils.Data[i].Param.StartDepth - wholeEndDepth > -0.01 && _soils.Data[i].Param.EndDepth - wholeEndDepth > -0.01)
                            {
                                velocity = waveType == EWaveType.Shear ? _points[wholeEndDepth].SwSpeed : _points[wholeEndDepth].PwSpeed;
                                Console.WriteLine("3333");
                            }

                            Console.WriteLine("5555");
                        }
                    }
                    else
                    {
                        // For a deeper layer whose in-layer times span less than 0.1, the speed
                        // falls back to the previous layer's stored speed. The override below
                        // replaces it with thickness over time difference when the layer spans a
                        // whole-number depth.
                        if (listTime[listIndex.Count - 1] - listTime[0] < 0.1)
                        {
                            Console.WriteLine("2222listTime[listIndex.Count - 1] is {0}", listTime[listIndex.Count - 1]);
                            if (i == 0)
                            {
                                velocity = waveType == EWaveType.Shear ? _points[0].SwSpeed : _points[0].PwSpeed;
                            }
                            else
                            {
                                int wholeEndDepth = (int)_soils.Data[i].Param.EndDepth;
                                velocity = waveType == EWaveType.Shear ? _soils.Data[i - 1].Param.SwSpeed : _soils.Data[i - 1].Param.PwSpeed;

                                if (_soils.Data[i].Param.EndDepth - wholeEndDepth > -0.01 && wholeEndDepth - (_soils.Data[i].Param.EndDepth - _soils.Data[i].Param.Thick) > -0.01)
                                {
                                    if (waveType == EWaveType.Shear)
                                    {
                                        velocity = _soils.Data[i].Param.Thick / (listTotalAdjTime[i] - listTotalAdjTime[i - 1]) * 1000.0f;
                                    }
                                    else
                                    {
                                        velocity = _soils.Data[i].Param.Thick / (listTotalAdjTime[i] - listTotalAdjTime[i - 1]) * 1000.0f;
                                    }
                                }

                                wholeEndDepth = (int)_soils.Data[i].Param.EndDepth;
                                // A layer lying within one whole unit takes the speed of the point
                                // at index wholeEndDepth, overriding the values set above.
                                if (_soils.Data[i].Param.StartDepth - wholeEndDepth > -0.01 && _soils.Data[i].Param.EndDepth - wholeEndDepth > -0.01)
                                {
                                    velocity = waveType == EWaveType.Shear ? _points[wholeEndDepth].SwSpeed : _points[wholeEndDepth].PwSpeed;
                                    Console.WriteLine("6666");
                                }

                                Console.WriteLine("2222");
                            }
                        }
                        else
                        {
                            // Normal case: Thick divided by the time between this layer's end and
                            // the previous layer's end, times 1000. For example, Thick 3 with end
                            // times 25 and 40 gives 3/15*1000 = 200.
                            velocity = _soils.Data[i].Param.Thick / (listTotalAdjTime[i] - listTotalAdjTime[i - 1]) * 1000.0f;
                            Console.WriteLine("4444");
                            int wholeEndDepth = (int)_soils.Data[i].Param.EndDepth;
                            Console.WriteLine("tmp is {0}", wholeEndDepth);
                            Console.WriteLine("StartDepth is {0}", _soils.Data[i].Param.StartDepth);
                            Console.WriteLine("EndDepth is {0}", _soils.Data[i].Param.EndDepth);
                            if (_soils.Data[i].Param.StartDepth - wholeEndDepth > -0.01 && _soils.Data[i].Param.EndDepth - wholeEndDepth > -0.01)
                            {
                                velocity = waveType == EWaveType.Shear ? _points[wholeEndDepth].SwSpeed : _points[wholeEndDepth].PwSpeed;
                                Console.WriteLine("3333");
                            }
                        }
                    }
                }
                else
                {
                    // When no point falls inside the layer, the top layer takes the first point's
                    // speed. A deeper layer inherits the previous layer's speed unless it lies
                    // within one whole unit.
                    if (i == 0)
                    {
                        velocity = waveType == EWaveType.Shear ? _points[0].SwSpeed : _points[0].PwSpeed;
                    }
                    else
                    {
                        velocity = waveType == EWaveType.Shear ? _soils.Data[i - 1].Param.SwSpeed : _soils.Data[i - 1].Param.PwSpeed;
                        int wholeEndDepth = (int)_soils.Data[i].Param.EndDepth;

                        if (_soils.Data[i].Param.StartDepth - wholeEndDepth > -0.01 && _soils.Data[i].Param.EndDepth - wholeEndDepth > -0.01)
                        {
                            velocity = waveType == EWaveType.Shear ? _points[wholeEndDepth].SwSpeed : _points[wholeEndDepth].PwSpeed;
                        }
                    }

                    Console.WriteLine("11111");
                }

                if (velocity > 4000)
                {
                    velocity = 4000;
                }

                if (waveType == EWaveType.Shear)
                {
                    _soils.Data[i].Param.SwSpeed = velocity;
                }
                else
                {
                    _soils.Data[i].Param.PwSpeed = velocity;
                }
            }

            // CalLandType reads the stored SwSpeed values. CalSoilsVEG uses both SwSpeed and
            // PwSpeed, so after a run for one wave type, the other type's speeds are the ones
            // stored earlier.
            CalLandType();
            CalSoilsVEG();
        }

        /// <summary>
        /// Each point's speed depends only on its own and the previous point's stored times, not on
        /// earlier computed speeds.
        /// </summary>
        public void CalEveryPointSpeed()
        {
            for (int j = 0; j < _points.Count; j++)
            {
                CalSinglePointSpeed(j);
            }
        }

        /// <summary>
        /// The first point's speed is measured from the surface: Depth / time * 1000. Every later
        /// point gets an interval speed between itself and the previous point. For example, points
        /// at 2 m (time 10) and 4 m (time 18) give 2/8*1000 = 250. A zero or negative time or
        /// difference stores 0 instead of dividing.
        /// </summary>
        public void CalSinglePointSpeed(int pointIndex)
        {
            if (pointIndex == 0)
            {
                if (_points[0].SwAdjTime > 0.0f)
                {
                    _points[0].SwSpeed = _points[0].Depth / _points[0].SwAdjTime * 1000.0f;
                }
                else
                {
                    _points[0].SwSpeed = 0.0f;
                }

                if (_points[0].PwAdjTime > 0.0f)
                {
                    _points[0].PwSpeed = _points[0].Depth / _points[0].PwAdjTime * 1000.0f;
                }
                else
                {
                    _points[0].PwSpeed = 0.0f;
                }

                return;
            }

            float deltaDepth = _points[pointIndex].Depth - _points[pointIndex - 1].Depth;
            float curDeltaTime = _points[pointIndex].SwAdjTime - _points[pointIndex - 1].SwAdjTime;
            if (curDeltaTime > 0.0f)
            {
                _points[pointIndex].SwSpeed = deltaDepth / curDeltaTime * 1000.0f;
            }
            else
            {
                _points[pointIndex].SwSpeed = 0.0f;
            }

            curDeltaTime = _points[pointIndex].PwAdjTime - _points[pointIndex - 1].PwAdjTime;
            if (curDeltaTime > 0.0f)
            {
                _points[pointIndex].PwSpeed = deltaDepth / curDeltaTime * 1000.0f;
            }
            else
            {
                _points[pointIndex].PwSpeed = 0.0f;
            }
        }

        /// <summary>
        /// Uses the same formula as the storing overload, but with a caller-supplied adjusted time
        /// for the point and the previous point's stored time for the chosen wave. It returns the
        /// speed without changing any point.
        /// </summary>
        public float CalSinglePointSpeed(int pointIndex, EWaveType waveType, float adjTime)
        {
            float result;
            if (pointIndex == 0)
            {
                if (adjTime > 0.0f)
                {
                    result = _points[0].Depth / adjTime * 1000.0f;
                }
                else
                {
                    result = 0.0f;
                }
            }
            else
            {
                float deltaDepth = _points[pointIndex].Depth - _points[pointIndex - 1].Depth;
                float curDeltaTime;
                if (waveType == EWaveType.Shear)
                {
                    curDeltaTime = adjTime - _points[pointIndex - 1].SwAdjTime;
                }
                else
                {
                    curDeltaTime = adjTime - _points[pointIndex - 1].PwAdjTime;
                }

                if (curDeltaTime > 0.0f)
                {
                    result = deltaDepth / curDeltaTime * 1000.0f;
                }
                else
                {
                    result = 0.0f;
                }
            }

            return result;
        }

        /// <summary>
        /// For each layer, the two stored speeds go to CalPoissonRatio. Its result, Capacity and
        /// PwSpeed go to CalEd, and the ratio and CalEd's result go to CalGd. The steps must run in
        /// this order because each uses the previous results.
        /// </summary>
        public void CalSoilsVEG()
        {
            for (int i = 0; i < _soils.LayerCount; i++)
            {
                _soils.Data[i].Vcoef = _alogrithm.CalPoissonRatio(_soils.Data[i].Param.SwSpeed, _soils.Data[i].Param.PwSpeed);
                _soils.Data[i].Ecoef = _alogrithm.CalEd(_soils.Data[i].Vcoef, _soils.Data[i].Param.Capacity, _soils.Data[i].Param.PwSpeed);
                _soils.Data[i].Gcoef = _alogrithm.CalGd(_soils.Data[i].Vcoef, _soils.Data[i].Ecoef);
            }
        }

        /// <summary>
        /// Chooses the layers that count toward the site. It sums their travel time to get an
        /// average shear speed and a depth (curDepth), and maps both to a resource string. When the
        /// first layer's IsCustom is non-zero, the layers already flagged IsCal == 0 are used
        /// instead of being re-chosen.
        /// </summary>
        public void CalLandType()
        {
            string desc = "";
            float velocity;
            int cutOffIndex = -1;
            float curDepth = 0.0f;
            List<CSoilLayer> listSL = new List<CSoilLayer>();
            if (_soils.Data.Count > 0)
            {
                if (_soils.Data[0].Param.IsCustom == 0)
                {
                    // Layers are taken from the top. A layer faster than 500 ends the list only if
                    // no deeper layer is slower than 500; otherwise it is included. Speeds 200,
                    // 600, 300, 700 and 800 keep the first three layers.
                    for (int i = 0; i < _soils.Data.Count; i++)
                    {
                        if (_soils.Data[i].Param.SwSpeed > 500)
                        {
                            bool isBreak = true;
                            for (int j = i + 1; j < _soils.Data.Count; j++)
                            {
                                if (_soils.Data[j].Param.SwSpeed < 500)
                                {
                                    isBreak = false;
                                    break;
                                }
                            }

                            if (isBreak)
                            {
                                break;
                            }
                            else
                            {
                                listSL.Add(_soils.Data[i]);
                            }
                        }
                        else
                        {
                            listSL.Add(_soils.Data[i]);
                        }
                    }

                    // Starting from the first kept layer whose StartDepth is at least 5, the
                    // search looks for the first layer k from there that is at least 2.5 times
                    // faster than every layer above it. Every kept layer after that starting layer
                    // must also exceed 400. If such a k is found, the list is cut at k. For
                    // example, speeds 100, 150 and 400 starting at 0, 3 and 6 cut the list after
                    // the first two layers.
                    int cutOff = listSL.Count;
                    for (int i = 0; i < listSL.Count; i++)
                    {
                        if (listSL[i].Param.StartDepth >= 5)
                        {
                            for (int k = i; k < listSL.Count; k++)
                            {
                                bool isFind = true;
                                for (int j = 0; j <= k - 1; j++)
                                {
                                    if (listSL[k].Param.SwSpeed < (listSL[j].Param.SwSpeed * 2.5f))
                                    {
                                        isFind = false;
                                        break;
                                    }
                                }

                                if (isFind)
                                {
                                    for (int m = i + 1; m < listSL.Count; m++)
                                    {
                                        if (listSL[m].Param.SwSpeed <= 400)
                                        {
                                            isFind = false;
                                            break;
                                        }
                                    }
                                }

                                if (isFind)
                                {
                                    cutOff = k;
                                    break;
                                }
                            }

                            break;
                        }
                    }

                    if (listSL.Count > cutOff)
                    {
                        listSL.RemoveRange(cutOff, listSL.Count - cutOff);
                    }

                    // Because the kept list is always a leading run of the layers, flags can be
                    // set by position: 0 for kept layers and 1 for the rest. The custom branch
                    // below reads these flags back.
                    for (int i = 0; i < _soils.Data.Count; i++)
                    {
                        _soils.Data[i].Param.IsCal = 1;
                        if (i < listSL.Count)
                        {
                            _soils.Data[i].Param.IsCal = 0;
                        }
                    }

                    for (int i = 0; i < _soils.Data.Count; i++)
                    {
                        _soils.Data[i].Param.IsCal = 1;
                        if (i < listSL.Count)
                        {
                            _soils.Data[i].Param.IsCal = 0;
                        }
                    }

                    // When the kept layers end above 20, the depth is their total thickness and
                    // the speed is depth over summed thickness/speed. Speeds are rounded to whole
                    // numbers first. For example, 2 m at 100 and 3 m at 300 give 5/0.03 ≈ 166.7.
                    if ((listSL.Count > 0) && (listSL[listSL.Count - 1].Param.StartDepth + listSL[listSL.Count - 1].Param.Thick < 20))
                    {
                        curDepth = 0;
                        float travelTime;

                        for (int i = 0; i < listSL.Count; i++)
                        {
                            curDepth += listSL[i].Param.Thick;
                        }

                        travelTime = 0;
                        for (int i = 0; i < listSL.Count; i++)
                        {
                            int roundedSpeed = ((int)Math.Round(listSL[i].Param.SwSpeed));
                            travelTime += listSL[i].Param.Thick / roundedSpeed;
                        }

                        velocity = curDepth / travelTime;
                    }
                    else
                    {
                        // Otherwise cutOffIndex becomes the deepest kept layer whose top, summed
                        // from the thicknesses above it, is at most 20. With thicknesses 8, 8, 8
                        // and 8, the tops are 0, 8, 16 and 24, so cutOffIndex is 2.
                        curDepth = 0;
                        for (int i = 0; i < listSL.Count; i++)
                        {
                            if ((i - 1) >= 0)
                            {
                                curDepth += listSL[i - 1].Param.Thick;
                            }

                            if (curDepth > 20)
                            {
                                break;
                            }
                            else
                            {
                                cutOffIndex = i;
                            }
                        }

                        // When only the first layer starts above 20, the time to 20 is summed over
                        // point intervals using each point's SwSpeed. The first point deeper than
                        // 20 covers only the stretch from the previous point down to 20. curDepth
                        // is set to the first layer's thickness.
                        if (cutOffIndex == 0)
                        {
                            curDepth = listSL[0].Param.Thick;
                            float lastdepth = 0;
                            float tmpTime = 0.0f;
                            for (int i = 0; i < _points.Count; i++)
                            {
                                if (_points[i].Depth < 20)
                                {
                                    tmpTime += (_points[i].Depth - lastdepth) / _points[i].SwSpeed;
                                    lastdepth = _points[i].Depth;
                                }
                                else if (_points[i].Depth == 20)
                                {
                                    tmpTime += (_points[i].Depth - lastdepth) / _points[i].SwSpeed;
                                    break;
                                }
                                else
                                {
                                    tmpTime += (20 - _points[i - 1].Depth) / _points[i].SwSpeed;
                                    break;
                                }
                            }

                            velocity = 20 / tmpTime;
                        }
                        else if (cutOffIndex == -1)
                        {
                            velocity = _soils.Data[0].Param.SwSpeed;
                        }
                        else
                        {
                            // Full layers above cutOffIndex add thickness/rounded speed. The cut
                            // layer adds only the part from its top down to 20, and the depth
                            // becomes 20. For 8 m layers at 100, 200 and 400, the total is 0.08 +
                            // 0.04 + 4/400, giving 20/0.13 ≈ 153.8.
                            float travelTime = 0.0f;
                            for (int i = 0; i < cutOffIndex; i++)
                            {
                                int roundedSpeed = ((int)Math.Round(listSL[i].Param.SwSpeed));
                                travelTime += listSL[i].Param.Thick / roundedSpeed;
                            }

                            if (listSL.Count > cutOffIndex)
                            {
                                travelTime += (20 - listSL[cutOffIndex].Param.StartDepth) / ((int)Math.Round(listSL[cutOffIndex].Param.SwSpeed));
                                curDepth = 20;
                            }

                            velocity = curDepth / travelTime;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < _soils.Data.Count; i++)
                    {
                        if (_soils.Data[i].Param.IsCal == 0)
                        {
                            listSL.Add(_soils.Data[i]);
                        }
                    }

                    // Custom mode uses the same thickness-weighted travel-time average over the
                    // flagged layers. When none are flagged, it falls back to the top layer's
                    // speed with depth 0.
                    float travelTime = 0.0f;
                    curDepth = 0;
                    for (int i = 0; i < listSL.Count; i++)
                    {
                        int roundedSpeed = ((int)Math.Round(listSL[i].Param.SwSpeed));
                        travelTime += listSL[i].Param.Thick / roundedSpeed;
                        curDepth += listSL[i].Param.Thick;
                    }

                    if (listSL.Count == 0)
                    {
                        velocity = _soils.Data[0].Param.SwSpeed;
                    }
                    else
                    {
                        velocity = curDepth / travelTime;
                    }
                }
            }
            else
            {
                velocity = 0;
            }

            // The speed bands are ≤150, ≤250, ≤500, ≤800 and above, each with its own depth
            // thresholds. For example, speed 200 and depth 20 select String2. For speeds above
            // 500, a string is chosen only when the depth is 0; otherwise desc stays empty.
            if (velocity <= 150)
            {
                if (curDepth < 3)
                {
                    desc = WelsaRia.Properties.Resources.String1;
                }
                else if (curDepth <= 15)
                {
                    desc = WelsaRia.Properties.Resources.String2;
                }
                else if (curDepth <= 80)
                {
                    desc = WelsaRia.Properties.Resources.String3;
                }
                else
                {
                    desc = WelsaRia.Properties.Resources.String4;
                }
            }
            else if (velocity <= 250)
            {
                if (curDepth < 3)
                {
                    desc = WelsaRia.Properties.Resources.String1;
                }
                else if (curDepth <= 50)
                {
                    desc = WelsaRia.Properties.Resources.String2;
                }
                else
                {
                    desc = WelsaRia.Properties.Resources.String3;
                }
            }
            else if (velocity <= 500)
            {
                if (curDepth < 5)
                {
                    desc = WelsaRia.Properties.Resources.String1;
                }
                else
                {
                    desc = WelsaRia.Properties.Resources.String2;
                }
            }
            else if (velocity <= 800)
            {
                if (curDepth == 0)
                {
                    desc = WelsaRia.Properties.Resources.String1;
                }
            }
            else
            {
                if (curDepth == 0)
                {
                    desc = WelsaRia.Properties.Resources.String5;
                }
            }

            // The results are stored only while the soils are not marked customed through
            // SetIfCostumSoilDepth, so values set that way are left in place.
            if (!_soils.isCustomed)
            {
                _soils.LandType = desc;
                _soils.SeDepth = curDepth;
                _soils.SeSpeed = velocity;
            }
        }

        /// <summary>
        /// Channels direction and direction+3 are handled for direction 0 or 1, using
        /// SwSampleInterval. Channel direction+6 is handled otherwise, using PwSampleInterval. Each
        /// channel's MoveLRCounter is converted to a sample count and truncated, which moves the
        /// cut point. For example, seqIndex 100, counter 0.5 and interval 0.1 zero samples 0–94. A
        /// cut point at or below 0 zeroes nothing.
        /// </summary>
        public void ClearPointsFront(int pointIndex, int seqIndex, int direction)
        {
            if (seqIndex < 0)
            {
                return;
            }

            if (direction < 2)
            {
                int firstEffSeq = seqIndex - (int)(_points[pointIndex].MoveLRCounter[direction + 0] / Config.SwSampleInterval);
                for (int i = 0; i < firstEffSeq; i++)
                {
                    _points[pointIndex].Data[direction + 0][i] = 0;
                }

                firstEffSeq = seqIndex - (int)(_points[pointIndex].MoveLRCounter[direction + 3] / Config.SwSampleInterval);
                for (int i = 0; i < firstEffSeq; i++)
                {
                    _points[pointIndex].Data[direction + 3][i] = 0;
                }
            }
            else
            {
                int firstEffSeq = seqIndex - (int)(_points[pointIndex].MoveLRCounter[direction + 6] / Config.PwSampleInterval);
                for (int i = 0; i < firstEffSeq; i++)
                {
                    _points[pointIndex].Data[direction + 6][i] = 0;
                }
            }
        }

        /// <summary>
        /// Uses the same channel choice and shifted start index as ClearPointsFront, but zeroes
        /// from that index to the end of the SampleLen samples.
        /// </summary>
        public void ClearPointsBehind(int pointIndex, int seqIndex, int direction)
        {
            if (seqIndex < 0)
            {
                return;
            }

            if (direction < 2)
            {
                for (int i = seqIndex - (int)(_points[pointIndex].MoveLRCounter[direction + 0] / Config.SwSampleInterval); i < _fileInf.SampleLen; i++)
                {
                    _points[pointIndex].Data[direction + 0][i] = 0;
                }

                for (int i = seqIndex - (int)(_points[pointIndex].MoveLRCounter[direction + 3] / Config.SwSampleInterval); i < _fileInf.SampleLen; i++)
                {
                    _points[pointIndex].Data[direction + 3][i] = 0;
                }
            }
            else
            {
                for (int i = seqIndex - (int)(_points[pointIndex].MoveLRCounter[direction + 6] / Config.PwSampleInterval); i < _fileInf.SampleLen; i++)
                {
                    _points[pointIndex].Data[direction + 6][i] = 0;
                }
            }
        }

        /// <summary>
        /// Copies the first SampleLen values of all nine channels and the nine shift counters into
        /// _pointBuf. It then places the channel lists on the clipboard as JSON text, the format
        /// PastePoint reads back. Windows Forms clipboard calls need an STA thread.
        /// </summary>
        public void CopyPoint(int pointIndex)
        {
            _pointBuf.Data.Clear();
            for (int j = 0; j < 9; j++)
            {
                List<float> tmpList = new List<float>();
                for (int i = 0; i < _fileInf.SampleLen; i++)
                {
                    tmpList.Add(_points[pointIndex].Data[j][i]);
                }

                _pointBuf.Data.Add(tmpList);
                _pointBuf.MoveLRCounter[j] = _points[pointIndex].MoveLRCounter[j];
            }

            Clipboard.SetDataObject(JsonHelp.SerializeObject(_pointBuf.Data));
        }

        /// <summary>
        /// Every later point moves up one slot: its Index drops by one and its Depth drops by
        /// PointGap. Removing the last point skips this. _pointIndex and _isVaryGap keep the values
        /// computed at load.
        /// </summary>
        public void DeletePoint(int pointIndex)
        {
            _points.RemoveAt(pointIndex);
            if (pointIndex == _points.Count)
            {
                return;
            }

            for (int i = pointIndex; i < _points.Count; i++)
            {
                _points[i].Index--;
                _points[i].Depth = _points[i].Depth - _config.PointGap;
            }
        }

        /// <summary>
        /// The removed layer's span is merged into a neighbour. Removing layer 0 moves layer 1's
        /// start up; any other removal extends the previous layer down. With layers 0–3, 3–7 and
        /// 7–10, deleting layer 1 gives 0–7 (thick 7) and 7–10. A single remaining layer is never
        /// removed.
        /// </summary>
        public void DeleteSoil(int soilIndex)
        {
            if (_soils.LayerCount == 1)
            {
                return;
            }

            if (soilIndex == 0)
            {
                _soils.Data[1].Param.StartDepth = _soils.Data[0].Param.StartDepth;
                _soils.Data[1].Param.Thick = _soils.Data[1].Param.Thick + _soils.Data[0].Param.Thick;
            }
            else
            {
                _soils.Data[soilIndex - 1].Param.EndDepth = _soils.Data[soilIndex].Param.EndDepth;
                _soils.Data[soilIndex - 1].Param.Thick = _soils.Data[soilIndex - 1].Param.Thick + _soils.Data[soilIndex].Param.Thick;
            }

            _soils.Data.RemoveAt(soilIndex);
            _fileInf.SoilCount--;
            CalSoilOfPoints();
        }

        /// <summary>
        /// With no points, both ref values are returned as the caller passed them. Otherwise both
        /// start at the first point's delay for the chosen wave and widen from there.
        /// </summary>
        public void GetMaxMinDelay(EWaveType waveType, ref float maxDelay, ref float minDelay)
        {
            float delay;
            if (_points.Count < 1)
            {
                return;
            }

            maxDelay = minDelay = waveType == EWaveType.Shear ? _points[0].SwDelayTime : _points[0].PwDelayTime;
            foreach (CSWTPointData point in _points)
            {
                delay = waveType == EWaveType.Shear ? point.SwDelayTime : point.PwDelayTime;
                if (delay < minDelay)
                {
                    minDelay = delay;
                }
                else if (delay > maxDelay)
                {
                    maxDelay = delay;
                }
            }
        }

        /// <summary>
        /// Both maxima start at 0, so the result is never negative and is 0 when no point has a
        /// positive speed.
        /// </summary>
        public float GetMaxVelocity(EWaveType waveType)
        {
            float swValMax = 0.0f;
            float pwValMax = 0.0f;
            for (int i = 0; i < _points.Count; i++)
            {
                if (swValMax < _points[i].SwSpeed)
                {
                    swValMax = _points[i].SwSpeed;
                }

                if (pwValMax < _points[i].PwSpeed)
                {
                    pwValMax = _points[i].PwSpeed;
                }
            }

            return waveType == EWaveType.Shear ? swValMax : pwValMax;
        }

        /// <summary>
        /// Like GetMaxVelocity, this returns 0 when no point has a positive time.
        /// </summary>
        public float GetMaxTime(EWaveType waveType)
        {
            float swValMax = 0.0f;
            float pwValMax = 0.0f;
            for (int i = 0; i < _points.Count; i++)
            {
                if (swValMax < _points[i].SwTime)
                {
                    swValMax = _points[i].SwTime;
                }

                if (pwValMax < _points[i].PwTime)
                {
                    pwValMax = _points[i].PwTime;
                }
            }

            return waveType == EWaveType.Shear ? swValMax : pwValMax;
        }

        /// <summary>
        /// Duplicates the point at pointIndex. Type 0 puts the copy after it and moves the copy and
        /// every later point down by PointGap. Type 1 puts the copy before it and moves the copy
        /// and every shallower point up by PointGap. Any other type puts the copy in its place and
        /// moves the original and later points down.
        /// </summary>
        public bool InsertPoint(int pointIndex, int type = 0)
        {
            if (type == 1)
            {
                // Type 1 is refused when the first point lies within one gap of the surface, so
                // shifting upward cannot bring a depth to zero or above the surface. For example,
                // gap 1 with depths 3, 4 and 5, inserting at 1, gives 2, 3, 4 and 5.
                if (_points[0].Depth <= _config.PointGap)
                {
                    return false;
                }
            }

            CSWTPointData point = new CSWTPointData(_points[pointIndex]);
            if (type == 0)
            {
                _points.Insert(pointIndex + 1, point);
                for (int i = pointIndex + 1; i < _points.Count; i++)
                {
                    _points[i].Index++;
                    _points[i].Depth += _config.PointGap;
                }

                // The shift loop also incremented the copy's Index, so it is set explicitly
                // afterwards.
                point.Index = pointIndex + 1;
            }
            else if (type == 1)
            {
                _points.Insert(pointIndex, point);
                for (int i = 0; i < pointIndex + 1; i++)
                {
                    _points[i].Depth -= _config.PointGap;
                }

                for (int i = pointIndex + 1; i < _points.Count; i++)
                {
                    _points[i].Index++;
                }

                point.Index = pointIndex;
            }
            else
            {
                _points.Insert(pointIndex, point);
                for (int i = pointIndex + 1; i < _points.Count; i++)
                {
                    _points[i].Index++;
                    _points[i].Depth += _config.PointGap;
                }

                point.Index = pointIndex;
            }

            return true;
        }

        /// <summary>
        /// Splits layer curSoilIndex at endDepth. A new layer covering the part from the old start
        /// to endDepth is inserted before it, and the old layer now starts at endDepth. For
        /// example, layer 2–8 split at 5 gives 2–5 (new) and 5–8. endDepth must lie inside the
        /// layer for both thicknesses to stay positive. The new layer copies only customSerial; its
        /// other parameters are left as CSoilLayer creates them.
        /// </summary>
        public void InsertSoil(float endDepth, int curSoilIndex)
        {
            CSoilLayer soilLayer = new CSoilLayer();
            soilLayer.Param.StartDepth = _soils.Data[curSoilIndex].Param.StartDepth;
            soilLayer.Param.EndDepth = endDepth;
            soilLayer.Param.Thick = soilLayer.Param.EndDepth - soilLayer.Param.StartDepth;
            soilLayer.Param.customSerial = _soils.Data[curSoilIndex].Param.customSerial;
            _soils.Data.Insert(curSoilIndex, soilLayer);
            _soils.Data[curSoilIndex + 1].Param.StartDepth = soilLayer.Param.EndDepth;
            _soils.Data[curSoilIndex + 1].Param.Thick = _soils.Data[curSoilIndex + 1].Param.EndDepth - soilLayer.Param.EndDepth;
            _fileInf.SoilCount++;
            CalSoilOfPoints();
        }

        public void PastePoint(int copyDirection, int curDirection, int pointIdx)
        {
            IDataObject iData = Clipboard.GetDataObject();
            List<List<float>> tmpList = null;
            // Only text on the clipboard is used, parsed as a list of channel lists, the form
            // CopyPoint writes. Anything that yields null or an empty list leaves the point
            // unchanged.
            if (iData != null && iData.GetDataPresent(DataFormats.Text))
            {
                tmpList = JsonHelp.DeserializeObject<List<List<float>>>((string)iData.GetData(DataFormats.Text));
            }

            if (tmpList == null || tmpList.Count == 0)
            {
                return;
            }

            // Clipboard channels copyDirection, +3 and +6 go into the target's curDirection, +3
            // and +6. All three groups are written, for the first SampleLen samples, whatever the
            // direction.
            for (int i = 0; i < _fileInf.SampleLen; i++)
            {
                _points[pointIdx].Data[curDirection + 0][i] = tmpList[copyDirection + 0][i];
                _points[pointIdx].Data[curDirection + 3][i] = tmpList[copyDirection + 3][i];
                _points[pointIdx].Data[curDirection + 6][i] = tmpList[copyDirection + 6][i];
            }
        }

        /// <summary>
        /// The shear wave uses channels direction and direction+3; the other wave uses direction+6.
        /// The matching channel of this survey's point and of the supplied point go to the shared
        /// _alogrithm, along with SampleLen and freqRefine.
        /// </summary>
        public void Psd(EWaveType type, int pointIdx, int direction, int freqRefine, CSWTPointData point)
        {
            if (type == EWaveType.Shear)
            {
                _alogrithm.Psd(_points[pointIdx].Data[direction + 0], point.Data[direction + 0], _fileInf.SampleLen, freqRefine);
                _alogrithm.Psd(_points[pointIdx].Data[direction + 3], point.Data[direction + 3], _fileInf.SampleLen, freqRefine);
            }
            else
            {
                _alogrithm.Psd(_points[pointIdx].Data[direction + 6], point.Data[direction + 6], _fileInf.SampleLen, freqRefine);
            }
        }

        /// <summary>
        /// Copies the SrcData samples back over all nine working channels and zeroes their shift
        /// counters. This undoes clears, pastes and shifts on that point.
        /// </summary>
        public void RecoveryPointData(int pointIndex)
        {
            for (int j = 0; j < 9; j++)
            {
                _points[pointIndex].MoveLRCounter[j] = 0.0f;
                for (int i = 0; i < _fileInf.SampleLen; i++)
                {
                    _points[pointIndex].Data[j][i] = _points[pointIndex].SrcData[j][i];
                }
            }
        }

        private void SortPoints()
        {
            bool isSorted = false;
            if (_pointIndex == null)
            {
                _pointIndex = new Dictionary<float, int>();
            }
            else
            {
                _pointIndex.Clear();
            }

            // Bubble sort that stops after the first pass with no swap. Points are swapped only
            // when the depth is strictly greater, so points of equal depth keep their loaded
            // order.
            for (int k = 1; k < _points.Count && !isSorted; k++)
            {
                isSorted = true;
                for (int i = 0; i < _points.Count - k; i++)
                {
                    if (_points[i].Depth > _points[i + 1].Depth)
                    {
                        isSorted = false;
                        CSWTPointData cSWTPointData = _points[i];
                        _points[i] = _points[i + 1];
                        _points[i + 1] = cSWTPointData;
                    }
                }
            }

            // Reset on every call, so the flag reflects only the current order and spacing.
            _isVaryGap = false;
            for (int i = 0; i < _points.Count; i++)
            {
                _points[i].Index = i;
                // Exact float comparison: any gap that differs from PointGap by rounding alone
                // still marks the survey as varying-gap, which switches CalDepthPointIndex to the
                // dictionary lookup.
                if ((i > 0) && (Math.Abs(_points[i].Depth - _points[i - 1].Depth) != _config.PointGap))
                {
                    _isVaryGap = true;
                }

                // For duplicate depths, only the first, shallowest-indexed point is recorded, so
                // depth lookups resolve to that one.
                if (!_pointIndex.ContainsKey(_points[i].Depth))
                {
                    _pointIndex.Add(_points[i].Depth, i);
                }
            }
        }
    }
}
