<%@ Control Language="C#" Inherits="UserControls_ClientIdUC" %>
Group <asp:DropDownList ID="ddlGroupId" runat="server" />
