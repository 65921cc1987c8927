/*
 * Validation outcome holder in which isSuccess starts false and ErrorMessage starts empty.
 */
namespace sydetro.Type
{
    public class HwValidationResult
    {
        public bool isSuccess = false;
        public string ErrorMessage = "";
    }
}
