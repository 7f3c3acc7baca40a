namespace FensatixApi
{
    /// <summary>
    /// Ends a request with the given status code; the message becomes the HTTP reason phrase and
    /// the plain-text body, which is what the client shows to its user.
    /// </summary>
    public class ApiException(int status, string reason) : Exception(reason)
    {
        public int Status { get; } = status;
    }
}
