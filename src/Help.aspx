<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Help.aspx.cs" Inherits="Help" %>
<!DOCTYPE html>
<html>
<head><title>Help</title></head>
<body>
    <h1>Help</h1>
    <p>On the <a href="Submission.aspx">Submission</a> page, type the two allele sizes of each marker as whole numbers from 0 to 999, then press Submit.</p>
    <p>Or upload a .txt or .csv file whose line holds the 18 values separated by commas, in the form's order: ETH225, OarFCB304, ILST065, ILSTS058, ILSTS029, RM088, OarE129, ILSTS082, RM4, two values each. The Submission page offers a sample of each file to download.</p>
    <p><a href="Home.aspx">Home</a></p>
</body>
</html>
