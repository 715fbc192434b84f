/*
 * Reads the admin flag and the list of permitted ACL ids from appSettings.
 */
using System;
using System.Configuration;
using System.Linq;

namespace LORVETRO.GenericBL
{
    public static class GenericConfigManager
    {
        public static bool IsAdminUser
        {
            get { return Convert.ToBoolean(ConfigurationManager.AppSettings["IS_ADMIN_USER"]); }
        }
    }

    public static class ACLManager
    {
        public static bool IsACLAllowed(int aclId)
        {
            string granted = ConfigurationManager.AppSettings["ALLOWED_ACL_IDS"] ?? "";
            // Ids are compared as trimmed text, so "3, 29" grants 29 but "3,290" does not. A
            // missing setting grants nothing.
            return granted.Split(',').Select(s => s.Trim()).Contains(aclId.ToString());
        }
    }
}
