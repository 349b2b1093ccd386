<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Main.aspx.cs" Inherits="EventPlannerForWebForm.Main" %>
<!DOCTYPE html>
<html>
<head>
    <title>Event Planner</title>
</head>
<body>
    <form id="form1" runat="server">
        <wijmo:C1AppView ID="C1AppView1" runat="server">
            <a href="/Home/Index.aspx">Home</a> | <a href="/Event/Index.aspx">Events</a> | <a href="/Calendar/Index.aspx">Calendar</a>
            | <a href="/Home/About.aspx">About</a> | <a href="/Home/Contact.aspx">Contact</a>
        </wijmo:C1AppView>
    </form>
</body>
</html>
