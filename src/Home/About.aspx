<%@ Page Title="About" Language="C#" MasterPageFile="~/ReadOnlyPage.Master" AutoEventWireup="true" CodeBehind="About.aspx.cs" Inherits="EventPlannerForWebForm.Home.About" %>
<asp:Content ContentPlaceHolderID="AppViewPageHeader" runat="server">About</asp:Content>
<asp:Content ContentPlaceHolderID="AppViewPageContent" runat="server">
    <p>Event Planner lists, creates, edits and deletes events and shows them on a calendar.</p>
</asp:Content>
