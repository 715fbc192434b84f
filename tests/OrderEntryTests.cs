/*
 * End-to-end tests that serve the order-entry page under different appSettings and check the
 * markup it renders. The checks cover hidden fields, visible rows, drop-down items and button
 * states. Default tests share one site, while tests that need other settings start their own copy
 * and dispose it.
 */
using System.Net;
using Xunit;

namespace Program.Tests;

/// <summary>
/// xUnit builds one DefaultSite for all tests in this class and shares it among them.
/// </summary>
public class OrderEntryTests(DefaultSite site) : IClassFixture<DefaultSite>
{
    [Fact]
    public async Task ClientUserSeesTheFormAsConfigured()
    {
        string html = await site.Html();
        Assert.Contains("value=\"1\"", Site.Tag(html, "hidDTMode"));
        Assert.Contains("value=\"B\"", Site.Tag(html, "hidFolioMode"));
        Assert.Contains("value=\"ALL\"", Site.Tag(html, "hidEUINOption"));
        Assert.DoesNotContain("none", Site.Tag(html, "trColorCodeSelect"));
        Assert.Equal("0=--Select--,1=NSE,8=BSE", Site.Options(html, "ddlExch"));
        Assert.Equal("-=Select,A=Advisory,E=Execution only", Site.Options(html, "ddlEUINOrdType"));
        Assert.DoesNotContain("none", Site.Tag(html, "trTC"));
        Assert.Contains("display:none", Site.Tag(html, "trRemarks"));
        // The default config is not admin, so the client-id panel is not rendered at all, not just
        // hidden.
        Assert.DoesNotContain("divClientId", html);
    }

    [Fact]
    public async Task TermsAndConditionsLinkServesThePlaceholder()
    {
        string html = await site.Html();
        // The first href on the page is taken to be the terms-and-conditions link.
        string href = System.Text.RegularExpressions.Regex.Match(html, "href=\"([^\"]*)\"").Groups[1].Value;
        var response = await site.Get(href);
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        Assert.Contains("<h1>Terms and Conditions</h1>", await response.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task PostBackKeepsTheListsFilledOnce()
    {
        // Posts the page's own view state back; each list must still hold its items once, not
        // twice.
        string html = await site.PostBack(await site.Html());
        Assert.Equal("0=--Select--,1=NSE,8=BSE", Site.Options(html, "ddlExch"));
        Assert.Equal("-=Select,A=Advisory,E=Execution only", Site.Options(html, "ddlEUINOrdType"));
    }

    [Fact]
    public async Task AdminLackingAcl29SeesClientIdsButCannotSubmit()
    {
        // "3,290" holds 3 and 290 but not 29, so the ACL check fails and the buttons are disabled
        // while the admin panel still shows.
        using var admin = new Site("IS_ADMIN_USER", "true", "ALLOWED_ACL_IDS", "3,290", "MF_INDEXTRIGGER", "OFF");
        string html = await admin.Html();
        Assert.Contains("id=\"ucOrderEntry_divClientId\"", html);
        Assert.Equal("G01=G01,G02=G02", Site.Options(html, "ClientIdSearchUC_ddlGroupId"));
        Assert.Contains("disabled", Site.Tag(html, "imgSubmit"));
        Assert.Contains("disabled", Site.Tag(html, "imgCancel"));
        // MF_INDEXTRIGGER not ON: no exchange to choose.
        Assert.Equal("", Site.Options(html, "ddlExch"));
    }

    [Fact]
    public async Task AdminWithAcl29AndTheOtherOptionsOff()
    {
        // The space in "3, 29" checks that ids are trimmed before matching. The other settings
        // switch off NSE, the EUIN choices and the colour code.
        using var admin = new Site("IS_ADMIN_USER", "true", "ALLOWED_ACL_IDS", "3, 29", "MF_OEPANEL_CHOICE", "Panel2",
            "MF_EXCHNSE", "OFF", "MF_EUIN_OPTIONS", "NOFE", "MF_SEBI_COLOR_CODE", "No");
        string html = await admin.Html();
        Assert.DoesNotContain("disabled", Site.Tag(html, "imgSubmit"));
        Assert.DoesNotContain("disabled", Site.Tag(html, "imgCancel"));
        Assert.DoesNotContain("none", Site.Tag(html, "trRemarks"));
        Assert.Contains("display:none", Site.Tag(html, "trTC"));
        Assert.Equal("0=--Select--,8=BSE", Site.Options(html, "ddlExch"));
        Assert.Contains("display:none", Site.Tag(html, "trEUINOrdType"));
        Assert.Contains("display:none", Site.Tag(html, "trUDEUIN"));
        Assert.Equal("", Site.Options(html, "ddlEUINOrdType"));
        Assert.Contains("display:none", Site.Tag(html, "trColorCodeSelect"));
    }
}
