<%@ Page Title="Create event" Language="C#" MasterPageFile="~/EditablePage.Master" AutoEventWireup="true" CodeBehind="Create.aspx.cs" Inherits="EventPlannerForWebForm.Event.Create" %>
<asp:Content ContentPlaceHolderID="AppViewPageHeader" runat="server">Create event</asp:Content>
<asp:Content ContentPlaceHolderID="AppViewPageContent" runat="server">
    <form id="createForm" runat="server">
        <wijmo:C1ListView ID="C1ListView1" runat="server">
            <wijmo:C1ListViewInputItem ID="SubjectInput" runat="server" />
            <wijmo:C1ListViewInputItem ID="LocationInput" runat="server" />
            <wijmo:C1ListViewInputItem ID="StartInput" runat="server" />
            <wijmo:C1ListViewInputItem ID="EndInput" runat="server" />
            <wijmo:C1ListViewInputItem ID="DescriptionInput" runat="server" />
            <wijmo:C1ListViewFlipSwitchItem ID="AllDayInput" runat="server" />
        </wijmo:C1ListView>
        <input type="submit" value="Save" />
    </form>
</asp:Content>
