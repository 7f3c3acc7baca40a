/*
 * Reads and writes drugs through the /api/drug endpoints and keeps static lookup lists that every
 * instance and caller shares. RefreshAsync is the only method here that fills KnownDrugs. It
 * replaces the list's contents with the server's list, while retrieve, save, update and delete
 * work on single drugs and leave the caches alone. The static constructor sets dosage forms and
 * drug classes once, and strengths and schedules start empty. Non-success status codes become
 * FensatixResponse.Failure, null or an empty list instead of exceptions.
 */
using System;
using System.Net.Http.Json;
using Fensatix.ApiDataAccess.Base;
using Fensatix.Core;

namespace Fensatix.ApiDataAccess.Pharmacy
{
    public class DrugApiRepository : ApiRepository<Drug>
    {
        /// <summary>
        /// Static, so all instances share one list. RefreshAsync changes its contents in place and
        /// never swaps the list, so a reference taken earlier through KnownDrugs also sees the new
        /// drugs.
        /// </summary>
        private static List<Drug> knownDrugs = [];
        private static List<string> knownClasses = [];
        private static List<string> availableDosageForms = [];
        private static List<DrugDosage> availableStrengths = [];
        private static List<DosageSchedule> approvedSchedules = [];
        public DrugApiRepository(HttpClient client) : base(client)
        {
        }

        public static List<Drug> KnownDrugs => knownDrugs;

        public static List<string> KnownClasses => knownClasses;

        public static List<string> AvailableDosageForms => availableDosageForms;

        public static List<DrugDosage> AvailableStrengths => availableStrengths;

        public static List<DosageSchedule> ApprovedSchedules => approvedSchedules;

        /// <summary>
        /// Runs once, before the type is first used, after the field initializers. It replaces the
        /// empty lists for dosage forms and classes with fixed names.
        /// </summary>
        static DrugApiRepository()
        {
            availableDosageForms = ["Other", "Tablets/Capsules", "Syrups/Suspensions", "IV Fluids", "Injectables", "Creams/Ointments/Lotions", "Eye/Ear Drops"];
            knownClasses = ["Pain Killers", "Antibiotics", "Antidiabetics", "Antihypertensives", "Antiulcer"];
        }

        public override async Task<FensatixResponse> DeleteAsync(int id)
        {
            var responseMessage = await _http.DeleteAsync($"/api/drug/{id}");

            if (responseMessage.IsSuccessStatusCode)
            {
                return FensatixResponse.Success;
            }

            return FensatixResponse.Failure;
        }

        public async Task<IEnumerable<Drug>> RefreshAsync()
        {
            var responseMessage = await _http.GetAsync("/api/drug");

            if (!responseMessage.IsSuccessStatusCode)
            {
                // After a failed request the cache keeps what it held, and the caller gets an
                // empty sequence.
                return [];
            }

            // A JSON body of null deserializes to null, which becomes an empty list here.
            var result = await responseMessage.Content.ReadFromJsonAsync<List<Drug>>() ?? [];

            // An empty result leaves the old cache untouched, so KnownDrugs keeps its previous
            // entries and is not cleared.
            if (result.Count > 0)
            {
                knownDrugs.Clear();
                foreach (var item in result)
                {
                    knownDrugs.Add(item);
                }
            }

            return result;
        }

        public override async Task<Drug?> RetrieveAsync(int id)
        {
            var responseMessage = await _http.GetAsync($"/api/drug/{id}");

            if (!responseMessage.IsSuccessStatusCode)
            {
                // Null here and below, on a non-success status or a null body, so callers must
                // check the result.
                return default;
            }

            var result = await responseMessage.Content.ReadFromJsonAsync<Drug?>();

            if (result != null)
            {
                return result;
            }

            return default;
        }

        public override async Task<FensatixResponse> SaveAsync(Drug entity)
        {
            var responseMessage = await _http.PostAsJsonAsync("/api/drug", entity);

            if (responseMessage.IsSuccessStatusCode)
            {
                var result = await responseMessage.Content.ReadFromJsonAsync<Drug>();

                if (result != null)
                {
                    // The server assigns ID and Created, and copying them back lets the same
                    // object be passed to UpdateAsync or DeleteAsync afterwards. A success status
                    // with a null body still gives Failure.
                    entity.Created = result.Created;
                    entity.ID = result.ID;
                    return FensatixResponse.Success;
                }
            }

            return FensatixResponse.Failure;
        }

        public override async Task<FensatixResponse> UpdateAsync(Drug entity)
        {
            // The URL takes the entity's own ID, so the drug must already be saved.
            var responseMessage = await _http.PutAsJsonAsync($"/api/drug/{entity.ID}", entity);

            if (responseMessage.IsSuccessStatusCode)
            {
                return FensatixResponse.Success;
            }

            return FensatixResponse.Failure;
        }
    }
}
