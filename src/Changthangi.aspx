<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Changthangi.aspx.cs" Inherits="Changthangi" %>
<!DOCTYPE html>
<html>
<head><title>Changthangi</title></head>
<body>
    <h1>Changthangi</h1>
    <img src="images/Changthangi.jpg" alt="Changthangi" />
    <p>The Changthangi comes from the high cold desert of Ladakh, where it is kept for its fine pashmina.</p>
    <p><a href="Home.aspx">Home</a></p>
</body>
</html>
