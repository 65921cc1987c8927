using System;
using System.Collections.Generic;
using System.Drawing;

namespace sydetro.Type
{
    /// <summary>
    /// 3D 그래프 축의 로그 눈금 정보
    /// </summary>
    public class LogInfo
    {
        public Graph3DAxies Axies;
        public bool isLog = false;
        public bool isReverse = false;
        public Graph3DLogScaleRange LogType;
        public int DefLogCount = 5;
        public int LargeLog;
        public int SmallLog;
        public int LogCount;
        public int NegativLargeLog;
        public int NegativSmallLog;
        public int NegativLogCount;
        public int TotCount;

        public LogInfo() { }

        public LogInfo(Graph3DAxies m_Axies)
        {
            Axies = m_Axies;
        }
    }

    /// <summary>
    /// 3D 그래프의 한 점 (X, Y 값)
    /// </summary>
    public class DataPoint3D
    {
        public float XData;
        public float YData;
    }

    /// <summary>
    /// 같은 Z 값을 가지는 3D 그래프 점 목록
    /// </summary>
    public class DataPoint3Ds
    {
        public float ZData;
        public List<DataPoint3D> ValueDatas = new List<DataPoint3D>();
    }

    /// <summary>
    /// 3D 그래프의 축 평면
    /// </summary>
    public class AxisPlane
    {
        public Graph3DPlaneDirect AxiesType;
        public Brush PlaneFillColor;
        public float EdgeWidth;
        public Brush EdgeColor;
        public bool isPlaneFill = true;
        public bool isReverse = false;

        public AxisPlane(Graph3DPlaneDirect m_AxiesType, Brush m_PlaneFillColor, float m_EdgeWidth, Brush m_EdgeColor)
        {
            AxiesType = m_AxiesType;
            PlaneFillColor = m_PlaneFillColor;
            EdgeWidth = m_EdgeWidth;
            EdgeColor = m_EdgeColor;
        }
    }

    /// <summary>
    /// 3D 그래프 축 평면의 눈금(그리드)선 정보
    /// </summary>
    public class AxisPlaneRuller
    {
        public Graph3DRullerTypes RullerType;
        public int LargeRullerCount;
        public int SmallRullerCount;
        public Pen LargeRullerPen;
        public Pen SmallRullerPen;
        public bool FirstGrid;
        public bool LastGrid;
        public bool isRangeFix;
        public double RangeValue;
        public bool isReverse;
    }

    /// <summary>
    /// 3D 그래프의 눈금 하나(대/소)의 정보
    /// </summary>
    public class RullerInfo3D
    {
        public Graph3DAxies RullerType;
        public int RullerCount;
        public bool RullerShow = true;
        public float RullerLen;
        public Brush RullerColor;
        public float Thickness = 1;
        public Graph3DRullerDirects RullerDirect1;
        public Graph3DRullerDirects RullerDirect2;
        public RullerTextInfo3D TextInfo;
    }

    /// <summary>
    /// 3D 그래프 축의 눈금 그리기 정보 (대눈금/소눈금)
    /// </summary>
    public class RullerDrawInfo3D
    {
        public Graph3DAxies RullerType;
        public RullerInfo3D LargeRuller = new RullerInfo3D();
        public RullerInfo3D SmallRuller = new RullerInfo3D();
        public bool isRangeFix;
        public double RangeValue;
    }

    /// <summary>
    /// 3D 그래프의 눈금 글자 정보
    /// </summary>
    public class RullerTextInfo3D
    {
        public bool isTextShow = true;
        public string FontName;
        public float FontSize;
        public Brush FontColor;
        public float FontAngle;
        public float FontOffset;
        public Graph3DAxies FontDirect;
        public Graph3DTextXAlignments3D XAlign;
        public Graph3DTextYAlignments3D YAlign;
    }

    /// <summary>
    /// 눈금 값과 그 3D 위치
    /// </summary>
    public class ValueAndPoint
    {
        public float Value;
        public Graph3DVector Pos;
    }
}
