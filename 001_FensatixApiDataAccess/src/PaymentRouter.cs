/*
 * Turns a payment against a sale, a return, a purchase or an expense into the matching payment
 * object and hands it to CashHandlingSession.AddTransactionAsync with the current ActivitySession.
 * Each overload reads the host user ID and location from ActivitySession.CurrentSession, so a
 * session must be current before any call. Exceptions raised while posting are caught and returned
 * as a failed FensatixResponse instead of being thrown.
 */
using System.Threading.Tasks;
using Fensatix.Core;

namespace Fensatix.ApiDataAccess
{
    public static class PaymentRouter
    {
        /// <summary>
        /// The payer is taken from sale.Customer rather than passed in. Unlike the other overloads,
        /// no extra string argument is given to the payment constructor.
        /// </summary>
        public static async Task<FensatixResponse> PayAsync(Sale sale, decimal amount, CashAccount account, string explanation = "")
        {
            var payment = new Receipt(ActivitySession.CurrentSession.HostUser.ID,
               sale.Customer,
               account,
               ActivitySession.CurrentSession.Location, sale,
               amount)
            { Explanation = explanation };
            // Only the posting call sits inside the try. A failure while building the payment
            // above, such as a null current session, propagates to the caller.
            try
            {
                //Process Transaction
                
                FensatixResponse result = await CashHandlingSession.AddTransactionAsync(ActivitySession.CurrentSession,payment);

                return result;
            }
            catch (System.Exception ex)
            {
                // The failure message is the exception text plus a suffix, so an exception message
                // "Timeout" comes back as "Timeout: Failed".
                return new FensatixResponse(false, ex.Message + ": Failed");

            }
        }

        /// <summary>
        /// The client to pay is passed in explicitly alongside the return rather than read from it.
        /// </summary>
        public static async Task<FensatixResponse> PayAsync(ReturnsIn returns, decimal amount, IClient client, CashAccount account, string explanation = "")
        {
            var payment = new CustomerPayment(ActivitySession.CurrentSession.HostUser.ID,
                client,
                account,
                ActivitySession.CurrentSession.Location,
                returns,
                amount
                , "Original")
            {
                Explanation = explanation
            };

            try
            {
                
                var result = await CashHandlingSession.AddTransactionAsync(ActivitySession.CurrentSession, payment);
                
                return result;

            }
            catch (System.Exception ex)
            {
                return new FensatixResponse(false, ex.Message + ": Failed");

            }
        }

        public static async Task<FensatixResponse> PayAsync(Purchase purchase, decimal amount, ISupplier supplier, CashAccount account, string explanation = "")
        {
            var payment = new SupplierPayment(ActivitySession.CurrentSession.HostUser.ID,
               supplier,
               account,
               ActivitySession.CurrentSession.Location,
               purchase,
               amount
                , "Original")
            {
                Explanation = explanation
            };

            try
            {
                var result = await CashHandlingSession.AddTransactionAsync(ActivitySession.CurrentSession, payment);
                return result;

            }
            catch (System.Exception ex)
            {
                return new FensatixResponse(false, ex.Message + ": Failed");

            }
        }

        /// <summary>
        /// Expense payments carry no client or supplier; only the account, expense, amount and
        /// explanation come from the caller.
        /// </summary>
        public static async Task<FensatixResponse> PayAsync(decimal amount, Expense expense, CashAccount account, string explanation = "")
        {
            var payment = new ExpensePayment(
            ActivitySession.CurrentSession.HostUser.ID,
            account,
            expense,
            ActivitySession.CurrentSession.Location, amount
            , "Original")
            {
                Explanation = explanation
            };

            try
            {
                
                var result = await CashHandlingSession.AddTransactionAsync(ActivitySession.CurrentSession, payment);

                
                return result;

            }
            catch (System.Exception ex)
            {
                return new FensatixResponse(false, ex.Message + ": Failed");

            }
        }
    }
}
