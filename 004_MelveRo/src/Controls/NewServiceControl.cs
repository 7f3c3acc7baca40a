/*
 * Lets the user enter a new service or edit an existing one, then saves it through the service API
 * repository. The constructor fills the group list and, when given a service, assigns it through
 * the Service property, which binds each input control to that object so edits flow straight into
 * it. Save takes one of two paths: with no bound object it builds a new service from the control
 * values and calls SaveAsync, otherwise it calls UpdateAsync on the bound object. Success closes
 * the hosting form, while failure shows a message and leaves it open.
 */
using Fensatix.Core;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.ApiDataAccess;

namespace MelveRo.Controls
{
    public partial class NewServiceControl : UserControl
    {
        private Service service;
        public Service Service
        {
            get { return service; }
            // Null is ignored, leaving any earlier object and its bindings in place. Each non-null
            // assignment adds one binding per control property, and the only non-null assignment
            // here is the constructor's.
            set
            {
                if (value != null)
                {
                    service = value;

                    // Bind textbox to the property of the object using databinding
                    TBXName.DataBindings.Add("Text", Service, "Name");
                    TBXUnitOfSale.DataBindings.Add("Text", Service, "UnitOfSale");
                    NUDPrice.DataBindings.Add("Value", Service, "UnitPrice");
                    NUDCost.DataBindings.Add("Value", Service, "UnitCost");
                    CHKIsinactive.DataBindings.Add("Checked", Service, "IsInactive");
                    TBXBarcode.DataBindings.Add("Text", Service, "Barcode");
                    CBXGroup.DataBindings.Add("SelectedValue", Service, "Group");
                    TBXComponents.DataBindings.Add("Text", Service, "Description");
                    DTPExpiryDate.DataBindings.Add("Value", Service, "ExpiryDate");
                    VatableCheckBox.DataBindings.Add("Checked", Service, "Vatable");
                    VatrateNumericUpDown.DataBindings.Add("Value", Service, "VatRate");
                }
            }
        }
        
        public Service ServiceCopy { get; set; }
        public NewServiceControl(Service service = null)
        {
            InitializeComponent();
            // The list must be in place before the Service assignment below, so the Group binding
            // on SelectedValue can match a group Name. For a new service, the default group stays
            // selected.
            CBXGroup.DataSource = ItemGroupApiRepository.ActiveGroups;
            CBXGroup.ValueMember = "Name";
            CBXGroup.SelectedValue = ItemGroupApiRepository.Default.Name;
            Service = service;
           
        }

        /// <summary>
        /// The null check chooses create or update. The field is non-null outside a create request
        /// only when a service was passed to the constructor.
        /// </summary>
        private async void BTNSave_Click(object sender, EventArgs e)
        {
            if (Service == null)
            {
                // The new object is kept in the field, so no bindings are added to it. The picker
                // shows only month and year, so the expiry day is fixed at 28, which exists in
                // every month.
                service = new Service(TBXName.Text,
                                ActivitySession.CurrentSession.HostUser.ID,
                                ActivitySession.CurrentSession.Location,
                                NUDPrice.Value,
                                TBXUnitOfSale.Text,
                                CBXGroup.Text)
                {
                    IsInactive = CHKIsinactive.Checked,
                    Description = TBXComponents.Text,
                    Barcode = TBXBarcode.Text,
                    ExpiryDate = new DateTime(DTPExpiryDate.Value.Year, DTPExpiryDate.Value.Month, 28),
                    UnitCost = NUDCost.Value,
                    Vatable = VatableCheckBox.Checked,
                    VatRate = VatableCheckBox.Checked ? VatrateNumericUpDown.Value : 0

                };

                try
                {
                    ServiceApiRepository serviceApiRepository = new ServiceApiRepository(ApiClientProvider.HttpClient);
                    Service.VatRate = VatableCheckBox.Checked ? VatrateNumericUpDown.Value : 0;
                    Service.Vatable = VatableCheckBox.Checked;
                    var result = await serviceApiRepository.SaveAsync(Service);
                    if (result.Status)
                    {
                        MessageBox.Show("Success!", "Galrirex Says: ");
                        ParentForm.Close();
                    }
                    else
                    {
                        MessageBox.Show("Failed, Try Again", "Galrirex Says: ");
                        // Clearing the field keeps the control in create mode, so the next Save
                        // builds a fresh object from the controls instead of sending this one to
                        // UpdateAsync.
                        service = null;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + ": Failed", "Galrirex Says: ");
                    service = null;
                }

               
            }
            else
            {
                try
                {
                    var serviceApiRepository = new ServiceApiRepository(ApiClientProvider.HttpClient);
                    // The bindings have already copied the edits into the object, so only the rate
                    // is adjusted here. It is forced to 0 when Apply is unchecked; for example, a
                    // rate of 5 with Apply cleared is sent as 0.
                    Service.VatRate = VatableCheckBox.Checked ? VatrateNumericUpDown.Value : 0;
                    var result = await serviceApiRepository.UpdateAsync(Service);
                    if (result.Status)
                    {
                        MessageBox.Show("Success!", "Galrirex Says: ");
                        ParentForm.Close();
                    }
                    else
                    {
                        MessageBox.Show("Failed, Try Again", "Galrirex Says: ");
                        Service = null;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + ": Failed", "Galrirex Says: ");
                }
            }
        }

        /// <summary>
        /// Closes the hosting form without saving. Like the close after a successful save, this
        /// relies on the control sitting on a form.
        /// </summary>
        private void BTNClose_Click(object sender, EventArgs e)
        {
            ParentForm.Close();
        }
    }
}
