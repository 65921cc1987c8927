namespace sydetro.Protocol
{
    /// <summary>
    /// 소켓을 통한 DB 요청/응답 패킷 코드 (시스템 패킷: 30000 이상)
    /// </summary>
    public static class ProcID
    {
        /// <summary>
        /// Requests are even and each reply is the next odd code, so SQL_Fill 30204 is answered by
        /// SQL_FillResult 30205. The JS variants pair the same way.
        /// </summary>
        public const ushort SQL_FillRow = 30200;
        public const ushort SQL_FillRowResult = 30201;
        public const ushort SQL_FillRowJS = 30202;
        public const ushort SQL_FillRowResultJS = 30203;
        public const ushort SQL_Fill = 30204;
        public const ushort SQL_FillResult = 30205;
        public const ushort SQL_FillJS = 30206;
        public const ushort SQL_FillResultJS = 30207;
        public const ushort SQL_FillPaging = 30208;
        public const ushort SQL_FillPagingResult = 30209;
        public const ushort SQL_FillPagingJS = 30210;
        public const ushort SQL_FillPagingResultJS = 30211;
        public const ushort SQL_ExecuteNoneQuery = 30212;
        public const ushort SQL_ExecuteNoneQueryResult = 30213;
        public const ushort SQL_Execut = 30214;
        public const ushort SQL_ExecutResult = 30215;
        public const ushort SQL_ExecuteScalar = 30216;
        public const ushort SQL_ExecuteScalarResult = 30217;
    }
}
