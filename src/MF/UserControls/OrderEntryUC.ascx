<%@ Control Language="C#" Inherits="MF_UserControls_OrderEntryUC" %>
<%@ Register TagPrefix="uc" TagName="ClientIdUC" Src="~/UserControls/ClientIdUC.ascx" %>
<%@ Register TagPrefix="ft" Namespace="FTWebControl" Assembly="Program" %>
<table id="divClientId" runat="server" visible="false">
    <tr><td><uc:ClientIdUC ID="ClientIdSearchUC" runat="server" /></td></tr>
</table>
<table>
    <tr id="trColorCodeSelect" runat="server" style="display:none">
        <td>Colour code</td><td><asp:TextBox ID="txtColorCode" runat="server" /></td>
    </tr>
    <tr>
        <td>Exchange</td><td><asp:DropDownList ID="ddlExch" runat="server" /></td>
    </tr>
    <tr id="trEUINOrdType" runat="server" style="display:none">
        <td>Order type</td><td><asp:DropDownList ID="ddlEUINOrdType" runat="server" /></td>
    </tr>
    <tr id="trUDEUIN" runat="server" style="display:none">
        <td>EUIN</td><td><asp:TextBox ID="txtEUIN" runat="server" /></td>
    </tr>
    <tr id="trRemarks" runat="server" style="display:none">
        <td>Remarks</td><td><asp:TextBox ID="txtRemarks" runat="server" /></td>
    </tr>
    <tr id="trTC" runat="server" style="display:none">
        <td colspan="2"><asp:CheckBox ID="chkTC" runat="server" /> I accept the <a href="<%= strTNCUrl %>">Terms and Conditions</a></td>
    </tr>
</table>
<ft:FTWebButton ID="imgSubmit" runat="server" Text="Submit" />
<ft:FTWebButton ID="imgCancel" runat="server" Text="Cancel" />
<input type="hidden" id="hidDTMode" runat="server" />
<input type="hidden" id="hidFolioMode" runat="server" />
<input type="hidden" id="hidEUINOption" runat="server" />
