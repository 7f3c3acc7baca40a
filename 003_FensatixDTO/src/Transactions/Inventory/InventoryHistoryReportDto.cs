/*
 * Pairs a transaction count with a DataTable of report rows; the count is stored as given, not
 * derived from the table.
 */
using System.Data;

namespace Fensatix.DTO.Transactions.Inventory;

public class InventoryHistoryReportDto
{
    public int NumberOfTransactions { get; set; }
    public DataTable Transactions { get; set; } 

    // Constructor
    public InventoryHistoryReportDto(int numberOfTransactions, DataTable transactions)
    {
        NumberOfTransactions = numberOfTransactions;
        Transactions = transactions;
    }

     /// <summary>
     /// Starts with a count of zero and an empty table that has no columns.
     /// </summary>
     public InventoryHistoryReportDto()
    {
        NumberOfTransactions = 0;
        Transactions = new DataTable();
    }
}
