/*
 * A status flag plus a message, used as an operation result, with shared Success and Failure
 * instances built once in the static constructor.
 */
namespace Fensatix.Core.DTO.Base
{
    public class FensatixResponse
    {
        private static readonly FensatixResponse success;
        private static readonly FensatixResponse failure;
        public bool Status { get; set; }
        public string Response { get; set; }

        /// <summary>
        /// Each access returns the same shared object, and its properties have setters, so a change
        /// made through one caller is seen by all others.
        /// </summary>
        public static FensatixResponse Success => success;
        public static FensatixResponse Failure => failure;

        static FensatixResponse()
        {
            success = new FensatixResponse(true, "Success");
            failure = new FensatixResponse(false, "Failed");
        }

        public FensatixResponse() { }

        public FensatixResponse(bool status, string response)
        {
            Status = status;
            Response = response;
        }

        public override string ToString()
        {
            // Prints, for example, "True: Success".
            return Status + ": " + Response;
        }
    }
}
