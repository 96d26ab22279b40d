<%@ Page Title="Change Password" Language="C#" MasterPageFile="~/Site.Master" CodeBehind="ChangePassword.aspx.cs" Inherits="C1GridView_overview.Account.ChangePassword" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ChangePassword ID="ChangeUserPassword" runat="server" SuccessPageUrl="~/Account/ChangePasswordSuccess.aspx"
        ContinueDestinationPageUrl="~/Account/ChangePasswordSuccess.aspx" />
</asp:Content>
