<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="HelloWorld.Default" %>
<!DOCTYPE html>
<html>
<head><title>Hello World</title></head>
<body>
    <h1>Hello World</h1>
    <a href="ExcelWriter/ExcelWriter_HelloWorld.aspx">Hello World sample</a>
</body>
</html>
