<%@ Page Title="Events" Language="C#" MasterPageFile="~/ReadOnlyPage.Master" AutoEventWireup="true" CodeBehind="Index.aspx.cs" Inherits="EventPlannerForWebForm.Event.Index" %>
<asp:Content ContentPlaceHolderID="AppViewPageHeader" runat="server">Events</asp:Content>
<asp:Content ContentPlaceHolderID="AppViewPageContent" runat="server">
    <a href="/Event/Create.aspx">Create event</a>
    <wijmo:C1ListView ID="C1ListView1" runat="server" />
</asp:Content>
