/*
 * Holds a validity check outcome: a success flag defaulting to true and an empty error message.
 */
namespace LibrarySolution
{
    public class InVaildResult
    {
        public bool isSuccess = true;

        public string ErrorMeg = "";
    }
}
