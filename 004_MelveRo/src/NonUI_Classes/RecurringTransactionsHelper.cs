using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Transactions.Inventory;
using Fensatix.Core;
using System;

namespace MelveRo.NonUI_Classes
{
    public static class RecurringTransactionsHelper
    {
        private static System.Windows.Forms.Timer timer;

        // Static constructor
        static RecurringTransactionsHelper()
        {
            timer = new System.Windows.Forms.Timer();
            timer.Tick += Timer_Tick;
            timer.Interval = 60000; // 60 seconds
            timer.Start();
        }

        /// <summary>
        /// async void is required for a Tick handler. Exceptions from the API calls are not caught
        /// here.
        /// </summary>
        private static async void Timer_Tick(object sender, EventArgs e)
        {
            // Runs every 60 seconds, but acts only at 12 o'clock.
            if (DateTime.Now.Hour == 12 && DateTime.Now.Minute == 0)
            {
                RecurringSaleApiRepository repo = new RecurringSaleApiRepository(ApiClientProvider.HttpClient);

                List<RecurringSale> recurringSales = await repo.GetActiveAsync();

                foreach (RecurringSale recurringSale in recurringSales)
                {
                    // Sales are raised one at a time in the order returned.
                    await repo.RaiseNew(recurringSale.Sale);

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
