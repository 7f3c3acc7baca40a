/*
 * Shows one supplier's name and balance above a combo box of suppliers, and picking an entry makes
 * it the shown supplier. The Supplier setter is where both labels and the combo text are updated.
 * The balance label's text-change handler then hides that label when the balance is zero.
 * ReloadData refreshes the repository, refills the combo box and returns to the default supplier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Transactions;
using Fensatix.Core;

namespace MelveRo.Controls
{
	public partial class SupplierView : UserControl
    {
        ISupplier supplier;

        public ISupplier Supplier
        {
            get { return supplier; }
            set 
            {
                supplier = value;

                SelectedItemLabel.Text = supplier.ToString();
                // Setting this text fires SupplierBalanceLabel_TextChanged, so the label's
                // visibility follows each assignment.
                SupplierBalanceLabel.Text = supplier.CurrentBalance.ToString("N2");

                ItemsComboBox.Text = supplier.ToString();
            }
        }

        public SupplierView()
        {
            this.InitializeComponent();
            // Assigns the field, not the property, so the labels keep their designer text until
            // Reset_Selection or ReloadData runs.
            supplier = SupplierApiRepository.Default;
        }

        public void Reset_Selection()
        {
            Supplier = SupplierApiRepository.Default;
        }	 

        private void SupplierHistoryDGV_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (sender is DataGridView && e.Button == MouseButtons.Right)
            {              
                ContextMenuStrip1.Show(Control.MousePosition);
            }
        }

        private void SupplierBalanceLabel_TextChanged(object sender, EventArgs e)
        {
            Label lbl = (Label)sender;
            // Parses the N2 text back: a balance of 0 becomes "0.00" and the label hides, while
            // 12.5 becomes "12.50" and the label shows.
            if (Decimal.Parse(lbl.Text) != 0)
            {
                lbl.Visible = true;
            }
            else
            {
                lbl.Visible = false;
            }
        }

        /// <summary>
        /// this method gets raised every time the selected item gets changed in the combo box. 
        /// The currently selected supplier in the combo box becomes the shown supplier.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Get The SelectedItem and cast it to the Supplier class.
            if(ItemsComboBox.SelectedIndex != -1)
            {
                // Reached only when an entry is selected; an index of -1, such as after
                // Items.Clear, is skipped.
                Supplier s = (Supplier)ItemsComboBox.SelectedItem;

                if(s is not null)
                {
                    // Goes through the property so the labels and combo text update together.
                    Supplier = s;
                }
            }           
        }

        public async Task ReloadData()
        {
            await new SupplierApiRepository(ApiClientProvider.HttpClient).RefreshAsync();

            ItemsComboBox.Items.Clear();
            // Fills the list from the refreshed repository, and the selection handler casts these
            // entries back to Supplier.
            ItemsComboBox.Items.AddRange(SupplierApiRepository.All.ToArray());

            Reset_Selection();
        }
	}
}
