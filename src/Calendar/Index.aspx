<%@ Page Title="Calendar" Language="C#" MasterPageFile="~/ReadOnlyPage.Master" AutoEventWireup="true" CodeBehind="Index.aspx.cs" Inherits="EventPlannerForWebForm.Calendar.Index" %>
<asp:Content ContentPlaceHolderID="AppViewPageHeader" runat="server">Calendar</asp:Content>
<asp:Content ContentPlaceHolderID="DataSourceContent" runat="server">
    <asp:EntityDataSource ID="EventPlannerEntityDataSource" runat="server" EntitySetName="Events" OnContextCreating="EventPlannerEntityDataSource_ContextCreating" />
</asp:Content>
<asp:Content ContentPlaceHolderID="AppViewPageContent" runat="server">
    <wijmo:C1EventsCalendar ID="C1EventsCalendar1" runat="server" DataSourceID="DataSourceContent$EventPlannerEntityDataSource" />
</asp:Content>
