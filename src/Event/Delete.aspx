<%@ Page Title="Delete event" Language="C#" MasterPageFile="~/EditablePage.Master" AutoEventWireup="true" CodeBehind="Delete.aspx.cs" Inherits="EventPlannerForWebForm.Event.Delete" %>
<asp:Content ContentPlaceHolderID="AppViewPageHeader" runat="server">Delete event</asp:Content>
<asp:Content ContentPlaceHolderID="AppViewPageContent" runat="server">
    <form id="deleteForm" runat="server">
        <wijmo:C1ListView ID="C1ListView1" runat="server">
            <wijmo:C1ListViewInputItem ID="SubjectInput" runat="server" readonly="readonly" />
        </wijmo:C1ListView>
        <input type="submit" value="Delete" />
    </form>
</asp:Content>
