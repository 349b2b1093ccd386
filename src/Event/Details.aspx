<%@ Page Title="Event details" Language="C#" MasterPageFile="~/ReadOnlyPage.Master" AutoEventWireup="true" CodeBehind="Details.aspx.cs" Inherits="EventPlannerForWebForm.Event.Details" %>
<asp:Content ContentPlaceHolderID="AppViewPageHeader" runat="server">Event details</asp:Content>
<asp:Content ContentPlaceHolderID="AppViewPageContent" runat="server">
    <wijmo:C1ListView ID="C1ListView1" runat="server" Enabled="false">
        <wijmo:C1ListViewInputItem ID="SubjectInput" runat="server" />
        <wijmo:C1ListViewInputItem ID="LocationInput" runat="server" />
        <wijmo:C1ListViewInputItem ID="StartInput" runat="server" />
        <wijmo:C1ListViewInputItem ID="EndInput" runat="server" />
        <wijmo:C1ListViewInputItem ID="DescriptionInput" runat="server" />
        <wijmo:C1ListViewFlipSwitchItem ID="AllDayInput" runat="server" />
    </wijmo:C1ListView>
    <a href="/Event/Edit.aspx?id=<%= id %>">Edit</a>
    <a href="/Event/Delete.aspx?id=<%= id %>">Delete</a>
</asp:Content>
