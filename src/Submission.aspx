<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Submission.aspx.cs" Inherits="Submission" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Submission</title></head>
<body>
    <form id="form1" runat="server">
        <h1>Submission</h1>
        <p>Type the two allele sizes of each marker (whole numbers from 0 to 999), or upload a .txt or .csv file holding the 18 values on one line.</p>
        <p>Samples: <asp:LinkButton ID="lb_txt" runat="server" OnClick="lb_txt_Click">sample_txt.txt</asp:LinkButton>
            <asp:LinkButton ID="lb_csv" runat="server" OnClick="lb_csv_Click">sample_csv.csv</asp:LinkButton></p>
        <p><asp:FileUpload ID="FileUpload1" runat="server" /></p>
        <table>
            <tr><td>ETH225</td><td><asp:TextBox ID="txt_eth225_1" runat="server" /></td><td><asp:TextBox ID="txt_eth225_2" runat="server" /></td></tr>
            <tr><td>OarFCB304</td><td><asp:TextBox ID="txt_OarFCB304_1" runat="server" /></td><td><asp:TextBox ID="txt_OarFCB304_2" runat="server" /></td></tr>
            <tr><td>ILST065</td><td><asp:TextBox ID="txt_ILST065_1" runat="server" /></td><td><asp:TextBox ID="txt_ILST065_2" runat="server" /></td></tr>
            <tr><td>ILSTS058</td><td><asp:TextBox ID="txt_ILSTS058_1" runat="server" OnTextChanged="txt_ILSTS058_1_TextChanged" /></td><td><asp:TextBox ID="txt_ILSTS058_2" runat="server" /></td></tr>
            <tr><td>ILSTS029</td><td><asp:TextBox ID="txt_ILSTS029_1" runat="server" /></td><td><asp:TextBox ID="txt_ILSTS029_2" runat="server" /></td></tr>
            <tr><td>RM088</td><td><asp:TextBox ID="txt_RM088_1" runat="server" /></td><td><asp:TextBox ID="txt_RM088_2" runat="server" /></td></tr>
            <tr><td>OarE129</td><td><asp:TextBox ID="txt_OarE129_1" runat="server" /></td><td><asp:TextBox ID="txt_OarE129_2" runat="server" /></td></tr>
            <tr><td>ILSTS082</td><td><asp:TextBox ID="txt_ILSTS082_1" runat="server" /></td><td><asp:TextBox ID="txt_ILSTS082_2" runat="server" /></td></tr>
            <tr><td>RM4</td><td><asp:TextBox ID="txt_RM4_1" runat="server" /></td><td><asp:TextBox ID="txt_RM4_2" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btn_submit" runat="server" Text="Submit" OnClick="btn_submit_Click" OnDisposed="btn_submit_Disposed" />
        <p><asp:Label ID="Label1" runat="server" Visible="false" /></p>
        <p><a href="Home.aspx">Home</a></p>
    </form>
</body>
</html>
