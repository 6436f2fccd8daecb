<%@ WebHandler Language="C#" Class="UploadFile" %>

using System.IO;
using System.Web;

public class UploadFile : IHttpHandler
{
    public void ProcessRequest(HttpContext context)
    {
        HttpPostedFile file = context.Request.Files["upload"];
        string folder = context.Request.QueryString["ImagePath"];
        string fileName = Path.GetFileName(file.FileName);
        string directory = Directory.CreateDirectory(context.Server.MapPath(folder)).FullName;
        file.SaveAs(Path.Combine(directory, fileName));
        fileName = HttpUtility.JavaScriptStringEncode(fileName);
        context.Response.ContentType = "application/json";
        context.Response.Write("{\"uploaded\":1,\"fileName\":\"" + fileName + "\",\"url\":\"" + folder + "/" + fileName + "\"}");
    }

    public bool IsReusable
    {
        get { return true; }
    }
}
