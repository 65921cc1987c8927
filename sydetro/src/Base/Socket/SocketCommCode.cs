/*
 * Assigns fixed integer codes to the socket message types. Many come as request/response pairs
 * whose response value is one above the request. Every member has an explicit value, so reordering
 * declarations does not renumber anything. Changing a value changes which number is sent or
 * recognised for that message. Some members are START/END range markers rather than messages, and
 * two pairs of members share a value.
 */
namespace sydetro.Base.Socket
{
    public enum SocketCommCode
    {
        /// <summary>
        /// Lowest value in the enum; every other member lies above 30000.
        /// </summary>
        Component_CSharp_Packet_START = 30000,
        Keep_Alive_Check = 30001,
        Keep_Alive_Response = 30002,
        Auth_REQUEST = 30010,
        Auth_RESPONSE = 30011,
        Exit_To_Client = 30012,
        IAM_EXIT = 30013,
        Net_Send = 30014,
        Net_Send_FRM = 30015,
        Message_Send_Only = 30019,
        Message_Send_Request = 30020,
        Message_Send_Response = 30021,
        CLIENT_FILE_DELETE_REQUEST = 30050,
        CLIENT_FILE_DELETE_RESPONSE = 30051,
        CLIENT_FILE_EXIST_REQUEST = 30052,
        CLIENT_FILE_EXIST_RESPONSE = 30053,
        CLIENT_FILE_RUN_REQUEST = 30060,
        CLIENT_FILE_RUN_RESPONSE = 30061,
        CLIENT_FILE_RESULTWAIT_REQUEST = 30062,
        CLIENT_FILE_RESULTWAIT_RESPONSE = 30063,
        CLIENT_FILE_READ_REQUEST = 30064,
        CLIENT_FILE_READ_RESPONSE = 30065,
        /// <summary>
        /// The SendFile/ReceiveFile codes 30055–30059 are declared after 30065 but numerically fall
        /// between the exist and run codes. Enum.GetValues lists members by value, not declaration
        /// order.
        /// </summary>
        SendFile_REQUEST = 30055,
        SendFile_RESPONSE = 30056,
        ReceiveFile_REQUEST = 30057,
        ReceiveFile_RESPONSE = 30058,
        ReceiveFile_COMPLETE = 30059,
        CLIENT_FILE_RECEIVE = 30070,
        SERVER_FILE_RECEIVE = 30071,
        CLIENT_FILE = 30072,
        File_VER_Request = 30073,
        File_VER_Response = 30074,
        CLIENT_READY = 30075,
        DataAdmin_WRITE_REQUEST = 30076,
        DataAdmin_WRITE_RESPONSE = 30077,
        DataAdmin_REQUEST = 30078,
        DataAdmin_RESPONSE = 30079,
        PKFILE_SEND_REQUEST = 30080,
        PKFILE_SEND_RESPONSE = 30081,
        PKFILE_SEND = 30082,
        PKFILE_SEND_COMPLETE = 30083,
        /// <summary>
        /// Declared before 30084–30087 although it is numerically above them.
        /// </summary>
        PKFILE_SEND_END = 30088,
        API_GET_FILES_REQUEST = 30084,
        API_GET_FILES_RESPONSE = 30085,
        DRIVELIST_GET_REQUEST = 30086,
        DRIVELIST_GET_RESPONSE = 30087,
        PK_FILE_SV_SEND = 30089,
        CLIENTDATA_REQUEST = 30128,
        CLIENTDATA_RESPONSE = 30129,
        CONFIG_REQUEST = 30130,
        CONFIG_RESPONSE = 30131,
        RUN_REQUEST = 30132,
        RUN_RESPONSE = 30133,
        CLIENT_INFO_ADD = 30134,
        CLIENT_INFO_REMOVE = 30135,
        /// <summary>
        /// These two CLIENT_INFO codes, 30180 and 30181, fall inside the 30172–30189 span bounded
        /// by the Component_Screen_Packet markers.
        /// </summary>
        CLIENT_INFO_MODIFYED = 30180,
        CLIENT_INFO_USERSTATUS_NOTIFY = 30181,
        COMPANY_ADDR_CHANGED = 30136,
        CLICKONCE_RESTART = 30150,
        CLICKONCE_UPGRADE = 30151,
        CLICKONCE_ZIP_UPGRADE = 30152,
        CLICKONCE_SETUP_UPGRADE = 30153,
        SMS_SEND_REQUEST = 30160,
        SMS_SEND_RESPONSE = 30161,
        MAIL_SEND_REQUEST = 30162,
        MAIL_SEND_RESPONSE = 30163,
        PC_OFF_REQUEST = 30170,
        PC_OFF_RESPONSE = 30171,
        /// <summary>
        /// Shares 30172 with SCREEN_CAPTURE_REQUEST. Parsing either name yields the same value, and
        /// ToString on 30172 may return either name.
        /// </summary>
        Component_Screen_Packet_START = 30172,
        SCREEN_CAPTURE_REQUEST = 30172,
        SCREEN_CAPTURE_RESPONSE = 30173,
        FORM_DATA_REQUEST = 30174,
        FORM_DATA_RESPONSE = 30175,
        FORM_CMD_REQUEST = 30176,
        FORM_CMD_RESPONSE = 30177,
        FORM_CMDT_REQUEST = 30178,
        FORM_CMDT_RESPONSE = 30179,
        FORM_LAST_REQUEST = 30185,
        /// <summary>
        /// No message uses 30189; FORM_LAST_REQUEST at 30185 is the highest form code below it.
        /// </summary>
        Component_Screen_Packet_END = 30189,
        CHART_ADMIN_REQUEST = 30190,
        CHART_ADMIN_RESPONSE = 30191,
        CHART_ADMINCOMPLETE_REQUEST = 30192,
        CHART_ADMINCOMPLETE_RESPONSE = 30193,
        CHART_REFRESHED = 30194,
        CHART_DATA_RECEIVE = 30195,
        CHART_SVRPGM_REQUEST = 30196,
        CHART_SVRPGM_RESPONSE = 30197,
        APP_Status_Notify = 30198,
        BD_LinkDataRequest = 30199,
        BD_LinkDataReponse = 30200,
        BD_LocalServerNeedLinkRequest = 30201,
        BD_KeyChanged = 30202,
        /// <summary>
        /// Codes 30989–30992 lie between Component_CSharp_DB_END (30600) and
        /// Component_CSharp_BD_START (31000), outside both marked spans. FULL_SYNCDATA_REQUEST and
        /// FULL_SYNCDATA_RESPONSE sit inside the BD span.
        /// </summary>
        FULL_SYNCDATA_RESPONSE_Start = 30989,
        FULL_SYNCDATA_RESPONSE_StartRes = 30990,
        FULL_SYNCDATA_RESPONSE_Step = 30991,
        FULL_SYNCDATA_RESPONSE_StepRes = 30992,
        /// <summary>
        /// The 30500–30600 span holds the DB_ and JS_ request/response codes, 30501 through 30526.
        /// </summary>
        Component_CSharp_DB_START = 30500,
        DB_FillRow_REQUEST = 30501,
        DB_FillRow_RESPONSE = 30502,
        DB_Fill_REQUEST = 30503,
        DB_Fill_RESPONSE = 30504,
        DB_FillPaging_REQUEST = 30505,
        DB_FillPaging_RESPONSE = 30506,
        DB_ExecuteNoneQuery_REQUEST = 30507,
        DB_ExecuteNoneQuery_RESPONSE = 30508,
        DB_ExecuteScalar_REQUEST = 30509,
        DB_ExecuteScalar_RESPONSE = 30510,
        DB_Commander_REQUEST = 30511,
        DB_Commander_RESPONSE = 30512,
        JS_FillRow_REQUEST = 30521,
        JS_FillRow_RESPONSE = 30522,
        JS_Fill_REQUEST = 30523,
        JS_Fill_RESPONSE = 30524,
        JS_FillPaging_REQUEST = 30525,
        JS_FillPaging_RESPONSE = 30526,
        Component_CSharp_DB_END = 30600,
        /// <summary>
        /// The 31000–32000 span holds codes 31993–31999; the BD_-named codes 30199–30202 lie below
        /// it.
        /// </summary>
        Component_CSharp_BD_START = 31000,
        FULL_SYNCDATA_REQUEST = 31993,
        FULL_SYNCDATA_RESPONSE = 31994,
        SYNCDATA_CHANGED_REPORT = 31995,
        BD_CKEY_REQUEST = 31996,
        BD_CKEY_RESPONSE = 31997,
        BD_DATA_ACK_KEY = 31998,
        BD_DATA_ACK = 31999,
        /// <summary>
        /// Shares 32000 with Component_CSharp_BD_END, so that value names either marker. No message
        /// member falls in 32000–36000.
        /// </summary>
        Component_CSharp_BD_END = 32000,
        Component_CSharp_CV_START = 32000,
        Component_CSharp_CV_END = 36000
    }
}
