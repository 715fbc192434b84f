<%@ Page Language="C#" %>
<%@ Register TagPrefix="uc" TagName="OrderEntryUC" Src="~/MF/UserControls/OrderEntryUC.ascx" %>
<html>
<body>
    <form runat="server">
        <uc:OrderEntryUC ID="ucOrderEntry" runat="server" />
    </form>
</body>
</html>
