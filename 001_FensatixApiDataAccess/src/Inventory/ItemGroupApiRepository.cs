/*
 * Keeps a process-wide cache of item groups loaded from a remote HTTP API and mirrors it into a
 * local SQLite file. RefreshFromRemoteAsync fetches the list and the default group, rebuilds the
 * static All and AllById collections together, replaces the product editor's group names, then
 * starts a local write without awaiting it. Save, update and delete each send one group to the
 * server, and only a successful save also adds to the cache. The static properties, Default and
 * the lookup helpers read that cache, so they hold nothing until a refresh or save has run.
 */
using System.ComponentModel;
using Fensatix.ApiDataAccess.Base;
using Fensatix.Core;
using Fensatix.DTO.InventoryManagement;
using System.Net.Http.Json;
using Microsoft.Data.Sqlite;

namespace Fensatix.ApiDataAccess.Inventory;

public class ItemGroupApiRepository : ApiRepository<ItemGroup>
{
    /// <summary>
    /// Set only from a successful response of the default endpoint during a refresh.
    /// </summary>
    private static int defaultGroupID;
    /// <summary>
    /// Built from the default DTO, so it is a separate object from the matching entry in All.
    /// </summary>
    private static ItemGroup? defaultGroup;

    public ItemGroupApiRepository(HttpClient http) : base(http)
    {
    }

    /// <summary>
    /// Static, so every repository instance shares one cache; All and AllById are filled together
    /// and are meant to hold the same groups.
    /// </summary>
    static readonly BindingList<ItemGroup> all = new();
    static Dictionary<int, ItemGroup> allById = new();

    public static BindingList<ItemGroup> All => all;

    public static Dictionary<int, ItemGroup> AllById => allById;

    /// <summary>
    /// Builds a new list on each read, so it is a snapshot that does not follow later changes to
    /// All.
    /// </summary>
    public static BindingList<ItemGroup> ActiveGroups => new BindingList<ItemGroup>(
        All.Where(x => !x.IsInactive).ToList()
    );

    /// <summary>
    /// Falls back in order: the stored default group, then the cached group with defaultGroupID,
    /// then the first cached group; with an empty cache and no stored default, First throws
    /// InvalidOperationException.
    /// </summary>
    public static ItemGroup Default {
        get {
            if (defaultGroup != null) return defaultGroup;

            ItemGroup? test;
            allById.TryGetValue(defaultGroupID, out test);
            if (test != null) return allById[defaultGroupID];

            return All.First();
        }
    }

    /// <summary>
    /// Refresh all item groups from server and cache them locally.
    /// </summary>
    public async Task<IEnumerable<ItemGroup>> RefreshFromRemoteAsync()
    {
        var response = await _http.GetAsync("/api/itemgroup");
        // A failed list request returns an empty result and leaves the cache, the default and the
        // local file as they were.
        if (!response.IsSuccessStatusCode) return Array.Empty<ItemGroup>();

        var dtos = await response.Content.ReadFromJsonAsync<List<ItemGroupDTO>>();
        // A null body is treated as an empty list, which still goes on to clear the cache.
        if (dtos == null) dtos = new List<ItemGroupDTO>();

        var add = new List<ItemGroup>();

        foreach (var dto in dtos)
        {
            // Only the parent's ID is passed here; no parent object is attached.
            add.Add(new ItemGroup(dto.Name, dto.AssociatedUser, dto.ParentGroup == null ? 0 : dto.ParentGroup.ID, null)
            {
                IsInactive = dto.IsInactive,
                Created = dto.Created,
                ID = dto.ID
            });
        }

        var defaultResponse = await _http.GetAsync("/api/itemgroup/default");
        if (defaultResponse.IsSuccessStatusCode)
        {
            var defaultDto = await defaultResponse.Content.ReadFromJsonAsync<ItemGroupDTO>();
            if (defaultDto != null)
            {
                defaultGroupID = defaultDto.ID;

                defaultGroup = new ItemGroup(defaultDto.Name, defaultDto.AssociatedUser, defaultDto.ParentGroup == null ? 0 : defaultDto.ParentGroup.ID, null)
                {
                    IsInactive = defaultDto.IsInactive,
                    Created = defaultDto.Created,
                    ID = defaultDto.ID
                };
            }
        }
        else
        {
            // When the default request fails, the first fetched group becomes the default; with an
            // empty list the previous default stays.
            if (add.Count > 0)
            {
                defaultGroup = add.First();
            }
        }

        // The cache is cleared only after both requests have finished, so readers see the old
        // groups while the requests are awaited.
        all.Clear();
        allById.Clear();

        foreach (var a in add)
        {
            all.Add(a);
            // The indexer overwrites, so with duplicate IDs All keeps both groups but AllById
            // keeps the last one.
            allById[a.ID] = a;
        }
        // The product editor offers these names as its group list.
        ProductApiRepository.Groups.Clear();
        ProductApiRepository.Groups.AddRange(add.Select(x => x.Name));

        // Not awaited, so the method returns before the local copy is written, and any error from
        // that write is not observed here.
        _ = SaveAllLocalAsync(add);

        return add;
    }

    static async Task SaveAllLocalAsync(IEnumerable<ItemGroup> items)
    {
        // The database file sits under the user's application data folder.
        var connectionString = "Data Source=" + Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "Galrirex Worxpace",
            "fensatix_local.db");

        using var newcon = new SqliteConnection(connectionString);
        using var command = newcon.CreateCommand();

        await newcon.OpenAsync();

        // isdefault is never written by the insert below, so every row keeps its default of 0.
        command.CommandText =
        @"CREATE TABLE IF NOT EXISTS invgroup (
                                        id                       INTEGER PRIMARY KEY,
                                        groupname   VARCHAR (64) UNIQUE,
                                        parentid,
                                        created                  NOT NULL,
                                        userass,
                                        is_inactive BIT          DEFAULT 0,
                                        isdefault   BIT          DEFAULT 0
                                    );";

        await command.ExecuteNonQueryAsync();

        // Rows are deleted inside the transaction, so the delete is undone if the inserts are
        // never committed.
        var transaction = newcon.BeginTransaction();
        command.Transaction = transaction;
        command.CommandText = "delete from invgroup";
        await command.ExecuteNonQueryAsync();

        // The parameters are added once and only their values change per row, so one command
        // serves every insert.
        var idParameter = command.Parameters.Add("@id", SqliteType.Integer);
        var createdParameter = command.Parameters.Add("@created", SqliteType.Text);
        var nameParameter = command.Parameters.Add("@name", SqliteType.Text);
        var parentIdParameter = command.Parameters.Add("@parentid", SqliteType.Integer);
        var isInactiveParameter = command.Parameters.Add("@is_inactive", SqliteType.Integer);
        var userassParameter = command.Parameters.Add("@userass", SqliteType.Integer);

        command.CommandText =
        @"insert into invgroup (id, groupname, parentid, userass, is_inactive, created) values 
                                        (@id, @name, @parentid, @userass, @is_inactive, @created)";

        foreach (var item in items)
        {
            // Groups with blank names are not stored locally; two groups with the same name would
            // break the UNIQUE constraint on groupname and make the insert throw before the
            // commit.
            if (String.IsNullOrWhiteSpace(item.Name))
            {
                continue;
            }

            idParameter.Value = item.ID;
            createdParameter.Value = item.Created;
            nameParameter.Value = item.Name;
            // A missing parent is stored as NULL rather than 0.
            parentIdParameter.Value = item.ParentGroup == null ? DBNull.Value : item.ParentGroup.ID;
            isInactiveParameter.Value = item.IsInactive;
            userassParameter.Value = item.AssociatedUser;

            await command.ExecuteNonQueryAsync();
        }

        await transaction.CommitAsync();
    }

    public override async Task<FensatixResponse> DeleteAsync(int id)
    {
        // The cache is not touched, so a deleted group stays in All until the next refresh.
        var response = await _http.DeleteAsync($"/api/itemgroup/{id}");

        if (response.IsSuccessStatusCode)
            return FensatixResponse.Success;

        return FensatixResponse.Failure;
    }

    /// <summary>
    /// Returns null both for a failed request and for an empty body. The parent is taken from the
    /// cache, so a parent that has not been loaded is left null.
    /// </summary>
    public override async Task<ItemGroup?> RetrieveAsync(int id)
    {
        var response = await _http.GetAsync($"/api/itemgroup/{id}");
        if (!response.IsSuccessStatusCode) return null;

        var dto = await response.Content.ReadFromJsonAsync<ItemGroupDTO>();
        if (dto == null) return null;

        // A missing parent maps to ID 0, and the lookup then finds nothing unless a cached group
        // has ID 0.
        int parentId = dto.ParentGroup == null ? 0 : dto.ParentGroup.ID;
        allById.TryGetValue(parentId, out ItemGroup? parent);

        // Returns a new object on each call rather than the cached instance, and does not add it
        // to the cache.
        return new ItemGroup(dto.Name, dto.AssociatedUser, parentId, parent)
        {
            IsInactive = dto.IsInactive,
            Created = dto.Created,
            ID = dto.ID
        };
    }

    /// <summary>
    /// On success the group takes the ID and creation time the server assigned and joins the
    /// cache, so it can be picked at once without a refresh.
    /// </summary>
    public override async Task<FensatixResponse> SaveAsync(ItemGroup entity)
    {
        // Only the parent's ID matters to the server; a null parent makes a top-level group.
        var dto = new ItemGroupDTO(entity.Name, entity.AssociatedUser, entity.ParentGroup == null ? 0 : entity.ParentGroup.ID,
            entity.ParentGroup == null ? null : new ItemGroupDTO(entity.ParentGroup.Name, entity.ParentGroup.AssociatedUser) { ID = entity.ParentGroup.ID })
        {
            // The user's name is read by index before any request is sent, so the associated user
            // must already be loaded in that repository.
            AssociatedUserName = ApplicationUserApiRepository.AllById[entity.AssociatedUser].Name,
            IsInactive = entity.IsInactive,
            Created = entity.Created,
            ID = entity.ID
        };

        var response = await _http.PostAsJsonAsync("/api/itemgroup", dto);

        if (response.IsSuccessStatusCode)
        {
            var saved = await response.Content.ReadFromJsonAsync<ItemGroupDTO>();
            if (saved != null)
            {
                entity.ID = saved.ID;
                entity.Created = saved.Created;
                // Adding to both collections keeps them matching, and AllById is keyed by the ID
                // the server just assigned.
                all.Add(entity);
                allById[entity.ID] = entity;
                return FensatixResponse.Success;
            }
        }

        // A success status with an empty body still counts as a failure, and the group keeps its
        // old ID.
        return FensatixResponse.Failure;
    }

    public override async Task<FensatixResponse> UpdateAsync(ItemGroup entity)
    {
        var dto = new ItemGroupDTO(entity.Name, entity.AssociatedUser, entity.ParentGroup == null ? 0 : entity.ParentGroup.ID,
            entity.ParentGroup == null ? null : new ItemGroupDTO(entity.ParentGroup.Name, entity.ParentGroup.AssociatedUser) { ID = entity.ParentGroup.ID })
        {
            // As in SaveAsync, the associated user must already be loaded.
            AssociatedUserName = ApplicationUserApiRepository.AllById[entity.AssociatedUser].Name,
            IsInactive = entity.IsInactive,
            Created = entity.Created,
            ID = entity.ID
        };

        // The group is addressed by its current ID, so it must have been saved first.
        var response = await _http.PutAsJsonAsync($"/api/itemgroup/{entity.ID}", dto);

        // Success changes neither the entity nor the cache, and the response body is not read.
        if (response.IsSuccessStatusCode)
            return FensatixResponse.Success;

        return FensatixResponse.Failure;
    }

    public IEnumerable<ItemGroup> GetSubgroups(ItemGroup group)
    {
        // Finds only direct children, matched by parent ID, and copies them into a list at call
        // time.
        return All.Where(x => x.ParentGroup != null && x.ParentGroup.ID == group.ID).ToList();
    }

    /// <summary>
    /// Takes a group name rather than a group and compares it with each product's Group using
    /// Equals; the result is a snapshot list.
    /// </summary>
    public IEnumerable<Product> GetProductsInGroup(string group) =>
        ProductApiRepository.All.Where(x => x.Group.Equals(group)).ToList();
}
