/*
 * Drives an ASP.NET form for adding or editing one content entry: a page is picked, then a
 * category from a list that depends on the page, and rich text is entered in the editor. On the
 * first load the page list is filled, and when the query string's CMID is nonzero the category
 * list is filled from PgID, a presenter is built with the flag true and the inputs are locked.
 * Every request then builds a fresh presenter with the flag false, and that presenter is the one
 * Save uses. The button handlers and view properties connect the presenter to the controls and the
 * query string.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AlravanMVP.View;
using AlravanMVP.Presenters;
using MVPClassLib.General;
using MVPClassLib.Views;
using System.Data.SqlClient;
using AlravanMVP.General;
using MVPClassLib.DataAccess;


public partial class Admin_AddContentMaster : System.Web.UI.Page, IRequiresSessionState, IButtonEvents, IContentMasterView
{

  AdminCommonFunctions objACF = new AdminCommonFunctions(new DataAccess("DBServer", "DBCredential"));


    ContentMasterPresenter CMP;
    Message ErrMsg = new Message();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            FillPageMaster();

            // A nonzero CMID loads the category list for the PgID page and opens the form
            // read-only until Edit is clicked.
            if (Convert.ToInt32(Request.QueryString["CMID"].ToString()) != 0)
            {
                FillCategoryMaster(Request.QueryString["PgID"].ToString());
                CMP = new ContentMasterPresenter(this, new DataAccess("DBServer", "DBCredential"), true);
                EnableDisableControl(false);
            }
            SetEditorPath();
        }
        ((Label)Master.FindControl("lblPageHEading").FindControl("lblPageHEading")).Text = "Add Content";

        // This replaces any presenter built above, so CMP always holds the false-flag instance
        // when a button handler runs.
        CMP = new ContentMasterPresenter(this, new DataAccess("DBServer", "DBCredential"), false);
    }

    private void SetEditorPath()
    {
        // Replace collapses doubled slashes for an application at the site root: "/" +
        // "/UploadFile.ashx?ImagePath=" + "/" + "/CkEditorStuff" becomes
        // "/UploadFile.ashx?ImagePath=/CkEditorStuff", while "/site" needs no change.
        ckdesc.config.filebrowserImageUploadUrl = (Request.ApplicationPath + "/UploadFile.ashx?ImagePath=" + Request.ApplicationPath + "/CkEditorStuff").Replace("//", "/");
    }
    public bool AddButtonClicked()
    {
        // Both lists must contain an item with value "0" for these assignments to succeed.
        ddlPage.SelectedValue = "0";
        Ddlproduct.SelectedValue = "0";
        ckdesc.Text = "";
        return true;
    }
    public bool EditButtonClicked()
    {
        EnableDisableControl(true);
        return true;
    }

    public bool DeleteButtonClicked()
    {
        return true;
    }
    public bool SaveButtonClicked()
    {
        // Save reads the view properties below, so the controls must still hold the user's input
        // here; the redirect ends the request, so the return is not reached.
        CMP.Save();
        EnableDisableControl(false);
        Response.Redirect("AdminContentMaster.aspx");
        return true;
    }
    public bool CancelButtonClicked()
    {
        Response.Redirect("AdminContentMaster.aspx");
        return true;
    }

    public int ContentMasterID
    {
        get
        {
            // The value is read from the query string on every access, and the setter discards
            // what it is given.
            return Convert.ToInt32(Request.QueryString["CMID"].ToString());
        }
        set
        {
        }
    }
    public string ContentText
    {
        get
        {
            return ckdesc.Text;

        }
        set
        {

            ckdesc.Text = value;
        }
    }
    public int PageID
    {
        get
        {
            return Convert.ToInt32(ddlPage.SelectedValue);
        }
        set
        {
            ddlPage.SelectedValue= value.ToString();
        }
    }
    public void ClearVariables()
    {
    }
    public int KeyId
    {
        get { return 0; }
    }
    public int UserId
    {
        get
        {
            return CurrentUser.UserId;
        }
        set
        {

        }
    }
    public Message errorMessage
    {
        get
        {
            return this.ErrMsg;
        }

        set { this.ErrMsg = value; }
    }   
    public bool validateUI()
    {
        return true;
    }
    public void FillPageMaster()
    {
        ddlPage.DataSource = objACF.FillDropPageMaster();
        ddlPage.DataTextField = "Page";
        ddlPage.DataValueField = "WebsitePageMasterID";
        ddlPage.DataBind();
    }

    public void FillProductMaster()
    {

        DataTable dtCatMaster = objACF.GetCategoryMaster(Util.String2Int(ddlPage.SelectedItem.Value)).Tables[0];

    }

    /// <summary>
    /// A "0" page leaves the category list empty; otherwise the list is rebuilt, with a "-Select-"
    /// placeholder of value 0 at index 0 and the list enabled only when rows exist.
    /// </summary>
    private void FillCategoryMaster(string pgid)
    {
        Ddlproduct.Items.Clear();
        if (pgid != "0")
        {
            DataTable dtCatMaster = objACF.GetCategoryForContent(Util.String2Int(pgid)).Tables[0];
            if (dtCatMaster.Rows.Count > 0)
            {
                Ddlproduct.DataSource = dtCatMaster;
                Ddlproduct.DataTextField = "Category";
                Ddlproduct.DataValueField = "ProductId";
                Ddlproduct.DataBind();
                Ddlproduct.Items.Insert(0, new ListItem("-Select-", "0"));
                Ddlproduct.Enabled = true;
            }
            else
            {
                Ddlproduct.Enabled = false;
                Ddlproduct.SelectedValue = "0";
            }
            PageID = Convert.ToInt32(ddlPage.SelectedValue);
        }
    }

    protected void ddlPage_SelectedIndexChanged(object sender, EventArgs e)
    {
        FillCategoryMaster(ddlPage.SelectedItem.Value);
    }

    public int ProductID
    {
        get
        {
            // Index -1 (nothing selected) and index 0 (the placeholder) both give 0, so only a
            // real category yields its ProductId.
            if (Ddlproduct.SelectedIndex <= 0)
            {
                return 0;
            }
            return Convert.ToInt32(Ddlproduct.SelectedValue);
        }
        set
        {
            Ddlproduct.SelectedValue = value.ToString();
        }
    }

    public string Section
    {
        get
        {
            return "";
        }
        set
        {

        }
    }

    /// <summary>
    /// All three inputs are locked or unlocked together, which keeps the read-only and edit states
    /// consistent.
    /// </summary>
    public void EnableDisableControl(bool Bval)
    {
        ddlPage.Enabled = Bval;
        Ddlproduct.Enabled = Bval;
        ckdesc.Enabled = Bval;
    }

    public string ProductName
    {
        get
        {
            // The same placeholder rule applies here: no real category selected gives an empty
            // name.
            if (Ddlproduct.SelectedIndex <= 0)
            {
                return "";
            }
            return Ddlproduct.SelectedItem.Text;
        }
        set
        {
            // The setter matches the given string against item values (ProductId), not against the
            // displayed text.
            Ddlproduct.SelectedValue = value;
        }
    }
}
