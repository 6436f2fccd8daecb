/*
 * Reads the user id from session; Convert.ToInt32 gives 0 when UserId is unset.
 */
using System;
using System.Web;

namespace AlravanMVP.General
{
    public static class CurrentUser
    {
        public static int UserId
        {
            get { return Convert.ToInt32(HttpContext.Current.Session["UserId"]); }
        }
    }
}
