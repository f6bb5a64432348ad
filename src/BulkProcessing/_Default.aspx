<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="_Default.aspx.cs" Inherits="Web_FQC._Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>QUARTILE</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="btnMoreRows" runat="server" Text="More rows" OnClick="btnMoreRows_Click" />
        <asp:Button ID="btnSingle" runat="server" Text="Single row" OnClick="btnSingle_Click" />
        <div id="divMessage" runat="server"></div>
    </form>
</body>
</html>
