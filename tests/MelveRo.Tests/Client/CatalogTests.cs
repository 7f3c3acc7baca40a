/*
 * Round-trips catalogue records through the client repositories against the running server. Each
 * test saves a record, reads it back, changes it and deletes it, and some also check that a delete
 * is refused while another record still refers to the one being deleted. All tests work under the
 * till session from Till.SessionAsync, whose host user and location own what they create. Some
 * lookups go through static caches such as All, AllById and KnownDrugs, so tests call RefreshAsync
 * after a save before reading a cache that must hold the new row.
 */
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.ApiDataAccess.Pharmacy;
using Fensatix.ApiDataAccess.Transactions.Inventory;
using Fensatix.Core;
using Xunit;

namespace MelveRo.Tests.ClientApi
{
    /// <summary>
    /// The master data behind the till: locations, products and their stock rows, services, drugs
    /// and drug products.
    /// </summary>
    [Collection("Server")]
    public class CatalogTests
    {
        /// <summary>
        /// The new location is saved with the session's location as its parent. The parent lookup,
        /// the child list and the admin's location list must all see that link, and an update that
        /// changes only the city must keep the administrator and the parent.
        /// </summary>
        [Fact]
        public async Task ALocationIsSavedUnderItsParentChangedAndDeleted()
        {
            var session = await Till.SessionAsync();
            var locations = new BusinessLocationApiRepository(Till.Http);
            // The host user's cached record becomes the new location's administrator.
            var admin = ApplicationUserApiRepository.AllById[session.HostUser.ID];
            var name = Till.Unique("Pharmacy");

            Assert.True((await locations.SaveAsync(new BusinessLocation(name, admin, admin.ID, session.Location.ID) { City = "Lagos" })).Status);
            // The static All list is reloaded before the lookup by name. Single throws unless
            // exactly one location carries the unique name.
            await locations.RefreshAsync();
            var stored = BusinessLocationApiRepository.All.Single(l => l.Name == name);

            Assert.Equal(session.Location.ID, locations.GetParentLocation(stored).ID);
            Assert.Contains(stored, await locations.GetChildLocations(session.Location.ID));
            Assert.Contains(session.Location.ID, ApplicationUserApiRepository.GetLocations(admin).Select(l => l.ID));
            stored.City = "Abuja";
            Assert.True((await locations.UpdateAsync(stored)).Status);
            var read = (await locations.RetrieveAsync(stored.ID))!;
            Assert.Equal(("Abuja", admin.ID, session.Location.ID), (read.City, read.Administrator.ID, read.LocationID));
            Assert.True((await locations.DeleteAsync(stored.ID)).Status);
            Assert.Null(await locations.RetrieveAsync(stored.ID));
        }

        /// <summary>
        /// The product is found by name and by barcode, yields a stock template, is changed, and is
        /// then deleted.
        /// </summary>
        [Fact]
        public async Task AProductIsSavedFoundChangedAndDeleted()
        {
            var session = await Till.SessionAsync();
            var products = new ProductApiRepository(Till.Http);
            // Spaces are stripped from the unique text so the barcode holds none. OrderLevel 5 is
            // set here and is read back after an update that sets only OptimumQuantity.
            var product = new Product(Till.Unique("Panadol"), session.HostUser.ID, "Ungrouped") { Barcode = Till.Unique("B").Replace(" ", ""), OrderLevel = 5 };

            Assert.True((await products.SaveAsync(product)).Status);
            // Saving puts this very object into AllById rather than a copy, so no refresh is
            // needed before the searches.
            Assert.Same(product, ProductApiRepository.AllById[product.ID]);
            Assert.Equal(product.ID, (await products.FindMatchingProducts(product.Name)).First().ID);
            Assert.Contains(product, await ProductApiRepository.SearchProductsAsync(product.Barcode));
            // A product with no stock still yields exactly one inventory row: an unsaved template
            // with ID 0 and nothing on hand.
            var template = Assert.Single(await new InventoryApiRepository(Till.Http).GetInventoryByProductName(product));
            Assert.Equal((0, 0m), (template.ID, template.QuantityOnHand));

            product.OptimumQuantity = 50;
            Assert.True((await products.UpdateAsync(product)).Status);
            var read = (await products.RetrieveAsync(product.ID))!;
            Assert.Equal((50, 5, product.Barcode), (read.OptimumQuantity, read.OrderLevel, read.Barcode));
            Assert.True((await products.DeleteAsync(product.ID)).Status);
            Assert.Null(await products.RetrieveAsync(product.ID));
        }

        /// <summary>
        /// Packs start at 10 and are counted by hand up to 12. Converting 2 packs at 10 strips each
        /// gives 20 strips and leaves 10 packs. A conversion of 50 packs is then refused, since
        /// only 10 remain.
        /// </summary>
        [Fact]
        public async Task StockRowsAreCountedByHandConvertedAndKeepTheirHistory()
        {
            var inventory = new InventoryApiRepository(Till.Http);
            var packs = await Till.NewStockAsync("Amoxil pack", 10);
            var strips = await Till.NewStockAsync("Amoxil strip", 0);

            packs.QuantityOnHand = 12;
            packs.UnitPrice = 20;
            Assert.True((await inventory.UpdateAsync(packs)).Status);
            Assert.True((await inventory.ConvertInventoryAsync(packs.ID, strips.ID, 2, 10)).Status);
            Assert.False((await inventory.ConvertInventoryAsync(packs.ID, strips.ID, 50, 10)).Status);

            Assert.Equal((10m, 20m, 20m), (await Till.OnHandAsync(packs), await Till.OnHandAsync(strips), (await inventory.RetrieveAsync(packs.ID))!.UnitPrice));
            // The history runs newest first: the conversion (-2, balance 10), then the hand count
            // recorded as +2 (balance 12), then the opening 10. The refused conversion adds no
            // entry.
            var history = (await inventory.GetHistory(packs.ID, DateTime.Today, DateTime.Today.AddDays(1), 1, 10))!;
            Assert.Equal([(-2m, 10m), (2m, 12m), (10m, 10m)], history.Select(h => (h.Quantity, h.RunningBalance)));
        }

        /// <summary>
        /// A service sold on a sale can be repriced, but it cannot be deleted until that sale is
        /// removed.
        /// </summary>
        [Fact]
        public async Task AServiceIsSoldChangedAndDeletedOnlyWhenNoSaleHoldsIt()
        {
            var session = await Till.SessionAsync();
            var services = new ServiceApiRepository(Till.Http);
            var service = new Service(Till.Unique("Consultation"), session.HostUser.ID, session.Location, 500, "Visit", "Ungrouped");
            Assert.True((await services.SaveAsync(service)).Status);
            await services.RefreshAsync();
            var sale = new Sale(await Till.NewClientAsync(), session.HostUser.ID, session.Location);
            sale.CartItems.Add(new CartItem(ServiceApiRepository.AllById[service.ID], 1));
            Assert.True((await session.AddTransactionAsync(sale)).Status);

            var stored = (await new SaleApiRepository(Till.Http).RetrieveAsync(sale.ID))!;
            // The stored line's item reads back as a Service with the same id, and the total is
            // its price of 500 for one unit.
            Assert.Equal((service.ID, 500m), (Assert.IsType<Service>(stored.CartItems.Single().Item).ID, stored.TotalAmount));
            service.UnitPrice = 650;
            Assert.True((await services.UpdateAsync(service)).Status);
            Assert.Equal(650m, (await services.RetrieveAsync(service.ID))!.UnitPrice);

            // A sale read back from the server is the one the registers delete.
            Assert.False((await services.DeleteAsync(service.ID)).Status);
            Assert.True((await session.RemoveTransactionAsync(stored)).Status);
            Assert.True((await services.DeleteAsync(service.ID)).Status);
            Assert.Null(await services.RetrieveAsync(service.ID));
        }

        /// <summary>
        /// A drug with a 4000 mg maximum daily dose becomes the only active ingredient of a branded
        /// drug product. The drug cannot be deleted while the product holds it, and it can be
        /// deleted once the product is gone.
        /// </summary>
        [Fact]
        public async Task ADrugIsKeptAsTheActiveIngredientOfADrugProduct()
        {
            var session = await Till.SessionAsync();
            var drugs = new DrugApiRepository(Till.Http);
            var drug = new Drug(Till.Unique("Paracetamol"), new DrugDosage(4000, "mg")) { BelongsToClass = ["Pain Killers"], SideEffects = ["Nausea"] };
            Assert.True((await drugs.SaveAsync(drug)).Status);
            // The update must store both side effects, and the read-back count of 2 checks this.
            drug.SideEffects.Add("Rash");
            Assert.True((await drugs.UpdateAsync(drug)).Status);
            await drugs.RefreshAsync();

            Assert.Contains(drug.ID, DrugApiRepository.KnownDrugs.Select(d => d.ID));
            var stored = (await drugs.RetrieveAsync(drug.ID))!;
            Assert.Equal((4000m, "mg", 2), (stored.MaximumDailyDose!.Amount, stored.MaximumDailyDose.Unit, stored.SideEffects.Count));

            var products = new DrugProductApiRepository(Till.Http);
            var product = new DrugProduct(Till.Unique("Panadol Extra"), session.HostUser.ID, "Ungrouped")
            {
                ActiveIngredients = [drug], Classes = ["Pain Killers"], DosageForm = "Tablets/Capsules", IsBranded = true, Manufacturer = "Acme"
            };
            Assert.True((await products.SaveAsync(product)).Status);
            await products.RefreshAsync();

            var read = (await products.RetrieveAsync(product.ID))!;
            // The ingredient comes back nested in the product with its own dose, not just as an
            // id.
            Assert.Equal((drug.Name, 4000m, "Tablets/Capsules", "Acme"), (read.ActiveIngredients.Single().Name, read.ActiveIngredients.Single().MaximumDailyDose!.Amount, read.DosageForm, read.Manufacturer));
            Assert.Equal(["Pain Killers"], DrugProductApiRepository.AllById[product.ID].Classes);
            Assert.False((await drugs.DeleteAsync(drug.ID)).Status);
            Assert.True((await products.DeleteAsync(product.ID)).Status);
            Assert.True((await drugs.DeleteAsync(drug.ID)).Status);
        }
    }
}
