<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Team.aspx.cs" Inherits="Team" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Team</title></head>
<body>
    <form id="form1" runat="server">
        <h1>Team</h1>
        <p>The team that built this site.</p>
        <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click">Download the member's resume</asp:LinkButton>
        <p><a href="Home.aspx">Home</a></p>
    </form>
</body>
</html>
