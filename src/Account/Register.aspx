<%@ Page Title="Register" Language="C#" MasterPageFile="~/Site.Master" CodeBehind="Register.aspx.cs" Inherits="C1GridView_overview.Account.Register" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:CreateUserWizard ID="RegisterUser" runat="server" LoginCreatedUser="false" OnCreatedUser="RegisterUser_CreatedUser">
        <WizardSteps>
            <asp:CreateUserWizardStep ID="RegisterUserWizardStep" runat="server" />
        </WizardSteps>
    </asp:CreateUserWizard>
</asp:Content>
