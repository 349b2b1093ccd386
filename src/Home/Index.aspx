<%@ Page Title="Home" Language="C#" MasterPageFile="~/ReadOnlyPage.Master" AutoEventWireup="true" CodeBehind="Index.aspx.cs" Inherits="EventPlannerForWebForm.Home.Index" %>
<asp:Content ContentPlaceHolderID="AppViewPageHeader" runat="server">Home</asp:Content>
<asp:Content ContentPlaceHolderID="AppViewPageContent" runat="server">
    <p>Welcome to Event Planner. Plan your <a href="/Event/Index.aspx">events</a> and see them on the <a href="/Calendar/Index.aspx">calendar</a>.</p>
</asp:Content>
