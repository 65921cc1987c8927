/*
 * FFT window types run 0 to 6, and each underscore-prefixed name is an alias holding the same
 * value as its plain name.
 */
using System;
using System.Windows.Forms;

namespace sydetro.Type {
    public enum FFTWindowType {
        Hanning = 0,
        Hamming = 1,
        Rectangular = 2,
        FlatTop = 3,
        Triangular = 4,
        Bartlett = 5,
        Blackman = 6,
        _Hanning = Hanning, _Hamming = Hamming, _Rectangular = Rectangular, _FlatTop = FlatTop, _Triangular = Triangular, _Bartlett = Bartlett, _Blackman = Blackman

    }
}
