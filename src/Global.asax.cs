using System.Web;

namespace ASP
{
    public class global_asax : HttpApplication
    {
    }
}
