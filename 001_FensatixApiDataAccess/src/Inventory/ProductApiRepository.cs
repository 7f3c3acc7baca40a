/*
 * Keeps a process-wide product catalogue in step with an HTTP API, mirrors it into a local SQLite
 * table, and derives cached rankings and filtered views from it. ProductApiRepository maps between
 * ProductDTO and Product for the endpoints under /api/product. SaveAsync and
 * RefreshFromRemoteAsync write into the static All and AllById collections, which every instance
 * shares; RefreshFromRemoteAsync then starts a rewrite of the local product table.
 * SearchProductsAsync filters that static list without any network call, so it only sees products
 * loaded by an earlier refresh or save. ProductCache builds its views lazily from the same list
 * and keeps each one until MarkDirty is called.
 */
using System.Collections.Frozen;
using System.ComponentModel;
using System.Data;
using System.Net.Http.Json;

using Microsoft.Data.Sqlite;
using Microsoft.VisualBasic;

using Fensatix.ApiDataAccess.Base;
using Fensatix.Core;
using Fensatix.DTO.InventoryManagement;

namespace Fensatix.ApiDataAccess.Inventory;

public class ProductApiRepository(HttpClient client) : ApiRepository<Product>(client)
{
    #region FIELDS

    /// <summary>
    /// A BindingList raises ListChanged on Add and Clear, so anything bound to All sees refreshes
    /// and saves as they happen.
    /// </summary>
    static readonly BindingList<Product> all = [];
    static readonly List<string> groups = [];
    /// <summary>
    /// Holds the same Product instances as All, keyed by ID; SaveAsync and RefreshFromRemoteAsync
    /// update both together, and a repeated ID keeps the last product written.
    /// </summary>
    static readonly Dictionary<int, Product> allById = [];

    #endregion

    #region PROPERTIES

    public static BindingList<Product> All => all;
    public static List<string> Groups => groups;
    public static Dictionary<int, Product> AllById => allById;

    #endregion

    #region METHODS

    /// <summary>
    /// Reports only the HTTP outcome; All and AllById are left untouched, so a deleted product
    /// stays cached until the next refresh.
    /// </summary>
    public override async Task<FensatixResponse> DeleteAsync(int id)
    {
        var response = await _http.DeleteAsync($"/api/product/{id}");
        return response.IsSuccessStatusCode ? FensatixResponse.Success : FensatixResponse.Failure;
    }

    /// <summary>
    /// Returns null on any non-success status; on success the product is built from the DTO and
    /// returned without being added to All or AllById.
    /// </summary>
    public override async Task<Product?> RetrieveAsync(int id)
    {
        var response = await _http.GetAsync($"/api/product/{id}");

        if (!response.IsSuccessStatusCode)
            return null;
        var dto = await response.Content.ReadFromJsonAsync<ProductDTO>();

        var client = new Product(dto.Name, dto.AssociatedUser, dto.Group)
        {
            OrderLevel = dto.OrderLevel,
            OptimumQuantity = dto.OptimumQuantity,
            EmergencyOrderLevel = dto.EmergencyOrderLevel,
            IsInactive = dto.IsInactive,
            Created = dto.Created,
            DefaultMarkUpPercent = dto.DefaultMarkUpPercent,
            Barcode = dto.Barcode,
            ID = dto.ID,
            Group = dto.Group,
            Vatable = dto.Vatable,
            VatRate = dto.VatRate
        };

        return client as Product;
    }

    /// <summary>
    /// Posts a new product. AssociatedUserName comes from ApplicationUserApiRepository.AllById,
    /// whose indexer throws KeyNotFoundException if the user is not loaded. VatRate is sent only
    /// for vatable products; for example, VatRate 16 with Vatable false is sent as 0. A non-success
    /// status or a null body returns Failure and leaves the caches unchanged.
    /// </summary>
    public override async Task<FensatixResponse> SaveAsync(Product entity)
    {
        var payload = new ProductDTO
        {
            AssociatedUser = entity.AssociatedUser,
            AssociatedUserName = ApplicationUserApiRepository.AllById[entity.AssociatedUser].Name,
            Barcode = entity.Barcode,
            DefaultMarkUpPercent = entity.DefaultMarkUpPercent,
            EmergencyOrderLevel = entity.EmergencyOrderLevel,
            Group = entity.Group,
            ID = entity.ID,
            Created = entity.Created,
            Name = entity.Name,
            IsInactive = entity.IsInactive,
            OpeningBalance = entity.OpeningBalance,
            OptimumQuantity = entity.OptimumQuantity,
            OrderLevel = entity.OrderLevel,
            Vatable = entity.Vatable,
            VatRate = entity.Vatable ? entity.VatRate : decimal.Zero,
        };

        var response = await _http.PostAsJsonAsync("/api/product", payload);

        if (response.IsSuccessStatusCode)
        {
            var dto = await response.Content.ReadFromJsonAsync<ProductDTO>();

            if (dto != null)
            {
                // The server-assigned ID must be copied before the entity is keyed into AllById;
                // otherwise it would be stored under the unsaved ID.
                entity.ID = dto.ID;
                entity.Created = dto.Created;
                All.Add(entity);
                AllById[entity.ID] = entity;
                return FensatixResponse.Success;
            }
        }
        return FensatixResponse.Failure;
    }

    /// <summary>
    /// Builds the same payload as SaveAsync, including the user lookup and the zero VatRate for
    /// non-vatable products, then PUTs it to the entity's ID. All and AllById are not touched here.
    /// </summary>
    public override async Task<FensatixResponse> UpdateAsync(Product entity)
    {
        var payload = new ProductDTO
        {
            AssociatedUser = entity.AssociatedUser,
            AssociatedUserName = ApplicationUserApiRepository.AllById[entity.AssociatedUser].Name,
            Barcode = entity.Barcode,
            DefaultMarkUpPercent = entity.DefaultMarkUpPercent,
            EmergencyOrderLevel = entity.EmergencyOrderLevel,
            Group = entity.Group,
            ID = entity.ID,
            Created = entity.Created,
            Name = entity.Name,
            IsInactive = entity.IsInactive,
            OpeningBalance = entity.OpeningBalance,
            OptimumQuantity = entity.OptimumQuantity,
            OrderLevel = entity.OrderLevel,
            Vatable = entity.Vatable,
            VatRate = entity.Vatable ? entity.VatRate : decimal.Zero,
        };

        var response = await _http.PutAsJsonAsync($"/api/product/{entity.ID}", payload);

        return response.IsSuccessStatusCode ? FensatixResponse.Success : FensatixResponse.Failure;
    }

    /// <summary>
    /// On a non-success status this returns an empty sequence and keeps the previous cache
    /// contents. On success both caches are replaced by the server's list, so products removed on
    /// the server disappear locally and an empty list clears them.
    /// </summary>
    public async Task<IEnumerable<Product>> RefreshFromRemoteAsync()
    {
        var response = await _http.GetAsync("/api/product");

        if (!response.IsSuccessStatusCode)
            return [];

        var dtos = await response.Content.ReadFromJsonAsync<List<ProductDTO>>() ?? [];

        var products = new List<Product>();

        foreach (var dto in dtos)
        {
            products.Add(new(dto.Name, dto.AssociatedUser, dto.Group)
            {
                OrderLevel = dto.OrderLevel,
                OptimumQuantity = dto.OptimumQuantity,
                EmergencyOrderLevel = dto.EmergencyOrderLevel,
                IsInactive = dto.IsInactive,
                Created = dto.Created,
                DefaultMarkUpPercent = dto.DefaultMarkUpPercent,
                Barcode = dto.Barcode,
                ID = dto.ID,
                Vatable = dto.Vatable,
                VatRate = dto.VatRate,
                OpeningBalance = dto.OpeningBalance
            });
        }

        // The caches are cleared only after the whole response has been parsed and mapped, so an
        // exception while reading the body leaves the old contents in place.
        All.Clear();
        AllById.Clear();

        foreach (var product in products)
        {
            All.Add(product);
            AllById[product.ID] = product;
        }

        // Fire-and-forget so the caller isn't blocked by the SQLite write
        SaveAllLocalAsync(products);

        return products;
    }

    /// <summary>
    /// A null query is sent as an empty string, and the query is URL-escaped so spaces and symbols
    /// survive. The results are returned only and are not merged into All.
    /// </summary>
    public async Task<IEnumerable<Product>> FindMatchingProducts(string query)
    {
        var response = await _http.GetAsync("/api/product/search?query=" + Uri.EscapeDataString(query ?? string.Empty));

        if (!response.IsSuccessStatusCode)
            return [];

        var dtos = await response.Content.ReadFromJsonAsync<List<ProductDTO>>() ?? [];

        var products = new List<Product>();

        foreach (var dto in dtos)
        {
            products.Add(new(dto.Name, dto.AssociatedUser, dto.Group)
            {
                OrderLevel = dto.OrderLevel,
                OptimumQuantity = dto.OptimumQuantity,
                EmergencyOrderLevel = dto.EmergencyOrderLevel,
                IsInactive = dto.IsInactive,
                Created = dto.Created,
                DefaultMarkUpPercent = dto.DefaultMarkUpPercent,
                Barcode = dto.Barcode,
                ID = dto.ID,
                Vatable = dto.Vatable,
                VatRate = dto.VatRate
            });
        }

        return products;
    }

    /// <summary>
    /// Rewrites the product table in a fixed subfolder of the user's ApplicationData folder and
    /// creates the table first if it is missing. Every existing row is deleted, then one row is
    /// inserted per item.
    /// </summary>
    public static async Task SaveAllLocalAsync(IEnumerable<Product> items)
    {
        var folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        var dbPath = Path.Combine(folder, "Galrirex Dranerel", "fensatix_local.db");
        using SqliteConnection newcon = new("Data Source=" + dbPath);
        using var command = newcon.CreateCommand();

        await newcon.OpenAsync();

        // Most columns carry no declared type, so SQLite stores each value with the type of the
        // parameter bound to it.
        command.CommandText = @"CREATE TABLE IF NOT EXISTS product (
                        id                    INTEGER PRIMARY KEY,
                        product_name                  NOT NULL,
                        order_level,
                        optimum_quantity,
                        emergency_order_level,
                        groupname,
                        isinactive                    DEFAULT 0,
                        defaultmarkup,
                        barcode,
                        created                       NOT NULL,
                        userass,
                        openingbalance
                    );";
        await command.ExecuteNonQueryAsync();

        // The delete and all inserts run in one transaction and become visible together at commit.
        var transaction = newcon.BeginTransaction();
        command.Transaction = transaction;

        command.CommandText = """
            delete from product
            """;

        await command.ExecuteNonQueryAsync();

        // The parameters are created once and their Values are reassigned for every row, so a
        // single prepared insert command is reused across the loop.
        var idParameter = command.Parameters.AddWithValue("@id", SqliteType.Integer);
        var createdParameter = command.Parameters.Add("@created", SqliteType.Text);
        var nameParameter = command.Parameters.AddWithValue("@prduct_name", SqliteType.Text);
        _ = command.Parameters.AddWithValue("@manufactr", SqliteType.Text);
        _ = command.Parameters.AddWithValue("@marketr", SqliteType.Text);
        _ = command.Parameters.AddWithValue("@tg", SqliteType.Text);
        _ = command.Parameters.AddWithValue("@cmponts", SqliteType.Text);
        var orderLevelParameter = command.Parameters.AddWithValue("@ordr_lvl", SqliteType.Integer);
        var optimumQuantityParameter = command.Parameters.AddWithValue("@optm_qty", SqliteType.Integer);
        var emergencyOrderLevelParameter = command.Parameters.AddWithValue("@emgncy_order_level", SqliteType.Integer);
        var groupParameter = command.Parameters.AddWithValue("@invntry_group", SqliteType.Text);
        var inactiveParameter = command.Parameters.AddWithValue("@is_inctv", SqliteType.Integer);
        var userassParameter = command.Parameters.AddWithValue("@assted_user", SqliteType.Integer);
        var openingBalance = command.Parameters.AddWithValue("@openingbal", SqliteType.Integer);
        var barcodeParameter = command.Parameters.AddWithValue("@barcode", SqliteType.Text);
        var markupParameter = command.Parameters.AddWithValue("@markup", SqliteType.Real);

        // The insert runs inside the transaction set on the command above, because the command
        // object is shared between the delete and the inserts.
        command.CommandText =
        """
        insert into product (id, product_name, order_level, optimum_quantity, emergency_order_level, 
        groupname, isinactive, userass, barcode, defaultmarkup, openingbalance, created)
        values (@id, @prduct_name, @ordr_lvl, @optm_qty, @emgncy_order_level, @invntry_group, 
        @is_inctv, @assted_user, @barcode, @markup, @openingbal, @created)
        """;

        foreach (var item in items)
        {
            // Items with a blank or whitespace name are skipped, which keeps the NOT NULL
            // product_name column satisfied.
            if (string.IsNullOrWhiteSpace(item.Name))
                continue;

            idParameter.Value = item.ID;
            createdParameter.Value = item.Created;
            nameParameter.Value = item.Name;
            orderLevelParameter.Value = item.OrderLevel;
            optimumQuantityParameter.Value = item.OptimumQuantity;
            emergencyOrderLevelParameter.Value = item.EmergencyOrderLevel;
            // A null Group is written as DBNull.Value, which stores SQL NULL in groupname.
            groupParameter.Value = (object?)item.Group ?? DBNull.Value;
            inactiveParameter.Value = item.IsInactive;
            userassParameter.Value = item.AssociatedUser;
            openingBalance.Value = item.OpeningBalance;
            // A null barcode is handled the same way and is stored as NULL.
            barcodeParameter.Value = (object?)item.Barcode ?? DBNull.Value;
            markupParameter.Value = item.DefaultMarkUpPercent;

            await command.ExecuteNonQueryAsync();
        }

        // Until this commit, readers still see the previous rows; the delete and the inserts
        // appear together.
        await transaction.CommitAsync();
    }

    /// <summary>
    /// Searches only the in-memory All list and returns an already completed task. A blank term
    /// gives an empty result. Strings.Split splits on spaces, and consecutive spaces produce empty
    /// keywords, which the loop skips.
    /// </summary>
    public static Task<IEnumerable<Product>> SearchProductsAsync(string searchTerm)
    {
        if (string.IsNullOrWhiteSpace(searchTerm))
            return Task.FromResult(Enumerable.Empty<Product>());

        IEnumerable<Product> products = [];
        var keywords = Strings.Split(searchTerm);

        // With a single keyword, barcode matches (case-sensitive Contains) come first, followed by
        // name matches (case-insensitive through ToLower). Union drops products found both ways.
        if (keywords.Length == 1)
        {
            products = [.. products.Union(all.Where(x => !string.IsNullOrWhiteSpace(x.Barcode) && x.Barcode.Contains(searchTerm)))];

            products = [.. products.Union(all.Where(x => x.Name.ToLower().Contains(searchTerm.ToLower())))];

            return Task.FromResult(products);
        }

        // With several keywords, each non-blank keyword narrows the set. For "para 500", a product
        // stays only if its name or barcode contains "para" and also contains "500".
        products = [.. all];
        for (int i = 0; i < keywords.Length; i++)
        {
            if (!string.IsNullOrWhiteSpace(keywords[i]))
            {
                var currVar = keywords[i];

                var list = products.Where(y => (!string.IsNullOrWhiteSpace(y.Barcode) && y.Barcode.Contains(currVar))
                    || y.Name.ToLower().Contains(currVar.ToLower())).ToList();

                products = [.. products.Intersect(list)];
            }
        }

        return Task.FromResult(products);
    }

    public async Task ActivateAsync(Product product)
    {
    }

    public async Task InActivateAsync(Product product)
    {
    }

    #endregion
}

/// <summary>
/// Each view is rebuilt from ProductApiRepository.All when read while both isDirty and its own flag
/// are true; the rebuild then clears its own flag. This class only ever sets isDirty to true, so
/// each property's own flag decides when it is recomputed.
/// </summary>
public static class ProductCache
{
    #region FIELDS

    static Product featuredValue;
    static List<Product> top10Value, nonDrugProductsValue;
    static IEnumerable<Product> vitalFewValue, trivialManyValue;
    static BindingList<Product> activeProductsValue;
    static List<Product> osValue;
    static bool isDirty = true;
    static bool featuredDirty = true, top10Dirty = true, nonDrugProductsDirty = true,
                vitalFewDirty = true, trivialManyDirty = true,
                activeProductsDirty = true, osDirty = true;

    #endregion
    #region PROPERTIES

    /// <summary>
    /// Returns the product with the highest UsageScore at the current session location, or null
    /// when All is empty.
    /// </summary>
    public static Product Featured
    {
        get
        {
            if (isDirty && featuredDirty)
            {
                featuredValue = ProductApiRepository.All
                    .OrderByDescending(UsageScore)
                    .FirstOrDefault();
                featuredDirty = false;
            }
            return featuredValue;
        }
    }

    public static IEnumerable<Product> Top10
    {
        get
        {
            // Results are cached, so a later change of session location does not reorder them
            // until MarkDirty runs.
            if (isDirty && top10Dirty)
            {
                top10Value = [.. ProductApiRepository.All
                    .OrderByDescending(UsageScore)
                    .Take(10)];
                top10Dirty = false;
            }
            return top10Value;
        }
    }

    /// <summary>
    /// Takes the top 35% by usage, truncated; with 20 products, (int)(0.35*20) gives 7.
    /// </summary>
    public static IEnumerable<Product> VitalFew
    {
        get
        {
            if (isDirty && vitalFewDirty)
            {
                vitalFewValue = ProductApiRepository.All
                    .OrderByDescending(UsageScore)
                    .Take((int)(0.35 * ProductApiRepository.All.Count))
                    .ToList();
                vitalFewDirty = false;
            }
            return vitalFewValue;
        }
    }

    /// <summary>
    /// Takes the lowest 65% by usage, truncated. With 20 products that is 13, so the two views
    /// split the list. With 3 products both take 1, so the middle product falls in neither view.
    /// </summary>
    public static IEnumerable<Product> TrivialMany
    {
        get
        {
            if (isDirty && trivialManyDirty)
            {
                trivialManyValue = ProductApiRepository.All
                    .OrderBy(UsageScore)
                    .Take((int)(0.65 * ProductApiRepository.All.Count))
                    .ToList();
                trivialManyDirty = false;
            }
            return trivialManyValue;
        }
    }

    /// <summary>
    /// Excludes every product whose ID appears in DrugProductApiRepository.All; the IDs go into a
    /// HashSet so each lookup is constant time.
    /// </summary>
    public static List<Product> NonDrugProducts
    {
        get
        {
            if (isDirty && nonDrugProductsDirty)
            {
                var drugIDs = DrugProductApiRepository.All
                    .Select(y => y.ID)
                    .ToHashSet();

                nonDrugProductsValue = ProductApiRepository.All
                    .Where(x => !drugIDs.Contains(x.ID))
                    .ToList();
                nonDrugProductsDirty = false;
            }
            return nonDrugProductsValue;
        }
    }

    public static BindingList<Product> ActiveProducts
    {
        get
        {
            if (isDirty && activeProductsDirty)
            {
                activeProductsValue = [.. ProductApiRepository.All
                    .Where(x => !x.IsInactive)
                    .ToList()];
                activeProductsDirty = false;
            }
            return activeProductsValue;
        }
    }

    /// <summary>
    /// Lists at most 10 products whose balance at the current session location is below
    /// OptimumQuantity, lowest balance first. The balance is computed for the filter and again for
    /// the sort, and it depends on ActivitySession.CurrentSession at the time of the rebuild.
    /// </summary>
    public static List<Product> OS
    {
        get
        {
            if (isDirty && osDirty)
            {
                osValue = ProductApiRepository.All
                    .Where(x => x.GetCurrentBalanceAtLocation(ActivitySession.CurrentSession.Location.ID) < x.OptimumQuantity)
                    .OrderBy(x => x.GetCurrentBalanceAtLocation(ActivitySession.CurrentSession.Location.ID))
                    .Take(10)
                    .ToList();
                osDirty = false;
            }

            return osValue;
        }
    }

    #endregion
    #region METHODS

    /// <summary>
    /// The views do not watch All, so they keep their old results after a refresh or a save until
    /// this method resets every flag.
    /// </summary>
    public static void MarkDirty()
    {
        isDirty = true;
        featuredDirty = top10Dirty = nonDrugProductsDirty = true;
        vitalFewDirty = trivialManyDirty = true;
        activeProductsDirty = osDirty = true;
    }

    /// <summary>
    /// Sums UsageIndex over the product's inventory items at the current session location. OrderBy
    /// computes this key once per product, not once per comparison.
    /// </summary>
    private static double UsageScore(Product p) =>
        p.GetInventoryItemsByLocation(ActivitySession.CurrentSession.Location.ID)
         .Sum(x => x.UsageIndex);

    #endregion
}
