/*
 * Reads Windows performance counters for per-processor CPU time, committed memory and
 * per-interface network throughput. The CPU and network counter arrays are created on first
 * request and cached on the instance, so later readings reuse the same counters. The memory
 * counter is created anew on each call.
 */
using System;

namespace sydetro.Base.Functions
{
    public class PerfCounter : CBase
    {

#region Members
        private System.Diagnostics.PerformanceCounter[] m_CPUPerfCounter = null;
        private System.Diagnostics.PerformanceCounter[] m_NetWorkerPerfCounter = null;
#endregion

#region 생성자 소멸자
        public PerfCounter() : base()
        {
        }
        public PerfCounter(CRoot pClass) : base(pClass)
        {
        }
#endregion

#region Methods
        /// <summary>
        /// Counts the matching instances first and fills them in a second pass, so the array is
        /// sized exactly. The "_Total" aggregate is excluded by a trimmed, lower-cased comparison,
        /// which leaves one counter per processor instance.
        /// </summary>
        public System.Diagnostics.PerformanceCounter[] GetCPU()
        {
            if ((m_CPUPerfCounter == null))
            {
                System.Diagnostics.PerformanceCounterCategory pcc = new System.Diagnostics.PerformanceCounterCategory("Processor");
                String[] names = pcc.GetInstanceNames();
                int count = 0;
                for (int i = 0; i < names.Length; i++)
                {
					if (names[i].ToTrimLower() != "_Total".ToTrimLower())
					{
						count = count + 1;
					}
                }
                m_CPUPerfCounter = new System.Diagnostics.PerformanceCounter[count];
                count = 0;
                for (int i = 0; i < names.Length; i++)
                {
					if (names[i].ToTrimLower() != "_Total".ToTrimLower())
					{
						m_CPUPerfCounter[count] = new System.Diagnostics.PerformanceCounter("Processor", "% Processor Time", names[i]);
						count = count + 1;
					}
                }
            }
            return m_CPUPerfCounter;
        }
        /// <summary>
        /// Averages NextValue over all processor counters. A counter's first NextValue returns 0,
        /// so the first call on an instance reports 0, and later calls report usage since the
        /// previous call.
        /// </summary>
        public float GetCpuUsagePercent()
        {
            float rCPU = 0;
            System.Diagnostics.PerformanceCounter[] rCPUPerfCounters = GetCPU();
            float fCount = rCPUPerfCounters.Length;
            for (int i = 0; i < rCPUPerfCounters.Length; i++)
            {
                rCPU = rCPU + rCPUPerfCounters[i].NextValue();
            }
            return rCPU / fCount;
        }
        public float GetMemUsagePercent()
        {
            System.Diagnostics.PerformanceCounter pcc = new System.Diagnostics.PerformanceCounter("Memory", "% Committed Bytes In Use" );	
			return pcc.NextValue();
        }
        /// <summary>
        /// Follows the same two-pass pattern as GetCPU but drops only the loopback-named instance.
        /// The counters are returned unread, so the caller samples Bytes Total/sec per interface
        /// itself.
        /// </summary>
        public System.Diagnostics.PerformanceCounter[] GetNetworkUsage()
        {
            if ((m_NetWorkerPerfCounter == null))
            {
                System.Diagnostics.PerformanceCounterCategory pcc = new System.Diagnostics.PerformanceCounterCategory("Network Interface");
                String[] names = pcc.GetInstanceNames();
                int count = 0;
                for (int i = 0; i < names.Length; i++)
                {
                    if (names[i].ToTrimLower() != "MS TCP Loopback interface".ToTrimLower())
						{
							count = count + 1;
						}
                }
                m_NetWorkerPerfCounter = new System.Diagnostics.PerformanceCounter[count];
                count = 0;
                for (int i = 0; i < names.Length; i++)
                {
					if (names[i].ToTrimLower() != "MS TCP Loopback interface".ToTrimLower())
					{
						m_NetWorkerPerfCounter[count] = new System.Diagnostics.PerformanceCounter("Network Interface", "Bytes Total/sec", names[i] );	
						count = count + 1;
					}
                }
            }

            return m_NetWorkerPerfCounter;
        }
#endregion
    }
}
