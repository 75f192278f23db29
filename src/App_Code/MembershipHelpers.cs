/*
 * Renders the site's navigation entries and account greeting as an HTML fragment whose content
 * depends on who is signed in. AccountSummary returns a HelperResult wrapping a writer callback,
 * so the sign-in and role checks run when the result is rendered, not when the method is called.
 * The callback picks one of three fixed markups: administration links for users in the
 * Administration role, the public links plus a greeting for other signed-in users, and the public
 * links plus Login and Register for anonymous visitors. Every link target goes through Href, so
 * app-relative paths resolve against the application root.
 */
namespace ASP {
    using System;
    using System.IO;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using WebMatrix.Data;
    using WebMatrix.WebData;
    using System.Web.Profile;

    /// <summary>
    /// Derives from HelperPage to reach its static writing and Href helpers; the class keeps no
    /// state, and its one member is static.
    /// </summary>
    public class MembershipHelpers : System.Web.WebPages.HelperPage {
        /// <summary>
        /// Takes no input and reads the current user from WebSecurity and Roles, so the same call
        /// yields different markup per request; callers embed the returned HelperResult in a page,
        /// where it writes to that page's output.
        /// </summary>
        public static System.Web.WebPages.HelperResult AccountSummary() {
            // The lambda receives the TextWriter the result is rendered to, and each write call
            // appends in sequence, so statement order is the markup order.
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
                    // The outer test splits signed-in from anonymous requests; only the signed-in
                    // path consults roles, so anonymous visitors never trigger a role lookup.
                    if (WebMatrix.WebData.WebSecurity.IsAuthenticated) {
                        // This logout item sits inside an HTML comment, so the browser shows no
                        // link here; signed-in users get their working logout link from the
                        // paragraph written further down.
                        System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, "<!----" +
"<li><a href=Href(\"~/Logout.cshtml\")>Logout</a></li>-->\r\n");
                        // The role name is a fixed string compared exactly as written; a user in
                        // Administration gets the five admin links and the greeting instead of the
                        // public Home, About, Cart and Contact entries.
                        if (System.Web.Security.Roles.IsUserInRole(WebMatrix.WebData.WebSecurity.CurrentUserName, "Administration") == true) {
                            // Five admin entries follow in fixed order, Insert, Edit, Delete, Add
                            // Roles and Add User Role, each written as an opening literal, an href
                            // attribute and a closing literal.
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, "                    <li><a");
                            // The " href=" prefix and empty suffix write the resolved path with no
                            // quotes around it; the same pattern repeats for every link in this
                            // helper.
                            System.Web.WebPages.HelperPage.WriteAttributeTo(__razor_helper_writer, "href", System.Tuple.Create(" href=", 247), System.Tuple.Create("", 289), new System.Web.WebPages.AttributeValue[] {
                            System.Tuple.Create(System.Tuple.Create("", 253), System.Tuple.Create((object)(System.Web.WebPages.HelperPage.Href("~/Admin/Admin_Insert.cshtml"))
, 253), false)
});
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, ">Insert</a></" +
"li>\r\n");
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, "                    <li><a");
                            System.Web.WebPages.HelperPage.WriteAttributeTo(__razor_helper_writer, "href", System.Tuple.Create(" href=", 333), System.Tuple.Create("", 375), new System.Web.WebPages.AttributeValue[] {
                            System.Tuple.Create(System.Tuple.Create("", 339), System.Tuple.Create((object)(System.Web.WebPages.HelperPage.Href("~/Admin/Edit_Product.cshtml"))
, 339), false)
});
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, ">Edit</a></li>\r" +
"\n");
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, "                    <li><a");
                            System.Web.WebPages.HelperPage.WriteAttributeTo(__razor_helper_writer, "href", System.Tuple.Create(" href=", 417), System.Tuple.Create("", 461), new System.Web.WebPages.AttributeValue[] {
                            System.Tuple.Create(System.Tuple.Create("", 423), System.Tuple.Create((object)(System.Web.WebPages.HelperPage.Href("~/Admin/Delete_Product.cshtml"))
, 423), false)
});
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, ">Delete</a></" +
"li>\r\n");
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, "                    <li><a");
                            System.Web.WebPages.HelperPage.WriteAttributeTo(__razor_helper_writer, "href", System.Tuple.Create(" href=", 505), System.Tuple.Create("", 539), new System.Web.WebPages.AttributeValue[] {
                            System.Tuple.Create(System.Tuple.Create("", 511), System.Tuple.Create((object)(System.Web.WebPages.HelperPage.Href("~/Admin/Role.cshtml"))
, 511), false)
});
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, ">Add Roles</a><" +
"/li>\r\n");
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, "                    <li><a");
                            // Add User Role goes to UserRole.cshtml, a separate target from the
                            // Role.cshtml page linked just before it; the two paths differ only by
                            // the User prefix.
                            System.Web.WebPages.HelperPage.WriteAttributeTo(__razor_helper_writer, "href", System.Tuple.Create(" href=", 586), System.Tuple.Create("", 624), new System.Web.WebPages.AttributeValue[] {
                            System.Tuple.Create(System.Tuple.Create("", 592), System.Tuple.Create((object)(System.Web.WebPages.HelperPage.Href("~/Admin/UserRole.cshtml"))
, 592), false)
});
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, ">Add User Rol" +
"e</a></li>\r\n");
                            // The greeting paragraph follows the list items directly, with its
                            // class value written unquoted; the non-admin branch writes the same
                            // markup.
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, "            <p");
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, " class=log");
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, ">\r\n          " +
"           Welcome ");
                            // WriteTo HTML-encodes the user name before writing it, so a name
                            // containing markup characters appears as text.
                            System.Web.WebPages.HelperPage.WriteTo(__razor_helper_writer, WebMatrix.WebData.WebSecurity.CurrentUserName);
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, " |\r\n         " +
"           <a");
                            System.Web.WebPages.HelperPage.WriteAttributeTo(__razor_helper_writer, "href", System.Tuple.Create(" href=", 759), System.Tuple.Create("", 789), new System.Web.WebPages.AttributeValue[] {
                            System.Tuple.Create(System.Tuple.Create("", 765), System.Tuple.Create((object)(System.Web.WebPages.HelperPage.Href("~/Logout.cshtml"))
, 765), false)
});
                            // The closing literal again carries a commented-out logout anchor;
                            // only the anchor written by the preceding WriteAttributeTo is live,
                            // pointing at Logout.cshtml.
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, ">Logout</a>\r" +
"\n<!----<a href=\"Href(\"~/logout\")\">Logout</a>-->\r\n            </p>\r\n");
                        }
                        else {
                            // Signed-in users outside Administration get the four public links,
                            // with Home always marked selected whichever page is showing, then the
                            // same greeting and logout paragraph as admins.
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, "            <li");
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, " class=\"selecte" +
"d\"");
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, "><a");
                            System.Web.WebPages.HelperPage.WriteAttributeTo(__razor_helper_writer, "href", System.Tuple.Create(" href=", 945), System.Tuple.Create("", 976), new System.Web.WebPages.AttributeValue[] {
                            System.Tuple.Create(System.Tuple.Create("", 951), System.Tuple.Create((object)(System.Web.WebPages.HelperPage.Href("~/Default.cshtml"))
, 951), false)
});
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, ">Home</a></li>\n");
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, "            <li><a");
                            System.Web.WebPages.HelperPage.WriteAttributeTo(__razor_helper_writer, "href", System.Tuple.Create(" href=", 1009), System.Tuple.Create("", 1038), new System.Web.WebPages.AttributeValue[] {
                            System.Tuple.Create(System.Tuple.Create("", 1015), System.Tuple.Create((object)(System.Web.WebPages.HelperPage.Href("~/About.cshtml"))
, 1015), false)
});
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, ">About Us</a><" +
"/li>\r\n");
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, "            <li><a");
                            System.Web.WebPages.HelperPage.WriteAttributeTo(__razor_helper_writer, "href", System.Tuple.Create(" href=", 1076), System.Tuple.Create("", 1104), new System.Web.WebPages.AttributeValue[] {
                            System.Tuple.Create(System.Tuple.Create("", 1082), System.Tuple.Create((object)(System.Web.WebPages.HelperPage.Href("~/Cart.cshtml"))
, 1082), false)
});
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, ">Cart</a></li>" +
"\n");
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, "            <li><a");
                            System.Web.WebPages.HelperPage.WriteAttributeTo(__razor_helper_writer, "href", System.Tuple.Create(" href=", 1137), System.Tuple.Create("", 1173), new System.Web.WebPages.AttributeValue[] {
                            System.Tuple.Create(System.Tuple.Create("", 1143), System.Tuple.Create((object)(System.Web.WebPages.HelperPage.Href("~/Contact_Page.cshtml"))
, 1143), false)
});
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, ">Contact</a><" +
"/li>\r\n");
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, "            <p");
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, " class=log");
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, ">\r\n          " +
"           Welcome ");
                            // Same encoded user name as in the admin branch; changing the greeting
                            // means editing both copies, since the two branches share no code.
                            System.Web.WebPages.HelperPage.WriteTo(__razor_helper_writer, WebMatrix.WebData.WebSecurity.CurrentUserName);
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, " |\r\n         " +
"           <a");
                            // The logout target is identical to the admin branch's, resolved by
                            // Href to the application's Logout.cshtml.
                            System.Web.WebPages.HelperPage.WriteAttributeTo(__razor_helper_writer, "href", System.Tuple.Create(" href=", 1302), System.Tuple.Create("", 1332), new System.Web.WebPages.AttributeValue[] {
                            System.Tuple.Create(System.Tuple.Create("", 1308), System.Tuple.Create((object)(System.Web.WebPages.HelperPage.Href("~/Logout.cshtml"))
, 1308), false)
});
                            System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, ">Logout</a>\r" +
"\n<!----<a href=\"Href(\"~/logout\")\">Logout</a>-->\r\n            </p>\r\n");
                        }
                    }
                    else {
                        // Anonymous visitors get the four public links plus Login and Register and
                        // no greeting paragraph, since there is no user name to show.
                        System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, "            <li");
                        System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, " class=\"selected" +
"\"");
                        System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, "><a");
                        System.Web.WebPages.HelperPage.WriteAttributeTo(__razor_helper_writer, "href", System.Tuple.Create(" href=", 1475), System.Tuple.Create("", 1506), new System.Web.WebPages.AttributeValue[] {
                        System.Tuple.Create(System.Tuple.Create("", 1481), System.Tuple.Create((object)(System.Web.WebPages.HelperPage.Href("~/Default.cshtml"))
, 1481), false)
});
                        // Both non-admin branches write identical Home, About, Cart and Contact
                        // blocks, so a change to any public link has to be made in each branch.
                        System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, ">Home</a></li>\n");
                        System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, "            <li><a");
                        System.Web.WebPages.HelperPage.WriteAttributeTo(__razor_helper_writer, "href", System.Tuple.Create(" href=", 1539), System.Tuple.Create("", 1568), new System.Web.WebPages.AttributeValue[] {
                        System.Tuple.Create(System.Tuple.Create("", 1545), System.Tuple.Create((object)(System.Web.WebPages.HelperPage.Href("~/About.cshtml"))
, 1545), false)
});
                        System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, ">About Us</a><" +
"/li>\r\n");
                        System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, "            <li><a");
                        System.Web.WebPages.HelperPage.WriteAttributeTo(__razor_helper_writer, "href", System.Tuple.Create(" href=", 1606), System.Tuple.Create("", 1634), new System.Web.WebPages.AttributeValue[] {
                        System.Tuple.Create(System.Tuple.Create("", 1612), System.Tuple.Create((object)(System.Web.WebPages.HelperPage.Href("~/Cart.cshtml"))
, 1612), false)
});
                        System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, ">Cart</a></li>" +
"\n");
                        System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, "            <li><a");
                        System.Web.WebPages.HelperPage.WriteAttributeTo(__razor_helper_writer, "href", System.Tuple.Create(" href=", 1667), System.Tuple.Create("", 1703), new System.Web.WebPages.AttributeValue[] {
                        System.Tuple.Create(System.Tuple.Create("", 1673), System.Tuple.Create((object)(System.Web.WebPages.HelperPage.Href("~/Contact_Page.cshtml"))
, 1673), false)
});
                        System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, ">Contact</a></li>   \r" +
"\n");
                        System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, "            <li><a");
                        // The link labelled Login points at My_Account.cshtml, so moving the
                        // sign-in page means updating this target.
                        System.Web.WebPages.HelperPage.WriteAttributeTo(__razor_helper_writer, "href", System.Tuple.Create(" href=", 1743), System.Tuple.Create("", 1777), new System.Web.WebPages.AttributeValue[] {
                        System.Tuple.Create(System.Tuple.Create("", 1749), System.Tuple.Create((object)(System.Web.WebPages.HelperPage.Href("~/My_Account.cshtml"))
, 1749), false)
});
                        System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, ">Login</a></li>" +
"\n");
                        System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, "            <li><a");
                        // Register leads to Sign_Up.cshtml and is the last entry written; the
                        // helper writes bare li elements with no enclosing list, so callers must
                        // supply the surrounding ul.
                        System.Web.WebPages.HelperPage.WriteAttributeTo(__razor_helper_writer, "href", System.Tuple.Create(" href=", 1811), System.Tuple.Create("", 1842), new System.Web.WebPages.AttributeValue[] {
                        System.Tuple.Create(System.Tuple.Create("", 1817), System.Tuple.Create((object)(System.Web.WebPages.HelperPage.Href("~/Sign_Up.cshtml"))
, 1817), false)
});
                        System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, ">Register</a></" +
"li>\r\n");
                    }
            });
        }
    }
}
