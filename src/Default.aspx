<%@ Page Title="Overview" Language="C#" MasterPageFile="~/Site.Master" CodeBehind="Default.aspx.cs" Inherits="C1GridView_overview.Overview" %>
<%@ Register Assembly="C1GridView_overview" Namespace="C1.Web.Wijmo.Controls.C1GridView" TagPrefix="wijmo" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <wijmo:C1GridView ID="C1GridView1" runat="server" DataSourceID="SqlDataSource1" />
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ProviderName="Mono.Data.Sqlite"
        ConnectionString="Data Source=|DataDirectory|/Sample.sqlite;version=3" SelectCommand="SELECT * FROM Products" />
</asp:Content>
