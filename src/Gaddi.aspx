<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Gaddi.aspx.cs" Inherits="Gaddi" %>
<!DOCTYPE html>
<html>
<head><title>Gaddi</title></head>
<body>
    <h1>Gaddi</h1>
    <img src="images/Gaddi.jpg" alt="Gaddi" />
    <p>The Gaddi comes from the hills of Himachal Pradesh, where the Gaddi shepherds herd it.</p>
    <p><a href="Home.aspx">Home</a></p>
</body>
</html>
