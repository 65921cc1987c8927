/*
 * SMS send result with success and fail ints, a unique number, three user fields, and error code
 * and text.
 */
namespace sydetro.Type
{
    public struct SMSResult
    {
        public bool return_value;
        public int success;
        public int fail;
        public string unique_num;
        public string userData1;
        public string userData2;
        public string userData3;
        public string error_code;
        public string error_msg;
    }
}
