/*
 * Fills the group drop-down from the comma-separated GROUP_IDS setting.
 */
using System.Configuration;
using System.Web.UI.WebControls;

public class UserControls_ClientIdUC : LORVETRO.BaseUC
{
    protected DropDownList ddlGroupId;

    public void BindGroupId()
    {
        // Each split piece becomes both the text and the value of an item, giving "G01=G01".
        ddlGroupId.DataSource = ConfigurationManager.AppSettings["GROUP_IDS"].Split(',');
        ddlGroupId.DataBind();
    }
}
