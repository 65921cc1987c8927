/*
 * Start and end pairs in float and int form; the int form can also give its midpoint.
 */
using System;

namespace sydetro.Type
{
    public class STENDF
    {
        public float Start;
        public float End;

        public STENDF()
        {
        }

        public STENDF(float m_Start, float m_End)
        {
            Start = m_Start;
            End = m_End;
        }
    }

    public class STEND
    {
        public int Start;
        public int End;

        public STEND()
        {
        }

        public STEND(int m_Start, int m_End)
        {
            Start = m_Start;
            End = m_End;
        }

        public float AVG
        {
            get
            {
                // Converting to float avoids integer truncation and int overflow: Start 3 and End
                // 8 give 3 + 5/2 = 5.5.
                return Start + ((float)End - (float)Start) / 2f;
            }
        }
    }
}
