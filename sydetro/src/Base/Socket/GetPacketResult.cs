namespace sydetro.Base.Socket
{
    /// <summary>
    /// 패킷 분석 결과
    /// </summary>
    public class GetPacketResult
    {
        /// <summary>
        /// 잘라낸 패킷
        /// </summary>
        public byte[] Packet = null;
        /// <summary>
        /// 패킷이 잘렸는지 (Packet.Length 보다 실제 버퍼 데이타 부족시)
        /// </summary>
        public bool isPacketTruncated = false;
        /// <summary>
        /// 예상 패킷 크기
        /// </summary>
        public int TruncatedSize = 0;
        /// <summary>
        /// 에러발생 (6바이트 이하, 패킷길이가 음수, 패킷길이보다 작은경우)
        /// </summary>
        public int isError;

        /// <summary>
        /// 생성자
        /// </summary>
        public GetPacketResult()
        {
        }
    }
}
