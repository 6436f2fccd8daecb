using System;
using System.Web.UI.WebControls;
using MVPClassLib.Views;

public partial class Admin_InnerAdminMaster : System.Web.UI.MasterPage
{
    // A toolbar button's text names the IButtonEvents method it calls: Add calls AddButtonClicked.
    protected void Toolbar_Click(object sender, EventArgs e)
    {
        typeof(IButtonEvents).GetMethod(((Button)sender).Text + "ButtonClicked").Invoke(Page, null);
    }
}
