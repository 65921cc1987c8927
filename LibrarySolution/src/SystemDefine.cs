using System;

namespace LibrarySolution
{
    /// <summary>
    /// Upper limits for layers, machine name bytes and animation counts; code that checks ranges
    /// relies on these values.
    /// </summary>
    public class SystemDefine
    {
        /// <summary>
        /// 그래픽 레이어 최대 범위 값
        /// </summary>
        public const int MaxGraphicsLayer = 1000;
        /// <summary>
        /// 머신 이름 최대 Byte
        /// </summary>
        public const int MaxMachineName = 32;
       
        /// <summary>
        /// 이동 에니메이션 최대 Count
        /// </summary>
        public const int MAXMoveAni = 1000;
        /// <summary>
        /// 회전 에니메이션 최대 Count
        /// </summary>
        public const int MAXRatationAni = 1000;
        /// <summary>
        /// 시작 종료 애니메이션
        /// </summary>
        public const int MAXAniStartEnd = 1000;

        /// <summary>
        /// AniCondition True Then Start; False Then Contune Stop -> True Then Resume; False Then 처음으로 돌아감;
        /// </summary>
        public const int MAXAniPauseResume = 1000;
    }
}
