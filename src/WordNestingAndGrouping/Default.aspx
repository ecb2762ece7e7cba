<%@ Page Language="C#" MasterPageFile="~/Site1.Master" Title="Word Nesting and Grouping" %>
<asp:Content ContentPlaceHolderID="DemoTitle" runat="server">Word Nesting and Grouping</asp:Content>
<asp:Content ContentPlaceHolderID="DemoBody" runat="server">
    <p>An example page, laid out by the master page Site1.Master.</p>
</asp:Content>
