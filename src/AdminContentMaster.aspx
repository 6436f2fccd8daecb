<%@ Page Language="C#" AutoEventWireup="true" CodeFile="AdminContentMaster.aspx.cs" Inherits="Admin_AdminContentMaster" %>

<html>
<body>
    <h2>Content</h2>
    <a href="AddContentMaster.aspx?CMID=0&amp;PgID=0">Add content</a>
    <asp:GridView ID="gvContent" runat="server" AutoGenerateColumns="False">
        <Columns>
            <asp:BoundField DataField="Page" HeaderText="Page" />
            <asp:BoundField DataField="ProductName" HeaderText="Category" />
            <asp:HyperLinkField Text="Open" DataNavigateUrlFields="ContentMasterID,PageID"
                DataNavigateUrlFormatString="AddContentMaster.aspx?CMID={0}&amp;PgID={1}" />
        </Columns>
    </asp:GridView>
</body>
</html>
