<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Marwari.aspx.cs" Inherits="Marwari" %>
<!DOCTYPE html>
<html>
<head><title>Marwari</title></head>
<body>
    <h1>Marwari</h1>
    <img src="images/Marwari.jpg" alt="Marwari" />
    <p>The Marwari comes from the Marwar region of Rajasthan.</p>
    <p><a href="Home.aspx">Home</a></p>
</body>
</html>
