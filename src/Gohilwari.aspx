<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Gohilwari.aspx.cs" Inherits="Gohilwari" %>
<!DOCTYPE html>
<html>
<head><title>Gohilwari</title></head>
<body>
    <h1>Gohilwari</h1>
    <img src="images/Gohilwari.jpg" alt="Gohilwari" />
    <p>The Gohilwari comes from the Saurashtra region of Gujarat.</p>
    <p><a href="Home.aspx">Home</a></p>
</body>
</html>
