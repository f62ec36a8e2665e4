namespace LormeVio.Model
{
    /// <summary>
    /// Outcome of a call: SuccessResult carries Data, ErrorResult an error text; Undefined stands for a call that has not
    /// reported yet and counts as failure.
    /// </summary>
    internal abstract class Result<T>
    {
        internal T Data { get; private set; }
        internal string ErrorMsg { get; private set; }

        internal static Result<T> Success(T data)
        {
            return new SuccessResult { Data = data };
        }

        internal static Result<T> Error(string errorMsg)
        {
            return new ErrorResult { ErrorMsg = errorMsg };
        }

        internal static Result<T> Undefined()
        {
            return new UndefinedResult { ErrorMsg = "No result" };
        }

        internal class SuccessResult : Result<T>
        {
        }

        internal class ErrorResult : Result<T>
        {
        }

        internal class UndefinedResult : Result<T>
        {
        }
    }
}
