using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Transactions.Inventory;
using Fensatix.Core;
using System;

namespace MelveRo.NonUI_Classes
{
    public static class RecurringTransactionsHelper
    {
        private static System.Windows.Forms.Timer timer;
        private static DateTime lastRunDate = DateTime.MinValue;

        // Static constructor
        static RecurringTransactionsHelper()
        {
            timer = new System.Windows.Forms.Timer();
            timer.Tick += Timer_Tick;
            timer.Interval = 60000; // 60 seconds
            timer.Start();
        }

        /// <summary>
        /// async void is required for a Tick handler. Exceptions from the API calls are caught
        /// here.
        /// </summary>
        private static async void Timer_Tick(object sender, EventArgs e)
        {
            // Runs every 60 seconds, but acts once a day, on the first tick in the 12 o'clock hour.
            DateTime now = DateTime.Now;
            if (now.Hour == 12 && lastRunDate != now.Date)
            {
                lastRunDate = now.Date;
                RecurringSaleApiRepository repo = new RecurringSaleApiRepository(ApiClientProvider.HttpClient);

                List<RecurringSale> recurringSales;
                try
                {
                    recurringSales = await repo.GetActiveAsync();
                }
                catch (Exception)
                {
                    lastRunDate = DateTime.MinValue;
                    return;
                }

                foreach (RecurringSale recurringSale in recurringSales)
                {
                    // Sales are raised one at a time in the order returned.
                    try
                    {
                        await repo.RaiseNew(recurringSale.Sale);
                    }
                    catch (Exception)
                    {
                    }

                }
            }
        }

        // Method to manually register the class and initialize the timer
        public static int Register()
        {
            return timer.Interval;
        }
    }
}
