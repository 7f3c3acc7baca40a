/*
 * Rebuilds a cashier's activity session on the client from the server's REST API. Each method
 * sends a series of GET requests, decodes the JSON lists into transfer objects, and rebuilds
 * domain transactions from them, resolving related records by id through the other ApiRepository
 * classes' AllById lookups. RefreshCashierQueue fills the session's Queue with pending purchases,
 * sales and returns-in. RestoreAllTransactionsAsync gathers eight kinds of session transaction,
 * orders them by creation time, and repopulates TransactionHistory and PendingTransactions. Both
 * methods need those lookups already loaded with every supplier, client, location, account,
 * expense, inventory and service id the server sends back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.ApiDataAccess.Transactions.Inventory;
using Fensatix.Core;

namespace Fensatix.ApiDataAccess.Transactions.Monetary
{
    /// <summary>
    /// Extension methods on ActivitySession that take an HttpClient, which is expected to carry a
    /// base address because every request path is relative.
    /// </summary>
    public static class CashHandlingSessionApiRepository
    {
        
        
        /// <summary>
        /// Refills the queue with the pending purchases, sales and returns-in, in that order. The
        /// queue is cleared first, so a reload does not list an entry twice.
        /// </summary>
        public static async Task RefreshCashierQueue(this ActivitySession activitySession, HttpClient http)
        {
            // The queue is cleared before any request is sent. If all three requests fail, the
            // cashier is left with an empty queue rather than the old entries.
            activitySession.Queue.Clear();
            // Purchases first
            var purchaseRes = await http.GetAsync($"/api/activitysession/pendingpurchases");
            // A non-success status skips this category without raising an error, and the method
            // goes on to sales.
            if (purchaseRes.IsSuccessStatusCode)
            {
                // ReadFromJsonAsync can yield null for a JSON null body, so the loop below falls
                // back to an empty list.
                var purchases = await purchaseRes.Content.ReadFromJsonAsync<List<Fensatix.DTO.Transactions.Inventory.PurchaseDto>>();
                foreach (var x in purchases ?? new())
                {
                    // The supplier and location objects are taken from the shared lookups rather
                    // than built again. Saved is set to true so the rebuilt purchase is treated as
                    // already stored on the server.
                    var p = new Purchase(SupplierApiRepository.AllById[x.SupplierId], x.AssociatedUser, BusinessLocationApiRepository.AllById[x.LocationId])
                    {
                        ID = x.ID,
                        Created = x.Created,
                        sessionID = x.SessionId,
                        TransactionDate = x.TransactionDate,
                        DueDate = x.DueDate,
                        Note = x.Note,
                        AmountPaid = x.AmountPaid,
                        OtherCharges = x.OtherCharges,
                        Discount = x.Discount,
                        Status = x.Status,
                        Saved = true
                    };
                    // Each cart line is rebuilt against the cached catalog item, keeping the unit
                    // cost and price the server recorded instead of the catalog's current values.
                    foreach (var cart in x.CartItems)
                    {
                        // Only an exact match on the inventory DTO type name resolves through
                        // InventoryApiRepository; any other Type string, including an unexpected
                        // one, is looked up as a service.
                        p.CartItems.Add(new CartItem(cart.Item.Type != "Fensatix.DTO.InventoryManagement.InventoryDTO" 
                            ? ServiceApiRepository.AllById[cart.Item.ID] : InventoryApiRepository.AllById[cart.Item.ID], 
                            cart.Quantity, cart.DiscountType, cart.DiscountAmount) { UnitCost = cart.UnitCost, UnitPrice = cart.UnitPrice });
                    }
                    // Purchases go in before sales and returns-in, so the queue order follows the
                    // request order and not the dates.
                    activitySession.Queue.Add(p);
                }
            }

            // Sales next
            var saleRes = await http.GetAsync($"/api/activitysession/pendingsales");
            
            // As with purchases, a failed sales request leaves only the purchases in the queue.
            if (saleRes.IsSuccessStatusCode)
            {
                // The sale DTO list goes through the same null fallback as the purchases.
                var sales = await saleRes.Content.ReadFromJsonAsync<List<Fensatix.DTO.Transactions.Inventory.SaleDto>>();
                foreach (var x in sales ?? new())
                {
                    // Sales resolve the customer through ClientApiRepository using CustomerId. The
                    // rest of the mapping matches the purchase block field for field.
                    var p = new Sale(ClientApiRepository.AllById[x.CustomerId], x.AssociatedUser, BusinessLocationApiRepository.AllById[x.LocationId])
                    {
                        ID = x.ID,
                        Created = x.Created,
                        sessionID = x.SessionId,
                        TransactionDate = x.TransactionDate,
                        DueDate = x.DueDate,
                        Note = x.Note,
                        AmountPaid = x.AmountPaid,
                        OtherCharges = x.OtherCharges,
                        Discount = x.Discount,
                        Status = x.Status,
                        Saved = true
                    };
                    // Cart lines use the same inventory-or-service rule as the purchase block.
                    foreach (var cart in x.CartItems)
                    {
                        p.CartItems.Add(new CartItem(cart.Item.Type != "Fensatix.DTO.InventoryManagement.InventoryDTO" 
                            ? ServiceApiRepository.AllById[cart.Item.ID] : InventoryApiRepository.AllById[cart.Item.ID], 
                            cart.Quantity, cart.DiscountType, cart.DiscountAmount) { UnitCost = cart.UnitCost, UnitPrice = cart.UnitPrice });
                    }
                    // Sales follow every purchase that has already been queued.
                    activitySession.Queue.Add(p);
                }
            }

            // Returns-In next
            var returnsInRes = await http.GetAsync($"/api/activitysession/pendingreturnsin");
            
            // A failed returns-in request leaves the purchases and sales already queued in place.
            if (returnsInRes.IsSuccessStatusCode)
            {
                // The returns-in list uses the same null fallback as the other two categories.
                var returnsIn = await returnsInRes.Content.ReadFromJsonAsync<List<Fensatix.DTO.Transactions.Inventory.ReturnsInDto>>();
                foreach (var x in returnsIn ?? new())
                {
                    // Returns-in carry ReferenceSale where the other two carry DueDate. The
                    // customer is resolved the same way as for a sale.
                    var p = new ReturnsIn(ClientApiRepository.AllById[x.CustomerId], x.AssociatedUser, BusinessLocationApiRepository.AllById[x.LocationId])
                    {
                        ID = x.ID,
                        Created = x.Created,
                        sessionID = x.SessionId,
                        TransactionDate = x.TransactionDate,
                        ReferenceSale = x.ReferenceSale,
                        Note = x.Note,
                        AmountPaid = x.AmountPaid,
                        OtherCharges = x.OtherCharges,
                        Discount = x.Discount,
                        Status = x.Status,
                        Saved = true
                    };
                    // The cart mapping is the same as the two blocks above.
                    foreach (var cart in x.CartItems)
                    {
                        p.CartItems.Add(new CartItem(cart.Item.Type != "Fensatix.DTO.InventoryManagement.InventoryDTO" 
                            ? ServiceApiRepository.AllById[cart.Item.ID] : InventoryApiRepository.AllById[cart.Item.ID], 
                            cart.Quantity, cart.DiscountType, cart.DiscountAmount) { UnitCost = cart.UnitCost, UnitPrice = cart.UnitPrice });
                    }
                    // Returns-in are queued last.
                    activitySession.Queue.Add(p);
                }
            }
        }

        /// <summary>
        /// Loads every transaction recorded in a session and rebuilds the session's history and
        /// pending lists from them. The request paths use the static
        /// ActivitySession.CurrentSession's ID, not the ID of the activitySession passed in, so
        /// CurrentSession must be set before the call. The ! only silences the compiler's nullable
        /// warning and does not stop a null at runtime.
        /// </summary>
        public static async Task RestoreAllTransactionsAsync(this ActivitySession activitySession, HttpClient http)
        {
            // Results are gathered here first. The session's lists are changed only after all
            // eight requests finish, so a partial load never replaces the history halfway through.
            List<BusinessTransaction> allTransactions = [];

            // Session Purchases
            var purchaseRes = await http.GetAsync($"/api/activitysession/{ActivitySession.CurrentSession!.ID}/purchases");
            // A failed request for any category leaves that category out of the rebuilt history,
            // and the method carries on.
            if (purchaseRes.IsSuccessStatusCode)
            {
                // The purchase DTOs get the same null fallback used in RefreshCashierQueue.
                var purchases = await purchaseRes.Content.ReadFromJsonAsync<List<Fensatix.DTO.Transactions.Inventory.PurchaseDto>>();
                foreach (var x in purchases ?? new())
                {
                    // Purchases are rebuilt exactly as in RefreshCashierQueue, including Saved =
                    // true.
                    var p = new Purchase(SupplierApiRepository.AllById[x.SupplierId], x.AssociatedUser, BusinessLocationApiRepository.AllById[x.LocationId])
                    {
                        ID = x.ID,
                        Created = x.Created,
                        sessionID = x.SessionId,
                        TransactionDate = x.TransactionDate,
                        DueDate = x.DueDate,
                        Note = x.Note,
                        AmountPaid = x.AmountPaid,
                        OtherCharges = x.OtherCharges,
                        Discount = x.Discount,
                        Status = x.Status,
                        Saved = true
                    };
                    // Cart lines keep the server's UnitCost and UnitPrice.
                    foreach (var cart in x.CartItems)
                    {
                        // Any Type string other than the inventory DTO name resolves as a service.
                        p.CartItems.Add(new CartItem(cart.Item.Type != "Fensatix.DTO.InventoryManagement.InventoryDTO"
  ? ServiceApiRepository.AllById[cart.Item.ID] : InventoryApiRepository.AllById[cart.Item.ID],
  cart.Quantity, cart.DiscountType, cart.DiscountAmount)
                        { UnitCost = cart.UnitCost, UnitPrice = cart.UnitPrice });
                    }
                    // Purchases are added to the local list, not to the session.
                    allTransactions.Add(p);
                }
            }

            // Session Sales
            var saleRes = await http.GetAsync($"/api/activitysession/{ActivitySession.CurrentSession!.ID}/sales");
            // Same skip-on-failure rule as purchases.
            if (saleRes.IsSuccessStatusCode)
            {
                // The sales list uses the same null fallback.
                var sales = await saleRes.Content.ReadFromJsonAsync<List<Fensatix.DTO.Transactions.Inventory.SaleDto>>();
                foreach (var x in sales ?? new())
                {
                    // Built the same way as in the queue refresh.
                    var p = new Sale(ClientApiRepository.AllById[x.CustomerId], x.AssociatedUser, BusinessLocationApiRepository.AllById[x.LocationId])
                    {
                        ID = x.ID,
                        Created = x.Created,
                        sessionID = x.SessionId,
                        TransactionDate = x.TransactionDate,
                        DueDate = x.DueDate,
                        Note = x.Note,
                        AmountPaid = x.AmountPaid,
                        OtherCharges = x.OtherCharges,
                        Discount = x.Discount,
                        Status = x.Status,
                        Saved = true
                    };
                    // Same item-type rule as the purchase cart lines.
                    foreach (var cart in x.CartItems)
                    {
                        p.CartItems.Add(new CartItem(cart.Item.Type != "Fensatix.DTO.InventoryManagement.InventoryDTO"
                            ? ServiceApiRepository.AllById[cart.Item.ID] : InventoryApiRepository.AllById[cart.Item.ID],
                            cart.Quantity, cart.DiscountType, cart.DiscountAmount)
                        { UnitCost = cart.UnitCost, UnitPrice = cart.UnitPrice });
                    }
                    // Collected for sorting together with the other categories.
                    allTransactions.Add(p);
                }
            }

            // Session Returns-In
            var returnsInRes = await http.GetAsync($"/api/activitysession/{ActivitySession.CurrentSession!.ID}/returnsin");
            // Returns-in follow the same skip-on-failure rule.
            if (returnsInRes.IsSuccessStatusCode)
            {
                // The returns-in list uses the same null fallback.
                var returnsIn = await returnsInRes.Content.ReadFromJsonAsync<List<Fensatix.DTO.Transactions.Inventory.ReturnsInDto>>();
                foreach (var x in returnsIn ?? new())
                {
                    // Uses ReferenceSale in place of DueDate, as in the queue refresh.
                    var p = new ReturnsIn(ClientApiRepository.AllById[x.CustomerId], x.AssociatedUser, BusinessLocationApiRepository.AllById[x.LocationId])
                    {
                        ID = x.ID,
                        Created = x.Created,
                        sessionID = x.SessionId,
                        TransactionDate = x.TransactionDate,
                        ReferenceSale = x.ReferenceSale,
                        Note = x.Note,
                        AmountPaid = x.AmountPaid,
                        OtherCharges = x.OtherCharges,
                        Discount = x.Discount,
                        Status = x.Status,
                        Saved = true
                    };
                    // Same cart mapping as the other inventory transactions.
                    foreach (var cart in x.CartItems)
                    {
                        p.CartItems.Add(new CartItem(cart.Item.Type != "Fensatix.DTO.InventoryManagement.InventoryDTO"
                            ? ServiceApiRepository.AllById[cart.Item.ID] : InventoryApiRepository.AllById[cart.Item.ID],
                            cart.Quantity, cart.DiscountType, cart.DiscountAmount)
                        { UnitCost = cart.UnitCost, UnitPrice = cart.UnitPrice });
                    }
                    // Collected along with the purchases and sales.
                    allTransactions.Add(p);
                }
            }

            // Customer Receipts
            var receiptsRes = await http.GetAsync($"/api/activitysession/{ActivitySession.CurrentSession!.ID}/receipts");
            // From here on the transactions are monetary ones: they have no cart and set neither
            // Status nor Saved.
            if (receiptsRes.IsSuccessStatusCode)
            {
                // Receipt DTOs decode under the Monetary DTO namespace.
                var receipts = await receiptsRes.Content.ReadFromJsonAsync<List<Fensatix.DTO.Transactions.Monetary.ReceiptDto>>();
                foreach (var x in receipts ?? new())
                {
                    // The object initializer runs after the constructor. So TotalAmount,
                    // TransactionDate and the other values copied from the DTO replace anything
                    // the constructor set from its own arguments.
                    var p = new Receipt(x.AssociatedUser, ClientApiRepository.AllById[x.CustomerId], CashAccountApiRepository.AllById[x.AccountId], 
                        BusinessLocationApiRepository.AllById[x.LocationId], null, 0)
                    {
                        Explanation = x.Explanation,
                        TotalAmount = x.TotalAmount,
                        TransactionDate = x.TransactionDate,
                        Created = x.Created,
                        ID = x.ID,
                        sessionID = x.SessionId
                    };
                    // Receipts are gathered into the same list as the inventory transactions.
                    allTransactions.Add(p);
                }
            }

            // Supplier Payments
            var payRes = await http.GetAsync($"/api/activitysession/{ActivitySession.CurrentSession!.ID}/supplierpayments");
            // A failed supplier-payment request only drops supplier payments.
            if (payRes.IsSuccessStatusCode)
            {
                // The supplier payment list uses the same null fallback.
                var payments = await payRes.Content.ReadFromJsonAsync<List<Fensatix.DTO.Transactions.Monetary.SupplierPaymentDto>>();
                foreach (var x in payments ?? new())
                {
                    // The supplier, account and location are resolved by id. The amount and date
                    // come from the initializer below.
                    var p = new SupplierPayment(x.AssociatedUser, SupplierApiRepository.AllById[x.SupplierId], CashAccountApiRepository.AllById[x.AccountId], 
                        BusinessLocationApiRepository.AllById[x.LocationId], null, 0, "Original")
                    {
                        Explanation = x.Explanation,
                        TotalAmount = x.TotalAmount,
                        TransactionDate = x.TransactionDate,
                        Created = x.Created,
                        ID = x.ID,
                        sessionID = x.SessionId
                    };
                    // Collected for the shared sort.
                    allTransactions.Add(p);
                }
            }

            // Customer Payments
            var custPayRes = await http.GetAsync($"/api/activitysession/{ActivitySession.CurrentSession!.ID}/customerpayments");
            // Customer payments follow the same skip-on-failure rule.
            if (custPayRes.IsSuccessStatusCode)
            {
                // The customer payment list uses the same null fallback.
                var payments = await custPayRes.Content.ReadFromJsonAsync<List<Fensatix.DTO.Transactions.Monetary.CustomerPaymentDto>>();
                foreach (var x in payments ?? new())
                {
                    // Built like a supplier payment, but the counterparty is resolved through
                    // ClientApiRepository.
                    var p = new CustomerPayment(x.AssociatedUser, ClientApiRepository.AllById[x.CustomerId], CashAccountApiRepository.AllById[x.AccountId], 
                        BusinessLocationApiRepository.AllById[x.LocationId], null, 0, "Original")
                    {
                        Explanation = x.Explanation,
                        TotalAmount = x.TotalAmount,
                        TransactionDate = x.TransactionDate,
                        Created = x.Created,
                        ID = x.ID,
                        sessionID = x.SessionId
                    };
                    // Collected for the shared sort.
                    allTransactions.Add(p);
                }
            }

            // Expense Payments
            var expensePayRes = await http.GetAsync($"/api/activitysession/{ActivitySession.CurrentSession!.ID}/expensepayments");
            // Expense payments follow the same skip-on-failure rule.
            if (expensePayRes.IsSuccessStatusCode)
            {
                // The expense payment list uses the same null fallback.
                var payments = await expensePayRes.Content.ReadFromJsonAsync<List<Fensatix.DTO.Transactions.Monetary.ExpensePaymentDto>>();
                foreach (var x in payments ?? new())
                {
                    // Expense payments have no customer or supplier. The account is followed by
                    // the expense resolved through ExpenseApiRepository.
                    var p = new ExpensePayment(x.AssociatedUser, CashAccountApiRepository.AllById[x.AccountId], ExpenseApiRepository.AllById[x.ExpenseId], 
                        BusinessLocationApiRepository.AllById[x.LocationId], 0, "Original")
                    {
                        Explanation = x.Explanation,
                        TotalAmount = x.TotalAmount,
                        TransactionDate = x.TransactionDate,
                        Created = x.Created,
                        ID = x.ID,
                        sessionID = x.SessionId
                    };
                    // Collected for the shared sort.
                    allTransactions.Add(p);
                }
            }

            // Cash Transfers
            var cashTransferRes = await http.GetAsync($"/api/activitysession/{ActivitySession.CurrentSession!.ID}/cashtransfers");
            // Cash transfers follow the same skip-on-failure rule.
            if (cashTransferRes.IsSuccessStatusCode)
            {
                // The transfer list uses the same null fallback.
                var transfers = await cashTransferRes.Content.ReadFromJsonAsync<List<Fensatix.DTO.Transactions.Monetary.CashTransferDto>>();
                foreach (var x in transfers ?? new())
                {
                    // Both ends of the transfer are resolved from CashAccountApiRepository,
                    // AccountId first and ToAccountId second.
                    var p = new CashTransfer(x.AssociatedUser, CashAccountApiRepository.AllById[x.AccountId], CashAccountApiRepository.AllById[x.ToAccountId], 
                        BusinessLocationApiRepository.AllById[x.LocationId], 0, "Original")
                    {
                        Explanation = x.Explanation,
                        TotalAmount = x.TotalAmount,
                        TransactionDate = x.TransactionDate,
                        Created = x.Created,
                        ID = x.ID,
                        sessionID = x.SessionId
                    };
                    // This is the last category collected before sorting.
                    allTransactions.Add(p);
                }
            }

            // Sort all by creation time, newest first, and push into activity session
            if (allTransactions.Count > 0)
            {
                // Clear old history and pending transactions before resorting
                activitySession.TransactionHistory.Clear();
                // Pending transactions are rebuilt from the same list, so both collections are
                // cleared together. Because this sits inside the count check, an empty result
                // leaves the previous history and pending lists untouched; that happens when every
                // request fails or every list is empty.
                activitySession.PendingTransactions.Clear();

                // OrderByDescending is a stable sort, so transactions with equal Created values
                // keep their collection order. For example, a sale and a receipt with the same
                // timestamp appear with the sale first.
                foreach (var tx in allTransactions.OrderByDescending(x => x.Created))
                {
                    // Every collected transaction goes into the history, pending or not.
                    activitySession.TransactionHistory.Add(tx);
                    // IsPending is read from each rebuilt object, so it depends on the values set
                    // by the constructor and initializer above.
                    if (tx.IsPending)
                    {
                        // Only pending transactions that implement IPayableTransaction reach
                        // PendingTransactions. A pending transaction of any other type appears
                        // only in the history.
                        if (tx is IPayableTransaction pendingTx)
                        {
                            // PendingTransactions therefore keeps the same newest-first order as
                            // the history.
                            activitySession.PendingTransactions.Add(pendingTx);
                        }
                    }
                }
            }
        }
    }
}
