/*
 * Edits and analyses a record of points, each with a depth, nine sample arrays and per-array shift
 * counters, together with the record's soil layers, all held in one CSWTData object loaded from a
 * file. The current direction decides which arrays an operation touches: directions 0 and 1 are
 * shear and use arrays d and d+3, with the check area choosing between the two, while direction 2
 * is compressive and uses array 8. Most editing methods act on the current point, or on every
 * index in CurPointIndexList plus the current point when that list has entries. Undo and redo swap
 * whole snapshots of the data, the configuration and the view state, and can only go back to
 * states that SaveOperate stored. Inserting or deleting a point recomputes the soil parameters,
 * the point-to-layer mapping and the velocities afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelsaRia
{
    public class CSWTController
    {
        public bool AutoCal = true;
        public CSWTAlogrithm Alogrithm;
        public CSWTSysConfig SysConfig;
        /// <summary>
        /// Null when the constructor got no file name or the loaded file held no points.
        /// AnalyseLog, CanCompress and SaveOperate check for null; the other members read it
        /// directly and expect a loaded record.
        /// </summary>
        public CSWTData SwtData;
        /// <summary>
        /// Receives the previous current index each time the CurPointIndex setter runs. DeletePoint
        /// changes _curPointIndex directly, so a deletion leaves this value as it was.
        /// </summary>
        int _lastPointIndex;
        int _curPointIndex;
        /// <summary>
        /// The direction that was current at the last CopyPoint. PastePoint passes it along with
        /// the current direction, so a point copied in one direction can be pasted while another is
        /// selected.
        /// </summary>
        int _copyDirection;
        /// <summary>
        /// Values 0 and 1 select the shear arrays (d and d+3) and 2 selects the compressive array
        /// 8. WaveType, SampleInteval, CurPointDelay, CurPointSpeed and CurPointTime all branch on
        /// it.
        /// </summary>
        int _curDirection;
        float  _lowestPointSeSpeed;
        int _pointWaveType; //0--AorR 1--AspliceR  2--Acompress 3--Rcompress
        /// <summary>
        /// Integer zoom level. Expand caps it at 5 and Compress stops at 0, so it stays in 0..5.
        /// CanCompress treats 0 as 1.
        /// </summary>
        int _waveExpandMultiple;
        /// <summary>
        /// Zoom factor that moves in steps of 0.3. Expand caps it at 4.0, and Compress only
        /// subtracts while it is above 0.7, which keeps it positive. GetXAxisScale divides the
        /// record duration by it, so a larger factor gives a shorter axis.
        /// </summary>
        float _waveExpandMultipleHHT = 1.0f;
        /// <summary>
        /// Zero makes shear edits work on arrays 0 and 1 (or d). Any other value makes them work on
        /// arrays 3 and 4 (or d+3).
        /// </summary>
        int _curCheckArea;
        /// <summary>
        /// Extra points for group edits; it may be empty. Methods that use it also edit the current
        /// point when it is not listed. An index listed twice gets the edit twice, because nothing
        /// removes duplicates.
        /// </summary>
        public List<int> CurPointIndexList = new List<int>();
        /// <summary>
        /// Snapshots taken before edits, newest last. SaveOperate adds to it, UndoOperate takes its
        /// newest entry, and RedoOperate adds the state it is leaving.
        /// </summary>
        private List<COperateBuf> _undoBuf = new List<COperateBuf>();
        private List<COperateBuf> _redoBuf = new List<COperateBuf>();
        /// <summary>
        /// Bound on the history. SaveOperate keeps the undo list at this size. UndoOperate and
        /// RedoOperate trim before they add, so the list they add to can reach one more.
        /// </summary>
        private int _maxRecordCnt = 10;
        public CSWTAnalyseLog AnalyseLog
        {
            get
            {
                // Without a loaded record there is no log, so callers get null instead of an
                // exception.
                if (SwtData != null)
                {
                    return SwtData.AnalyseLog;
                }
                return null;
            }
        }
        public int LastPointIndex
        {
            get => _lastPointIndex;
            set => _lastPointIndex = value;
        }
        public int CurPointIndex
        {
            get => _curPointIndex;
            // Each assignment first moves the old value into _lastPointIndex, even when the new
            // value is the same. For example, going from 3 to 7 leaves LastPointIndex 3, and
            // assigning 7 again makes it 7. The setter does no range check.
            set
            {
                _lastPointIndex = _curPointIndex;
                _curPointIndex = value;
            }
        }
        public int CopyDirection
        {
            get => _copyDirection;
            set => _copyDirection = value;
        }
        public int CurDirection
        {
            get => _curDirection;
            set => _curDirection = value;
        }
        public float LowestPointSeSpeed
        {
            get => _lowestPointSeSpeed;
            set => _lowestPointSeSpeed = value;
        }
        public EWaveType WaveType
        {
            get
            {
                // Any direction above 1 counts as compressive, so direction 2 gives Compress and
                // directions 0 and 1 give Shear.
                if (_curDirection <= 1)
                {
                    return EWaveType.Shear;
                }
                else
                {
                    return EWaveType.Compress;
                }
            }
        }
        public int PointsCount
        {
            // Uses the LINQ Count() extension on the point collection. The constructor relies on
            // this to reject files that hold no points.
            get => SwtData.Points.Count();
        }
        public float MinDepth
        {
            // Reads the first point, so an empty record must never reach this getter.
            get => SwtData.Points[0].Depth;
        }
        public float MaxDepth
        {
            // Reads the last point, at index PointsCount − 1.
            get => SwtData.Points[PointsCount-1].Depth;
        }
        public int SoilCount
        {
            get => SwtData.Soils.LayerCount;
        }
        public float SampleInteval
        {
            get
            {
                // Reads whichever interval matches the current wave type, so changing CurDirection
                // between 1 and 2 changes what this returns.
                if (WaveType ==  EWaveType.Shear)
                {
                    return SwtData.Config.SwSampleInterval;
                }
                else
                {
                    return SwtData.Config.PwSampleInterval;
                }

            }
            set 
            {
                // Writes only the interval for the current wave type. The copy constructor uses
                // this setter, so its effect depends on CurDirection being set first.
                if (WaveType == EWaveType.Shear)
                {
                    SwtData.Config.SwSampleInterval = value;
                }
                else
                {
                    SwtData.Config.PwSampleInterval = value;
                }
            }
        }
        public int SampleLen
        {
            // The length of each sample array. MoveUp, MoveDown and Smooth use it as their loop
            // bound.
            get => SwtData.FileInf.SampleLen;
        }
        public float CurPointDelay
        {
            get {
                // The delay of the current point for the active wave type. Each point stores a
                // separate shear and compressive delay.
                if (WaveType == EWaveType.Shear)
                {
                    return SwtData.Points[CurPointIndex].SwDelayTime;
                }
                else
                {
                    return SwtData.Points[CurPointIndex].PwDelayTime;
                }

            }
            set
            {
                if (WaveType == EWaveType.Shear)
                {
                    // Writes into the shared point object, so every holder of this SwtData sees
                    // the change.
                    SwtData.Points[CurPointIndex].SwDelayTime = value;
                }
                else
                {
                    SwtData.Points[CurPointIndex].PwDelayTime = value;
                }
            }
        }
        public float CurPointDepth
        {
            get => SwtData.Points[CurPointIndex].Depth;
        }
        public int PointWaveType
        {
            get => _pointWaveType;
            set => _pointWaveType = value;
        }

        /// <summary>
        /// This uses integer division. For example, with SampleLen 1024 and a multiple of 4 the
        /// result is 256, so compressing is refused; with a multiple of 3 it is 341, so it is
        /// allowed. The multiple starts at 0 (not expanded), which counts as 1, the whole record.
        /// </summary>
        public bool CanCompress
        {
            get
            {
                if (SwtData == null)
                {
                    return false;
                }
                if (SwtData.FileInf.SampleLen/Math.Max(_waveExpandMultiple, 1) <= 256)
                {
                    return false;
                }
                return true;
            }
        }
        public int WaveExpandMultiple
        {
            get => _waveExpandMultiple;
            set => _waveExpandMultiple = value;
        }

        public float WaveExpandMultipleHHT
        {
            get => _waveExpandMultipleHHT;
            set => _waveExpandMultipleHHT = value;
        }
        public float CurPointSpeed
        {
            get 
            {
                // The stored speed of the current point for the active wave type. It is not
                // recomputed here.
                if (WaveType == EWaveType.Shear)
                {
                    return SwtData.Points[CurPointIndex].SwSpeed;
                }
                else
                {
                    return SwtData.Points[CurPointIndex].PwSpeed;
                }
            }
        }
        public float CurPointTime
        {
            get
            {
                // The picked time of the current point for the active wave type. CalPointsAdjTime
                // reads the same fields to compute the adjusted times.
                if (WaveType == EWaveType.Shear)
                {
                    return SwtData.Points[CurPointIndex].SwTime;
                }
                else
                {
                    return SwtData.Points[CurPointIndex].PwTime;
                }
            }
        }
        public int CurCheckArea
        {
            get => _curCheckArea;
            set => _curCheckArea = value;
        }
        public CSWTController( string swtFileName)
        {
            // The algorithm and system-config objects are created even when no file is loaded, so
            // filtering settings exist before any data does.
            Alogrithm = new CSWTAlogrithm();
            SysConfig = new CSWTSysConfig();
            // A null or empty name leaves SwtData null and stops, so callers can build an empty
            // controller and check SwtData afterwards.
            if (string.IsNullOrEmpty(swtFileName))
            {
                SwtData = null;
                return;
            }
            SwtData = new CSWTData(swtFileName);
            // A file that loads with zero points is dropped, so MinDepth and MaxDepth never meet
            // an empty record through this constructor.
            if(PointsCount == 0)
            {
                SwtData = null;
            }
        }
        public CSWTController(CSWTController ctrl)
        {
            // Alogrithm, SwtData and SysConfig are taken from ctrl by plain assignment. SwtData is
            // a reference type, so both controllers edit the same record. CurPointIndexList, the
            // undo and redo history and CopyDirection start fresh here, not copied. ctrl must have
            // data loaded, because CurPointDelay reads a point.
            Alogrithm = ctrl.Alogrithm;
            SwtData = ctrl.SwtData;
            CurCheckArea = ctrl.CurCheckArea;
            // Must come before SampleInteval and CurPointDelay, which both branch on the wave type
            // derived from the direction.
            CurDirection = ctrl.CurDirection;
            // CurPointIndex must be assigned before CurPointDelay, which writes the delay of the
            // current point. The setter moves this controller's earlier index into LastPointIndex,
            // rather than ctrl's LastPointIndex.
            CurPointIndex = ctrl.CurPointIndex;
            CurPointDelay = ctrl.CurPointDelay;
            PointWaveType = ctrl.PointWaveType;
            // Writes ctrl's interval back into the shared config for the current wave type. It
            // matters only when the two objects differ.
            SampleInteval = ctrl.SampleInteval;
            SysConfig = ctrl.SysConfig;
            WaveExpandMultiple = ctrl.WaveExpandMultiple;
            WaveExpandMultipleHHT = ctrl.WaveExpandMultipleHHT;
            AutoCal = ctrl.AutoCal;
        }
        public bool SaveFile(string fileName)
        {
            // Refreshes the stored point count before writing, because inserts and deletes change
            // the number of points without updating FileInf.
            SwtData.FileInf.PointCount = PointsCount;
            return SwtData.SaveFile(fileName);

        }
        public bool SplitSaveFile(string fileName)
        {
            // Same count refresh as SaveFile before handing off to the split save.
            SwtData.FileInf.PointCount = PointsCount;
            return SwtData.SplitSaveFile(fileName);
        }

        /// <summary>
        /// Gets the x axis scale.
        /// </summary>
        /// <param name="startTime">The start time.</param>
        /// <returns></returns>
        public float GetXAxisScale(ref float startTime)
        {
            // Writes the smallest delay across points into startTime and returns the axis end: the
            // largest delay plus the record duration divided by the zoom factor. For example,
            // maxDelay 2, SampleLen 1000, interval 0.1 and factor 2.0 give 2 + 1000 × 0.1 / 2 =
            // 52.
            float maxDelay = 0.0f, minDelay = 0.0f;
            SwtData.GetMaxMinDelay(WaveType, ref maxDelay, ref minDelay);
            startTime = minDelay;
            return maxDelay + SampleLen * SampleInteval / _waveExpandMultipleHHT;
        }
        /// <summary>
        /// Filters the specified wave.
        /// </summary>
        /// <param name="val">The value.</param>
        /// <param name="isLowPass">if set to <c>true</c> [is low pass].</param>
        /// <param name="isCurPoint">if set to <c>true</c> [is current point].</param>
        public void Filter(int val, bool isLowPass, bool isCurPoint)
        {
            // val goes unchanged to LHFilter, and the sample interval is multiplied by 1000 before
            // it is passed. When isCurPoint is true, only the current point is filtered; otherwise
            // every point is filtered in index order. CurPointIndexList is not used here.
            int pointsCnt = PointsCount;
            if (isLowPass)
            {
                if (isCurPoint)
                {
                    LowPassFilter(val, _curPointIndex);
                }
                else
                {
                    for (int i = 0; i < pointsCnt; i++)
                    {
                        LowPassFilter(val, i);
                    }
                }
            }
            else
            {
                if (isCurPoint)
                {
                    HighPassFilter(val, _curPointIndex);
                }
                else
                {
                    for (int i = 0; i < pointsCnt; i++)
                    {
                        HighPassFilter(val, i);
                    }
                }
            }
        }
        private void LowPassFilter(int val, int pointIdx)
        {
            // For shear, both arrays of the current direction's pair (d and d+3) are filtered in
            // place. For compressive, only array d+6 is filtered. The boolean true picks the
            // low-pass branch of LHFilter.
            if (WaveType == EWaveType.Shear)
            {
                Alogrithm.LHFilter(true, SwtData.Points[pointIdx].Data[_curDirection + 0], SampleInteval * 1000, val);
                Alogrithm.LHFilter(true, SwtData.Points[pointIdx].Data[_curDirection + 3], SampleInteval * 1000, val);
            }
            else
            {
                Alogrithm.LHFilter(true, SwtData.Points[pointIdx].Data[_curDirection + 6], SampleInteval * 1000, val);
            }
        }
        private void HighPassFilter(int val, int pointIdx)
        {
            // Same array choice as LowPassFilter, but passes false to LHFilter for the high-pass
            // branch.
            if (WaveType == EWaveType.Shear)
            {
                Alogrithm.LHFilter(false, SwtData.Points[pointIdx].Data[_curDirection + 0], SampleInteval * 1000, val);
                Alogrithm.LHFilter(false, SwtData.Points[pointIdx].Data[_curDirection + 3], SampleInteval * 1000, val);
            }
            else
            {
                Alogrithm.LHFilter(false, SwtData.Points[pointIdx].Data[_curDirection + 6], SampleInteval * 1000, val);
            }
        }
        public void Psd(CSWTPointData point)
        {
            // Passes the current point, direction, wave type and the frequency-refine setting from
            // SysConfig. The result goes into the supplied point object.
            SwtData.Psd(WaveType, _curPointIndex, _curDirection, SysConfig.FreqRefine, point);
        }
        /// <summary>
        /// Reversals the wave.
        /// </summary>
        /// <param name="isAll">if set to <c>true</c> [is all].</param>
        public void ReversalWave(bool isAll = false)
        {
            // Compressive data is left unchanged; only the shear pairs are handled.
            if (CurDirection == 2)
            {
                return;
            }
            // Overwrites one array of a pair with the negation of its partner. With check area 0,
            // array d becomes −(array d+3); otherwise array d+3 becomes −(array d). For example, a
            // partner sample of 0.4 puts −0.4 in the edited array, and the partner stays as it
            // was. Only the current point is changed. The loop runs to the point's Length, not to
            // SampleLen.
            if (CurCheckArea == 0)
            {
                // isAll ignores the current direction and mirrors both shear directions 0 and 1 in
                // the chosen area.
                if (isAll)
                {
                    for (int i = 0; i < SwtData.Points[CurPointIndex].Length; i++)
                    {
                        SwtData.Points[CurPointIndex].Data[0][i] =
                            -SwtData.Points[CurPointIndex].Data[3][i];
                        SwtData.Points[CurPointIndex].Data[1][i] =
                            -SwtData.Points[CurPointIndex].Data[4][i];
                    }
                }
                else
                {
                    for (int i = 0; i < SwtData.Points[CurPointIndex].Length; i++)
                    {
                        SwtData.Points[CurPointIndex].Data[CurDirection + 0][i] =
                            -SwtData.Points[CurPointIndex].Data[CurDirection + 3][i];
                    }
                }
            }
            else
            {
                if (isAll)
                {
                    for (int i = 0; i < SwtData.Points[CurPointIndex].Length; i++)
                    {
                        SwtData.Points[CurPointIndex].Data[3][i] =
                            -SwtData.Points[CurPointIndex].Data[0][i];
                        SwtData.Points[CurPointIndex].Data[4][i] =
                            -SwtData.Points[CurPointIndex].Data[1][i];
                    }
                }
                else
                {
                    for (int i = 0; i < SwtData.Points[CurPointIndex].Length; i++)
                    {
                        SwtData.Points[CurPointIndex].Data[CurDirection + 3][i] =
                            -SwtData.Points[CurPointIndex].Data[CurDirection + 0][i];
                    }
                }
            }
        }
        /// <summary>
        /// Reverses the wave.
        /// </summary>
        /// <param name="isAll">if set to <c>true</c> [is all].</param>
        public void ReverseWave(bool isAll = false)
        {
            // Compressive data is left unchanged, as in ReversalWave.
            if (CurDirection == 2)
            {
                return;
            }
            // Negates samples in place, so a second call restores the original values. For
            // example, 0.4 becomes −0.4 and then 0.4 again. Check area 0 flips arrays 0 and 1 (or
            // d), any other value flips arrays 3 and 4 (or d+3). Only the current point is
            // changed.
            if (CurCheckArea == 0)
            {
                if (isAll)
                {
                    for (int i = 0; i < SwtData.Points[CurPointIndex].Length; i++)
                    {
                        SwtData.Points[CurPointIndex].Data[0][i] =
                            -SwtData.Points[CurPointIndex].Data[0][i];
                        SwtData.Points[CurPointIndex].Data[1][i] =
                            -SwtData.Points[CurPointIndex].Data[1][i];

                    }

                }
                else
                {
                    for (int i = 0; i < SwtData.Points[CurPointIndex].Length; i++)
                    {
                        SwtData.Points[CurPointIndex].Data[CurDirection + 0][i] =
                            -SwtData.Points[CurPointIndex].Data[CurDirection + 0][i];

                    }

                }
            }
            else
            {
                if (isAll)
                {
                    for (int i = 0; i < SwtData.Points[CurPointIndex].Length; i++)
                    {
                        SwtData.Points[CurPointIndex].Data[3][i] =
                            -SwtData.Points[CurPointIndex].Data[3][i];
                        SwtData.Points[CurPointIndex].Data[4][i] =
                            -SwtData.Points[CurPointIndex].Data[4][i];
                    }

                }
                else
                {
                    for (int i = 0; i < SwtData.Points[CurPointIndex].Length; i++)
                    {
                        SwtData.Points[CurPointIndex].Data[CurDirection + 3][i] =
                            -SwtData.Points[CurPointIndex].Data[CurDirection + 3][i];

                    }

                }
            }
        }
        /// <summary>
        /// Moves the left.
        /// </summary>
        /// <param name="isAll">if set to <c>true</c> [is all].</param>
        public void MoveLeft(bool isAll = false)
        {
            // Samples are not moved. Each affected point's MoveLRCounter is lowered by
            // WaveMoveLRStep; for example, a counter of 0 with step 2 becomes −2. For compressive
            // data only counter 8 changes, and isAll has no effect.
            if (CurDirection == 2)
            {
                if (CurPointIndexList.Count > 0)
                {
                    for (int i = 0; i < CurPointIndexList.Count; i++)
                    {
                        SwtData.Points[CurPointIndexList[i]].MoveLRCounter[CurDirection + 6] -= SysConfig.WaveMoveLRStep;
                    }
                    if (!CurPointIndexList.Contains(CurPointIndex))
                    {
                        SwtData.Points[CurPointIndex].MoveLRCounter[CurDirection + 6] -= SysConfig.WaveMoveLRStep;
                    }
                    
                }
                else
                {
                    SwtData.Points[CurPointIndex].MoveLRCounter[CurDirection + 6] -= SysConfig.WaveMoveLRStep;
                }
            }
            else
            {
                // isAll shifts all four shear counters (0, 1, 3 and 4) of every targeted point,
                // whatever the check area.
                if (isAll)
                {
                    if (CurPointIndexList.Count > 0)
                    {
                        for (int i = 0; i < CurPointIndexList.Count; i++)
                        {
                            SwtData.Points[CurPointIndexList[i]].MoveLRCounter[0] -= SysConfig.WaveMoveLRStep;
                            SwtData.Points[CurPointIndexList[i]].MoveLRCounter[3] -= SysConfig.WaveMoveLRStep;
                            SwtData.Points[CurPointIndexList[i]].MoveLRCounter[1] -= SysConfig.WaveMoveLRStep;
                            SwtData.Points[CurPointIndexList[i]].MoveLRCounter[4] -= SysConfig.WaveMoveLRStep;
                        }
                        if (!CurPointIndexList.Contains(CurPointIndex))
                        {
                            SwtData.Points[CurPointIndex].MoveLRCounter[0] -= SysConfig.WaveMoveLRStep;
                            SwtData.Points[CurPointIndex].MoveLRCounter[3] -= SysConfig.WaveMoveLRStep;
                            SwtData.Points[CurPointIndex].MoveLRCounter[1] -= SysConfig.WaveMoveLRStep;
                            SwtData.Points[CurPointIndex].MoveLRCounter[4] -= SysConfig.WaveMoveLRStep;
                        }
                        
                    }
                    else
                    {
                        SwtData.Points[CurPointIndex].MoveLRCounter[0] -= SysConfig.WaveMoveLRStep;
                        SwtData.Points[CurPointIndex].MoveLRCounter[3] -= SysConfig.WaveMoveLRStep;
                        SwtData.Points[CurPointIndex].MoveLRCounter[1] -= SysConfig.WaveMoveLRStep;
                        SwtData.Points[CurPointIndex].MoveLRCounter[4] -= SysConfig.WaveMoveLRStep;
                    }
                }
                else
                {
                    // Without isAll, the check area picks counters 0 and 1 or counters 3 and 4.
                    // Both shear directions of that area move together, unlike ReversalWave, which
                    // uses only the current direction.
                    if (CurCheckArea == 0)
                    {
                        if (CurPointIndexList.Count > 0)
                        {
                            for (int i = 0; i < CurPointIndexList.Count; i++)
                            {
                                SwtData.Points[CurPointIndexList[i]].MoveLRCounter[0] -= SysConfig.WaveMoveLRStep;
                                SwtData.Points[CurPointIndexList[i]].MoveLRCounter[1] -= SysConfig.WaveMoveLRStep;
                            }
                            if (!CurPointIndexList.Contains(CurPointIndex))
                            {
                                SwtData.Points[CurPointIndex].MoveLRCounter[0] -= SysConfig.WaveMoveLRStep;
                                SwtData.Points[CurPointIndex].MoveLRCounter[1] -= SysConfig.WaveMoveLRStep;
                            }
                        }
                        else
                        {
                            SwtData.Points[CurPointIndex].MoveLRCounter[0] -= SysConfig.WaveMoveLRStep;
                            SwtData.Points[CurPointIndex].MoveLRCounter[1] -= SysConfig.WaveMoveLRStep;
                        }
                    }
                    else
                    {
                        if (CurPointIndexList.Count > 0)
                        {
                            for (int i = 0; i < CurPointIndexList.Count; i++)
                            {
                                SwtData.Points[CurPointIndexList[i]].MoveLRCounter[3] -= SysConfig.WaveMoveLRStep;
                                SwtData.Points[CurPointIndexList[i]].MoveLRCounter[4] -= SysConfig.WaveMoveLRStep;
                            }

                            if (!CurPointIndexList.Contains(CurPointIndex))
                            {
                                SwtData.Points[CurPointIndex].MoveLRCounter[3] -= SysConfig.WaveMoveLRStep;
                                SwtData.Points[CurPointIndex].MoveLRCounter[4] -= SysConfig.WaveMoveLRStep;
                            }
                        }
                        else
                        {
                            SwtData.Points[CurPointIndex].MoveLRCounter[3] -= SysConfig.WaveMoveLRStep;
                            SwtData.Points[CurPointIndex].MoveLRCounter[4] -= SysConfig.WaveMoveLRStep;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Moves the right.
        /// </summary>
        /// <param name="isAll">if set to <c>true</c> [is all].</param>
        public void MoveRight(bool isAll = false)
        {
            // Mirrors MoveLeft with the opposite sign and the same targets, so a MoveLeft followed
            // by MoveRight with an unchanged step returns the counters to their earlier values.
            if (CurDirection == 2)
            {
                if (CurPointIndexList.Count > 0)
                {
                    for (int i = 0; i < CurPointIndexList.Count; i++)
                    {
                        SwtData.Points[CurPointIndexList[i]].MoveLRCounter[CurDirection + 6] += SysConfig.WaveMoveLRStep;
                    }
                    if (!CurPointIndexList.Contains(CurPointIndex))
                    {
                        SwtData.Points[CurPointIndex].MoveLRCounter[CurDirection + 6] += SysConfig.WaveMoveLRStep;
                    }
                   
                }
                else
                {
                    SwtData.Points[CurPointIndex].MoveLRCounter[CurDirection + 6] += SysConfig.WaveMoveLRStep;

                }
            }
            else
            {
                // The same four-counter shift as the isAll branch of MoveLeft.
                if (isAll)
                {
                    if (CurPointIndexList.Count > 0)
                    {
                        for (int i = 0; i < CurPointIndexList.Count; i++)
                        {
                            SwtData.Points[CurPointIndexList[i]].MoveLRCounter[0] += SysConfig.WaveMoveLRStep;
                            SwtData.Points[CurPointIndexList[i]].MoveLRCounter[3] += SysConfig.WaveMoveLRStep;
                            SwtData.Points[CurPointIndexList[i]].MoveLRCounter[1] += SysConfig.WaveMoveLRStep;
                            SwtData.Points[CurPointIndexList[i]].MoveLRCounter[4] += SysConfig.WaveMoveLRStep;
                        }
                        if (!CurPointIndexList.Contains(CurPointIndex))
                        {
                            SwtData.Points[CurPointIndex].MoveLRCounter[0] += SysConfig.WaveMoveLRStep;
                            SwtData.Points[CurPointIndex].MoveLRCounter[3] += SysConfig.WaveMoveLRStep;
                            SwtData.Points[CurPointIndex].MoveLRCounter[1] += SysConfig.WaveMoveLRStep;
                            SwtData.Points[CurPointIndex].MoveLRCounter[4] += SysConfig.WaveMoveLRStep;
                        }
                       
                    }
                    else
                    {
                        SwtData.Points[CurPointIndex].MoveLRCounter[0] += SysConfig.WaveMoveLRStep;
                        SwtData.Points[CurPointIndex].MoveLRCounter[3] += SysConfig.WaveMoveLRStep;
                        SwtData.Points[CurPointIndex].MoveLRCounter[1] += SysConfig.WaveMoveLRStep;
                        SwtData.Points[CurPointIndex].MoveLRCounter[4] += SysConfig.WaveMoveLRStep;

                    }
                }
                else
                {
                    // Check area 0 shifts counters 0 and 1, and any other value shifts counters 3
                    // and 4.
                    if (CurCheckArea == 0)
                    {

                        if (CurPointIndexList.Count > 0)
                        {
                            for (int i = 0; i < CurPointIndexList.Count; i++)
                            {
                                SwtData.Points[CurPointIndexList[i]].MoveLRCounter[0] += SysConfig.WaveMoveLRStep;
                                SwtData.Points[CurPointIndexList[i]].MoveLRCounter[1] += SysConfig.WaveMoveLRStep;
                            }
                            if (!CurPointIndexList.Contains(CurPointIndex))
                            {
                                SwtData.Points[CurPointIndex].MoveLRCounter[0] += SysConfig.WaveMoveLRStep;
                                SwtData.Points[CurPointIndex].MoveLRCounter[1] += SysConfig.WaveMoveLRStep;
                            }

                        }
                        else
                        {
                            SwtData.Points[CurPointIndex].MoveLRCounter[0] += SysConfig.WaveMoveLRStep;
                            SwtData.Points[CurPointIndex].MoveLRCounter[1] += SysConfig.WaveMoveLRStep;
                        }
                    }
                    else
                    {
                        if (CurPointIndexList.Count > 0)
                        {
                            for (int i = 0; i < CurPointIndexList.Count; i++)
                            {
                                SwtData.Points[CurPointIndexList[i]].MoveLRCounter[3] += SysConfig.WaveMoveLRStep;
                                SwtData.Points[CurPointIndexList[i]].MoveLRCounter[4] += SysConfig.WaveMoveLRStep;
                            }

                            if (!CurPointIndexList.Contains(CurPointIndex))
                            {
                                SwtData.Points[CurPointIndex].MoveLRCounter[3] += SysConfig.WaveMoveLRStep;
                                SwtData.Points[CurPointIndex].MoveLRCounter[4] += SysConfig.WaveMoveLRStep;
                            }
                        }
                        else
                        {
                            SwtData.Points[CurPointIndex].MoveLRCounter[3] += SysConfig.WaveMoveLRStep;
                            SwtData.Points[CurPointIndex].MoveLRCounter[4] += SysConfig.WaveMoveLRStep;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Moves up.
        /// </summary>
        /// <param name="isAll">if set to <c>true</c> [is all].</param>
        public void MoveUp(bool isAll = false)
        {
            // Adds WaveMoveUDStep to each sample from index 1 up to SampleLen − 1, so sample 0
            // keeps its value. For example, with SampleLen 4 and step 0.5, samples 1 to 3 rise by
            // 0.5. For compressive data only array 8 changes, and isAll has no effect.
            if (CurDirection == 2)
            {
                if (CurPointIndexList.Count > 0)
                {
                    for (int i = 0; i < CurPointIndexList.Count; i++)
                    {
                        for (int j = 1; j < SampleLen; j++)
                        {
                            SwtData.Points[CurPointIndexList[i]].Data[CurDirection + 6][j] += SysConfig.WaveMoveUDStep;
                        }
                    }
                    if (!CurPointIndexList.Contains(CurPointIndex))
                    {
                        for (int j = 1; j < SampleLen; j++)
                        {
                            SwtData.Points[CurPointIndex].Data[CurDirection + 6][j] += SysConfig.WaveMoveUDStep;
                        }
                    }
                }
                else
                {
                    for (int j = 1; j < SampleLen; j++)
                    {
                        SwtData.Points[CurPointIndex].Data[CurDirection + 6][j] += SysConfig.WaveMoveUDStep;
                    }
                }
            }
            else
            {
                // isAll raises all four shear arrays (0, 1, 3 and 4) of every targeted point.
                if (isAll)
                {
                    if (CurPointIndexList.Count > 0)
                    {
                        for (int i = 0; i < CurPointIndexList.Count; i++)
                        {
                            for (int j = 1; j < SampleLen; j++)
                            {
                                SwtData.Points[CurPointIndexList[i]].Data[0][j] += SysConfig.WaveMoveUDStep;
                                SwtData.Points[CurPointIndexList[i]].Data[3][j] += SysConfig.WaveMoveUDStep;
                                SwtData.Points[CurPointIndexList[i]].Data[1][j] += SysConfig.WaveMoveUDStep;
                                SwtData.Points[CurPointIndexList[i]].Data[4][j] += SysConfig.WaveMoveUDStep;
                            }
                        }
                        if (!CurPointIndexList.Contains(CurPointIndex))
                        {
                            for (int j = 1; j < SampleLen; j++)
                            {
                                SwtData.Points[CurPointIndex].Data[0][j] += SysConfig.WaveMoveUDStep;
                                SwtData.Points[CurPointIndex].Data[3][j] += SysConfig.WaveMoveUDStep;
                                SwtData.Points[CurPointIndex].Data[1][j] += SysConfig.WaveMoveUDStep;
                                SwtData.Points[CurPointIndex].Data[4][j] += SysConfig.WaveMoveUDStep;
                            }
                        }
                    }
                    else
                    {
                        for (int j = 1; j < SampleLen; j++)
                        {
                            SwtData.Points[CurPointIndex].Data[0][j] += SysConfig.WaveMoveUDStep;
                            SwtData.Points[CurPointIndex].Data[3][j] += SysConfig.WaveMoveUDStep;
                            SwtData.Points[CurPointIndex].Data[1][j] += SysConfig.WaveMoveUDStep;
                            SwtData.Points[CurPointIndex].Data[4][j] += SysConfig.WaveMoveUDStep;
                        }
                    }
                }
                else
                {
                    // Check area 0 raises arrays 0 and 1, and any other value raises arrays 3 and
                    // 4. Both shear directions of the area change together.
                    if (CurCheckArea == 0)
                    {
                        if (CurPointIndexList.Count > 0)
                        {
                            for (int i = 0; i < CurPointIndexList.Count; i++)
                            {
                                for (int j = 1; j < SampleLen; j++)
                                {
                                    SwtData.Points[CurPointIndexList[i]].Data[0][j] += SysConfig.WaveMoveUDStep;
                                    SwtData.Points[CurPointIndexList[i]].Data[1][j] += SysConfig.WaveMoveUDStep;
                                }
                            }
                            if (!CurPointIndexList.Contains(CurPointIndex))
                            {
                                for (int j = 1; j < SampleLen; j++)
                                {
                                    SwtData.Points[CurPointIndex].Data[0][j] += SysConfig.WaveMoveUDStep;
                                    SwtData.Points[CurPointIndex].Data[1][j] += SysConfig.WaveMoveUDStep;
                                }
                            }
                        }
                        else
                        {
                            for (int j = 1; j < SampleLen; j++)
                            {
                                SwtData.Points[CurPointIndex].Data[0][j] += SysConfig.WaveMoveUDStep;
                                SwtData.Points[CurPointIndex].Data[1][j] += SysConfig.WaveMoveUDStep;
                            }
                        }
                    }
                    else
                    {
                        if (CurPointIndexList.Count > 0)
                        {
                            for (int i = 0; i < CurPointIndexList.Count; i++)
                            {
                                for (int j = 1; j < SampleLen; j++)
                                {
                                    SwtData.Points[CurPointIndexList[i]].Data[3][j] += SysConfig.WaveMoveUDStep;
                                    SwtData.Points[CurPointIndexList[i]].Data[4][j] += SysConfig.WaveMoveUDStep;
                                }
                            }

                            if (!CurPointIndexList.Contains(CurPointIndex))
                            {
                                for (int j = 1; j < SampleLen; j++)
                                {
                                    SwtData.Points[CurPointIndex].Data[3][j] += SysConfig.WaveMoveUDStep;
                                    SwtData.Points[CurPointIndex].Data[4][j] += SysConfig.WaveMoveUDStep;
                                }
                            }
                        }
                        else
                        {
                            for (int j = 1; j < SampleLen; j++)
                            {
                                SwtData.Points[CurPointIndex].Data[3][j] += SysConfig.WaveMoveUDStep;
                                SwtData.Points[CurPointIndex].Data[4][j] += SysConfig.WaveMoveUDStep;
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Moves down.
        /// </summary>
        /// <param name="isAll">if set to <c>true</c> [is all].</param>
        public void MoveDown(bool isAll = false)
        {
            // Subtracts WaveMoveUDStep over the same index range and targets as MoveUp, so an up
            // followed by a down with the same step returns to the earlier values, apart from
            // float rounding.
            if (CurDirection == 2)
            {
                if (CurPointIndexList.Count > 0)
                {
                    for (int i = 0; i < CurPointIndexList.Count; i++)
                    {
                        for (int j = 1; j < SampleLen; j++)
                        {
                            SwtData.Points[CurPointIndexList[i]].Data[CurDirection + 6][j] -= SysConfig.WaveMoveUDStep;
                        }
                    }
                    if (!CurPointIndexList.Contains(CurPointIndex))
                    {
                        for (int j = 1; j < SampleLen; j++)
                        {
                            SwtData.Points[CurPointIndex].Data[CurDirection + 6][j] -= SysConfig.WaveMoveUDStep;
                        }
                    }
                }
                else
                {
                    for (int j = 1; j < SampleLen; j++)
                    {
                        SwtData.Points[CurPointIndex].Data[CurDirection + 6][j] -= SysConfig.WaveMoveUDStep;
                    }
                }
            }
            else
            {
                // The same four-array shift as the isAll branch of MoveUp, in the opposite
                // direction.
                if (isAll)
                {
                    if (CurPointIndexList.Count > 0)
                    {
                        for (int i = 0; i < CurPointIndexList.Count; i++)
                        {
                            for (int j = 1; j < SampleLen; j++)
                            {
                                SwtData.Points[CurPointIndexList[i]].Data[0][j] -= SysConfig.WaveMoveUDStep;
                                SwtData.Points[CurPointIndexList[i]].Data[3][j] -= SysConfig.WaveMoveUDStep;
                                SwtData.Points[CurPointIndexList[i]].Data[1][j] -= SysConfig.WaveMoveUDStep;
                                SwtData.Points[CurPointIndexList[i]].Data[4][j] -= SysConfig.WaveMoveUDStep;
                            }
                        }
                        if (!CurPointIndexList.Contains(CurPointIndex))
                        {
                            for (int j = 1; j < SampleLen; j++)
                            {
                                SwtData.Points[CurPointIndex].Data[0][j] -= SysConfig.WaveMoveUDStep;
                                SwtData.Points[CurPointIndex].Data[3][j] -= SysConfig.WaveMoveUDStep;
                                SwtData.Points[CurPointIndex].Data[1][j] -= SysConfig.WaveMoveUDStep;
                                SwtData.Points[CurPointIndex].Data[4][j] -= SysConfig.WaveMoveUDStep;
                            }
                        }
                    }
                    else
                    {
                        for (int j = 1; j < SampleLen; j++)
                        {
                            SwtData.Points[CurPointIndex].Data[0][j] -= SysConfig.WaveMoveUDStep;
                            SwtData.Points[CurPointIndex].Data[3][j] -= SysConfig.WaveMoveUDStep;
                            SwtData.Points[CurPointIndex].Data[1][j] -= SysConfig.WaveMoveUDStep;
                            SwtData.Points[CurPointIndex].Data[4][j] -= SysConfig.WaveMoveUDStep;
                        }
                    }
                }
                else
                {
                    // Check area 0 lowers arrays 0 and 1, and any other value lowers arrays 3 and
                    // 4.
                    if (CurCheckArea == 0)
                    {
                        if (CurPointIndexList.Count > 0)
                        {
                            for (int i = 0; i < CurPointIndexList.Count; i++)
                            {
                                for (int j = 1; j < SampleLen; j++)
                                {
                                    SwtData.Points[CurPointIndexList[i]].Data[0][j] -= SysConfig.WaveMoveUDStep;
                                    SwtData.Points[CurPointIndexList[i]].Data[1][j] -= SysConfig.WaveMoveUDStep;
                                }
                            }
                            if (!CurPointIndexList.Contains(CurPointIndex))
                            {
                                for (int j = 1; j < SampleLen; j++)
                                {
                                    SwtData.Points[CurPointIndex].Data[0][j] -= SysConfig.WaveMoveUDStep;
                                    SwtData.Points[CurPointIndex].Data[1][j] -= SysConfig.WaveMoveUDStep;
                                }
                            }

                        }
                        else
                        {
                            for (int j = 1; j < SampleLen; j++)
                            {
                                SwtData.Points[CurPointIndex].Data[0][j] -= SysConfig.WaveMoveUDStep;
                                SwtData.Points[CurPointIndex].Data[1][j] -= SysConfig.WaveMoveUDStep;
                            }
                        }
                    }
                    else
                    {
                        if (CurPointIndexList.Count > 0)
                        {
                            for (int i = 0; i < CurPointIndexList.Count; i++)
                            {
                                for (int j = 1; j < SampleLen; j++)
                                {
                                    SwtData.Points[CurPointIndexList[i]].Data[3][j] -= SysConfig.WaveMoveUDStep;
                                    SwtData.Points[CurPointIndexList[i]].Data[4][j] -= SysConfig.WaveMoveUDStep;
                                }
                            }
                            if (!CurPointIndexList.Contains(CurPointIndex))
                            {
                                for (int j = 1; j < SampleLen; j++)
                                {
                                    SwtData.Points[CurPointIndex].Data[3][j] -= SysConfig.WaveMoveUDStep;
                                    SwtData.Points[CurPointIndex].Data[4][j] -= SysConfig.WaveMoveUDStep;
                                }
                            }

                        }
                        else
                        {
                            for (int j = 1; j < SampleLen; j++)
                            {
                                SwtData.Points[CurPointIndex].Data[3][j] -= SysConfig.WaveMoveUDStep;
                                SwtData.Points[CurPointIndex].Data[4][j] -= SysConfig.WaveMoveUDStep;
                            }
                        }
                    }
                }
            }
        }
        public void ClearWaveFront(int seqIdx)
        {
            // Each listed point, plus the current point when it is not listed, is cleared through
            // ClearPointsFront with the same seqIdx and the current direction.
            if (CurPointIndexList.Count > 0)
            {
                for (int i = 0; i < CurPointIndexList.Count; i++)
                {
                    SwtData.ClearPointsFront(CurPointIndexList[i],seqIdx,_curDirection);
                }
                if (!CurPointIndexList.Contains(CurPointIndex))
                {
                    SwtData.ClearPointsFront(_curPointIndex, seqIdx, _curDirection);
                }
               
            }
            else
            {
                SwtData.ClearPointsFront(_curPointIndex, seqIdx, _curDirection);
            }
            
        }
        public void ClearWaveBehind(int seqIdx)
        {
            // Uses the same target rule as ClearWaveFront but calls ClearPointsBehind.
            if (CurPointIndexList.Count > 0)
            {
                for (int i = 0; i < CurPointIndexList.Count; i++)
                {
                    SwtData.ClearPointsBehind(CurPointIndexList[i], seqIdx, _curDirection);
                }
                if (!CurPointIndexList.Contains(CurPointIndex))
                {
                    SwtData.ClearPointsBehind(_curPointIndex, seqIdx, _curDirection);
                }
                
            }
            else
            {
                SwtData.ClearPointsBehind(_curPointIndex, seqIdx, _curDirection);
            }
           
        }
        public void Expand()
        {
            // Raises both zoom values together. From the defaults 0 and 1.0, one call gives 1 and
            // 1.3. The integer level holds at 5 from the fifth call on, and the factor is capped
            // at 4.0.
            _waveExpandMultiple++;
            _waveExpandMultiple = Math.Min(_waveExpandMultiple, 5);
            _waveExpandMultipleHHT += 0.3f;
            _waveExpandMultipleHHT = Math.Min(_waveExpandMultipleHHT, 4.0f);
        }
        public void Compress()
        {
            // Lowers both zoom values when each is above its floor. It does not consult
            // CanCompress, so callers that need that rule check it first.
            if (_waveExpandMultiple > 0)
            {
                _waveExpandMultiple--;
            }
            // The step is taken only while the factor is above 0.7, so one step can never reach
            // zero or below.
            if (_waveExpandMultipleHHT > 0.7)
            {
                _waveExpandMultipleHHT -= 0.3f;
            }
        }
        public void CopyPoint()
        {
            // Keeps the copied point inside SwtData and records the direction at copy time for
            // PastePoint.
            SwtData.CopyPoint(_curPointIndex);
            _copyDirection = _curDirection;
        }
        public void PastePoint()
        {
            // The paste target is the current point, with the source direction from the last
            // CopyPoint and the target direction current now.
            SwtData.PastePoint(_copyDirection, _curDirection,_curPointIndex);
        }
        public void SaveOperate()
        {
            // With no record loaded there is nothing to snapshot, so no history entry is made.
            if (SwtData == null)
            {
                return;
            }
            // The snapshot holds the view state (point, direction, point wave type and both zoom
            // values) and the results of QUADANORGlobal.Clone for the data and the system config,
            // so an undo restores the view as well as the samples.
            COperateBuf buf = new COperateBuf();
            buf.CurPointIndex = CurPointIndex;
            buf.CurDirection = CurDirection;
            buf.PointWaveType = _pointWaveType;
            buf.WaveExpandMultiple = this._waveExpandMultiple;
            buf.WaveExpandMultipleHHT = this._waveExpandMultipleHHT;
            buf.SwtData = QUADANORGlobal.Clone<CSWTData>(SwtData);
            buf.SysConfig = QUADANORGlobal.Clone<CSWTSysConfig>(SysConfig);
            _undoBuf.Add(buf);
            // A new edit starts a new history, so the undone states can no longer be redone.
            _redoBuf.Clear();
            // Trims after adding, so the undo list holds at most _maxRecordCnt entries, dropping
            // the oldest first.
            if (_undoBuf.Count > _maxRecordCnt)
            {
                _undoBuf.RemoveAt(0);
            }
        }
        public bool UndoOperate()
        {
            // Returns false with no state change when nothing was saved, so callers can use the
            // result to keep an undo control up to date.
            if (_undoBuf.Count == 0)
            {
                return false;
            }
            COperateBuf buf = new COperateBuf();
            //保存redo
            if (_redoBuf.Count > _maxRecordCnt)
            {
                _redoBuf.RemoveAt(0);
            }
            buf.CurPointIndex = CurPointIndex;
            buf.CurDirection = CurDirection;
            buf.PointWaveType = this._pointWaveType;
            buf.WaveExpandMultiple = this._waveExpandMultiple;
            buf.WaveExpandMultipleHHT = this._waveExpandMultipleHHT;
            buf.SwtData = QUADANORGlobal.Clone<CSWTData>(SwtData);
            buf.SysConfig = QUADANORGlobal.Clone<CSWTSysConfig>(SysConfig);
            _redoBuf.Add(buf);
            //操作undo
            buf = _undoBuf[_undoBuf.Count - 1];
            // Restored through the property, so LastPointIndex receives the index that was current
            // before the undo.
            this.CurPointIndex = buf.CurPointIndex;
            CurDirection = buf.CurDirection;
            _pointWaveType = buf.PointWaveType;
            _waveExpandMultiple = buf.WaveExpandMultiple;
            _waveExpandMultipleHHT = buf.WaveExpandMultipleHHT;
            // The stored snapshot is cloned again on restore, and its entry is then removed from
            // the undo list.
            SwtData = QUADANORGlobal.Clone<CSWTData>(buf.SwtData);
            SysConfig = QUADANORGlobal.Clone<CSWTSysConfig>(buf.SysConfig);
            _undoBuf.RemoveAt(_undoBuf.Count - 1);
            return true;
        }
        public bool RedoOperate()
        {
            // Returns false with no state change when no undone step is waiting.
            if (_redoBuf.Count == 0)
            {
                return false;
            }
            COperateBuf buf = new COperateBuf();
            //保存undo
            if (_undoBuf.Count > _maxRecordCnt)
            {
                _undoBuf.RemoveAt(0);
            }
            buf.CurPointIndex = CurPointIndex;
            buf.CurDirection = CurDirection;
            buf.PointWaveType = this._pointWaveType;
            buf.WaveExpandMultiple = this._waveExpandMultiple;
            buf.WaveExpandMultipleHHT = this._waveExpandMultipleHHT;
            buf.SwtData = QUADANORGlobal.Clone<CSWTData>(SwtData);
            buf.SysConfig = QUADANORGlobal.Clone<CSWTSysConfig>(SysConfig);
            _undoBuf.Add(buf);
            //操作redo
            buf = _redoBuf[_redoBuf.Count - 1];
            // Restored through the property, so LastPointIndex receives the index that was current
            // before the redo.
            this.CurPointIndex = buf.CurPointIndex;
            CurDirection = buf.CurDirection;
            _pointWaveType = buf.PointWaveType;
            _waveExpandMultiple = buf.WaveExpandMultiple;
            _waveExpandMultipleHHT = buf.WaveExpandMultipleHHT;
            SwtData = QUADANORGlobal.Clone<CSWTData>(buf.SwtData);
            SysConfig = QUADANORGlobal.Clone<CSWTSysConfig>(buf.SysConfig);
            _redoBuf.RemoveAt(_redoBuf.Count - 1);
            return true;
        }
        public int GetUndoOpCnt()
        {
            // Number of steps UndoOperate can currently take.
            return _undoBuf.Count;
        }
        public int GetRedoOpCnt()
        {
            // Number of steps RedoOperate can currently take. SaveOperate resets it to 0.
            return _redoBuf.Count;
        }
        public void Recovery(bool onlyCurPoint)
        {
            // RecoveryPointData runs for the current point only, or for every index from 0 to
            // PointsCount − 1.
            if (onlyCurPoint)
            {
                SwtData.RecoveryPointData(_curPointIndex);
            }
            else
            {
                for(int i = 0; i < this.PointsCount; i++)
                {
                    SwtData.RecoveryPointData(i);
                }
            }
        }
        public void Smooth()
        {
            CSWTPointData pointData;
            // Targets follow the usual rule: every listed point, plus the current point when it is
            // not listed, or only the current point when the list is empty.
            if (CurPointIndexList.Count > 0)
            {
                for (int i = 0; i < CurPointIndexList.Count; i++)
                {
                    // Builds a second point object and copies all nine arrays, SampleLen samples
                    // each, into it before smoothing.
                    pointData = new CSWTPointData(SwtData.Points[CurPointIndexList[i]]);
                    for (int j = 0; j < 9; j++)
                    {
                        for (int k = 0; k < SwtData.FileInf.SampleLen; k++)
                        {
                            float val = SwtData.Points[CurPointIndexList[i]].Data[j][k];
                            pointData.Data[j][k] = val;
                        }
                    }
                    // The copied array is passed first and the point's own array second. Shear
                    // smooths arrays d and d+3; compressive smooths only d+6.
                    if (WaveType == EWaveType.Shear)
                    {
                        Alogrithm.Smooth(pointData.Data[_curDirection + 0], SwtData.Points[CurPointIndexList[i]].Data[_curDirection + 0]);
                        Alogrithm.Smooth(pointData.Data[_curDirection + 3], SwtData.Points[CurPointIndexList[i]].Data[_curDirection + 3]);
                    }
                    else
                    {
                        Alogrithm.Smooth(pointData.Data[_curDirection + 6], SwtData.Points[CurPointIndexList[i]].Data[_curDirection + 6]);
                    }
                }
                if (!CurPointIndexList.Contains(CurPointIndex))
                {
                    pointData = new CSWTPointData(SwtData.Points[_curPointIndex]);
                    for (int j = 0; j < 9; j++)
                    {
                        for (int k = 0; k < SwtData.FileInf.SampleLen; k++)
                        {
                            float val = SwtData.Points[_curPointIndex].Data[j][k];
                            pointData.Data[j][k] = val;
                        }
                    }
                    if (WaveType == EWaveType.Shear)
                    {
                        Alogrithm.Smooth(pointData.Data[_curDirection + 0], SwtData.Points[_curPointIndex].Data[_curDirection + 0]);
                        Alogrithm.Smooth(pointData.Data[_curDirection + 3], SwtData.Points[_curPointIndex].Data[_curDirection + 3]);
                    }
                    else
                    {
                        Alogrithm.Smooth(pointData.Data[_curDirection + 6], SwtData.Points[_curPointIndex].Data[_curDirection + 6]);
                    }
                }
                
            }
            else
            {
                pointData = new CSWTPointData(SwtData.Points[_curPointIndex]);
                for (int j = 0; j < 9; j++)
                {
                    for (int k = 0; k < SwtData.FileInf.SampleLen; k++)
                    {
                        float val = SwtData.Points[_curPointIndex].Data[j][k];
                        pointData.Data[j][k] = val;
                    }
                }
                if (WaveType == EWaveType.Shear)
                {
                    Alogrithm.Smooth(pointData.Data[_curDirection + 0], SwtData.Points[_curPointIndex].Data[_curDirection + 0]);
                    Alogrithm.Smooth(pointData.Data[_curDirection + 3], SwtData.Points[_curPointIndex].Data[_curDirection + 3]);
                }
                else
                {
                    Alogrithm.Smooth(pointData.Data[_curDirection + 6], SwtData.Points[_curPointIndex].Data[_curDirection + 6]);
                }
            }
            
        }
        public bool InsertPoint(int type = 0)
        {
            // type is forwarded unchanged to SwtData.InsertPoint next to the current point index.
            // The soil recalculations run only when the insert reports success, and the result is
            // returned to the caller.
            bool retVal =  SwtData.InsertPoint(_curPointIndex, type);
            if (retVal)
            {
                // Runs in this order: layer parameters, then the layer of each point, then
                // velocities for the current wave type only.
                SwtData.CalSoilsParam();
                CalSoilOfPoints();
                CalSoilsVelocity();
            }
            return retVal;
        }
        public void DeletePoint()
        {
            // A one-point record is never emptied, so MinDepth and MaxDepth always have a point to
            // read.
            if (PointsCount == 1)
            {
                return;
            }
            SwtData.DeletePoint(_curPointIndex);
            // After removing the last point the index would point one past the end, so it steps
            // back. For example, with 5 points and index 4, the count becomes 4 and the index 3.
            // Any other index stays as it is and now names the point that followed.
            if (_curPointIndex == PointsCount)
            {
                _curPointIndex--;
            }
            // Runs the same recalculations as a successful InsertPoint, in the same order.
            SwtData.CalSoilsParam();
            CalSoilOfPoints();
            CalSoilsVelocity();
        }
        public void CalSoilOfPoints()
        {
            SwtData.CalSoilOfPoints();
        }
        public void CalSoilsVelocity()
        {
            // Recomputes only the velocities for the wave type of the current direction.
            SwtData.CalSoilsVelocity(WaveType);
        }
        public void CalSoilsVelocityInAllType()
        {
            // Recomputes compressive velocities and then shear velocities, so neither depends on
            // the current direction.
            SwtData.CalSoilsVelocity( EWaveType.Compress);
            SwtData.CalSoilsVelocity(EWaveType.Shear);
        }

        public void CalSoilVEG()
        {
            SwtData.CalSoilsVEG();
        }
        public int GetSoilIndexOfDepth(float depth)
        {
            // Each layer covers the depth range above its StartDepth and up to and including its
            // EndDepth, and the first match wins. For example, with layers 0–2 and 2–5, depth 2
            // gives 0, depth 2.1 gives 1, and depth 0 or 6 gives −1.
            int soilIdx = -1;
            for (int i = 0; i < SoilCount; i++)
            {
                if (depth > SwtData.Soils.Data[i].Param.StartDepth && depth <= SwtData.Soils.Data[i].Param.EndDepth)
                {
                    soilIdx = i;
                    break;
                }
            }
            return soilIdx;
        }

        public int GetPointIndexOfDepth(float depth)
        {
            // Finds the first adjacent pair of points that brackets the depth and returns the
            // nearer one, with ties going to the lower index. With depths 1.0 and 2.0, depth 1.5
            // gives the first point and 1.6 the second. A depth at or beyond the last point's
            // depth, below the first point's depth, or in a one-point record gives −1. The scan
            // expects depths in ascending order.
            int pointIdx = -1;
            for (int i = 0; i < (PointsCount-1); i++)
            {
                if (depth >= SwtData.Points[i].Depth && depth < SwtData.Points[i + 1].Depth)
                {
                    float dis1 = depth - SwtData.Points[i].Depth;
                    float dis2 = SwtData.Points[i + 1].Depth - depth;
                    if (dis1 <= dis2)
                    {
                        pointIdx = i;
                    }
                    else
                    {
                        pointIdx = i+1;
                    }
                    break;
                }
            }
            return pointIdx;
        }
        public void InsertSoil(float endDepth, int curSoilIdx)
        {
            SwtData.InsertSoil(endDepth, curSoilIdx);
        }
        public void DeleteSoil(int soilIdx)
        {
            SwtData.DeleteSoil(soilIdx);
        }
        public void CalPointsAdjTime()
        {
            // For each point, the shear and compressive picked times go through the same
            // GetAmendTime call with the point's depth and the record config. Afterwards only the
            // current wave type's soil velocities are recomputed.
            float depth;
            float measuredTime;
            for (int i = 0; i < PointsCount; i++)
            {
                measuredTime = SwtData.Points[i].SwTime;//计算引入点S波修正时间
                depth = SwtData.Points[i].Depth;//解析点上的深度
                SwtData.Points[i].SwAdjTime = Alogrithm.GetAmendTime(measuredTime, depth, SwtData.Config);//求解剪切波修正时间

                measuredTime = SwtData.Points[i].PwTime;
                SwtData.Points[i].PwAdjTime = Alogrithm.GetAmendTime(measuredTime, depth, SwtData.Config);
            }
            this.CalSoilsVelocity();
        }
    }
}
