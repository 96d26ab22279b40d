<%@ Page Title="Change Password" Language="C#" MasterPageFile="~/Site.Master" CodeBehind="ChangePasswordSuccess.aspx.cs" Inherits="C1GridView_overview.Account.ChangePasswordSuccess" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <p>Your password has been changed successfully.</p>
</asp:Content>
