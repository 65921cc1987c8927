using System;
using System.Collections.Generic;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows.Forms;
using ProtoBuf;
using sydetro.Base.Extension;
using System.Windows.Forms.DataVisualization.Charting;
using sydetro.Type;

namespace sydetro.Type
{
    /// <summary>
    /// Keeps an alarm list in two forms, and SetMultiAlarm sends whichever is shorter.
    /// </summary>
    public class BDMultiAlarm
    {
        public List<byte> alarms = new List<byte>();
        public ByteControl balarm = null;

        public BDMultiAlarm(bool BigEndian)
        {
            balarm = new ByteControl(BigEndian, true, true);
        }

        /// <summary>
        /// Every call adds one byte to the full list. Only alarms above 0 add three bytes (a ushort
        /// index and a byte value) to the indexed form. Both values are truncated to those widths.
        /// </summary>
        public void AddAlarmData(int alarm_index, int alarm)
        {
            this.alarms.Add((byte)alarm);
            if (alarm > 0)
            {
                balarm.Add((ushort)alarm_index);
                balarm.Add((byte)alarm);
            }
        }
    }

    public class Read61850Result
    {
        public bool isSuccess = false;
        public string Message;
        public BD_DATA Result = null;
    }

    /// <summary>
    /// ICCP 데이터 타입 서브헤더 중 Quality 정보에 대하여 기술
    /// </summary>
    public class Quality61850
    {
        /// <summary>
        /// Validity uses two bits and the other flags use one bit each. Bytes holds the same
        /// quality packed as a UInt16 when a caller needs it.
        /// </summary>
        public QualityValidity Validity = QualityValidity.Good;	//Validity 2비트로 표현하는 유효성 정보 Validity_good, validity_invalid, validity_reserved, validity_questionable
        public bool Overflow;								//Overflow 이벤트를 처리시 큐의 Overflow 발생에 대한 비트 정보, TRUE……  FALSE
        public bool OutofRange;								//Outofrange 값이 정해진 Operating Range를 벗어난 것에 대한 비트 정보, TRUE……  FALSE
        public bool BadReference;							//Bad Reference 이전 값에 대한 Reference 정보
        public bool Oscillatory;							//Oscillatory 값이 계속해서 변화하는 비트 정보		
        public bool Failure;								//Failure 정보가 잘못된 형식	
        public bool OldData;								//Old Data 새로운 정보 전달이 없을 때	
        public bool Inconsistent;							//Inconsistent 일부의 Time Critical 하지 않은 정보가 갱신되지 않았을 때
        public bool Inaccurate;								//Inaccurate 특정 Clamping Values 일 때
        public QualitySource Source = QualitySource.Process;	//Source Process 인지 없는 지를 표시
        public bool Test;									//Test 테스팅 메세지 표시
        public bool OperatorBlocked;						//Operation Blocked 사용자 제한은 UNDEFINED 상태
        public UInt16 Bytes = 0;                            //2Byte Quality 값을 UInt16로 바꿔야 하는 필요한 경우 사용

        public Quality61850()
        {
        }
    }

    /// <summary>
    /// ICCP 데이터 타입 서브헤더 중 Time Stamp 정보에 대하여 기술
    /// </summary>
    public class TimeStamp61580
    {
        public int SecondSinceEpoch;						// in sec the number of seconds since January 1st , 1970 00:00:00 UTC
        /// <summary>
        /// One unit is 2^-24 s, so 8388608 means 0.5 s.
        /// </summary>
        public int FractionOfSecond;						// in sec fraction of second in units of ( 2 ^ -24 sec )

        public bool LeapSecondsKnown;						// The UTC seconds count includes known leap seconds 
        public bool ClockFailure;							// The Source believes its clock is in failure 
        public bool ClockNotSynchronized;					// The Source believes its clock is not synchronized 

        /// <summary>
        /// This is only meaningful from 0 to 24, the width of FractionOfSecond.
        /// </summary>
        public int TimeAccuracy;							// in bits the number of significant bits in the 
        // FractionOfSecond field 
        // [ values between 0 and 24 ] 

        public TimeStamp61580()
        {
        }
    }
}
