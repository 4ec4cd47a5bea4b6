<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OpmlCombine.aspx.cs" Inherits="Samples.Samples.Opml.OpmlCombine" %>
<html>
<head>
    <title>Combine OPML documents</title>
    <script type="text/javascript" src="opml.js"></script>
</head>
<body>
    <form id="Form1" runat="server">
        <h2>Combine OPML documents</h2>
        <p><asp:Label ID="lblCreated" runat="server" /> <asp:HyperLink ID="hlOpenXMLTop" runat="server" Target="_blank" /></p>
        <p><asp:RadioButton ID="rdddl" runat="server" GroupName="Source" Text="Sample document" />
            <asp:DropDownList ID="ddlUrls" runat="server" /></p>
        <p><asp:RadioButton ID="rdtxt" runat="server" GroupName="Source" Text="Address" />
            <asp:TextBox ID="txtEnterUrl" runat="server" Columns="60" /></p>
        <p><asp:Button ID="btnAddUrls" runat="server" Text="Add" OnClick="btnAddUrls_Click" />
            <asp:Button ID="btnRemove" runat="server" Text="Remove" OnClick="btnRemove_Click" /></p>
        <asp:ListBox ID="lbURL" runat="server" Rows="5" Width="500" />
        <p>Keep outlines whose <asp:DropDownList ID="ddlitem" runat="server" /> <asp:DropDownList ID="ddloption" runat="server" />
            <asp:TextBox ID="txtKeyword" runat="server" /></p>
        <p>Title: <asp:TextBox ID="txtHeadTitle" runat="server" /> Owner: <asp:TextBox ID="txtHeadOwner" runat="server" /></p>
        <asp:Button ID="btnAggregate" runat="server" Text="Aggregate" OnClick="btnAggregate_Click" />
        <p><asp:Label ID="lblMsg" runat="server" /> <asp:HyperLink ID="hlViewError" runat="server" /></p>
        <p><asp:Label ID="lblError" runat="server" style="display:none" /></p>
        <p><asp:Label ID="lblCreatedBottom" runat="server" /> <asp:HyperLink ID="hlOpenXML" runat="server" Target="_blank" /></p>
    </form>
</body>
</html>
