<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>Error</title></head>
<body>
    <h1>Error</h1>
    <p>Only .txt and .csv files are accepted.</p>
    <p><a href="Submission.aspx">Back to Submission</a></p>
</body>
</html>
