/*
 * End-to-end tests drive the content pages of a site running locally over HTTP, posting forms as a
 * browser would. Post rebuilds a postback from the page's hidden fields, ChoosePage fires the page
 * dropdown's postback, and EntryLinks reads saved entries from the list page. Tests share one
 * database, so they compare entry lists before and after rather than absolute rows.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

public class AddContentMasterTests
{
    /// <summary>
    /// Prefix ASP.NET gives to controls inside the content placeholder.
    /// </summary>
    const string Field = "ctl00$ContentPlaceHolder1$";
    /// <summary>
    /// CMID=0 opens the form for a new entry.
    /// </summary>
    const string NewEntry = "AddContentMaster.aspx?CMID=0&PgID=0";
    static readonly HttpClient Client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8090/") };

    static async Task<string> Post(string url, string html, params string[] fields)
    {
        // Hidden inputs such as view state are copied from the last response so the server accepts
        // the postback; the pattern needs the attributes in name, id, value order.
        var form = Regex.Matches(html, "hidden\" name=\"(.*?)\" id=\".*?\" value=\"(.*?)\"")
            .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        // Extra fields come as name, value pairs and overwrite copied ones; an odd count runs past
        // the array.
        for (int i = 0; i < fields.Length; i += 2)
        {
            form[fields[i]] = fields[i + 1];
        }
        return await (await Client.PostAsync(url, new FormUrlEncodedContent(form))).Content.ReadAsStringAsync();
    }

    static async Task<string> ChoosePage(string page, string html = null)
    {
        // Setting __EVENTTARGET to the dropdown makes the server handle the post as that control's
        // change postback.
        return await Post(NewEntry, html ?? await Client.GetStringAsync(NewEntry), "__EVENTTARGET", Field + "ddlPage", Field + "ddlPage", page);
    }

    static async Task<string[]> EntryLinks()
    {
        string list = await Client.GetStringAsync("AdminContentMaster.aspx");
        Assert.Contains("href=\"AddContentMaster.aspx?CMID=0&amp;PgID=0\"", list);
        // CMID=[1-9] skips the new-entry link; &amp; is decoded so the links can be fetched.
        return Regex.Matches(list, "AddContentMaster.aspx\\?CMID=[1-9]\\d*&amp;PgID=\\d+").Select(m => WebUtility.HtmlDecode(m.Value)).ToArray();
    }

    [Fact]
    public async Task NewEntryShowsHeadingPagesAndEditor()
    {
        string html = await Client.GetStringAsync(NewEntry);
        Assert.Contains("lblPageHEading\">Add Content<", html);
        Assert.Matches("<option value=\"0\">-Select-</option>\\s*<option value=\"1\">Home", html);
        // Before a page is chosen the product list has no options.
        Assert.Matches("Ddlproduct\" [^>]*>\\s*</select>", html);
        Assert.Contains("filebrowserImageUploadUrl: '/UploadFile.ashx?ImagePath=/CkEditorStuff'", html);
    }

    [Fact]
    public async Task PageListsItsCategoriesOrDisablesTheListAndSavesWithoutOne()
    {
        string products = await ChoosePage("2");
        Assert.Matches("<option value=\"0\">-Select-</option>\\s*<option value=\"1\">Chairs</option>\\s*<option value=\"2\">Tables", products);
        string about = await ChoosePage("3", products);
        Assert.Matches("Ddlproduct\"[^>]*disabled[^>]*>\\s*</select>", about);
        // Saving with no product shows a list row whose product cell is empty.
        Assert.Contains("<td>About us</td><td>&nbsp;</td>", await Post(NewEntry, about, Field + "ddlPage", "3", Field + "ckdesc", "Team", "ctl00$btnSave", "Save"));
    }

    [Fact]
    public async Task SavedEntryOpensLockedAndEditUpdatesIt()
    {
        await Post(NewEntry, await ChoosePage("2"), Field + "ddlPage", "2", Field + "Ddlproduct", "2", Field + "ckdesc", "<p>Oak</p>", "ctl00$btnSave", "Save");
        string[] links = await EntryLinks();
        // Links follow ContentMasterID order, so the last is the highest id, taken as the entry
        // just saved.
        string entry = links.Last();

        string opened = await Client.GetStringAsync(entry);
        Assert.Matches("selected=\"selected\" value=\"2\">Products(.|\\n)*selected=\"selected\" value=\"2\">Tables", opened);
        Assert.Contains("&lt;p&gt;Oak&lt;/p&gt;</textarea>", opened);
        // Opened entries come back locked: three controls carry disabled.
        Assert.Equal(3, Regex.Matches(opened, "disabled=").Count);

        string editing = await Post(entry, opened, "ctl00$btnEdit", "Edit");
        Assert.DoesNotContain("disabled=", editing);
        Assert.Contains("<h2>Content</h2>", await Post(entry, editing, Field + "ddlPage", "2", Field + "Ddlproduct", "1", Field + "ckdesc", "Pine", "ctl00$btnSave", "Save"));
        // Unchanged links show Save updated the entry in place instead of adding one.
        Assert.Equal(links, await EntryLinks());
        Assert.Contains("Pine</textarea>", await Client.GetStringAsync(entry));
    }

    [Fact]
    public async Task AddClearsAndCancelSavesNothing()
    {
        string products = await ChoosePage("2");
        string cleared = await Post(NewEntry, products, Field + "ddlPage", "2", Field + "Ddlproduct", "1", Field + "ckdesc", "Draft", "ctl00$btnAdd", "Add");
        // Add resets both dropdowns to their 0 option.
        Assert.Equal(2, Regex.Matches(cleared, "selected=\"selected\" value=\"0\"").Count);
        Assert.DoesNotContain("Draft", cleared);

        string[] links = await EntryLinks();
        Assert.Contains("<h2>Content</h2>", await Post(NewEntry, products, Field + "ckdesc", "Draft", "ctl00$btnCancel", "Cancel"));
        Assert.Equal(links, await EntryLinks());
    }

    [Fact]
    public async Task UploadedImageIsServedAtTheUrlItAnswers()
    {
        // Random bytes, so the served file can only match this upload.
        byte[] image = Guid.NewGuid().ToByteArray();
        var upload = new MultipartFormDataContent { { new ByteArrayContent(image), "upload", "a.png" } };
        var response = await Client.PostAsync("UploadFile.ashx?ImagePath=/CkEditorStuff&responseType=json", upload);
        Assert.Equal("{\"uploaded\":1,\"fileName\":\"a.png\",\"url\":\"/CkEditorStuff/a.png\"}", await response.Content.ReadAsStringAsync());
        Assert.Equal(image, await Client.GetByteArrayAsync("/CkEditorStuff/a.png"));
    }
}
