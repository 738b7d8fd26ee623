<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Algorithm.aspx.cs" Inherits="Algorithm" %>
<!DOCTYPE html>
<html>
<head><title>Algorithm</title></head>
<body>
    <h1>Algorithm</h1>
    <p>The breed is predicted by a multilayer perceptron, a neural network with one hidden layer.</p>
    <p>Its inputs are the nine markers ETH225, OarFCB304, ILST065, ILSTS058, ILSTS029, RM088, OarE129, ILSTS082 and RM4, two allele sizes each, scaled to the range 0 to 1.</p>
    <p>Its output is one probability per breed; the six probabilities add up to 1.</p>
    <p><a href="Home.aspx">Home</a></p>
</body>
</html>
