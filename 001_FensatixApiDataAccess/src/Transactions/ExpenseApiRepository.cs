/*
 * Wraps the remote /api/expense endpoint, converting between ExpenseDTO and Expense objects, and
 * keeps process-wide static caches: a BindingList for display binding and a dictionary keyed by
 * ID. RefreshFromRemoteAsync is the only method shown that fills these caches, so Default, All and
 * AllById hold data only after a successful refresh. Each refresh also rewrites the local SQLite
 * table expenseitems, and that write is not awaited. SaveAsync and UpdateAsync look up the user
 * name in ApplicationUserApiRepository.AllById, so that user cache must already hold the expense's
 * AssociatedUser.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Fensatix.ApiDataAccess.Base;
using Fensatix.Core;
using Fensatix.DTO.Transactions;

namespace Fensatix.ApiDataAccess.Transactions
{
    public class ExpenseApiRepository : ApiRepository<Expense>
    {
        public ExpenseApiRepository(System.Net.Http.HttpClient client) : base(client)
        {

        }

        /// <summary>
        /// Returns the expense whose ID equals defaultExpenseID, or otherwise the first item in
        /// All. For example, with cached IDs 3 and 5 and no ID 0, it returns the first expense in
        /// the order the API sent. When the cache is empty, First() throws
        /// InvalidOperationException.
        /// </summary>
        public static Expense Default
        {
            get
            {
                allById.TryGetValue(defaultExpenseID, out var @default);

                if (@default is null)
                    return all.First();

                return allById[defaultExpenseID];
            }
        }

        /// <summary>
        /// The caches are static, so every repository instance reads and replaces the same
        /// collections.
        /// </summary>
        private static readonly BindingList<Expense> all = [];
        private static readonly Dictionary<int, Expense> allById = [];
        private static int defaultExpenseID = 0;

        public static BindingList<Expense> All => all;
        public static Dictionary<int, Expense> AllById => allById;

        /// <summary>
        /// Fetches all expenses from the API and replaces both caches with them. A non-success
        /// status returns an empty array and leaves the caches and the local database untouched. A
        /// null JSON body counts as an empty list, which clears the caches and the local table.
        /// </summary>
        public async Task<IEnumerable<Expense>> RefreshFromRemoteAsync()
        {
            var http_response = await _http.GetAsync($"/api/expense");

            if (!http_response.IsSuccessStatusCode)
                return Array.Empty<Expense>();

            var dtos = await http_response.Content.ReadFromJsonAsync<List<ExpenseDTO>>() ?? new List<ExpenseDTO>();

            var expenses = new List<Expense>();

            foreach (var dto in dtos)
            {
                // Name is passed with the null-forgiving operator, so a missing name in the JSON
                // still reaches the constructor as null.
                var obj = new Expense(dto.Name!, dto.AssociatedUser)
                {
                    Description = dto.Description,
                    AccountNumber = dto.AccountNumber,
                    AccountType = dto.AccountType,
                    OpeningBalance = dto.OpeningBalance,
                    CurrentBalance = dto.CurrentBalance,
                    IsInactive = dto.IsInactive,
                    Created = dto.Created,
                    ID = dto.ID
                };

                expenses.Add(obj);
            }

            // Update in-memory bindingsources
            All.Clear();
            // Both caches are cleared before refilling. If two DTOs share an ID, All keeps both,
            // while AllById keeps only the later one.
            AllById.Clear();
            foreach (var expense in expenses)
            {
                // Each Add raises a BindingList ListChanged event, so bound views update one item
                // at a time.
                All.Add(expense);
                AllById[expense.ID] = expense;
            }

            // Save all expenses to local DB
            _ = SaveAllLocalAsync(expenses);

            // The local save was only started, not awaited, so this list returns before the
            // database write finishes, and exceptions from that write do not reach this caller.
            return expenses;
        }

        /// <summary>
        /// Only the HTTP status is mapped to the response. The deleted item stays in All and
        /// AllById until the next refresh.
        /// </summary>
        public override async Task<FensatixResponse> DeleteAsync(int id)
        {
            var http_response = await _http.DeleteAsync($"/api/expense/{id}");

            if (http_response.IsSuccessStatusCode)
                return FensatixResponse.Success;

            return FensatixResponse.Failure;
        }

        /// <summary>
        /// Returns null when the status is not success or the body deserialises to null. The result
        /// is not added to the caches.
        /// </summary>
        public override async Task<Expense?> RetrieveAsync(int id)
        {
            var http_response = await _http.GetAsync($"/api/expense/{id}");

            if (!http_response.IsSuccessStatusCode)
                return null;

            var dto = await http_response.Content.ReadFromJsonAsync<ExpenseDTO>();

            if (dto is not null)
            {
                var user = new Expense(dto.Name!, dto.AssociatedUser)
                {
                    Description = dto.Description,
                    AccountNumber = dto.AccountNumber,
                    AccountType = dto.AccountType,
                    OpeningBalance = dto.OpeningBalance,
                    CurrentBalance = dto.CurrentBalance,
                    IsInactive = dto.IsInactive,
                    Created = dto.Created,
                    ID = dto.ID
                };

                return user;
            }

            return null;
        }

        /// <summary>
        /// Posts the expense as a new record. On success, the server's ID and Created values are
        /// copied back onto the passed entity, but the entity is not added to All or AllById.
        /// </summary>
        public override async Task<FensatixResponse> SaveAsync(Expense entity)
        {
            var dto = new ExpenseDTO()
            {
                AccountNumber = entity.AccountNumber, 
                AccountType = entity.AccountType, 
                AssociatedUser = entity.AssociatedUser, 
                AssociatedUserName = ApplicationUserApiRepository.AllById[entity.AssociatedUser].Name, 
                Created = entity.Created, 
                CurrentBalance = entity.CurrentBalance, 
                Description = entity.Description,
                ID = entity.ID,
                IsInactive = entity.IsInactive, 
                Name = entity.Name,
                OpeningBalance = entity.OpeningBalance,
            };

            var http_response = await _http.PostAsJsonAsync("/api/expense", dto);

            if (http_response.IsSuccessStatusCode)
            {
                var dto_response = await http_response.Content.ReadFromJsonAsync<ExpenseDTO>();

                // A success status with a null body still counts as a failure, and the entity
                // keeps its old ID.
                if (dto_response is not null)
                {
                    entity.ID = dto_response.ID;
                    entity.Created = dto_response.Created;
                    return FensatixResponse.Success;
                }
            }

            return FensatixResponse.Failure;
        }

        /// <summary>
        /// Sends a PUT to the entity's own ID. The returned DTO is only checked for null, and none
        /// of its values are copied back to the entity.
        /// </summary>
        public override async Task<FensatixResponse> UpdateAsync(Expense entity)
        {
            var dto = new ExpenseDTO()
            {
                AccountNumber = entity.AccountNumber,
                AccountType = entity.AccountType,
                AssociatedUser = entity.AssociatedUser,
                AssociatedUserName = ApplicationUserApiRepository.AllById[entity.AssociatedUser].Name,
                Created = entity.Created,
                CurrentBalance = entity.CurrentBalance,
                Description = entity.Description,
                ID = entity.ID,
                IsInactive = entity.IsInactive,
                Name = entity.Name,
                OpeningBalance = entity.OpeningBalance,
            };

            var http_response = await _http.PutAsJsonAsync($"/api/expense/{entity.ID}", dto);

            if (http_response.IsSuccessStatusCode)
            {
                var dto_response = await http_response.Content.ReadFromJsonAsync<ExpenseDTO>();

                if (dto_response is not null)
                    return FensatixResponse.Success;
            }

            return FensatixResponse.Failure;
        }

        /// <summary>
        /// Replaces every row in the local expenseitems table with the given items. The database
        /// file is fensatix_local.db in a subfolder of the user's ApplicationData folder.
        /// </summary>
        public static async Task SaveAllLocalAsync(IEnumerable<Expense> items)
        {
            string folderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Galrirex Worxpace");
            string filePath = Path.Combine(folderPath, "fensatix_local.db");
            string async_connectionString = $"Data Source={filePath}";

            using var newcon = new SqliteConnection(async_connectionString);
            using var command = newcon.CreateCommand();

            // Ensure table exists
            await newcon.OpenAsync();
            // The table is created on first use. The UNIQUE constraints on expname and acctnumber
            // make an insert throw if two items share a name or a non-null account number, and the
            // commit below is then never reached.
            command.CommandText = $@"CREATE TABLE IF NOT EXISTS expenseitems (
                            id                     INTEGER PRIMARY KEY,
                            expname                NOT NULL
                                                   UNIQUE,
                            acctnumber             UNIQUE,
                            isinactive             DEFAULT 0,
                            expenseDesc,
                            openingbalance         DEFAULT 0,
                            currentbalance         DEFAULT 0,
                            created                NOT NULL,
                            userass,
                            isdefault              DEFAULT 0
                        );";
            await command.ExecuteNonQueryAsync();

            // The delete and all the inserts run in one transaction, so no change becomes visible
            // until CommitAsync.
            var transaction = newcon.BeginTransaction();
            command.Transaction = transaction;

            // clear out old expense items
            command.CommandText = @"delete from expenseitems";
            await command.ExecuteNonQueryAsync();

            // Parameters are added once and only their values change on each loop pass, so one
            // command is reused for every row.
            var idParameter = command.Parameters.Add("@id", SqliteType.Integer);
            var createdParameter = command.Parameters.Add("@created", SqliteType.Text);
            var nameParameter = command.Parameters.Add("@par1", SqliteType.Text);
            var inactiveParameter = command.Parameters.Add("@par2", SqliteType.Integer);
            var accountNumberParameter = command.Parameters.Add("@par3", SqliteType.Integer);
            var openingBalanceParameter = command.Parameters.Add("@par4", SqliteType.Real);
            var descriptionParameter = command.Parameters.Add("@expenseDesc", SqliteType.Text);
            var userassParameter = command.Parameters.Add("@userass", SqliteType.Text);

            foreach (var expense in items)
            {
                // Blank names are skipped because expname is NOT NULL and UNIQUE.
                if (string.IsNullOrWhiteSpace(expense.Name))
                {
                    continue;
                }

                idParameter.Value = expense.ID;
                createdParameter.Value = expense.Created;
                nameParameter.Value = expense.Name;
                inactiveParameter.Value = expense.IsInactive;
                // A blank account number is bound as SQL NULL; because the column is UNIQUE,
                // several rows may still have no account number.
                accountNumberParameter.Value = string.IsNullOrEmpty(expense.AccountNumber) ? DBNull.Value : expense.AccountNumber;
                openingBalanceParameter.Value = expense.OpeningBalance;
                userassParameter.Value = expense.AssociatedUser;
                descriptionParameter.Value = expense.Description ?? (object)DBNull.Value;

                // currentbalance and isdefault are not inserted, so they take their DEFAULT of 0
                // whatever the entity's CurrentBalance is.
                command.CommandText = @"insert into expenseitems (id, expname, isinactive, acctnumber, openingbalance, expenseDesc, created, userass) 
                    values (@id, @par1, @par2, @par3, @par4, @expenseDesc, @created, @userass)";

                await command.ExecuteNonQueryAsync();
            }

            await transaction.CommitAsync();
        }
    }
}
