/*
 * Base user control that gives the files folder setting, or "/Files/" when it is absent.
 */
using System.Configuration;
using System.Web.UI;

namespace LORVETRO
{
    public class BaseUC : UserControl
    {
        public static string FILESFolder
        {
            get { return ConfigurationManager.AppSettings["FILES_FOLDER"] ?? "/Files/"; }
        }
    }
}
