<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/InnerAdminMaster.master" AutoEventWireup="true"
    CodeFile="AddContentMaster.aspx.cs" Inherits="Admin_AddContentMaster" %>

<%@ Register Assembly="CKEditor.NET" Namespace="CKEditor.NET" TagPrefix="CKEditor" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
<br />
    <div id="TitleName" runat="server" align="center" class="content">
    </div>
    <table style="width: 80%;" class="content" align="center">
        <tr>
            <td class="style1">
            &nbsp;
                <asp:Label ID="lblpage" runat="server" Text="Page :"></asp:Label>
                <asp:DropDownList ID="ddlPage" runat="server" AutoPostBack="True" Width="200px"
                    OnSelectedIndexChanged="ddlPage_SelectedIndexChanged"></asp:DropDownList>
            </td>
            <td class="style1">
                <asp:Label ID="lblproduct" runat="server" Text="Category :"></asp:Label>
                <asp:DropDownList ID="Ddlproduct" runat="server" AutoPostBack="True" Width="200px"></asp:DropDownList>
            </td>
            
        </tr>
        <tr align="left">
            <td colspan="3">
                <div align="left">
                    <div align="left">
                        &nbsp;<CKEditor:CKEditorControl ID="ckdesc" runat="server" Width="980px" Height="500px"></CKEditor:CKEditorControl></div>
                    <br />
                </div>
            </td>
        </tr>
    </table>
</asp:Content>
