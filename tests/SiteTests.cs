/*
 * Drives the hosted site through one Site started for the whole class. One test checks which menu
 * links the home page shows to anonymous visitors, to signed-in members and to members of the
 * Administration role. The other test posts forms to the cart page, chaining one cookie from
 * request to request.
 */
using Xunit;

namespace Tests
{
    public class SiteTests
    {
        /// <summary>
        /// Static, so the temporary copy and the host are made once and shared by both tests, along
        /// with any roles added.
        /// </summary>
        static readonly Site site = Site.Start();

        static string Get(string page, string cookie)
        {
            // Get discards the cookie the site returns, so each call starts only from the cookie
            // given.
            return site.Send(page, null, ref cookie);
        }

        [Fact]
        public void TheMenuShowsEachVisitorTheirOwnLinks()
        {
            var anonymous = Get("Default.cshtml", null);
            foreach (var link in new[] { ">Home<", ">About Us<", ">Cart<", ">Contact<", ">Login<", ">Register<" })
                Assert.Contains(link, anonymous);
            Assert.DoesNotContain("Welcome", anonymous);
            Assert.DoesNotContain("Logout", anonymous);

            var member = Get("Default.cshtml", site.SignIn("ann"));
            foreach (var link in new[] { "Welcome ann |", ">Logout<", ">Home<", ">About Us<", ">Cart<", ">Contact<" })
                Assert.Contains(link, member);
            foreach (var link in new[] { ">Login<", ">Register<", ">Insert<" })
                Assert.DoesNotContain(link, member);

            // Bob gets the role before his request. Ann never does, which is why Insert must stay
            // hidden from her.
            site.AddToRole("bob", "Administration");
            var administrator = Get("Default.cshtml", site.SignIn("bob"));
            foreach (var link in new[] { ">Insert<", ">Edit<", ">Delete<", ">Add Roles<", ">Add User Role<", "Welcome bob |", ">Logout<" })
                Assert.Contains(link, administrator);
            foreach (var link in new[] { ">Login<", ">Register<" })
                Assert.DoesNotContain(link, administrator);
        }

        [Fact]
        public void TheCartAddsRemovesByPositionAndClears()
        {
            string cookie = null;
            site.Send("Cart.cshtml", "productID=1&itempic=lamp.png&name=Lamp&price=20&quantity=1", ref cookie);
            var page = site.Send("Cart.cshtml", "productID=2&itempic=desk.png&name=Desk&price=90&quantity=2", ref cookie);
            // Items appear in the order they were posted, each with its picture, name, price and
            // quantity.
            Assert.Matches("(?s)src=\"lamp.png\".*Lamp 20 1.*src=\"desk.png\".*Desk 90 2", page);

            // remove=0 takes out the first item, Lamp, and leaves Desk.
            page = site.Send("Cart.cshtml", "remove=0", ref cookie);
            Assert.DoesNotContain("Lamp", page);
            Assert.Contains("Desk 90 2", page);

            page = site.Send("Cart.cshtml", "clear=clear", ref cookie);
            Assert.DoesNotContain("Desk", page);
        }
    }
}
