using System;
using System.Collections.Generic;
using System.Linq;
using sydetro.Base.Extension;
using System.Xml.Serialization;
using ProtoBuf;

namespace sydetro.Type
{
    [Serializable]
    [ProtoContract]
    public class BD_HEADER1
    {
        /// <summary>
        /// The fields are required protobuf members, so zero values are still written.
        /// </summary>
        [ProtoMember(1,IsRequired=true)]
        public int NStep=0;

        [ProtoMember(2,IsRequired = true)]
        public double CurrentTime = 0;
        [ProtoMember(3,IsRequired=true)]
        public double DeltaTime = 0;
    }

    [Serializable]
    [ProtoContract]
    public class BD_HEADER2
    {
        /// <summary>
        /// This header has no ProtoMember attributes. In the byte layout it is written directly as
        /// Step followed by a 9-byte date.
        /// </summary>
        public long Step = 0;
        public DateTime Time = DateTime.MinValue;
    }

    [Serializable]
    public class BD_HEADER3
    {
        public String JobKey;
        public Int16 SimNo;

        public BD_ALARMHEADER AlarmMode = BD_ALARMHEADER.NoAlarm;   //메모리 절약을 위한 알람헤더 형태
        public byte[] Alarm = null;                 //메모리 절약을 위한 알람목록

        public Int64 Step;
        public DateTime TimeCreate;
        public DateTime TimeRemote;
        public DateTime TimeServer;
        public DateTime TimeBD;

        //메모리 절약을 위한 알람헤더 설정
        public void SetMultiAlarm(BDMultiAlarm data)
        {
            // A null argument leaves AlarmMode and Alarm as they were.
            if (data == null) return;

            List<byte> listAlarm    = data.alarms;
            byte[] indexAlarm       = data.balarm.ResultBytes;

            //알람목록이 없는 경우, 전송할 알람은 아무 것도 없음
            if (indexAlarm.Length == 0)
                AlarmMode = BD_ALARMHEADER.NoAlarm;

            //인덱싱의 개수보다 알람목록의 개수가 적은 경우, 전체 바이트 목록을 보냄
            else if (listAlarm.Count < indexAlarm.Length)
            {
                AlarmMode = BD_ALARMHEADER.FullBytes;
                Alarm = listAlarm.ToArray();
            }

            //기타의 경우, 인덱싱된 최소의 바이트 목록을 보냄
            else
            {
                AlarmMode = BD_ALARMHEADER.Indexing;
                Alarm = indexAlarm;
            }
        }
    }

    /// <summary>
    /// 시뮬레이션 스텝 및 시간 정보를 나타낸다. BigData 기능에서 사용한다.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BDTimeInfo
    {
        /// <summary>
        /// Simulation Step
        /// </summary>
        public long Step;
        /// <summary>
        /// Simulation내의 현재 시간 member
        /// </summary>
        public double CurrentTime;
        /// <summary>
        /// Simulation 시간 간격 member
        /// </summary>
        public double DeltaTime;
        /// <summary>
        /// 통신 생성시간 member
        /// </summary>
        public DateTime TimeCreate;
        /// <summary>
        /// 접속한 Remote 생성시간 member
        /// </summary>
        public DateTime TimeRemote;
        /// <summary>
        /// 문지기 통신데이터 받은 시간 member
        /// </summary>
        public DateTime TimeServer;
        /// <summary>
        /// BD에 받은 시간 member
        /// </summary>
        public DateTime TimeReceive;//Sim Time
        /// <summary>
        /// Hyper136 데이터 시간 member
        /// </summary>
        public DateTime DataTime;
        /// <summary>
        /// BigData 현재 시스템 시간 member
        /// </summary>
        public DateTime SystemTime;

        public BDTimeInfo()
        {
        }
        /// <summary>
        /// Copies every field. cdata must not be null.
        /// </summary>
        public BDTimeInfo(BDTimeInfo cdata)
        {
            Step = cdata.Step;
            CurrentTime = cdata.CurrentTime;
            DeltaTime = cdata.DeltaTime;
            TimeCreate = cdata.TimeCreate;
            TimeRemote = cdata.TimeRemote;
            TimeServer = cdata.TimeServer;
            TimeReceive = cdata.TimeReceive;
            DataTime = cdata.DataTime;
            SystemTime = cdata.SystemTime;
        }
    }
}
