<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Description.aspx.cs" Inherits="Description" %>
<!DOCTYPE html>
<html>
<head><title>Description</title></head>
<body>
    <h1>Description</h1>
    <p>This site identifies an Indian goat breed (Changthangi, Gaddi, Gohilwari, Jamunapari, Kanniadu or Marwari) from the allele sizes of nine microsatellite markers.</p>
    <p>Type the two allele sizes of each marker on the <a href="Submission.aspx">Submission</a> page, or upload them as a .txt or .csv file. The result page shows the three most likely breeds with their probabilities, a pie chart and a photo of the most likely breed.</p>
    <p><a href="Home.aspx">Home</a></p>
</body>
</html>
