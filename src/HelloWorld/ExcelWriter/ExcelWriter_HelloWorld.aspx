<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ExcelWriter_HelloWorld.aspx.cs" Inherits="HelloWorld.ExcelWriter.ExcelTemplate_HelloWorld" %>
<!DOCTYPE html>
<html>
<head><title>Hello World</title></head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="DataValueBox" runat="server" />
        <asp:Button ID="RunHelloWorld" runat="server" Text="Run" OnClick="RunHelloWorld_Click" />
        <asp:Label ID="ErrorLabel" runat="server" ForeColor="Red" />
    </form>
</body>
</html>
