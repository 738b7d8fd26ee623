<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Result.aspx.cs" Inherits="Result" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Result</title></head>
<body>
    <form id="form1" runat="server">
        <h1>Result</h1>
        <table>
            <tr><th>Breed</th><th>Probability</th></tr>
            <tr><td><asp:HyperLink ID="HyperLink1" runat="server" /></td><td><asp:Label ID="lbl_accuracy1" runat="server" /></td></tr>
            <tr><td><asp:HyperLink ID="HyperLink2" runat="server" /></td><td><asp:Label ID="lbl_accuracy2" runat="server" /></td></tr>
            <tr><td><asp:HyperLink ID="HyperLink3" runat="server" /></td><td><asp:Label ID="lbl_accuracy3" runat="server" /></td></tr>
        </table>
        <p>Most likely breed: <asp:Label ID="lbl_category" runat="server" /></p>
        <asp:ImageButton ID="img_photo" runat="server" OnClick="img_photo_Click" AlternateText="Photo of the breed" />
        <asp:Chart ID="Chart1" runat="server">
            <Series><asp:Series Name="Series1" /></Series>
            <ChartAreas><asp:ChartArea Name="ChartArea1" /></ChartAreas>
        </asp:Chart>
        <p><a href="Submission.aspx">New prediction</a> | <a href="Home.aspx">Home</a></p>
    </form>
</body>
</html>
