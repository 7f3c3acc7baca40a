using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Fensatix.Core;
using Fensatix.Core.DTO.Base;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.ApiDataAccess.Transactions;

namespace MelveRo.Controls
{
    /// <summary>
    /// Lets the user tick the products and services a copayer covers, each with the percentage of
    /// its price the copayer pays.
    /// </summary>
    public partial class AddItemsCoveredControl : UserControl
    {
        private readonly Copayer copayer;

        public AddItemsCoveredControl(Copayer copayer)
        {
            InitializeComponent();
            this.copayer = copayer;
            CopayerNameLabel.Text = copayer.Name;

            // Inactive items can no longer be sold, so they are not offered.
            foreach (var product in ProductApiRepository.All.Where(x => !x.IsInactive))
            {
                AddRow(product, "Product");
            }

            foreach (var service in ServiceApiRepository.All.Where(x => !x.IsInactive))
            {
                AddRow(service, "Service");
            }
        }

        /// <summary>
        /// A new row starts unticked at full cover. The item itself rides in the row's Tag.
        /// </summary>
        private void AddRow(NamedBusinessObject item, string type)
        {
            var index = ItemsDGV.Rows.Add(false, item.Name, type, "100");
            ItemsDGV.Rows[index].Tag = item;
        }

        /// <summary>
        /// Ticks the items the copayer covers already. Rows are matched on the table's "Name"
        /// column; a "PercentageCovered" column, when the table has one, gives their percentage.
        /// </summary>
        private async void AddItemsCoveredControl_Load(object sender, EventArgs e)
        {
            try
            {
                var covered = await new CopayerApiRepository(ApiClientProvider.HttpClient).GetItemsCovered(copayer);
                if (!covered.Columns.Contains("Name"))
                    return;

                var hasPercentage = covered.Columns.Contains("PercentageCovered");
                foreach (DataRow coveredItem in covered.Rows)
                {
                    foreach (DataGridViewRow row in ItemsDGV.Rows)
                    {
                        if ((string)row.Cells[NameColumn.Index].Value == coveredItem["Name"].ToString())
                        {
                            row.Cells[CoveredColumn.Index].Value = true;
                            if (hasPercentage)
                            {
                                row.Cells[PercentageColumn.Index].Value = coveredItem["PercentageCovered"].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ": Failed", "Galrirex Says: ");
            }
        }

        /// <summary>
        /// Sends every ticked item as a copayment. A ticked item needs a percentage above 0 and up
        /// to 100, or nothing is sent.
        /// </summary>
        private async void BTNSave_Click(object sender, EventArgs e)
        {
            // A tick still being edited is only in the cell once the edit ends.
            ItemsDGV.EndEdit();

            var items = new List<Copayment>();
            foreach (DataGridViewRow row in ItemsDGV.Rows)
            {
                if (row.Cells[CoveredColumn.Index].Value is not true)
                    continue;

                if (!decimal.TryParse(row.Cells[PercentageColumn.Index].Value?.ToString(), out var percentage) || percentage <= 0 || percentage > 100)
                {
                    MessageBox.Show("Invalid Percentage for " + row.Cells[NameColumn.Index].Value + "!", "Galrirex Says:");
                    return;
                }

                items.Add(new Copayment
                {
                    Item = (IBusinessObject)row.Tag,
                    PercentageCovered = percentage
                });
            }

            try
            {
                var result = await new CopayerApiRepository(ApiClientProvider.HttpClient).AddItemsCovered(items, copayer);
                if (result.Status)
                {
                    MessageBox.Show("Success!", "Galrirex Says: ");
                    ParentForm?.Close();
                }
                else
                {
                    MessageBox.Show("Failed, Try Again", "Galrirex Says: ");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ": Failed", "Galrirex Says: ");
            }
        }

        private void BTNCancel_Click(object sender, EventArgs e)
        {
            ParentForm?.Close();
        }
    }
}
