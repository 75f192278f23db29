<%@ Application Language="C#" %>
<%@ Import Namespace="System.IO" %>
<%@ Import Namespace="WebMatrix.Data" %>
<script runat="server">
    // Mono's role manager keeps roles in App_Data/aspnetdb.sqlite and never creates its tables.
    void Application_Start(object sender, EventArgs e)
    {
        Directory.CreateDirectory(Server.MapPath("~/App_Data"));
        using (var db = Database.Open("LocalSqliteServer")) {
            db.Execute("CREATE TABLE IF NOT EXISTS Roles (Rolename TEXT, ApplicationName TEXT)");
            db.Execute("CREATE TABLE IF NOT EXISTS UsersInRoles (Username TEXT, Rolename TEXT, ApplicationName TEXT)");
        }
    }
</script>
