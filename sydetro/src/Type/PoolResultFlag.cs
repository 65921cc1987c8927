/*
 * Pool operation outcomes; an unset field holds Skip (0).
 */
namespace sydetro.Type
{
    public enum PoolResultFlag
    {
        Skip = 0,
        Skip_NotTarget = 1,
        Error_Move = 2,
        Error_Delete = 3,
        Success_Delete = 4,
        Success_Move = 5
    }
}
