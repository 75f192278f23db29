// Stand-in for WebMatrix.WebData, the sign-in library of ASP.NET Web Pages, which no registry serves here.
// It holds only what the site calls: whether the current request is signed in, and the signed-in user's name.
using System.Web;

namespace WebMatrix.WebData
{
    public static class WebSecurity
    {
        public static bool IsAuthenticated
        {
            get { return HttpContext.Current.Request.IsAuthenticated; }
        }

        public static string CurrentUserName
        {
            get { return HttpContext.Current.User.Identity.Name; }
        }
    }
}
