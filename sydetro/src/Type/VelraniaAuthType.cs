/*
 * Authorization states; an unset field holds NotDefine (0).
 */
namespace sydetro.Type
{
    public enum VelraniaAuthType
    {
        NotDefine = 0,
        PermenetNoAuth = 1,
        PermenetHaveAuth = 2,
        CheckNoAuth = 3,
        CheckHaveAuth = 4
    }
}
