// Stand-in for the CKEditor.NET assembly, which NuGet does not serve: a multi-line TextBox that CKEditor 4
// (src/ckeditor) turns into the editor in the browser.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CKEditor.NET
{
    public class CKEditorControl : TextBox
    {
        public CKEditorControl()
        {
            TextMode = TextBoxMode.MultiLine;
        }

        public CKEditorControl config
        {
            get { return this; }
        }

        public string filebrowserImageUploadUrl
        {
            get { return (string)ViewState["filebrowserImageUploadUrl"]; }
            set { ViewState["filebrowserImageUploadUrl"] = value; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
            writer.Write("<script src=\"" + ResolveUrl("~/ckeditor/ckeditor.js") + "\"></script><script>CKEDITOR.replace('" + ClientID
                + "', { filebrowserImageUploadUrl: '" + filebrowserImageUploadUrl + "' });</script>");
        }
    }
}
