// Stand-in for Math.NET Iridium's ComplexFourierTransformation: an in-place forward transform of
// complex samples stored as interleaved real/imaginary pairs, done by MathNet.Numerics' Fourier
// with the same convention flags.
using System;
using System.Numerics;
using MathNet.Numerics.IntegralTransforms;

namespace MathNet.Numerics.Transformations
{
    [Flags]
    public enum TransformationConvention
    {
        InverseExponent = 0x01,
    }

    public class ComplexFourierTransformation
    {
        private readonly FourierOptions options;

        public ComplexFourierTransformation(TransformationConvention convention)
        {
            options = (FourierOptions)(int)convention;
        }

        public void TransformForward(double[] samplePairs)
        {
            int n = samplePairs.Length / 2;
            Complex[] samples = new Complex[n];
            for (int i = 0; i < n; i++) samples[i] = new Complex(samplePairs[2 * i], samplePairs[2 * i + 1]);
            Fourier.Forward(samples, options);
            for (int i = 0; i < n; i++)
            {
                samplePairs[2 * i] = samples[i].Real;
                samplePairs[2 * i + 1] = samples[i].Imaginary;
            }
        }
    }
}
