/*
 * Sets up an order-entry user control on the first request only, using configuration switches to
 * decide which rows show and which dropdown items exist. Page_Load fills hidden fields and shows
 * or hides rows. It then builds the exchange and EUIN order-type lists. For admin users it also
 * shows the client-id picker and applies an access check. It calls ShowHideFieldsByPanelChoice and
 * SetACLRestrictions along the way. Postbacks skip all of this.
 */
using System.Web.Services;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Caching;
using System.Data.SqlClient;
using System;
using LORVETRO.GenericBL;
using LORVETRO;
using FTBl;
using System.Net.Mail;
using System.Data.SqlTypes;

public partial class MF_UserControls_OrderEntryUC : LORVETRO.BaseUC
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Running only on the first request keeps list items from being inserted again on each
        // postback.
        if (!IsPostBack)
        {
            // The config value is converted to a 16-bit number and stored as text for client-side
            // use.
            hidDTMode.Value = Convert.ToInt16(MFConfigManager.IS_RTA_PAYMENT_MODE_DIRECT_TRANSFER).ToString();
            // Non-admin users never see the client-id section and never reach SetACLRestrictions.
            if (GenericConfigManager.IsAdminUser)
            {
                divClientId.Visible = true;
                ClientIdSearchUC.BindGroupId();
                SetACLRestrictions();               
            }
            if (MFConfigManager.MF_SEBI_COLOR_CODE != "No")
            {
                trColorCodeSelect.Style.Add("display", "");
                trColorCodeSelect.Style.Add("visibility", "visible");
            }
            else
            {
                trColorCodeSelect.Style.Add("display", "none");
            }

            hidFolioMode.Value = "B";

            hidEUINOption.Value = MFConfigManager.MF_EUIN_OPTIONS;
            ShowHideFieldsByPanelChoice();

            if (MFConfigManager.MF_INDEXTRIGGER == "ON")
            {
                ListItem item1 = new ListItem();
                item1.Text = "--Select--";
                item1.Value = "0";
                item1.Selected = true;
                // The placeholder takes index 0 and stays selected, so later inserts are
                // positioned after it.
                ddlExch.Items.Insert(0, item1);
                if (MFConfigManager.MF_EXCHNSE == "ON")
                {
                    ListItem item = new ListItem();
                    item.Text = "NSE";
                    item.Value = "1";
                    item.Selected = false;
                    ddlExch.Items.Insert(1, item);
                }
                if (MFConfigManager.MF_EXCHBSE == "ON")
                {
                    ListItem item = new ListItem();
                    item.Text = "BSE";
                    item.Value = "8";
                    item.Selected = false;
                    // The BSE slot depends on NSE: with both ON the list is Select, NSE, BSE
                    // (values 0, 1, 8); with only BSE ON it is Select, BSE.
                    if (MFConfigManager.MF_EXCHNSE == "ON")
                        ddlExch.Items.Insert(2, item);
                    else
                        ddlExch.Items.Insert(1, item);
                }
            }


            #region "EUIN FLAG, Order Type"
            // Any option other than "NOFE" shows both EUIN rows and fills the list with
            // placeholder "-", then "A" and "E", whose labels come from configuration.
            if (MFConfigManager.MF_EUIN_OPTIONS != "NOFE")
            {
                trEUINOrdType.Style.Add("display", "");
                trEUINOrdType.Style.Add("visibility", "visible");
                trUDEUIN.Style.Add("display", "");
                trUDEUIN.Style.Add("visibility", "visible");

                ListItem item1 = new ListItem();
                item1.Text = "Select";
                item1.Value = "-";
                item1.Selected = true;
                ddlEUINOrdType.Items.Add(item1);

                ListItem item = new ListItem();
                item.Text = MFConfigManager.MF_EUIN_ADVISORY_TEXT;
                item.Value = "A";
                ddlEUINOrdType.Items.Add(item);

                ListItem item2 = new ListItem();
                item2.Text = MFConfigManager.MF_EUIN_EXECUTION_TEXT;
                item2.Value = "E";
                ddlEUINOrdType.Items.Add(item2);
            }
            #endregion

        }
    }

    private void ShowHideFieldsByPanelChoice()
    {
        string strPanelChoice = MFConfigManager.MF_OEPANEL_CHOICE;
        // Only the exact value "Panel1" shows trTC and hides trRemarks; any other value, null
        // included, does the reverse.
        if (strPanelChoice == "Panel1")
        {
            trTC.Style.Add("display", "");
            trRemarks.Style.Add("display", "none");


        }
        else
        {
            trTC.Style.Add("display", "none");
            trRemarks.Style.Add("display", "");
        }

    }

    private void SetACLRestrictions()
    {
        bool hasAccess = ACLManager.IsACLAllowed(29);
        if (!hasAccess)
        {
            // Denied access disables both buttons; when access is allowed, their enabled state is
            // left as it was.
            imgSubmit.Enabled = false;
            imgCancel.Enabled = false;
        }
    }

    /// <summary>
    /// The path is joined by plain concatenation, so FILESFolder must end with a separator.
    /// </summary>
    protected string strTNCUrl = BaseUC.FILESFolder + "MF/Terms & Conditions.htm";
}
