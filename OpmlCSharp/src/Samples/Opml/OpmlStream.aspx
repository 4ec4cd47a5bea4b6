<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OpmlStream.aspx.cs" Inherits="Samples.Opml.OpmlStream" %>
<html>
<head>
    <title>Open an OPML stream</title>
    <script type="text/javascript" src="opml.js"></script>
</head>
<body>
    <form id="Form1" runat="server">
        <h2>Open an OPML stream</h2>
        <p><asp:RadioButton ID="rdSelectUrl" runat="server" GroupName="Source" Text="Sample document" />
            <asp:DropDownList ID="ddlURL" runat="server" /></p>
        <p><asp:RadioButton ID="rdEnterUrl" runat="server" GroupName="Source" Text="Address" />
            <asp:TextBox ID="txtURL" runat="server" Columns="60" /></p>
        <asp:Button ID="btnCreate" runat="server" Text="Open" OnClick="btnCreate_Click" />
        <p><asp:Label ID="lblMsg" runat="server" /> <asp:HyperLink ID="hlOpenXML" runat="server" Target="_blank" /> <asp:HyperLink ID="hlViewError" runat="server" /></p>
        <p><asp:Label ID="lblError" runat="server" style="display:none" /></p>
    </form>
</body>
</html>
