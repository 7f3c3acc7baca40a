/*
 * Provides a form control for creating a new item group or editing an existing one, with name,
 * inactive flag and parent group fields. The constructor fills the parent list and the name
 * suggestions from the active groups, then hands any given group to the Group setter, which binds
 * the name and inactive fields to it. Leaving the name box checks the name against the suggestion
 * list and blocks Save on a match. Save either builds a new group from the controls and saves it,
 * or sends the bound group as an update; either call closes the host form on success.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.Core;

namespace MelveRo.Controls
{
    public partial class NewProductGroupControl : UserControl, INotifyPropertyChanged
    {
        private ItemGroup? _group;
        public ItemGroup? Group
        {
            get { return _group; }
            // A null value is ignored, so the current group and its bindings stay as they are. A
            // non-null group is bound so that edits in the text box and the check box are written
            // back into that same object.
            set
            {
                if (value != null)
                {
                    _group = value;
                    chxIsinactive.DataBindings.Add(propertyName: "Checked", _group, "IsInactive");
                    TXTName.DataBindings.Add(propertyName: "Text", _group, "Name");
                    // A top-level group has no parent to bind, and binding to null throws.
                    if (_group.ParentGroup != null)
                        cbxParentGroup.DataBindings.Add(propertyName: "SelectedValue", _group.ParentGroup, "Name");
                }
            }
        }
        public ItemGroup? GroupCopy { get; set; }


        public NewProductGroupControl(ItemGroup? group = null)
        {
            InitializeComponent();

            // The combo gets a new list built from the active groups. With ValueMember set to
            // Name, SelectedValue is the chosen group's name, while SelectedItem is the group
            // object itself.
            cbxParentGroup.DataSource = new List<ItemGroup>(ItemGroupApiRepository.ActiveGroups);
            cbxParentGroup.ValueMember = "Name";
            // The same names fill the suggestion list, which TXTName_Leave also uses as the set of
            // names already taken.
            TXTName.AutoCompleteCustomSource.AddRange(ItemGroupApiRepository.ActiveGroups.Select(x => x.Name).ToArray());



            // Through the setter, so a group passed in is bound to the controls.
            Group = group;
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the name of the calling member when no name is passed.
        /// </summary>
        protected virtual void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.ParentForm!.Close();
        }

        private void TXTName_Leave(object sender, EventArgs e)
        {
            // The match is an exact, case-sensitive string comparison. For example, if "Tools"
            // exists, typing "Tools" disables Save, but "tools" does not.
            if (TXTName.AutoCompleteCustomSource.Contains(TXTName.Text))
            {
                BTNSave.Enabled = false;
                LBLWarning.Text = "Group already exists!";
            }
            else
            {
                BTNSave.Enabled = true;
                LBLWarning.Text = "";
            }
        }

        private void TXTName_Enter(object sender, EventArgs e)
        {
            // Focus coming back clears the warning, so the name is checked again when focus next
            // leaves.
            BTNSave.Enabled = true;
            LBLWarning.Text = "";
        }

        private async void BTNSave_Click(object sender, EventArgs e)
        {
            // A null group means create; an existing group is updated. The new group is kept in the
            // field, unbound, and dropped again when it is not created, so Save can try again.
            if (Group == null)
            {
                // The parent is the combo's selected item, cast to ItemGroup, and the owner is the
                // current session's host user.
                _group = new ItemGroup(TXTName.Text, ActivitySession.CurrentSession.HostUser!.ID, 0, (ItemGroup)cbxParentGroup.SelectedItem)
                {
                    IsInactive = chxIsinactive.Checked
                };

                try
                {
                    var result = await new ItemGroupApiRepository(ApiClientProvider.HttpClient).SaveAsync(Group);
                    if (result.Status)
                    {
                        MessageBox.Show("Success!", "Galrirex Says: ");
                        // ParentForm is assumed to be set, because the control is shown inside a
                        // form.
                        this.ParentForm!.Close();
                    }
                    else
                    {
                        MessageBox.Show("Failed, Try Again", "Galrirex Says: ");
                        _group = null;
                    }
                }
                catch (Exception ex)
                {
                    _group = null;
                    MessageBox.Show(ex.Message + ": Failed", "Galrirex Says: ");
                }
            }
            else
            {
                try
                {
                    // The update sends the bound object, so it carries whatever the bindings have
                    // written into it from the controls.
                    var result = await new ItemGroupApiRepository(ApiClientProvider.HttpClient).UpdateAsync(Group);
                    if (result.Status)
                    {
                        MessageBox.Show("Success!", "Galrirex Says: ");
                        this.ParentForm!.Close();
                    }
                    else
                    {
                        MessageBox.Show("Failed, Try Again", "Galrirex Says: ");
                        Group = null;
                    }
                }
                catch (Exception ex)
                {
                    // After an exception the group and its bindings are kept, so Save can be
                    // pressed again with the same edits.
                    MessageBox.Show(ex.Message + ": Failed", "Galrirex Says: ");
                }
            }
        }
    }
}
