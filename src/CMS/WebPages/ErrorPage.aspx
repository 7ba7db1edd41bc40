<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>Error</title></head>
<body>
    <h2>An error occurred</h2>
    <p><%: Request.QueryString["ErrorMessage"] %></p>
</body>
</html>
