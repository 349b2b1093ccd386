<%@ Page Title="Contact" Language="C#" MasterPageFile="~/ReadOnlyPage.Master" AutoEventWireup="true" CodeBehind="Contact.aspx.cs" Inherits="EventPlannerForWebForm.Home.Contact" %>
<asp:Content ContentPlaceHolderID="AppViewPageHeader" runat="server">Contact</asp:Content>
<asp:Content ContentPlaceHolderID="AppViewPageContent" runat="server">
    <p>Questions about Event Planner go to the team that runs this site.</p>
</asp:Content>
