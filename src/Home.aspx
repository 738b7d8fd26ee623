<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>Goat Breed Identification</title></head>
<body>
    <h1>Goat Breed Identification</h1>
    <p>Identify an Indian goat breed from the allele sizes of nine microsatellite markers.</p>
    <ul>
        <li><a href="Description.aspx">Description</a></li>
        <li><a href="Algorithm.aspx">Algorithm</a></li>
        <li><a href="Submission.aspx">Submission</a></li>
        <li><a href="Help.aspx">Help</a></li>
        <li><a href="Team.aspx">Team</a></li>
    </ul>
    <h2>Breeds</h2>
    <ul>
        <li><a href="Changthangi.aspx">Changthangi</a></li>
        <li><a href="Gaddi.aspx">Gaddi</a></li>
        <li><a href="Gohilwari.aspx">Gohilwari</a></li>
        <li><a href="Jamunapari.aspx">Jamunapari</a></li>
        <li><a href="Kanniadu.aspx">Kanniadu</a></li>
        <li><a href="Marwari.aspx">Marwari</a></li>
    </ul>
</body>
</html>
