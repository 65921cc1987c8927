/*
 * Multiplies a block of real values by a window and passes the result to CFFT.FFT as an
 * interleaved real/imaginary array, returning the window's amplitude scale. Window objects live in
 * static tables on CFFT, one per window type and keyed by length, so each is built on first use
 * and then reused by every FFT instance and caller. All three methods find the window the same
 * way: under CFFT.LockObject, plus the chosen table's own lock while adding. GetAmplitudeScale
 * does only that lookup, giving the scale ANAL would return without any transform.
 */
using System;
using sydetro.Type;
using System.Windows.Forms;


namespace sydetro.Base.Extension
{
    /// <summary>
    /// Has no fields; every call reads and fills the shared caches on CFFT, so instances can be
    /// created freely.
    /// </summary>
    public class FFT
    {
        /// <summary>
        /// Float overload: windows IN and transforms it, returning the Amplitude_Scale of the
        /// window used. OUT is allocated with 2 × IN.Length slots. For an IN of length 4, OUT holds
        /// [w0·x0, 0, w1·x1, 0, w2·x2, 0, w3·x3, 0] before CFFT.FFT gets it, where w is the cached
        /// window's Amp_Data.
        /// </summary>
        public double ANAL(float[] IN, out double[] OUT, sydetro.Type.FFTWindowType nWindow, bool isSync)
        {
            // The input length is both the cache key and the window constructor argument, so each
            // distinct length gets its own entry.
            int nNum = IN.Length;
            // Stays null if nWindow matches no case below. It is then dereferenced further down
            // and throws NullReferenceException.
            sydetro.Type.Windowing oWind = null;

            // The outer lock makes the ContainsKey test and the Add one step, so two threads
            // asking for a new length cannot both build and add the same window. Every method here
            // takes LockObject before any table lock, so the lock order stays the same.
            lock (sydetro.Type.CFFT.LockObject)
            {
                switch (nWindow)
                {
                    case sydetro.Type.FFTWindowType.Hanning:
                        // The first request for this length and type builds the window. Later
                        // requests go straight to the indexer read.
                        if (!sydetro.Type.CFFT.Hanning.ContainsKey(nNum))
                        {
                            // The table's own lock is taken inside LockObject only when adding,
                            // never for reads in this method.
                            lock (sydetro.Type.CFFT.Hanning)
                            {
                                // Any exception from constructing or adding the window is
                                // swallowed here. If no entry ends up in the table, the indexer
                                // read below is where the failure surfaces.
                                try
                                {
                                    sydetro.Type.CFFT.Hanning.Add(nNum, new sydetro.Type.Hanning(nNum));
                                }
                                catch { }
                            }
                        }
                        // Read inside the outer lock; the returned object is shared with every
                        // other caller using the same length and type.
                        oWind = sydetro.Type.CFFT.Hanning[nNum];
                        break;
                    // Hamming and the cases after it repeat the Hanning pattern with their own
                    // table and window class; only the cached object differs.
                    case sydetro.Type.FFTWindowType.Hamming:
                        if (!sydetro.Type.CFFT.Hamming.ContainsKey(nNum))
                        {
                            lock (sydetro.Type.CFFT.Hamming)
                            {
                                try
                                {
                                    sydetro.Type.CFFT.Hamming.Add(nNum, new sydetro.Type.Hamming(nNum));
                                }
                                catch { }
                            }
                        }
                        oWind = sydetro.Type.CFFT.Hamming[nNum];
                        break;
                    case sydetro.Type.FFTWindowType.Rectangular:
                        if (!sydetro.Type.CFFT.Rectangular.ContainsKey(nNum))
                        {
                            lock (sydetro.Type.CFFT.Rectangular)
                            {
                                try
                                {
                                    sydetro.Type.CFFT.Rectangular.Add(nNum, new sydetro.Type.Rectangular(nNum));
                                }
                                catch { }
                            }
                        }
                        oWind = sydetro.Type.CFFT.Rectangular[nNum];
                        break;
                    case sydetro.Type.FFTWindowType.FlatTop:
                        if (!sydetro.Type.CFFT.FlatTop.ContainsKey(nNum))
                        {
                            lock (sydetro.Type.CFFT.FlatTop)
                            {
                                try
                                {
                                    sydetro.Type.CFFT.FlatTop.Add(nNum, new sydetro.Type.FlatTop(nNum));
                                }
                                catch { }
                            }
                        }
                        oWind = sydetro.Type.CFFT.FlatTop[nNum];
                        break;
                    case sydetro.Type.FFTWindowType.Triangular:
                        if (!sydetro.Type.CFFT.Triangular.ContainsKey(nNum))
                        {
                            lock (sydetro.Type.CFFT.Triangular)
                            {
                                try
                                {
                                    sydetro.Type.CFFT.Triangular.Add(nNum, new sydetro.Type.Triangular(nNum));
                                }
                                catch { }
                            }
                        }
                        oWind = sydetro.Type.CFFT.Triangular[nNum];
                        break;
                    case sydetro.Type.FFTWindowType.Bartlett:
                        if (!sydetro.Type.CFFT.Bartlett.ContainsKey(nNum))
                        {
                            lock (sydetro.Type.CFFT.Bartlett)
                            {
                                try
                                {
                                    sydetro.Type.CFFT.Bartlett.Add(nNum, new sydetro.Type.Bartlett(nNum));
                                }
                                catch { }
                            }

                        }
                        oWind = sydetro.Type.CFFT.Bartlett[nNum];
                        break;
                    // Blackman is the last case. With no default, any other enum value leaves the
                    // switch with oWind still null.
                    case sydetro.Type.FFTWindowType.Blackman:
                        if (!sydetro.Type.CFFT.Blackman.ContainsKey(nNum))
                        {
                            lock (sydetro.Type.CFFT.Blackman)
                            {
                                try
                                {
                                    sydetro.Type.CFFT.Blackman.Add(nNum, new sydetro.Type.Blackman(nNum));
                                }
                                catch { }
                            }
                        }
                        oWind = sydetro.Type.CFFT.Blackman[nNum];
                        break;
                }
            }
            // Twice the input length: slot 2k holds the windowed real value of element k, and slot
            // 2k+1 holds its imaginary part.
            OUT = new double[nNum * 2];
            // Amp_Data is indexed from 0 to nNum - 1, matching the length the window was cached
            // under.
            for (int nIndex = 0; nIndex < nNum; nIndex++)
            {
                if (isSync)
                {
                    // Each value is scaled by the window weight at the same position, and the
                    // product is stored as double in the transform buffer.
                    OUT[nIndex * 2] = (double)(oWind.Amp_Data[nIndex] * IN[nIndex]);
                }
                else
                {
                    OUT[nIndex * 2] = (double)(oWind.Amp_Data[nIndex] * IN[nIndex]);
                }
                // The imaginary part is zero because the input is real-valued.
                OUT[nIndex * 2 + 1] = 0.0;
            }
            // OUT is handed to CFFT.FFT and reaches the caller through the out parameter with no
            // further change here. Its final content is whatever CFFT.FFT leaves in that array.
            CFFT.FFT(OUT);
            // The scale is not applied to OUT here. It comes from the same cached window and
            // equals GetAmplitudeScale(nNum, nWindow).
            return oWind.Amplitude_Scale;
        }
        /// <summary>
        /// Double overload with the same steps as the float one: the same cache, the same OUT
        /// layout of 2 × IN.Length slots and the same returned scale. Only the input element type
        /// differs.
        /// </summary>
        public double ANAL(double[] IN, out double[] OUT, sydetro.Type.FFTWindowType nWindow, bool isSync)
        {
            // An empty IN makes nNum 0, so a window is requested for length 0 and OUT has no
            // elements.
            int nNum = IN.Length;
            sydetro.Type.Windowing oWind = null;

            // Uses the same two-level locking as the float overload. Both overloads share the
            // caches, so a window built by one is reused by the other.
            lock (sydetro.Type.CFFT.LockObject)
            {
                switch (nWindow)
                {
                    case sydetro.Type.FFTWindowType.Hanning:
                        if (!sydetro.Type.CFFT.Hanning.ContainsKey(nNum))
                        {
                            lock (sydetro.Type.CFFT.Hanning)
                            {
                                try
                                {
                                    sydetro.Type.CFFT.Hanning.Add(nNum, new sydetro.Type.Hanning(nNum));
                                }
                                catch { }
                            }
                        }
                        oWind = sydetro.Type.CFFT.Hanning[nNum];
                        break;
                    case sydetro.Type.FFTWindowType.Hamming:
                        if (!sydetro.Type.CFFT.Hamming.ContainsKey(nNum))
                        {
                            lock (sydetro.Type.CFFT.Hamming)
                            {
                                try
                                {
                                    sydetro.Type.CFFT.Hamming.Add(nNum, new sydetro.Type.Hamming(nNum));
                                }
                                catch { }
                            }
                        }
                        oWind = sydetro.Type.CFFT.Hamming[nNum];
                        break;
                    case sydetro.Type.FFTWindowType.Rectangular:
                        if (!sydetro.Type.CFFT.Rectangular.ContainsKey(nNum))
                        {
                            lock (sydetro.Type.CFFT.Rectangular)
                            {
                                try
                                {
                                    sydetro.Type.CFFT.Rectangular.Add(nNum, new sydetro.Type.Rectangular(nNum));
                                }
                                catch { }
                            }
                        }
                        oWind = sydetro.Type.CFFT.Rectangular[nNum];
                        break;
                    case sydetro.Type.FFTWindowType.FlatTop:
                        if (!sydetro.Type.CFFT.FlatTop.ContainsKey(nNum))
                        {
                            lock (sydetro.Type.CFFT.FlatTop)
                            {
                                try
                                {
                                    sydetro.Type.CFFT.FlatTop.Add(nNum, new sydetro.Type.FlatTop(nNum));
                                }
                                catch { }
                            }
                        }
                        oWind = sydetro.Type.CFFT.FlatTop[nNum];
                        break;
                    case sydetro.Type.FFTWindowType.Triangular:
                        if (!sydetro.Type.CFFT.Triangular.ContainsKey(nNum))
                        {
                            lock (sydetro.Type.CFFT.Triangular)
                            {
                                try
                                {
                                    sydetro.Type.CFFT.Triangular.Add(nNum, new sydetro.Type.Triangular(nNum));
                                }
                                catch { }
                            }
                        }
                        oWind = sydetro.Type.CFFT.Triangular[nNum];
                        break;
                    case sydetro.Type.FFTWindowType.Bartlett:
                        if (!sydetro.Type.CFFT.Bartlett.ContainsKey(nNum))
                        {
                            lock (sydetro.Type.CFFT.Bartlett)
                            {
                                try
                                {
                                    sydetro.Type.CFFT.Bartlett.Add(nNum, new sydetro.Type.Bartlett(nNum));
                                }
                                catch { }
                            }

                        }
                        oWind = sydetro.Type.CFFT.Bartlett[nNum];
                        break;
                    case sydetro.Type.FFTWindowType.Blackman:
                        if (!sydetro.Type.CFFT.Blackman.ContainsKey(nNum))
                        {
                            lock (sydetro.Type.CFFT.Blackman)
                            {
                                try
                                {
                                    sydetro.Type.CFFT.Blackman.Add(nNum, new sydetro.Type.Blackman(nNum));
                                }
                                catch { }
                            }
                        }
                        oWind = sydetro.Type.CFFT.Blackman[nNum];
                        break;
                }
            }
            // An input of length 3, for example, yields 6 slots: indices 0, 2 and 4 carry windowed
            // values, and 1, 3 and 5 stay 0.
            OUT = new double[nNum * 2];
            for (int nIndex = 0; nIndex < nNum; nIndex++)
            {
                if (isSync)
                {
                    OUT[nIndex * 2] = (double)(oWind.Amp_Data[nIndex] * IN[nIndex]);
                }
                else
                {
                    OUT[nIndex * 2] = (double)(oWind.Amp_Data[nIndex] * IN[nIndex]);
                }
                OUT[nIndex * 2 + 1] = 0.0;
            }
            // This method holds no lock while calling CFFT.FFT, so concurrent callers are
            // serialized here only during the window lookup.
            CFFT.FFT(OUT);
            // This is the same scale GetAmplitudeScale returns for IN.Length and nWindow.
            return oWind.Amplitude_Scale;
        }

        /// <summary>
        /// Returns the Amplitude_Scale of the cached window for length and nWindow without touching
        /// any data, building and caching the window on its first request. Calling it first warms
        /// the cache, so a later ANAL with the same length and type skips construction. An
        /// unmatched nWindow leaves oWind null, and the return throws NullReferenceException.
        /// </summary>
        public double GetAmplitudeScale(int length, FFTWindowType nWindow)
        {
            sydetro.Type.Windowing oWind = null;

            // Takes the same locks in the same order as ANAL, so lookups from all three methods
            // are serialized together.
            lock (sydetro.Type.CFFT.LockObject)
            {
                switch (nWindow)
                {
                    case sydetro.Type.FFTWindowType.Hanning:
                        // length plays the role IN.Length plays in ANAL: it is both the cache key
                        // and the window's constructor argument.
                        if (!sydetro.Type.CFFT.Hanning.ContainsKey(length))
                        {
                            lock (sydetro.Type.CFFT.Hanning)
                            {
                                try
                                {
                                    sydetro.Type.CFFT.Hanning.Add(length, new sydetro.Type.Hanning(length));
                                }
                                catch { }
                            }
                        }
                        // The returned object is the same instance ANAL uses for this length and
                        // window type.
                        oWind = sydetro.Type.CFFT.Hanning[length];
                        break;
                    case sydetro.Type.FFTWindowType.Hamming:
                        if (!sydetro.Type.CFFT.Hamming.ContainsKey(length))
                        {
                            lock (sydetro.Type.CFFT.Hamming)
                            {
                                try
                                {
                                    sydetro.Type.CFFT.Hamming.Add(length, new sydetro.Type.Hamming(length));
                                }
                                catch { }
                            }
                        }
                        oWind = sydetro.Type.CFFT.Hamming[length];
                        break;
                    case sydetro.Type.FFTWindowType.Rectangular:
                        if (!sydetro.Type.CFFT.Rectangular.ContainsKey(length))
                        {
                            lock (sydetro.Type.CFFT.Rectangular)
                            {
                                try
                                {
                                    sydetro.Type.CFFT.Rectangular.Add(length, new sydetro.Type.Rectangular(length));
                                }
                                catch { }
                            }
                        }
                        oWind = sydetro.Type.CFFT.Rectangular[length];
                        break;
                    case sydetro.Type.FFTWindowType.FlatTop:
                        if (!sydetro.Type.CFFT.FlatTop.ContainsKey(length))
                        {
                            lock (sydetro.Type.CFFT.FlatTop)
                            {
                                try
                                {
                                    sydetro.Type.CFFT.FlatTop.Add(length, new sydetro.Type.FlatTop(length));
                                }
                                catch { }
                            }
                        }
                        oWind = sydetro.Type.CFFT.FlatTop[length];
                        break;
                    case sydetro.Type.FFTWindowType.Triangular:
                        if (!sydetro.Type.CFFT.Triangular.ContainsKey(length))
                        {
                            lock (sydetro.Type.CFFT.Triangular)
                            {
                                try
                                {
                                    sydetro.Type.CFFT.Triangular.Add(length, new sydetro.Type.Triangular(length));
                                }
                                catch { }
                            }
                        }
                        oWind = sydetro.Type.CFFT.Triangular[length];
                        break;
                    case sydetro.Type.FFTWindowType.Bartlett:
                        if (!sydetro.Type.CFFT.Bartlett.ContainsKey(length))
                        {
                            lock (sydetro.Type.CFFT.Bartlett)
                            {
                                try
                                {
                                    sydetro.Type.CFFT.Bartlett.Add(length, new sydetro.Type.Bartlett(length));
                                }
                                catch { }
                            }

                        }
                        oWind = sydetro.Type.CFFT.Bartlett[length];
                        break;
                    case sydetro.Type.FFTWindowType.Blackman:
                        if (!sydetro.Type.CFFT.Blackman.ContainsKey(length))
                        {
                            lock (sydetro.Type.CFFT.Blackman)
                            {
                                try
                                {
                                    sydetro.Type.CFFT.Blackman.Add(length, new sydetro.Type.Blackman(length));
                                }
                                catch { }
                            }
                        }
                        oWind = sydetro.Type.CFFT.Blackman[length];
                        break;
                }
            }
            // Only the scale is read; Amp_Data is never used in this method.
            return oWind.Amplitude_Scale;
        }
    }
}
