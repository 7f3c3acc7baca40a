/*
 * Extension methods on ActivitySession that keep its in-memory TransactionHistory and
 * PendingTransactions lists in step with the server. Add, remove and alter each pick an API
 * repository by the transaction's runtime type and call it over ApiClientProvider.HttpClient. They
 * touch the local lists only when the returned FensatixResponse reports success, keeping the
 * newest entries at index 0. After the repository call, each raises the session's matching
 * notification whether or not it succeeded, and each may return null when no branch matches the
 * type. The totals methods read the same history, and TotalWalletSales depends on IDs recorded by
 * ChargeClientWallet.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Fensatix.ApiDataAccess.Transactions.Inventory;
using Fensatix.Core;

namespace Fensatix.ApiDataAccess
{
    public static class SellingSession
    {
        /// <summary>
        /// Sums TotalAmount over history entries whose exact runtime type is Sale, so subclasses
        /// would not match the GetType comparison. For example, Sales of 100 and 50 plus a Purchase
        /// of 30 give 150, and a null history gives 0.
        /// </summary>
        public static decimal TotalSales(this ActivitySession activitySession)
        {
            //Calculate  
            if (activitySession.TransactionHistory != null)
            {
                // new() on decimal yields 0m, the running total's starting value.
                decimal result = new();
                for (int x = 0; x < activitySession.TransactionHistory.Count; x++)
                {
                    if (activitySession.TransactionHistory[x].GetType() == typeof(Sale))
                    {
                        result += activitySession.TransactionHistory[x].TotalAmount;
                    }
                }
                return result;
            }
            else
            {
                return 0;
            }
        }


        /// <summary>
        /// Follows the same pattern as TotalSales but counts only entries whose exact type is
        /// ReturnsIn, so ReturnsOut entries are excluded.
        /// </summary>
        public static decimal TotalReturns(this ActivitySession activitySession)
        {
            //Calculate  
            if (activitySession.TransactionHistory != null)
            {
                decimal result = new();
                for (int x = 0; x < activitySession.TransactionHistory.Count; x++)
                {
                    if (activitySession.TransactionHistory[x].GetType() == typeof(ReturnsIn))
                    {
                        result += activitySession.TransactionHistory[x].TotalAmount;
                    }
                }
                return result;
            }
            else
            {
                return 0;
            }
        }



        /// <summary>
        /// Follows the same pattern, summing only entries whose exact type is Purchase, so
        /// PurchaseOrder entries are not included.
        /// </summary>
        public static decimal TotalPurchases(this ActivitySession activitySession)
        {
            //Calculate  
            if (activitySession.TransactionHistory != null)
            {
                decimal result = new();
                for (int x = 0; x < activitySession.TransactionHistory.Count; x++)
                {
                    if (activitySession.TransactionHistory[x].GetType() == typeof(Purchase))
                    {
                        result += activitySession.TransactionHistory[x].TotalAmount;
                    }
                }
                return result;
            }
            else
            {
                return 0;
            }
        }

        public static decimal TotalWalletSales(this ActivitySession activitySession)
        {
            // Sums TotalAmount of history entries whose ID appears in ClientWalletSales, which
            // ChargeClientWallet fills. A charged sale that never reached the history is not
            // counted. With IDs {7} and history entries 7 (80) and 9 (20), the result is 80.
            return activitySession.TransactionHistory.Where(x => activitySession.ClientWalletSales.Contains(x.ID)).Sum(x => x.TotalAmount);





        }

        //Specific Methods
        public static async Task<FensatixResponse> ChargeClientWallet(this ActivitySession activitySession, Sale transaction)
        {
            // The wallet charge goes through SaleApiRepository's static method, not an instance
            // built on ApiClientProvider.HttpClient as elsewhere in this class.
            var result = await SaleApiRepository.ChargeClientWallet(transaction);

            // The sale ID is recorded only on success, so TotalWalletSales counts only charges the
            // server accepted.
            if (result.Status)
            {
                activitySession.ClientWalletSales.Add(transaction.ID);
            }

            return result;
        }

        public static async Task<FensatixResponse> AddTransactionAsync(this ActivitySession activitySession, InventoryTransaction transaction)
        {
            // An already saved transaction skips the API entirely. It is put at the front of the
            // history, queued when payable and pending, announced, and always reported as success.
            if (transaction.Saved)
            {
                //Local
                activitySession.TransactionHistory.Insert(0, transaction);

                if (transaction is IPayableTransaction item && transaction.IsPending)
                {
                    activitySession.PendingTransactions.Insert(0, item);
                }

                activitySession.NotifyTransactionAdded(transaction);
                return new FensatixResponse(true, "Success");
            }
            else
            {
                // Stays null if the transaction matches none of the types below, and null is then
                // returned to the caller.
                FensatixResponse? result = null;

                // The is checks run in order and the first match wins, so a type deriving from one
                // listed earlier would be saved through the earlier repository.
                if (transaction is Sale mSale)
                {
                    result = await new SaleApiRepository(ApiClientProvider.HttpClient).SaveAsync(mSale);

                }
                else if (transaction is Purchase purchase)
                {
                    result = await new PurchaseApiRepository(ApiClientProvider.HttpClient).SaveAsync(purchase);

                }
                else if (transaction is ReturnsIn returnsIn)
                {
                    result = await new ReturnsInApiRepository(ApiClientProvider.HttpClient).SaveAsync(returnsIn);
                }
                else if (transaction is ReturnsOut returnsOut)
                {
                    result = await new ReturnsOutApiRepository(ApiClientProvider.HttpClient).SaveAsync(returnsOut);
                }
                else if (transaction is Adjustment adjustment)
                {
                    result = await new AdjustmentApiRepository(ApiClientProvider.HttpClient).SaveAsync(adjustment);
                }
                else if (transaction is Core.InventoryTransfer inventoryTransfer)
                {
                    result = await new InventoryTransferApiRepository(ApiClientProvider.HttpClient).SaveAsync(inventoryTransfer);
                }
                else if (transaction is PurchaseOrder purchaseOrder)
                {
                    result = await new PurchaseOrderApiRepository(ApiClientProvider.HttpClient).SaveAsync(purchaseOrder);

                }
                else if (transaction is SIV siv)
                {
                    result = await new SivApiRepository(ApiClientProvider.HttpClient).SaveAsync(siv);
                }
                else if (transaction is SRV srv)
                {
                    result = await new SrvApiRepository(ApiClientProvider.HttpClient).SaveAsync(srv);
                }
                else if (transaction is Requisition requisition)
                {
                    result = await new RequisitionApiRepository(ApiClientProvider.HttpClient).SaveAsync(requisition);
                }
            

                // Local lists change only after the server save succeeds; a failed or unmatched
                // save leaves them untouched.
                if (result != null && result.Status)//save Was successful
                {
                    //Local update
                    activitySession.TransactionHistory.Insert(0, transaction);

                    // Only payable transactions still marked pending enter PendingTransactions, at
                    // the front to match the history order.
                    if (transaction is IPayableTransaction item && transaction.IsPending)
                    {
                        activitySession.PendingTransactions.Insert(0, item);
                    }

                }

                // The notification fires even when the save failed or result is null, so
                // subscribers cannot assume the transaction was stored.
                activitySession.NotifyTransactionAdded(transaction);
                return result;

            }
        }

        /// <summary>
        /// Deletes a transaction on the server and, on success, from the local lists. The two early
        /// refusals below return a failure without calling any repository or raising the removal
        /// notification.
        /// </summary>
        public static async Task<FensatixResponse> RemoveTransactionAsync(this ActivitySession activitySession, InventoryTransaction transaction)
        {
            //Can only delete if not Processed
            if (!transaction.IsPending)
            {
                return new FensatixResponse(false, "Transaction Has Been Processed");
            }

            // A sale whose customer has a Copayer cannot be removed.
            if (transaction is Sale sale && sale.Customer.Copayer != null)
            {
                return new FensatixResponse(false, "Cannot delete a co-paid transaction");
            }

            FensatixResponse? result = null;

            if (transaction is Sale mSale)
            {
                var saleRepository = new SaleApiRepository(ApiClientProvider.HttpClient);
                // Only sales distinguish saved from unsaved: a saved sale is deleted by ID on the
                // server, and an unsaved one through DeleteLocalAsync. Every other type is deleted
                // by ID whether it is saved or not.
                if (mSale.Saved)
                {
                    result = await saleRepository.DeleteAsync(mSale.ID);

                }
                else
                {
                    result = await saleRepository.DeleteLocalAsync(mSale);
                }
            }
            else if (transaction is Purchase purchase)
            {
                result = await new PurchaseApiRepository(ApiClientProvider.HttpClient).DeleteAsync(purchase.ID);
            }
            else if (transaction is ReturnsIn returnsIn)
            {
                result = await new ReturnsInApiRepository(ApiClientProvider.HttpClient).DeleteAsync(returnsIn.ID);
            }
            else if (transaction is ReturnsOut returnsOut)
            {
                result = await new ReturnsOutApiRepository(ApiClientProvider.HttpClient).DeleteAsync(returnsOut.ID);
            }
            else if (transaction is Adjustment adjustment)
            {
                result = await new AdjustmentApiRepository(ApiClientProvider.HttpClient).DeleteAsync(adjustment.ID);
            }
            else if (transaction is Core.InventoryTransfer inventoryTransfer)
            {
                result = await new InventoryTransferApiRepository(ApiClientProvider .HttpClient).DeleteAsync(inventoryTransfer.ID);
            }
            else if (transaction is PurchaseOrder purchaseOrder)
            {
                result = await new PurchaseOrderApiRepository(ApiClientProvider.HttpClient).DeleteAsync(purchaseOrder.ID);
            }
            else if (transaction is SIV siv)
            {
                result = await new SivApiRepository(ApiClientProvider.HttpClient).DeleteAsync(siv.ID);
            }
            else if (transaction is SRV srv)
            {
                result = await new SrvApiRepository(ApiClientProvider.HttpClient).DeleteAsync(srv.ID);
            }
            else if (transaction is Requisition requisition)
            {
                result = await new RequisitionApiRepository(ApiClientProvider.HttpClient).DeleteAsync(requisition.ID);
            }

            // History and pending entries are removed only after a successful delete. Contains
            // guards the pending removal because a payable may never have been queued.
            if (result != null && result.Status)//delete was successful
            {
                //Local update
                activitySession.TransactionHistory.Remove(transaction);

                if (transaction is IPayableTransaction item && activitySession.PendingTransactions.Contains(item))
                {
                    activitySession.PendingTransactions.Remove(item);
                }

            }

            // Raised whatever the outcome, including when result is null because no repository
            // matched.
            activitySession.NotifyTransactionRemoved(transaction);
            return result;


        }

        /// <summary>
        /// Replaces originalTransaction with newTransaction after the server accepts the update,
        /// keeping the entry's position in both lists. The update is sent for newTransaction only;
        /// the original is used just to find where to put it.
        /// </summary>
        public static async Task<FensatixResponse> AlterTransactionAsync(this ActivitySession activitySession, InventoryTransaction originalTransaction, InventoryTransaction newTransaction)
        {

            // Refuses the change when no principal is set on the current thread, before any
            // repository is called.
            if (System.Threading.Thread.CurrentPrincipal == null)
            { return new FensatixResponse(false, "Authorization Failed"); }

            // The position is read before the await so it can be reused after the update; -1 means
            // the original is not in the history.
            int originalIndex = activitySession.TransactionHistory.IndexOf(originalTransaction);

            FensatixResponse? result = null;

            // For the first seven types both transactions must share the type, while for SIV, SRV
            // and Requisition only newTransaction's type is checked. A pair that matches no branch
            // leaves result null.
            if (newTransaction is Sale newSale && originalTransaction is Sale oldSale)
            {
                var saleRepository = new SaleApiRepository(ApiClientProvider.HttpClient);
                result = await saleRepository.UpdateAsync(newSale);

            }
            else if (newTransaction is Purchase newPurchase && originalTransaction is Purchase oldPurchase)
            {
                var purchaseRepository = new PurchaseApiRepository(ApiClientProvider.HttpClient);              
                result = await purchaseRepository.UpdateAsync(newPurchase);

            }
            else if (newTransaction is ReturnsIn newReturnsIn && originalTransaction is ReturnsIn oldReturnsIn)
            {
                var returnsInRepository = new ReturnsInApiRepository(ApiClientProvider.HttpClient);
                result = await returnsInRepository.UpdateAsync(newReturnsIn);
              

            }
            else if (newTransaction is ReturnsOut newReturnsOut && originalTransaction is ReturnsOut oldReturnsOut)
            {
                var returnsOutRepository = new ReturnsOutApiRepository(ApiClientProvider.HttpClient);
                result = await returnsOutRepository.UpdateAsync(newReturnsOut);
            }
            else if (newTransaction is Adjustment newAdjustment && originalTransaction is Adjustment oldAdjustment)
            {
                var adjustmentRepository = new AdjustmentApiRepository(ApiClientProvider.HttpClient);
                result = await adjustmentRepository.UpdateAsync(newAdjustment);
            }
            else if (newTransaction is Core.InventoryTransfer newInventoryTransfer && originalTransaction is Core.InventoryTransfer oldInventoryTransfer)
            {
                var inventoryTransferRepository = new InventoryTransferApiRepository(ApiClientProvider.HttpClient);
                result = await inventoryTransferRepository.UpdateAsync(newInventoryTransfer);
            }
            else if (newTransaction is PurchaseOrder newPurchaseOrder && originalTransaction is PurchaseOrder oldPurchaseOrder)
            {
                var purchaseOrderRepository = new PurchaseOrderApiRepository(ApiClientProvider.HttpClient);
                result = await purchaseOrderRepository.UpdateAsync(newPurchaseOrder);
            }
            else if (newTransaction is SIV newSiv)
            {
                var siv = new SivApiRepository(ApiClientProvider.HttpClient);
                result = await siv.UpdateAsync(newSiv);
            }
            else if(newTransaction is SRV newSrv)
            {
                var srv = new SrvApiRepository(ApiClientProvider.HttpClient);
                result = await srv.UpdateAsync(newSrv);
            }

            else if (newTransaction is Requisition newRequisition)
            {
                var requisition = new RequisitionApiRepository(ApiClientProvider.HttpClient);
                result = await requisition.UpdateAsync(newRequisition);
            }

          

            // The server may accept the update while the local list stays unchanged, if the
            // original was not found (index -1).
            if (result != null && result.Status && originalIndex != -1)//save Was successful
            {
                //Remove
                activitySession.TransactionHistory.Remove(originalTransaction);

                // Removing and then inserting at the saved index keeps the entry's place. For
                // example, an original at index 2 of five entries is replaced by the new one at
                // index 2.
                activitySession.TransactionHistory.Insert(originalIndex, newTransaction);
                //Update Payables
                if (originalTransaction.IsPending)
                {
                    if (originalTransaction is IPayableTransaction originalPayable)
                    {
                        if (newTransaction is IPayableTransaction newPayable && activitySession.PendingTransactions.Contains(originalPayable))
                        {
                            var x = activitySession.PendingTransactions.IndexOf(originalPayable);

                            activitySession.PendingTransactions.Remove(originalPayable);

                            // Reinserting at the same index keeps the pending list's order.
                            activitySession.PendingTransactions.Insert(x, newPayable);
                        }
                    }
                }

            }

            // Fires for every call that passes the principal check, whether or not anything
            // changed locally.
            activitySession.NotifyTransactionAltered(originalTransaction, newTransaction);

            return result;
        }
    }
}
