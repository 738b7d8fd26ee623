<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Jamunapari.aspx.cs" Inherits="Jamunapari" %>
<!DOCTYPE html>
<html>
<head><title>Jamunapari</title></head>
<body>
    <h1>Jamunapari</h1>
    <img src="images/Jamunapari.jpg" alt="Jamunapari" />
    <p>The Jamunapari comes from the Etawah district of Uttar Pradesh, between the rivers Yamuna and Chambal.</p>
    <p><a href="Home.aspx">Home</a></p>
</body>
</html>
