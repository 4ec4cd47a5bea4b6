<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OpmlCreate.aspx.cs" Inherits="Samples.Opml.OpmlCreate" %>
<html>
<head>
    <title>Create an OPML document</title>
    <script type="text/javascript" src="opml.js"></script>
</head>
<body>
    <form id="Form1" runat="server">
        <h2>Create an OPML document</h2>
        <p><asp:Label ID="lblCreated" runat="server" /> <asp:HyperLink ID="hlOpenXMLtop" runat="server" Target="_blank" /></p>
        <table>
            <tr><td>Version</td><td>:</td><td><asp:DropDownList ID="ddlVersions" runat="server" /></td></tr>
            <tr><td>Title</td><td>:</td><td><asp:TextBox ID="txtHeadTitle" runat="server" /></td></tr>
            <tr><td>Owner</td><td>:</td><td><asp:TextBox ID="txtOwner" runat="server" /></td></tr>
            <tr><td><asp:Label ID="lblOwnerId" runat="server" Text="Owner id" /></td><td><asp:Label ID="lblIdColon" runat="server" Text=":" /></td><td><asp:TextBox ID="txtOwnerId" runat="server" /></td></tr>
            <tr><td>Outline text</td><td>:</td><td><asp:TextBox ID="txtOutlineText" runat="server" /></td></tr>
            <tr><td>Outline title</td><td>:</td><td><asp:TextBox ID="txtOutlineTitle" runat="server" /></td></tr>
            <tr><td>Outline description</td><td>:</td><td><asp:TextBox ID="txtOutlineDesc" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnCreate" runat="server" Text="Create" OnClick="btnCreate_Click" />
        <p><asp:Label ID="lblMsg" runat="server" /> <asp:HyperLink ID="hlViewError" runat="server" /></p>
        <p><asp:Label ID="lblError" runat="server" style="display:none" /></p>
        <p><asp:Label ID="lblCreatedBottom" runat="server" /> <asp:HyperLink ID="hlOpenXML" runat="server" Target="_blank" /></p>
    </form>
</body>
</html>
