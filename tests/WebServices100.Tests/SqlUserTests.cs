/*
 * Exercises the SQL pass-through service and the user service against a host seeded with two
 * users, each holding a password for one application type. The SQL test builds its own table
 * through ExecuteQuery and reads it back with GetData, so statements from separate calls work on
 * one store. The user tests connect, check and change passwords. xUnit gives every test in the
 * class the same host, so the password change is made on the second user while the other test
 * checks the first, keeping the two tests apart.
 */
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using WebServices100.Model.DataContract;
using WebServices100.Proxy;
using Xunit;

namespace WebServices100.Tests
{
    public class SqlUserHost : TestHost
    {
        public SqlUserHost() : base("""
            {
              "UtilisateurSage": [
                { "Nom": "Marie", "TypeApplication": 0, "MotDePasse": "m1" },
                { "Nom": "Paul", "TypeApplication": 1, "MotDePasse": "p1" }
              ]
            }
            """, null, "SqlService", "UserService")
        {
        }
    }

    public class SqlUserTests : IClassFixture<SqlUserHost>
    {
        private readonly SqlUserHost host;

        public SqlUserTests(SqlUserHost host)
        {
            this.host = host;
        }

        /// <summary>
        /// Builds a one-item list holding an input parameter with the given name, DbType and value.
        /// </summary>
        private static List<WebSqlParameter> Parameter(string name, DbType type, object value)
        {
            return new List<WebSqlParameter> { new WebSqlParameter { ParameterName = name, SqlDbType = type, Direction = ParameterDirection.Input, Value = value } };
        }

        [Fact]
        public void Sql_QueryWithParameter_AndUpdateSeenByTheNextQuery()
        {
            var sql = new SqlService(host.Address);
            // The test creates and fills its own table before querying it; no other test in the
            // class touches it.
            sql.ExecuteQuery("CREATE TABLE F_ARTICLE (AR_Ref TEXT, AR_Design TEXT, FA_CodeFamille TEXT)");
            sql.ExecuteQuery("INSERT INTO F_ARTICLE VALUES ('A1', 'Vis', 'QUINC'), ('A2', 'Clou', 'QUINC'), ('B1', 'Bois', 'BOIS')");

            // The third argument names the "{schema}" token used in the query text. The parameter
            // keeps the two QUINC rows, A1 and A2, ordered by reference, so row 0 is Vis.
            DataTable rows = sql.GetData("SELECT AR_Ref, AR_Design FROM {schema}.F_ARTICLE WHERE FA_CodeFamille = @famille ORDER BY AR_Ref", Parameter("@famille", DbType.String, "QUINC"), "{schema}");

            Assert.Equal(2, rows.Rows.Count);
            Assert.Equal("Vis", rows.Rows[0]["AR_Design"]);

            // The parameterized update goes through ExecuteQuery, and the next GetData, with no
            // parameters or token, sees the new value.
            sql.ExecuteQuery("UPDATE F_ARTICLE SET AR_Design = @design WHERE AR_Ref = 'A2'", Parameter("@design", DbType.String, "Pointe"));

            Assert.Equal("Pointe", sql.GetData("SELECT AR_Design FROM F_ARTICLE WHERE AR_Ref = 'A2'").Rows[0][0]);
        }

        [Fact]
        public void Sql_EmptyQueryIsRefused()
        {
            // Blank and null query text both give the same missing-parameter fault.
            Assert.Equal("Le paramètre \"query\" est obligatoire", Assert.Throws<FaultException>(() => new SqlService(host.Address).GetData(" ")).Message);
            Assert.Equal("Le paramètre \"query\" est obligatoire", Assert.Throws<FaultException>(() => new SqlService(host.Address).ExecuteQuery(null)).Message);
        }

        [Fact]
        public void User_ConnectedWithTheRightPassword_RefusedWithAWrongOne_ThenPasswordChanged()
        {
            var users = new UserService(host.Address);

            // The lowercase name still connects the first user, so the name match ignores case.
            // That user's password is valid only under the application type seeded as 0, checked
            // here as Gecomaes, not under Maestria.
            Assert.Equal("Marie", users.ConnectUser(TypeApplicationSage.Gecomaes, "marie", "m1").Nom);
            Assert.False(users.CheckUserPassword(TypeApplicationSage.Gecomaes, "Marie", "wrong"));
            Assert.False(users.CheckUserPassword(TypeApplicationSage.Maestria, "Marie", "m1"));

            // After the change the old password fails and the new one succeeds.
            users.ChangeUserPassword(TypeApplicationSage.Maestria, "Paul", "p1", "p2");

            Assert.False(users.CheckUserPassword(TypeApplicationSage.Maestria, "Paul", "p1"));
            Assert.True(users.CheckUserPassword(TypeApplicationSage.Maestria, "Paul", "p2"));
        }

        [Fact]
        public void User_EmptyNameIsRefused_AndAWrongOldPasswordChangesNothing()
        {
            var users = new UserService(host.Address);

            Assert.Equal("Le paramètre \"user\" est obligatoire", Assert.Throws<FaultException>(() => users.CheckUserPassword(TypeApplicationSage.Gecomaes, "", "m1")).Message);
            // A wrong old password faults, and the next line shows the stored password unchanged.
            Assert.Throws<FaultException>(() => users.ChangeUserPassword(TypeApplicationSage.Gecomaes, "Marie", "bad", "x"));
            Assert.True(users.CheckUserPassword(TypeApplicationSage.Gecomaes, "Marie", "m1"));
        }
    }
}
