<%@ Page Title="About" Language="C#" MasterPageFile="~/Site.Master" CodeBehind="About.aspx.cs" Inherits="C1GridView_overview.About" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>About</h2>
    <p>This site shows the rows of a sample database in a grid.</p>
</asp:Content>
