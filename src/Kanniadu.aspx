<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Kanniadu.aspx.cs" Inherits="Kanniadu" %>
<!DOCTYPE html>
<html>
<head><title>Kanniadu</title></head>
<body>
    <h1>Kanniadu</h1>
    <img src="images/Kanniadu.jpg" alt="Kanniadu" />
    <p>The Kanniadu comes from the Tirunelveli and Thoothukudi districts of Tamil Nadu.</p>
    <p><a href="Home.aspx">Home</a></p>
</body>
</html>
