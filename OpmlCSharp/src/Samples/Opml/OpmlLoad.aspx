<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OpmlLoad.aspx.cs" Inherits="Samples.Opml.OpmlLoad" %>
<html>
<head>
    <title>Load an OPML document</title>
    <script type="text/javascript" src="opml.js"></script>
</head>
<body>
    <form id="SampleForm" runat="server">
        <h2>Load an OPML document</h2>
        <p><asp:RadioButton ID="rdSelectUrl" runat="server" GroupName="Source" Text="Sample document" />
            <asp:DropDownList ID="ddlURL" runat="server" /></p>
        <p><asp:RadioButton ID="rdEnterUrl" runat="server" GroupName="Source" Text="Address" />
            <asp:TextBox ID="txtUrl" runat="server" Columns="60" /></p>
        <asp:Button ID="btnLoad" runat="server" Text="Load" OnClick="btnLoad_Click" />
        <p><asp:Label ID="lblMsg" runat="server" /> <asp:HyperLink ID="hlViewError" runat="server" /></p>
        <div id="divError" runat="server" style="display:none"><asp:Label ID="lblError" runat="server" /></div>
        <a name="bm"></a>
        <h3><asp:Label ID="lblFeed" runat="server" /></h3>
        <asp:DataGrid ID="dgRssFeed" runat="server" Width="100%" />
        <h3><asp:Label ID="lblEntry" runat="server" /></h3>
        <asp:DataGrid ID="dgItem" runat="server" Width="100%" />
    </form>
</body>
</html>
