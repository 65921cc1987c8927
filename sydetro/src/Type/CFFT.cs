/*
 * Builds tables of spectral window weights and wraps a forward complex Fourier transform. Each
 * window constructor fills Amp_Data with nCount weights w[i] for i = 0..nCount-1 and RMS_Data with
 * their squares. It also sets two multipliers: Amplitude_Scale = 1/Σw and RMS_Scale =
 * 1/(nCount·Σw²). CFFT holds one shared transformer object, one static int-keyed dictionary per
 * window type, and a lock object. Every window except Rectangular divides by nCount-1, so nCount
 * must be at least 2: nCount of 1 yields NaN weights, and 0 leaves empty arrays with infinite
 * scales.
 */
using System;
using System.Collections.Generic;

namespace sydetro.Type
{
    public class Windowing
    {
        /// <summary>
        /// Multiplier 1/(nCount·Σw²), meant to be used with the squared weights in RMS_Data.
        /// </summary>
        public double RMS_Scale;
        /// <summary>
        /// Multiplier 1/Σw: a constant A multiplied by the weights and summed comes back as A.
        /// </summary>
        public double Amplitude_Scale;
        /// <summary>
        /// Holds the squared weights w[i]², not their square roots.
        /// </summary>
        public double[] RMS_Data;
        public double[] Amp_Data;
    }

    public static class CFFT
    {
        /// <summary>
        /// A single transformer shared by every call to FFT, built with the InverseExponent sign
        /// convention.
        /// </summary>
        private static MathNet.Numerics.Transformations.ComplexFourierTransformation cft =
            new MathNet.Numerics.Transformations.ComplexFourierTransformation(MathNet.Numerics.Transformations.TransformationConvention.InverseExponent);

        /// <summary>
        /// Returns nothing, so any transform result is left in xdata itself.
        /// </summary>
        public static void FFT(double[] xdata)
        {
            cft.TransformForward(xdata);
        }

        /// <summary>
        /// Dictionary is not safe for concurrent writes, so callers that fill these shared maps
        /// from several threads need to hold LockObject while doing so.
        /// </summary>
        public static object LockObject = new object();
        public static Dictionary<int, Hanning> Hanning = new Dictionary<int, Hanning>();
        public static Dictionary<int, Hamming> Hamming = new Dictionary<int, Hamming>();
        public static Dictionary<int, Rectangular> Rectangular = new Dictionary<int, Rectangular>();
        public static Dictionary<int, FlatTop> FlatTop = new Dictionary<int, FlatTop>();
        public static Dictionary<int, Triangular> Triangular = new Dictionary<int, Triangular>();
        public static Dictionary<int, Bartlett> Bartlett = new Dictionary<int, Bartlett>();
        public static Dictionary<int, Blackman> Blackman = new Dictionary<int, Blackman>();
    }

    public class Hanning : Windowing
    {
        public Hanning(int nCount)
        {
            RMS_Data = new double[nCount];
            Amp_Data = new double[nCount];
            double ampSum = 0;
            double rmsSum = 0;
            double pi = Math.PI;
            double span = (double)(nCount - 1);
            for (int i = 0; i < nCount; i++)
            {
                // A raised cosine, 0 at both ends and 1 at the centre. For nCount=5 (span 4) the
                // weights are 0, 0.5, 1, 0.5, 0, so ampSum is 2 and Amplitude_Scale is 0.5.
                Amp_Data[i] = 0.5 * (1.0 - Math.Cos(2.0 * pi * (double)i / span));
                RMS_Data[i] = Amp_Data[i] * Amp_Data[i];
                ampSum += Amp_Data[i];
                rmsSum += RMS_Data[i];
            }
            Amplitude_Scale = 1.0 / ampSum;
            // In that example rmsSum = 0.25+1+0.25 = 1.5, so RMS_Scale = 1/(5·1.5) ≈ 0.133.
            RMS_Scale = 1.0 / ((double)nCount * rmsSum);
        }
    }

    public class Hamming : Windowing
    {
        public Hamming(int nCount)
        {
            RMS_Data = new double[nCount];
            Amp_Data = new double[nCount];
            double ampSum = 0;
            double rmsSum = 0;
            double alpha = 0.54;
            double beta = 0.46;
            double pi = Math.PI;
            double span = (double)(nCount - 1);
            for (int i = 0; i < nCount; i++)
            {
                // The end weights are alpha-beta = 0.08 rather than 0, and the weight at the
                // centre of an odd nCount is 1.
                Amp_Data[i] = alpha - beta * Math.Cos(2.0 * pi * (double)i / span);
                RMS_Data[i] = Amp_Data[i] * Amp_Data[i];
                ampSum += Amp_Data[i];
                rmsSum += RMS_Data[i];
            }
            Amplitude_Scale = 1.0 / ampSum;
            RMS_Scale = 1.0 / ((double)nCount * rmsSum);
        }
    }

    public class Rectangular : Windowing
    {
        public Rectangular(int nCount)
        {
            RMS_Data = new double[nCount];
            Amp_Data = new double[nCount];
            double ampSum = 0;
            double rmsSum = 0;
            for (int i = 0; i < nCount; i++)
            {
                // Every weight is 1, so for nCount=4 Amplitude_Scale is 1/4 and RMS_Scale is 1/16.
                // With no division by nCount-1, nCount=1 still gives scales of 1.
                Amp_Data[i] = 1.0;
                RMS_Data[i] = Amp_Data[i] * Amp_Data[i];
                ampSum += Amp_Data[i];
                rmsSum += RMS_Data[i];
            }
            Amplitude_Scale = 1.0 / ampSum;
            RMS_Scale = 1.0 / ((double)nCount * rmsSum);
        }
    }

    public class FlatTop : Windowing
    {
        public FlatTop(int nCount)
        {
            RMS_Data = new double[nCount];
            Amp_Data = new double[nCount];
            double ampSum = 0;
            double rmsSum = 0;
            double[] coefficients = new double[5] { 1.0, 1.93, 1.29, 0.388, 0.028 };
            double pi = Math.PI;
            double span = (double)(nCount - 1);
            for (int i = 0; i < nCount; i++)
            {
                // A five-term cosine sum. At i=0 it is 1-1.93+1.29-0.388+0.028 = 0. At the centre
                // of an odd nCount it is 1+1.93+1.29+0.388+0.028 = 4.636, so the peak is not 1.
                Amp_Data[i] = coefficients[0] - coefficients[1] * Math.Cos(2.0 * pi * (double)i / span) + coefficients[2] * Math.Cos(4.0 * pi * (double)i / span) - coefficients[3] * Math.Cos(6.0 * pi * (double)i / span) + coefficients[4] * Math.Cos(8.0 * pi * (double)i / span);
                RMS_Data[i] = Amp_Data[i] * Amp_Data[i];
                ampSum += Amp_Data[i];
                rmsSum += RMS_Data[i];
            }
            Amplitude_Scale = 1.0 / ampSum;
            RMS_Scale = 1.0 / ((double)nCount * rmsSum);
        }
    }

    public class Triangular : Windowing
    {
        public Triangular(int nCount)
        {
            RMS_Data = new double[nCount];
            Amp_Data = new double[nCount];
            double ampSum = 0;
            double rmsSum = 0;
            double span = (double)(nCount - 1);
            // Because width equals span, each weight falls from 1 at the centre to 0 at both ends.
            // For nCount=5 the weights are 0, 0.5, 1, 0.5, 0.
            double width = span;
            for (int i = 0; i < nCount; i++)
            {
                Amp_Data[i] = 1.0 - Math.Abs(((double)i - span / 2.0) / (width / 2.0));
                RMS_Data[i] = Amp_Data[i] * Amp_Data[i];
                ampSum += Amp_Data[i];
                rmsSum += RMS_Data[i];
            }
            Amplitude_Scale = 1.0 / ampSum;
            RMS_Scale = 1.0 / ((double)nCount * rmsSum);
        }
    }

    public class Bartlett : Windowing
    {
        public Bartlett(int nCount)
        {
            RMS_Data = new double[nCount];
            Amp_Data = new double[nCount];
            double ampSum = 0;
            double rmsSum = 0;
            double pi = Math.PI;
            double span = (double)(nCount - 1);
            double[] coefficients = new double[3] { 0.62, 0.48, 0.38 };
            for (int i = 0; i < nCount; i++)
            {
                // At i=0 the weight is 0.62-0.48·0.5-0.38 = 0, and at i=span/2 it is 0.62+0.38 =
                // 1.
                Amp_Data[i] = coefficients[0] - coefficients[1] * Math.Abs((double)i / span - 0.5) - coefficients[2] * Math.Cos(2.0 * pi * (double)i / span);
                RMS_Data[i] = Amp_Data[i] * Amp_Data[i];
                ampSum += Amp_Data[i];
                rmsSum += RMS_Data[i];
            }
            Amplitude_Scale = 1.0 / ampSum;
            RMS_Scale = 1.0 / ((double)nCount * rmsSum);
        }
    }

    public class Blackman : Windowing
    {
        public Blackman(int nCount)
        {
            RMS_Data = new double[nCount];
            Amp_Data = new double[nCount];
            double ampSum = 0;
            double rmsSum = 0;
            double pi = Math.PI;
            double span = (double)(nCount - 1);
            double alpha = 0.16;
            // With alpha 0.16 the terms are 0.42, 0.5 and 0.08. They sum to 0 at both ends and to
            // 1 at the centre of an odd nCount.
            double[] coefficients = new double[3] { (1.0 - alpha) / 2.0, 0.5, alpha / 2.0 };
            for (int i = 0; i < nCount; i++)
            {
                Amp_Data[i] = coefficients[0] - coefficients[1] * Math.Cos(2.0 * pi * (double)i / span) + coefficients[2] * Math.Cos(4.0 * pi * (double)i / span);
                RMS_Data[i] = Amp_Data[i] * Amp_Data[i];
                ampSum += Amp_Data[i];
                rmsSum += RMS_Data[i];
            }
            Amplitude_Scale = 1.0 / ampSum;
            RMS_Scale = 1.0 / ((double)nCount * rmsSum);
        }
    }
}
