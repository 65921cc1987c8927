/*
 * Groups chart points into summary records (ConvertData) of bounds, sums, averages and counts, in
 * one of three ways chosen by TransTypes: fixed counts that can merge into the previous call's
 * groups (Sample), fixed counts per batch with no carry-over (Index), or fixed time spans (Time).
 * AddData sends each batch to the matching Convert_ method and appends the result to RealData,
 * read through GETData. The Sample and Time paths keep their groups in BeforeTimeData for the next
 * call, and every closed group widens the class-wide X and Y bounds. ClearData resets all of this
 * state.
 */
namespace sydetro.Win.Tool.DataConvert
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using sydetro.Type;

    public class MathDataConvert
    {
        /// <summary>
        /// Compares points by one key so Distinct can drop repeated X positions: X_value when built
        /// with true, X_dt when built with false. Y is ignored, so two points at the same X with
        /// different Y are equal and Distinct keeps the first it meets.
        /// </summary>
        private class SampleDataComparer : IEqualityComparer<ConvertDataInfo>
        {
            /// <summary>
            /// Chooses the key: true means X_value, false means X_dt. Set once by the constructor.
            /// </summary>
            bool isValue = true;
            public SampleDataComparer(bool m_isValue)
            {
                this.isValue = m_isValue;
            }

            public bool Equals(ConvertDataInfo x, ConvertDataInfo y)
            {
                if (isValue)
                    return x.X_value.Equals(y.X_value);
                else
                    return x.X_dt.Equals(y.X_dt);
            }

            /// <summary>
            /// Hashes the same key that Equals compares, so points that compare equal share a hash
            /// as Distinct requires.
            /// </summary>
            public int GetHashCode(ConvertDataInfo obj)
            {
                if (isValue)
                    return obj.X_value.GetHashCode();
                else
                    return obj.X_dt.GetHashCode();
            }
        }

        /// <summary>
        /// Picks the grouping AddData uses. Changing it does not clear BeforeTimeData: Sample mode
        /// reads ValueData or ValueDataTime on stored groups, while Time mode's groups get only
        /// Start, End and ValueXYTimeData, so groups left by one mode are read by the other unless
        /// ClearData runs in between.
        /// </summary>
        public XAxisTypes TransTypes = XAxisTypes.Index;

        /// <summary>
        /// Accumulates the groups returned by each AddData call, in call order; only ClearData
        /// empties it.
        /// </summary>
        List<ConvertData> RealData = new List<ConvertData>();
        
        /// <summary>
        /// Groups built by the latest Sample or Time conversion, each holding its own points in a
        /// sorted list. The next call in the same mode merges new points into these before building
        /// new groups; null or empty sends Sample mode down its first-call path.
        /// </summary>
        private List<ConvertDataBefore> BeforeTimeData = null;
        
        /// <summary>
        /// Set to the list that the latest Sample or Index conversion returned.
        /// </summary>
        List<ConvertData> BeforeData;
        /// <summary>
        /// Converts one batch with the grouping chosen by TransTypes, appends the new groups to
        /// RealData and returns how many were appended. SampleCount is the points per group for
        /// Sample and Index; dtRange is the window length for Time and is ignored otherwise.
        /// </summary>
        public int AddData(ValueData Value, int SampleCount, TimeSpan? dtRange = null)
        {
            int ret = 0;
            List<ConvertData> tmpData = null;
            switch (TransTypes)
            {
                case XAxisTypes.Sample:
                    tmpData = Convert_SampleData(SampleCount, Value);
                    break;
                case XAxisTypes.Index:
                    tmpData = Convert_IndexData(SampleCount, Value);
                    break;
                case XAxisTypes.Time:
                    // Without a window length Time mode produces nothing, tmpData stays null and
                    // the call returns 0 with RealData unchanged.
                    if (dtRange != null)
                        tmpData = Convert_TimeData(dtRange.Value, Value);
                    break;
            }
            if (tmpData != null && tmpData.Count >= 1)
            {
                RealData.AddRange(tmpData);
                ret = tmpData.Count;
            }
            return ret;
        }

        /// <summary>
        /// Overall bounds across all closed groups. They start inverted so the first
        /// Math.Min/Math.Max takes the group's value, and keep these values until a group closes;
        /// double.MinValue is the most negative double.
        /// </summary>
        public double XMin = double.MaxValue;
        public double XMax = double.MinValue;

        public DateTime XMin_dt = DateTime.MaxValue;
        public DateTime XMax_dt = DateTime.MinValue;

        public double YMin = double.MaxValue;
        public double YMax = double.MinValue;

        /// <summary>
        /// Returns the converter to its starting state: empties RealData, re-inverts every bound
        /// and drops the stored groups. TransTypes is kept.
        /// </summary>
        public void ClearData()
        {
            if (RealData != null)
            {
                if(RealData.Count != 0)
                    RealData.Clear();
            }
            XMin = double.MaxValue;
            XMax = double.MinValue;
            
            XMin_dt = DateTime.MaxValue;
            XMax_dt = DateTime.MinValue;

            YMin = double.MaxValue;
            YMax = double.MinValue;
            // With BeforeTimeData gone, the next Sample call builds groups from scratch and the
            // next Time call has no earlier windows to merge into.
            if (BeforeTimeData != null)
            {
                if(BeforeTimeData.Count != 0)
                    BeforeTimeData.Clear();
                BeforeTimeData = null;
            }
        }

        /// <summary>
        /// Returns the RealData list itself, not a copy, so a caller that changes it changes the
        /// converter's history.
        /// </summary>
        public List<ConvertData> GETData
        {
            get { return this.RealData; }
        }

        /// <summary>
        /// Cuts points into groups of SampleCount in X order. The first call just chunks the list.
        /// Later calls first fit new points into the stored groups, keeping each at its size by
        /// pushing its largest point on to the next group, then top up the last group and chunk
        /// what is left into new groups. The caller's ValueData is changed: points are removed from
        /// DataPT and DataPT is replaced by sorted lists. Only the newly built groups are returned.
        /// </summary>
        private List<ConvertData> Convert_SampleData(int SampleCount, ValueData ValueData)
        {
            List<ConvertData> ret = new List<ConvertData>();
            // A null point list yields no groups and leaves BeforeTimeData as it is.
            if (ValueData.DataPT == null) return ret;

            // No stored groups: chunk the points in their given order, closing a group every
            // SampleCount points and a smaller last group at the end.
            if (BeforeTimeData == null || BeforeTimeData.Count == 0)
            {
                List<ConvertDataBefore> TmpBeforeData = new List<ConvertDataBefore>();
                int CheckCount = 0;
                ConvertDataBefore CreateData = Core_ConvertDataBeforeInit(ValueData.Datatype);

                // Start is the time origin of the open group; DataPT must hold at least one point
                // because index 0 is read.
                DateTime Start = ValueData.DataPT[0].X_dt;
                for (int i = 0; i < ValueData.DataPT.Count; i++)
                {
                    Core_SampleCalCul(SampleCount, ValueData.Datatype, ValueData.DataPT[i], ref CreateData, ref Start, ref CheckCount, ref ret, TmpBeforeData, i, ValueData.DataPT.Count, ValueData.DataPT);
                }
                // These groups become the merge target for the next call.
                BeforeTimeData = TmpBeforeData;
            }
            else
            {
                #region "보류1"
                // Step 1: drop each incoming point whose key is already in any stored group, so
                // repeated data is not counted twice. Only the key matching Datatype is checked.
                for (int i = 0; i < ValueData.DataPT.Count; i++)
                {
                    ConvertDataInfo Check = ValueData.DataPT[i];
                    bool BeforeCheck = false;
                    for (int bt = 0; bt < BeforeTimeData.Count; bt++)
                    {
                        switch (ValueData.Datatype)
                        {
                            case ValueDataTypes.X_axisData:
                                if (BeforeTimeData[bt].ValueData.ContainsKey(Check.X_value))
                                {
                                    BeforeCheck = true;
                                }
                                break;
                            case ValueDataTypes.X_axisDateTime:
                                if (BeforeTimeData[bt].ValueDataTime.ContainsKey(Check.X_dt))
                                {
                                    BeforeCheck = true;
                                }
                                break;
                        }
                    }
                    if (BeforeCheck)
                    {
                        // Removing shifts later points down one slot; stepping i back makes the
                        // loop look at the point that moved into slot i.
                        ValueData.DataPT.RemoveAt(i);
                        i--;
                    }
                }

                // Step 2: sort by key and keep one point per key, since the range and gap checks
                // below rely on ascending order.
                switch (ValueData.Datatype)
                {
                    case ValueDataTypes.X_axisData:
                        ValueData.DataPT = ValueData.DataPT.OrderBy(Check => Check.X_value).Distinct(new SampleDataComparer(true)).ToList(); 
                        break;
                    case ValueDataTypes.X_axisDateTime:
                        ValueData.DataPT = ValueData.DataPT.OrderBy(Check => Check.X_dt).Distinct(new SampleDataComparer(false)).ToList(); 
                        break;
                }
                // Step 3: the last stored group takes new points beyond its maximum until it holds
                // SampleCount points; taken points leave DataPT.
                if (BeforeTimeData.Count >= 1)
                    Core_LastDataInput(SampleCount, ValueData.DataPT, ValueData.Datatype);

                // Collects the points pushed off the end of the stored groups in step 4, to be
                // placed again afterwards.
                List<ConvertDataInfo> ReCreateData = new List<ConvertDataInfo>();
                // Step 4: each remaining point looks for a stored group to join, testing the
                // groups in order and stopping at the first that fits.
                for (int i = 0; i < ValueData.DataPT.Count; i++)
                {
                    ConvertDataInfo Check = ValueData.DataPT[i];
                    bool isChk = false;
                    
                    for (int bt = 0; bt < BeforeTimeData.Count; bt++)
                    {
                        ConvertDataBefore SampleCheck = BeforeTimeData[bt];
                        int Shift = 0;
                        switch (ValueData.Datatype)
                        {
                            case ValueDataTypes.X_axisData:
                                // Inside this group's X range: this group takes the point and the
                                // push-on starts at the following group (Shift = bt + 1).
                                if (SampleCheck.TransData.XMin <= Check.X_value && Check.X_value <= SampleCheck.TransData.XMax)
                                {
                                    isChk = true;
                                    Shift = bt + 1;
                                }
                                else
                                {
                                    // The last group has no next group to test a gap against, so a
                                    // point outside its range stays in DataPT for the new groups.
                                    if (BeforeTimeData.Count == bt + 1)
                                        continue;
                                    
                                    ConvertDataBefore beforeData = BeforeTimeData[bt];
                                    ConvertDataBefore nextData = BeforeTimeData[bt + 1];
                                    // In the gap between this group's maximum and the next group's
                                    // minimum the point goes to the next group, with the push-on
                                    // one group further. Example: groups 1..3 and 5..7 send 4 to
                                    // the second group. Failing that, a negative X joins a group
                                    // whose XMin is exactly 0.
                                    if (beforeData.TransData.XMax <= Check.X_value && Check.X_value <= nextData.TransData.XMin)
                                    {
                                        SampleCheck = nextData;
                                        Shift = bt + 2;
                                        isChk = true;
                                    }
                                    else if (SampleCheck.TransData.XMin == 0 && Check.X_value < 0.0)
                                    {
                                        isChk = true;
                                        Shift = bt + 1;
                                    }
                                }
                                break;
                            case ValueDataTypes.X_axisDateTime:
                                // Same placement for dates, without the negative-value case.
                                if (SampleCheck.TransData.XMin_dt <= Check.X_dt && Check.X_dt <= SampleCheck.TransData.XMax_dt)
                                {
                                    isChk = true;
                                    Shift = bt + 1;
                                }
                                else
                                {
                                    if (BeforeTimeData.Count == bt + 1)
                                        continue;

                                    ConvertDataBefore beforeData = BeforeTimeData[bt];
                                    ConvertDataBefore nextData = BeforeTimeData[bt + 1];
                                    if (beforeData.TransData.XMax_dt <= Check.X_dt && Check.X_dt <= nextData.TransData.XMin_dt)
                                    {
                                        SampleCheck = nextData;
                                        Shift = bt + 2;
                                        isChk = true;
                                    }
                                  }
                                break;
                        }

                        if (isChk)
                        {
                            switch (ValueData.Datatype)
                            {
                                case ValueDataTypes.X_axisData:
                                    // A key the group already holds adds nothing; the point is
                                    // still removed from DataPT below.
                                    if (SampleCheck.ValueData.ContainsKey(Check.X_value))
                                    {
                                        break;
                                    }
                                    else
                                    {
                                       // Otherwise the group swaps its largest point for the new
                                       // one, so its Count stays the same.
                                       double lastValue = SampleCheck.ValueData.Keys[SampleCheck.ValueData.Keys.Count -1];
                                       double lastYValue = SampleCheck.ValueData[lastValue];
                                        // Sums are patched, not rebuilt: subtract the evicted
                                        // value, add the new one, divide by the unchanged Count.
                                        // Example: keys 2, 4, 6 (XSum 12, Count 3) taking 3 evict
                                        // 6, giving XSum 9 and XAvg 3.
                                        SampleCheck.TransData.XSum = SampleCheck.TransData.XSum - lastValue;
                                        SampleCheck.TransData.XSum = SampleCheck.TransData.XSum + Check.X_value; 
                                        SampleCheck.TransData.XAvg = (SampleCheck.TransData.XSum / SampleCheck.TransData.Count);
                                        SampleCheck.TransData.YSum = SampleCheck.TransData.YSum - lastYValue;
                                        SampleCheck.TransData.YSum = SampleCheck.TransData.YSum + Check.Y;
                                        SampleCheck.TransData.YAvg = (SampleCheck.TransData.YSum / SampleCheck.TransData.Count);
                                        // Adding before removing keeps the list non-empty, so the
                                        // first-key and last-key reads below stay valid even for a
                                        // one-point group.
                                        SampleCheck.ValueData.Add(Check.X_value, Check.Y);

                                        if (SampleCheck.ValueData.ContainsKey(lastValue))
                                            SampleCheck.ValueData.Remove(lastValue);
                                        SampleCheck.TransData.XMax = SampleCheck.ValueData.Keys[SampleCheck.ValueData.Keys.Count - 1];
                                        SampleCheck.TransData.XMin = SampleCheck.ValueData.Keys[0];
                                        SampleCheck.TransData.YMax = SampleCheck.ValueData.Values.Max();
                                        SampleCheck.TransData.YMin = SampleCheck.ValueData.Values.Min();
                                        // The evicted point is carried through every later group,
                                        // each giving up its own largest point in turn; whatever
                                        // falls off the last group is kept for placing again.
                                        ReCreateData.Add(ShiftConvertDataBefore(Shift, ValueData.Datatype, lastValue, lastYValue));
                                    }
                                    break;
                                case ValueDataTypes.X_axisDateTime:
                                    if (SampleCheck.ValueDataTime.ContainsKey(Check.X_dt))
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        // Date form of the same swap; YSum is patched as above,
                                        // while XSum is rebuilt from the new bounds further down.
                                        DateTime lastDateTime = SampleCheck.ValueDataTime.Keys[SampleCheck.ValueDataTime.Keys.Count -1];
                                       double lastYValue = SampleCheck.ValueDataTime[lastDateTime];
                                        SampleCheck.TransData.YSum = SampleCheck.TransData.YSum - lastYValue;
                                        SampleCheck.TransData.YSum = SampleCheck.TransData.YSum + Check.Y;
                                        SampleCheck.TransData.YAvg = (SampleCheck.TransData.YSum / SampleCheck.TransData.Count);
                                        SampleCheck.ValueDataTime.Add(Check.X_dt, Check.Y);

                                        if (SampleCheck.ValueDataTime.ContainsKey(lastDateTime))
                                            SampleCheck.ValueDataTime.Remove(lastDateTime);
                                        SampleCheck.TransData.XMax_dt = SampleCheck.ValueDataTime.Keys[SampleCheck.ValueDataTime.Keys.Count - 1];
                                        SampleCheck.TransData.XMin_dt = SampleCheck.ValueDataTime.Keys[0];
                                        SampleCheck.TransData.YMax = SampleCheck.ValueDataTime.Values.Max();
                                        SampleCheck.TransData.YMin = SampleCheck.ValueDataTime.Values.Min();
                                        // For time groups, XSum is recomputed as the tick span of
                                        // the group and not as a running sum. XAvg_dt then adds
                                        // span/2 to XMin_dt, the midpoint. Example: ticks 100..400
                                        // give an average of 100 + 300/2 = 250.
                                        SampleCheck.TransData.XSum = SampleCheck.TransData.XMax_dt.Ticks - SampleCheck.TransData.XMin_dt.Ticks;
                                        SampleCheck.TransData.XAvg_dt = new DateTime(SampleCheck.TransData.XMin_dt.Ticks + (long)SampleCheck.TransData.XSum / 2);
                                        ReCreateData.Add(ShiftConvertDataBefore(Shift, ValueData.Datatype, lastDateTime, lastYValue));
                                    }
                                    break;
                            }
                            // The point now sits in a stored group, or already did, so it must not
                            // also go into a new group; i-- keeps the next point from being
                            // skipped.
                            ValueData.DataPT.RemoveAt(i);
                            i--;
                            break;
                        }
                    }
                }
                // The pushed-out points are sorted and de-duplicated the same way as step 2 before
                // they are placed.
                if (ReCreateData.Count != 0)
                {
                    switch (ValueData.Datatype)
                    {
                        case ValueDataTypes.X_axisData:
                            ReCreateData = ReCreateData.OrderBy(Check => Check.X_value).Distinct(new SampleDataComparer(true)).ToList();
                            break;
                        case ValueDataTypes.X_axisDateTime:
                            ReCreateData = ReCreateData.OrderBy(Check => Check.X_dt).Distinct(new SampleDataComparer(false)).ToList();
                            break;
                    }
                }
                // Step 5: if the last stored group is still short of SampleCount, it takes
                // pushed-out points beyond its maximum first.
                ConvertDataBefore LastData = BeforeTimeData[BeforeTimeData.Count - 1];
                if (LastData.TransData.Count != SampleCount)
                    Core_LastDataInput(SampleCount, ReCreateData, ValueData.Datatype);

                // Step 6: remaining pushed-out points rejoin DataPT as new objects, and the list
                // is resorted so the chunking below sees ascending keys.
                if (ReCreateData.Count != 0)
                {
                    foreach (ConvertDataInfo info in ReCreateData)
                        ValueData.DataPT.Add( new ConvertDataInfo() 
                        {
                            X_value = info.X_value,
                            X_dt = info.X_dt,
                            Y = info.Y
                        });
                    switch (ValueData.Datatype)
                    {
                        case ValueDataTypes.X_axisData:
                            ValueData.DataPT = ((List<ConvertDataInfo>)ValueData.DataPT.OrderBy(Check => Check.X_value).ToList());
                            break;
                        case ValueDataTypes.X_axisDateTime:
                            ValueData.DataPT = ((List<ConvertDataInfo>)ValueData.DataPT.OrderBy(Check => Check.X_dt).ToList());
                            break;
                    }
                }

                // Step 7: chunk what is left into new groups. They replace BeforeTimeData, so the
                // next call merges only into these; if nothing is left, the stored groups stay and
                // no group is returned.
                if (ValueData.DataPT.Count >= 1)
                {
                    List<ConvertDataBefore> TmpBeforeData = new List<ConvertDataBefore>();
                    int CheckCount = 0;

                    ConvertDataBefore CreateData = Core_ConvertDataBeforeInit(ValueData.Datatype);

                    DateTime Start = ValueData.DataPT[0].X_dt;
                    for (int i = 0; i < ValueData.DataPT.Count; i++)
                    {
                        Core_SampleCalCul(SampleCount, ValueData.Datatype, ValueData.DataPT[i], ref CreateData, ref Start, ref CheckCount, ref ret, TmpBeforeData, i, ValueData.DataPT.Count, ValueData.DataPT);
                    }
                    BeforeTimeData = TmpBeforeData;

                }
                #endregion
            }
            // BeforeData refers to the same list that is returned.
            BeforeData = ret;
            return ret;
        }

        /// <summary>
        /// Carries one point through the stored groups from StartIndex to the end: each group takes
        /// the carried point, drops its largest, recomputes its bounds, and the dropped point is
        /// carried on. Returns what the last group dropped, or the input point if StartIndex is
        /// past the end. XValueData must box a double for X_axisData and a DateTime for
        /// X_axisDateTime, or the cast throws.
        /// </summary>
        ConvertDataInfo ShiftConvertDataBefore(int StartIndex, ValueDataTypes DataType, object XValueData, object YValueData)
        {

            // For date data this is overwritten from XValueData before use; numeric data never
            // reads it.
            double TransValue = 0d;
            DateTime TransDateTime = DateTime.Now;
            double TransYValue = 0d;
            ConvertDataInfo ret = new ConvertDataInfo();
            switch (DataType)
            {
                case ValueDataTypes.X_axisData:
                    TransValue = (double)XValueData;
                    break;
                case ValueDataTypes.X_axisDateTime:
                    TransDateTime = (DateTime)XValueData;
                    break;
            }
            TransYValue = (double)YValueData;
            // Example: groups 5, 6, 7 and 8, 9, 10 carrying 4 from index 0 become 4, 5, 6
            // (carrying 7) and 7, 8, 9, and 10 is returned.
            for (int i = StartIndex; i < BeforeTimeData.Count; i++)
            {
                ConvertDataBefore SampleCheck = BeforeTimeData[i];

                switch (DataType)
                {
                    case ValueDataTypes.X_axisData:
                        double lastValue = SampleCheck.ValueData.Keys[SampleCheck.ValueData.Keys.Count - 1];
                        double lastYValue = SampleCheck.ValueData[lastValue];
                        SampleCheck.TransData.XSum = SampleCheck.TransData.XSum - lastValue;
                        SampleCheck.TransData.XSum = SampleCheck.TransData.XSum + TransValue;
                        SampleCheck.TransData.XAvg = (SampleCheck.TransData.XSum / SampleCheck.TransData.Count);
                        SampleCheck.TransData.YSum = SampleCheck.TransData.YSum - lastYValue;
                        SampleCheck.TransData.YSum = SampleCheck.TransData.YSum + TransYValue;
                        SampleCheck.TransData.YAvg = (SampleCheck.TransData.YSum / SampleCheck.TransData.Count);
                        // If the carried key is already in the group it is not added, yet the
                        // largest key is still removed below, so that group ends one point
                        // smaller.
                        if (!SampleCheck.ValueData.ContainsKey(TransValue))
                            SampleCheck.ValueData.Add(TransValue, TransYValue);

                        if (SampleCheck.ValueData.ContainsKey(lastValue))
                            SampleCheck.ValueData.Remove(lastValue);
                        SampleCheck.TransData.XMax = SampleCheck.ValueData.Keys[SampleCheck.ValueData.Keys.Count - 1];
                        SampleCheck.TransData.XMin = SampleCheck.ValueData.Keys[0];
                        SampleCheck.TransData.YMax = SampleCheck.ValueData.Values.Max();
                        SampleCheck.TransData.YMin = SampleCheck.ValueData.Values.Min();

                        // The point this group gave up is what the next group takes.
                        TransValue = lastValue;
                        TransYValue = lastYValue;

                        break;
                    case ValueDataTypes.X_axisDateTime:
                        DateTime lastDateTime = SampleCheck.ValueDataTime.Keys[SampleCheck.ValueDataTime.Keys.Count - 1];
                        double lastTimeYValue = SampleCheck.ValueDataTime[lastDateTime];
                        if (!SampleCheck.ValueDataTime.ContainsKey(TransDateTime))
                            SampleCheck.ValueDataTime.Add(TransDateTime, TransYValue);

                        if (SampleCheck.ValueDataTime.ContainsKey(lastDateTime))
                            SampleCheck.ValueDataTime.Remove(lastDateTime);
                        SampleCheck.TransData.XMax_dt = SampleCheck.ValueDataTime.Keys[SampleCheck.ValueDataTime.Keys.Count - 1];
                        SampleCheck.TransData.XMin_dt = SampleCheck.ValueDataTime.Keys[0];
                        SampleCheck.TransData.YMax = SampleCheck.ValueDataTime.Values.Max();
                        SampleCheck.TransData.YMin = SampleCheck.ValueDataTime.Values.Min();
                        // For dates XSum becomes the group's tick span and XAvg_dt its midpoint,
                        // as in the swap inside Convert_SampleData.
                        SampleCheck.TransData.XSum = SampleCheck.TransData.XMax_dt.Ticks - SampleCheck.TransData.XMin_dt.Ticks;
                        SampleCheck.TransData.XAvg_dt = new DateTime(SampleCheck.TransData.XMin_dt.Ticks + (long)SampleCheck.TransData.XSum / 2);

                        TransDateTime = lastDateTime;
                        TransYValue = lastTimeYValue;
                        break;
                }
            }
            // Only the X field for the data type is filled; the other keeps whatever the new
            // ConvertDataInfo started with.
            switch (DataType)
            {
                case ValueDataTypes.X_axisData:
                    ret.X_value = TransValue;
                    break;
                case ValueDataTypes.X_axisDateTime:
                    ret.X_dt = TransDateTime;
                    break;
            }
            ret.Y = TransYValue;
            return ret;
        }
        
        /// <summary>
        /// Adds one point to the open group and closes the group when it reaches SampleCount points
        /// or when the point is last in the list. A closed group gets its averages, widens the
        /// class bounds and is appended to CurrentData and ret. CreateData, Start and CheckCount
        /// are by ref because they carry the open group across the caller's loop. Example:
        /// SampleCount 3 over X 1, 2, 3, 4 closes {1, 2, 3} with XAvg 2, then {4} with Count 1.
        /// </summary>
        private void Core_SampleCalCul(int SampleCount, ValueDataTypes Datatype, ConvertDataInfo Value, ref ConvertDataBefore CreateData, ref DateTime Start, ref int CheckCount, ref List<ConvertData> ret, List<ConvertDataBefore> CurrentData, int i, int iCount, List<ConvertDataInfo> DataPT)
        {
            Core_MinMaxCalcul(Datatype, ref CreateData, Value, Start.Ticks);
            CheckCount = CheckCount + 1;
            // A SampleCount of 0 or less is met by the first point, so each point becomes its own
            // group.
            if (CheckCount >= SampleCount)
            {
                CreateData.TransData.Count = CheckCount;

                Core_AvgMaxCalcul(Datatype, ref CreateData, Start.Ticks);

                CurrentData.Add(CreateData);
                ret.Add(CreateData.TransData);

                CreateData = Core_ConvertDataBeforeInit(Datatype);
                CheckCount = 0;

                // For dates the next group's time origin is the point after this one; numeric
                // groups do not use Start.
                switch (Datatype)
                {
                    case ValueDataTypes.X_axisDateTime:

                        if(DataPT.Count > i+1)
                            Start = DataPT[i + 1].X_dt;
                        break;
                }
                // Returning here keeps a group that closes on the last point from being closed a
                // second time as a partial group below.
                return;
            }

            // Last point while the group is short of SampleCount: close it as a smaller group so
            // no point is left out.
            if (i == iCount - 1)
            {
                if (CheckCount < SampleCount)
                {
                    CreateData.TransData.Count = CheckCount;

                    Core_AvgMaxCalcul(Datatype, ref CreateData, Start.Ticks);

                    CurrentData.Add(CreateData);
                    ret.Add(CreateData.TransData);
                }
            }
        }

        /// <summary>
        /// Folds one point into a group's running bounds and sums and records it in the group's
        /// sorted list. A point whose key is already listed still adds to the sums and bounds but
        /// is not listed again.
        /// </summary>
        private void Core_MinMaxCalcul(ValueDataTypes Datatype, ref ConvertDataBefore CreateData, ConvertDataInfo Value, long StartTicks)
        {
            ConvertDataInfo Check = Value;

            switch (Datatype)
            {
                case ValueDataTypes.X_axisData:
                    CreateData.TransData.XMin = Math.Min(CreateData.TransData.XMin, Check.X_value);
                    CreateData.TransData.XMax = Math.Max(CreateData.TransData.XMax, Check.X_value);
                    CreateData.TransData.XSum += Check.X_value;
                    // Y bounds pass through a float cast, so values are rounded to float
                    // precision.
                    CreateData.TransData.YMin = (float)Math.Min(CreateData.TransData.YMin, Check.Y);
                    CreateData.TransData.YMax = (float)Math.Max(CreateData.TransData.YMax, Check.Y);
                    CreateData.TransData.YSum += Check.Y;
                    if (!CreateData.ValueData.ContainsKey(Check.X_value))
                        CreateData.ValueData.Add(Check.X_value, Check.Y);
                    break;
                case ValueDataTypes.X_axisDateTime:
                    CreateData.TransData.XMin_dt = new DateTime(Math.Min(CreateData.TransData.XMin_dt.Ticks, Check.X_dt.Ticks));
                    CreateData.TransData.XMax_dt = new DateTime(Math.Max(CreateData.TransData.XMax_dt.Ticks, Check.X_dt.Ticks));
                    // For dates XSum adds the point's offset in ticks from StartTicks, not its
                    // absolute time.
                    CreateData.TransData.XSum += Check.X_dt.Ticks - StartTicks;
                    CreateData.TransData.YMin = (float)Math.Min(CreateData.TransData.YMin, Check.Y);
                    CreateData.TransData.YMax = (float)Math.Max(CreateData.TransData.YMax, Check.Y);
                    CreateData.TransData.YSum += Check.Y;
                    if(!CreateData.ValueDataTime.ContainsKey(Check.X_dt))
                        CreateData.ValueDataTime.Add(Check.X_dt, Check.Y);
                    break;
            }
        }

        /// <summary>
        /// Finishes a group: averages from its sums and Count, then widens the class-wide bounds
        /// with the group's bounds. Count must be set first; with Count 0 the double division gives
        /// NaN or infinity instead of throwing.
        /// </summary>
        private void Core_AvgMaxCalcul(ValueDataTypes Datatype, ref ConvertDataBefore CreateData, long StartTicks)
        {
            switch (Datatype)
            {
                case ValueDataTypes.X_axisData:
                    CreateData.TransData.XAvg = (CreateData.TransData.XSum / CreateData.TransData.Count);
                    CreateData.TransData.YAvg = (CreateData.TransData.YSum / CreateData.TransData.Count);

                    XMin = Math.Min(XMin, CreateData.TransData.XMin);
                    XMax = Math.Max(XMax, CreateData.TransData.XMax);
                    YMin = Math.Min(YMin, CreateData.TransData.YMin);
                    YMax = Math.Max(YMax, CreateData.TransData.YMax);
                    break;
                case ValueDataTypes.X_axisDateTime:
                    // The date average is the midpoint of the earliest and latest times, not the
                    // mean of the points. Example: ticks 100, 110, 400 give 100 + 300/2 = 250.
                    CreateData.TransData.XAvg_dt = new DateTime(CreateData.TransData.XMin_dt.Ticks + ((CreateData.TransData.XMax_dt.Ticks - CreateData.TransData.XMin_dt.Ticks) / 2));
                    CreateData.TransData.YAvg = (CreateData.TransData.YSum / CreateData.TransData.Count);

                    XMin_dt = new DateTime(Math.Min(XMin_dt.Ticks, CreateData.TransData.XMin_dt.Ticks));
                    XMax_dt = new DateTime(Math.Max(XMax_dt.Ticks, CreateData.TransData.XMax_dt.Ticks));
                    YMin = Math.Min(YMin, CreateData.TransData.YMin);
                    YMax = Math.Max(YMax, CreateData.TransData.YMax);
                    break;
            }
        }

        /// <summary>
        /// Creates an empty group whose sorted point list matches the data type; only that one list
        /// is created here.
        /// </summary>
        private ConvertDataBefore Core_ConvertDataBeforeInit(ValueDataTypes Datatype)
        {
            ConvertDataBefore ret = new ConvertDataBefore();
            switch (Datatype)
            {
                case ValueDataTypes.X_axisData:
                    ret.ValueData = new SortedList<double, double>();
                    break;
                case ValueDataTypes.X_axisDateTime:
                    ret.ValueDataTime = new SortedList<DateTime, double>();
                    break;
            }
            ret.TransData = new ConvertData();
            // Min fields start at the largest value and max fields at the smallest so the first
            // point sets both.
            ret.TransData.XMin = double.MaxValue;
            ret.TransData.XMax = double.MinValue;
            ret.TransData.XAvg = 0d;
            ret.TransData.XMin_dt = DateTime.MaxValue;
            ret.TransData.XMax_dt = DateTime.MinValue;
            ret.TransData.XAvg_dt = DateTime.MinValue;
            ret.TransData.XSum = 0d;
            ret.TransData.Count = 0;
            ret.TransData.YMin = float.MaxValue;
            ret.TransData.YMax = float.MinValue;
            ret.TransData.YAvg = 0d;
            ret.TransData.YSum = 0d;
            return ret;
        }

        /// <summary>
        /// Tops up the last stored group to SampleCount points from DataPT, taking only points
        /// whose key is beyond the group's maximum, in list order, and removing each from DataPT.
        /// Points at or below that maximum are passed over without using a slot. The group's
        /// averages and the class bounds are then recomputed. BeforeTimeData must hold at least one
        /// group.
        /// </summary>
        private void Core_LastDataInput(int SampleCount, List<ConvertDataInfo> DataPT, ValueDataTypes Datatype)
        {
            ConvertDataBefore LastData = BeforeTimeData[BeforeTimeData.Count - 1];
            if (LastData.TransData.Count != SampleCount)
            {
                // usage is the number of free slots. Example: SampleCount 5, a group of 3 with
                // XMax 5, DataPT keys 2, 7, 8, 9: UsageCount is 2; 2 is passed over (UsageCount 3,
                // tmpCount 1); 7 and 8 are taken; count reaches 2 = 3 - 1 and the loop stops,
                // leaving 2 and 9.
                int usage = SampleCount - LastData.TransData.Count;
                int UsageCount = Math.Min(usage, DataPT.Count);

                switch (Datatype)
                {
                    case ValueDataTypes.X_axisData:
                        break;
                    case ValueDataTypes.X_axisDateTime:
                        // A one-point date group has XSum reset to 0, the offset of that lone
                        // point from its own time, because the new points below are measured from
                        // XMin_dt.
                        if (LastData.TransData.Count == 1)
                            LastData.TransData.XSum = 0.0;
                        break;
                }

                int count = 0;
                int tmpCount = 0;
                bool isLoopEnd = false;
                for (int i = 0; i < UsageCount; i++)
                {
                    // Reached when the widened UsageCount runs past the end of DataPT.
                    if (DataPT.Count <= i)
                    {
                        isLoopEnd = true;
                        break;
                    }
                    ConvertDataInfo GetData = DataPT[i];
                    bool isCheck = false;
                    switch (Datatype)
                    {
                        case ValueDataTypes.X_axisData:
                            if (LastData.TransData.XMax < GetData.X_value)
                                isCheck = true;
                            break;
                        case ValueDataTypes.X_axisDateTime:
                            if (LastData.TransData.XMax_dt < GetData.X_dt)
                                isCheck = true;
                            break;
                    }
                    // A point not beyond the group's maximum is skipped; widening UsageCount lets
                    // the loop look one point further so the skip does not use up a slot.
                    if (!isCheck)
                    {
                        UsageCount++;
                        tmpCount++;
                        continue;
                    }
                    else
                    {
                        // The point joins the group, measured from the group's earliest time, and
                        // leaves DataPT; i-- keeps the index on the point that moved into this
                        // slot.
                        LastData.TransData.Count++;
                        Core_MinMaxCalcul(Datatype, ref LastData, GetData, LastData.TransData.XMin_dt.Ticks);
                        
                        DataPT.RemoveAt(i);
                        i--;
                        if (DataPT.Count == 0)
                            break;
                        count++;
                        // UsageCount - tmpCount is the original number of free slots, so the loop
                        // stops once they are all filled.
                        if (count >= (UsageCount - tmpCount))
                            break;
                    }
                }
                // If the scan runs past the end of the list without accepting a point, the group's
                // averages and the overall bounds are left as they were.
                if (isLoopEnd && count == 0)
                    return;
                // Recomputes averages and class bounds from the updated sums and Count.
                Core_AvgMaxCalcul(Datatype, ref LastData, LastData.TransData.XMin_dt.Ticks);
            }
        }

        #region "IMPL"
        /// <summary>
        /// Cuts this batch alone into groups of exactly SampleCount points in list order, with no
        /// link to earlier calls. Points after the last full group are not returned. SampleCount
        /// must not be 0 because it is used with %.
        /// </summary>
        private List<ConvertData> Convert_IndexData(int SampleCount, ValueData ValueData)
        {
            List<ConvertData> ret = new List<ConvertData>();

            switch (ValueData.Datatype)
            {
                case ValueDataTypes.X_axisDateTime:
                    
                    if (ValueData.DataPT == null) return ret;

                    ConvertData CreateTimeData = new ConvertData();
                    CreateTimeData.XMin_dt = DateTime.MaxValue;
                    CreateTimeData.XMax_dt = DateTime.MinValue;
                    CreateTimeData.XAvg_dt = DateTime.MinValue;
                    CreateTimeData.XSum = 0d;
                    CreateTimeData.Count = 0;
                    CreateTimeData.YMin = float.MaxValue;
                    CreateTimeData.YMax = float.MinValue;
                    CreateTimeData.YAvg = 0d;
                    int CheckTimeCount = 0;
                    // The time origin is the first point; reading index 0 throws when the date
                    // list is empty.
                    DateTime Start = ValueData.DataPT[0].X_dt;
                    for (int i = 0; i < ValueData.DataPT.Count; i++)
                    {
                        ConvertDataInfo Check = ValueData.DataPT[i];
                        CreateTimeData.XMin_dt = new DateTime(Math.Min(CreateTimeData.XMin_dt.Ticks, Check.X_dt.Ticks));
                        CreateTimeData.XMax_dt = new DateTime(Math.Max(CreateTimeData.XMax_dt.Ticks, Check.X_dt.Ticks));
                        CreateTimeData.XSum += Check.X_dt.Ticks - Start.Ticks;
                        CreateTimeData.YMin = (float)Math.Min(CreateTimeData.YMin, Check.Y);
                        CreateTimeData.YMax = (float)Math.Max(CreateTimeData.YMax, Check.Y);
                        CreateTimeData.YSum += Check.Y;
                        CheckTimeCount = CheckTimeCount + 1;
                        // True each time SampleCount points have been added, since the counter
                        // goes back to 0 on every close.
                        if (CheckTimeCount % SampleCount == 0)
                        {
                            CreateTimeData.Count = CheckTimeCount;
                            // Origin plus mean offset; the (long) cast applies to XSum before
                            // dividing, so the division is integer. Example: origin 0 and points
                            // at ticks 0, 10, 25 give XSum 35 and an average of 11.
                            CreateTimeData.XAvg_dt = new DateTime(Start.Ticks + (long)CreateTimeData.XSum / CreateTimeData.Count);
                            CreateTimeData.YAvg = (CreateTimeData.YSum / CreateTimeData.Count);

                            XMin_dt = new DateTime(Math.Min(XMin_dt.Ticks, CreateTimeData.XMin_dt.Ticks));
                            XMax_dt = new DateTime(Math.Max(XMax_dt.Ticks, CreateTimeData.XMax_dt.Ticks));
                            YMin = Math.Min(YMin, CreateTimeData.YMin);
                            YMax = Math.Max(YMax, CreateTimeData.YMax);

                            ret.Add(CreateTimeData);
                            CreateTimeData = new ConvertData();
                            CreateTimeData.XMin_dt = DateTime.MaxValue;
                            CreateTimeData.XMax_dt = DateTime.MinValue;
                            CreateTimeData.XAvg_dt = DateTime.MinValue;
                            CreateTimeData.XSum = 0d;
                            CreateTimeData.Count = 0;
                            CreateTimeData.YMin = float.MaxValue;
                            CreateTimeData.YMax = float.MinValue;
                            CreateTimeData.YAvg = 0d;
                            CheckTimeCount = 0;
                            // The next group's origin is the last point of the group just closed,
                            // not the first point of the new one.
                            Start = ValueData.DataPT[i].X_dt;
                            continue;
                        }
                    }
                    break;
                case ValueDataTypes.X_axisData:

                    if (ValueData.DataPT == null) return ret;

                    ConvertData CreateData = new ConvertData();
                    // Float limits serve as sentinels here, widened to double; the first point
                    // still replaces them.
                    CreateData.XMin = float.MaxValue;
                    CreateData.XMax = float.MinValue;
                    CreateData.XAvg = 0d;
                    CreateData.XSum = 0d;
                    CreateData.Count = 0;
                    CreateData.YMin = float.MaxValue;
                    CreateData.YMax = float.MinValue;
                    CreateData.YAvg = 0d;
                    int CheckCount = 0;
                    for (int i = 0; i < ValueData.DataPT.Count; i++)
                    {
                        ConvertDataInfo Check = ValueData.DataPT[i];
                        CreateData.XMin = Math.Min(CreateData.XMin, Check.X_value);
                        CreateData.XMax = Math.Max(CreateData.XMax, Check.X_value);
                        CreateData.XSum += Check.X_value;
                        CreateData.YMin = (float)Math.Min(CreateData.YMin, Check.Y);
                        CreateData.YMax = (float)Math.Max(CreateData.YMax, Check.Y);
                        CreateData.YSum += Check.Y;
                        CheckCount = CheckCount + 1;
                        if (CheckCount % SampleCount == 0)
                        {
                            CreateData.Count = CheckCount;
                            CreateData.XAvg = (CreateData.XSum / CreateData.Count);
                            CreateData.YAvg = (CreateData.YSum / CreateData.Count);

                            XMin = Math.Min(XMin, CreateData.XMin);
                            XMax = Math.Max(XMax, CreateData.XMax);
                            YMin = Math.Min(YMin, CreateData.YMin);
                            YMax = Math.Max(YMax, CreateData.YMax);

                            ret.Add(CreateData);
                            CreateData = new ConvertData();
                            CreateData.XMin = float.MaxValue;
                            CreateData.XMax = float.MinValue;
                            CreateData.XAvg = 0d;
                            CreateData.XSum = 0d;
                            CreateData.Count = 0;
                            CreateData.YMin = float.MaxValue;
                            CreateData.YMax = float.MinValue;
                            CreateData.YAvg = 0d;
                            CheckCount = 0;
                            continue;
                        }

                    }
                    // Points after the last full group were summed into CreateData, which is
                    // dropped here.
                    break;
            }

            // Records the result list, as the Sample path does.
            BeforeData = ret;

            return ret;
        }

        #region "TIMECUT"
        /// <summary>
        /// Cuts a date-axis batch into windows of length Value, each running from its start up to,
        /// not including, start plus Value. Points inside a window kept from the previous call go
        /// to that window instead. The windows closed in this call replace BeforeTimeData and their
        /// summaries are returned; any other data type returns an empty list and leaves the stored
        /// windows alone.
        /// </summary>
        private List<ConvertData> Convert_TimeData(TimeSpan Value, ValueData ValueData)
        {
            List<ConvertData> ret = new List<ConvertData>();

            if (ValueData == null) return ret;

            ValueDataTypes Datatype = ValueData.Datatype;
            switch(Datatype)
            {
                case ValueDataTypes.X_axisDateTime:
                    if (ValueData.DataPT == null) return ret;

                    List<ConvertDataBefore> m_BeforeConvertData = new List<ConvertDataBefore>();
                    ConvertDataBefore CreateTimeData = new ConvertDataBefore();
                    // The first window starts at the first point; DataPT must not be empty.
                    CreateTimeData.Start = ValueData.DataPT[0].X_dt;
                    CreateTimeData.End = CreateTimeData.Start.AddTicks(Value.Ticks);
                    CreateTimeData.ValueXYTimeData = new SortedList<DateTime, DateTime>();
                    CreateTimeData.TransData = new ConvertData();
                    CreateTimeData.TransData.XMin_dt = DateTime.MaxValue;
                    CreateTimeData.TransData.XMax_dt = DateTime.MinValue;
                    CreateTimeData.TransData.XAvg_dt = DateTime.MinValue;
                    CreateTimeData.TransData.XSum = 0d;
                    CreateTimeData.TransData.Count = 0;
                    CreateTimeData.TransData.YMin = float.MaxValue;
                    CreateTimeData.TransData.YMax = float.MinValue;
                    CreateTimeData.TransData.YAvg = 0d;
                    int CheckTimeCount = 0;
                    for (int i = 0; i < ValueData.DataPT.Count; i++)
                    {
                        ConvertDataInfo Check = ValueData.DataPT[i];
                        // Every point's time is logged in the open window's ValueXYTimeData,
                        // including points that end up in an earlier window.
                        if (CreateTimeData != null && CreateTimeData.ValueXYTimeData != null)
                            CreateTimeData.ValueXYTimeData[Check.X_dt] = Check.X_dt;
                        if (CreateTimeData.Start <= Check.X_dt && Check.X_dt < CreateTimeData.End)
                        {
                            bool isChkData = false;
                            // Before counting the point here, look for an earlier call's window
                            // that covers its time; the first that does takes it.
                            if (BeforeTimeData != null && BeforeTimeData.Count != 0)
                            {
                                foreach (ConvertDataBefore BeforeSampleCheck in BeforeTimeData)
                                {
                                    if (BeforeSampleCheck.Start <= Check.X_dt && Check.X_dt < BeforeSampleCheck.End)
                                    {
                                        // A timestamp already recorded in the window is ignored.
                                        // The break ends the search, and the point is not counted
                                        // again in the current window.
                                        if (BeforeSampleCheck.ValueXYTimeData.ContainsKey(Check.X_dt))
                                        {
                                            isChkData = true;
                                            break;
                                        }
                                        BeforeSampleCheck.ValueXYTimeData.Add(Check.X_dt, Check.X_dt);

                                        BeforeSampleCheck.TransData.XMin_dt = new DateTime(Math.Min(BeforeSampleCheck.TransData.XMin_dt.Ticks, Check.X_dt.Ticks));
                                        BeforeSampleCheck.TransData.XMax_dt = new DateTime(Math.Max(BeforeSampleCheck.TransData.XMax_dt.Ticks, Check.X_dt.Ticks));
                                        BeforeSampleCheck.TransData.XSum += Check.X_dt.Ticks - BeforeSampleCheck.Start.Ticks;
                                        BeforeSampleCheck.TransData.YMin = (float)Math.Min(BeforeSampleCheck.TransData.YMin, Check.Y);
                                        BeforeSampleCheck.TransData.YMax = (float)Math.Max(BeforeSampleCheck.TransData.YMax, Check.Y);
                                        BeforeSampleCheck.TransData.YSum += Check.Y;
                                        BeforeSampleCheck.TransData.Count++;
                                        // The earlier window is no longer open, so its averages
                                        // are recomputed at once. Example: start 1000 and points
                                        // at 1000, 1010, 1040 give XSum 50, Count 3 and XAvg_dt
                                        // 1000 + 16 by integer division.
                                        BeforeSampleCheck.TransData.XAvg_dt = new DateTime(BeforeSampleCheck.Start.Ticks + (long)BeforeSampleCheck.TransData.XSum / BeforeSampleCheck.TransData.Count);
                                        BeforeSampleCheck.TransData.YAvg = (BeforeSampleCheck.TransData.YSum / BeforeSampleCheck.TransData.Count);

                                        isChkData = true;
                                        break;
                                    }

                                }
                            }
                            if (isChkData)
                                continue;


                            // Added to the open window; only sums and bounds change until the
                            // window closes.
                            CreateTimeData.TransData.XMin_dt = new DateTime(Math.Min(CreateTimeData.TransData.XMin_dt.Ticks, Check.X_dt.Ticks));
                            CreateTimeData.TransData.XMax_dt = new DateTime(Math.Max(CreateTimeData.TransData.XMax_dt.Ticks, Check.X_dt.Ticks));
                            CreateTimeData.TransData.XSum += Check.X_dt.Ticks - CreateTimeData.Start.Ticks;
                            CreateTimeData.TransData.YMin = (float)Math.Min(CreateTimeData.TransData.YMin, Check.Y);
                            CreateTimeData.TransData.YMax = (float)Math.Max(CreateTimeData.TransData.YMax, Check.Y);
                            CreateTimeData.TransData.YSum += Check.Y;
                            CheckTimeCount = CheckTimeCount + 1;
                            // The last point closes the open window even though its span has not
                            // run out. If the last point went to an earlier window instead, this
                            // is not reached and the open window is not returned.
                            if (i == ValueData.DataPT.Count - 1)
                            {
                                CreateTimeData.TransData.Count = CheckTimeCount;
                                CreateTimeData.TransData.XAvg_dt = new DateTime(CreateTimeData.Start.Ticks + (long)CreateTimeData.TransData.XSum / CreateTimeData.TransData.Count);
                                CreateTimeData.TransData.YAvg = (CreateTimeData.TransData.YSum / CreateTimeData.TransData.Count);

                                XMin_dt = new DateTime(Math.Min(XMin_dt.Ticks, CreateTimeData.TransData.XMin_dt.Ticks));
                                XMax_dt = new DateTime(Math.Max(XMax_dt.Ticks, CreateTimeData.TransData.XMax_dt.Ticks));
                                YMin = Math.Min(YMin, CreateTimeData.TransData.YMin);
                                YMax = Math.Max(YMax, CreateTimeData.TransData.YMax);

                                m_BeforeConvertData.Add(CreateTimeData);
                                ret.Add(CreateTimeData.TransData);

                            }
                        }
                        else
                        {
                            // A point outside the open window is still folded into it; the window
                            // is then closed and returned, and a new one starts at this point's
                            // time without counting the point.
                            CreateTimeData.TransData.XMin_dt = new DateTime(Math.Min(CreateTimeData.TransData.XMin_dt.Ticks, Check.X_dt.Ticks));
                            CreateTimeData.TransData.XMax_dt = new DateTime(Math.Max(CreateTimeData.TransData.XMax_dt.Ticks, Check.X_dt.Ticks));
                            CreateTimeData.TransData.XSum += Check.X_dt.Ticks - CreateTimeData.Start.Ticks;
                            CreateTimeData.TransData.YMin = (float)Math.Min(CreateTimeData.TransData.YMin, Check.Y);
                            CreateTimeData.TransData.YMax = (float)Math.Max(CreateTimeData.TransData.YMax, Check.Y);
                            CreateTimeData.TransData.YSum += Check.Y;
                            CheckTimeCount = CheckTimeCount + 1;
                            CreateTimeData.TransData.Count = CheckTimeCount;
                            CreateTimeData.TransData.XAvg_dt = new DateTime(CreateTimeData.Start.Ticks + (long)CreateTimeData.TransData.XSum / CreateTimeData.TransData.Count);
                            CreateTimeData.TransData.YAvg = (CreateTimeData.TransData.YSum / CreateTimeData.TransData.Count);

                            XMin_dt = new DateTime(Math.Min(XMin_dt.Ticks, CreateTimeData.TransData.XMin_dt.Ticks));
                            XMax_dt = new DateTime(Math.Max(XMax_dt.Ticks, CreateTimeData.TransData.XMax_dt.Ticks));
                            YMin = Math.Min(YMin, CreateTimeData.TransData.YMin);
                            YMax = Math.Max(YMax, CreateTimeData.TransData.YMax);

                            m_BeforeConvertData.Add(CreateTimeData);
                            ret.Add(CreateTimeData.TransData);

                                // If this was the last point, the new window is never closed or
                                // returned.
                                CreateTimeData = new ConvertDataBefore();
                                CreateTimeData.Start = ValueData.DataPT[i].X_dt;
                                CreateTimeData.End = CreateTimeData.Start.AddTicks(Value.Ticks);
                                CreateTimeData.ValueXYTimeData = new SortedList<DateTime, DateTime>();
                                CreateTimeData.TransData = new ConvertData();
                                CreateTimeData.TransData.XMin_dt = DateTime.MaxValue;
                                CreateTimeData.TransData.XMax_dt = DateTime.MinValue;
                                CreateTimeData.TransData.XAvg_dt = DateTime.MinValue;
                                CreateTimeData.TransData.XSum = 0d;
                                CreateTimeData.TransData.Count = 0;
                                CreateTimeData.TransData.YMin = float.MaxValue;
                                CreateTimeData.TransData.YMax = float.MinValue;
                                CreateTimeData.TransData.YAvg = 0d;
                                CheckTimeCount = 0;
                                continue;
                        }
                    }

                    // The previous windows are discarded; only windows closed in this call are
                    // kept for the next call to merge into.
                    if (BeforeTimeData != null)
                    {
                        BeforeTimeData.Clear();
                        BeforeTimeData = new List<ConvertDataBefore>();

                    }
                    BeforeTimeData = m_BeforeConvertData;
                    break;
            }
            return ret;
        }


        #endregion

        #endregion
    }
}
