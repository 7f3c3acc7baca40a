/*
 * Saves a checked list of role names for one application user through the user API repository,
 * then closes the hosting form on success. The users combo box is bound to the given user's Name,
 * and every role starts unchecked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Windows.Forms;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Base;
using Fensatix.Core;

namespace MelveRo.Controls;

public partial class UserRolesControl : UserControl
{
	public ApplicationUser User { get; set; }

    public UserRolesControl( ApplicationUser user)
	{
        this.InitializeComponent();
        
        //cbx users
        CBXUsers.DataSource = new List<ApplicationUser>(ApplicationUserApiRepository.All);
        CBXUsers.ValueMember = "Name";

        //lbx roles
        LBXRoles.Items.AddRange(Enum.GetNames(typeof(AvailableRoles)));

        User = user;
        
        // Two-way binding: choosing another entry can write that name into the given User.
        CBXUsers.DataBindings.Add("SelectedValue", User, "Name");
    }

	private async void BTNSave_Click(object sender, EventArgs e)
    {          
        string[] roles = [];

        //get checked items
        foreach( string? item in LBXRoles.CheckedItems)
        {
            // Grows the array by one for each checked item, so three checked roles give a length
            // of 3, kept in checked order.
            Array.Resize(ref roles, roles.Length + 1);
            roles[roles.Length - 1] = item;
        }

        try
        {
           var response = await new ApplicationUserApiRepository(ApiClientProvider.HttpClient).ChangeRolesAsync(User, roles);

            MessageBox.Show("Success!", "Galrirex Says: ");

            this.ParentForm?.Close();           
        }
        catch (Exception _e)
        {
            // On failure the form stays open, so the save can be tried again.
            MessageBox.Show($"{_e.Message}: Failed", "Galrirex Says: ");
        }

      
    }

    private void BTNCancel_Click(object sender, EventArgs e)
    {
        this.ParentForm.Close();
    }
}
