/*
 * Fills the content grid on every page load with all content entries, joined to their page names.
 */
using System;
using AlravanMVP.General;
using MVPClassLib.DataAccess;

public partial class Admin_AdminContentMaster : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        gvContent.DataSource = new AdminCommonFunctions(new DataAccess("DBServer", "DBCredential")).GetContentMaster();
        gvContent.DataBind();
    }
}
