/*
 * Drives the running web program over HTTP. Post sends form-encoded ajax POSTs to Home actions and
 * parses the JSON grid model (Data rows and Total), while Index and About are fetched as plain
 * pages. All tests read and write the same database file. The no-orders test empties Orders
 * through the sqlite3 tool and restores it in a finally block.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using Xunit;

namespace TwoGridsDemo.Tests
{
    // Talks to the program that ./test starts.
    public class ProgramTests
    {
        static readonly HttpClient Client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8080/Home/") };

        static JsonElement Post(string action, string form = "")
        {
            var request = new HttpRequestMessage(HttpMethod.Post, action) { Content = new StringContent(form, Encoding.UTF8, "application/x-www-form-urlencoded") };
            // This header makes Request.IsAjaxRequest true, so GridAction replaces the view with
            // JSON; without it the reply is HTML and JsonDocument.Parse throws.
            request.Headers.Add("X-Requested-With", "XMLHttpRequest");
            // EnsureSuccessStatusCode throws on a non-2xx status, so a failing action fails the
            // test instead of yielding an empty parse.
            return JsonDocument.Parse(Client.Send(request).EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result).RootElement;
        }

        [Fact]
        public void SelectOrdersAnswersTheOrdersWithTheirTotal()
        {
            var orders = Post("_SelectOrders");
            Assert.Equal(3, orders.GetProperty("Total").GetInt32());
            Assert.Equal(10250, orders.GetProperty("Data")[2].GetProperty("OrderID").GetInt32());
        }

        [Fact]
        public void UpdateCustomerSavesThePostedFieldsAndStampsTheFirstOrder()
        {
            Assert.Equal("Bonn", Post("_UpdateCustomer", "CustomerID=ALFKI&CompanyName=Alfreds&City=Bonn").GetProperty("Data")[0].GetProperty("City").GetString());
            // Posting only the key reads back the stored row, so this shows what the first post
            // saved, including ContactName, which neither post sent.
            var stored = Post("_UpdateCustomer", "CustomerID=ALFKI").GetProperty("Data")[0];
            Assert.Equal("Alfreds Bonn Maria Anders", stored.GetProperty("CompanyName") + " " + stored.GetProperty("City") + " " + stored.GetProperty("ContactName"));
            string date = Post("_SelectOrders").GetProperty("Data")[0].GetProperty("OrderDate").GetString();
            // The date arrives as "/Date(ms)/"; skipping 6 leading and 2 trailing characters turns
            // "/Date(1700000000000)/" into "1700000000000".
            var stamped = DateTimeOffset.FromUnixTimeMilliseconds(long.Parse(date.Substring(6, date.Length - 8)));
            Assert.InRange(stamped, DateTimeOffset.UtcNow.AddMinutes(-5), DateTimeOffset.UtcNow);
        }

        [Fact]
        public void UpdateCustomerKeepsTheCompanyNameWhenItIsEmpty()
        {
            Post("_UpdateCustomer", "CustomerID=ANATR&CompanyName=&City=Paris");
            // Index 1 is the ANATR row in the customer grid's order.
            var stored = Post("_UpdateCustomer", "CustomerID=ANATR").GetProperty("Data")[1];
            Assert.Equal("Ana Trujillo Emparedados y helados Paris", stored.GetProperty("CompanyName") + " " + stored.GetProperty("City"));
        }

        [Fact]
        public void UpdateCustomerSavesWhenThereAreNoOrders()
        {
            // Orders is copied to Kept before being emptied, and the finally block restores it
            // even when the assertion fails.
            Sql("CREATE TABLE Kept AS SELECT * FROM Orders; DELETE FROM Orders");
            try { Assert.Equal("Lima", Post("_UpdateCustomer", "CustomerID=ANTON&City=Lima").GetProperty("Data")[2].GetProperty("City").GetString()); }
            finally { Sql("INSERT INTO Orders SELECT * FROM Kept; DROP TABLE Kept"); }
        }

        static void Sql(string sql)
        {
            // The database path is relative to the test's working directory; WaitForExit keeps the
            // SQL finished before the next request.
            System.Diagnostics.Process.Start("sqlite3", new[] { "../../../../src/App_Data/NORTHWND.db", sql }).WaitForExit();
        }

        [Fact]
        public void IndexShowsBothGridsAndWiresUpdateToTheGridActions()
        {
            string page = Client.GetStringAsync("Index").Result;
            Assert.Contains("value=\"Alfreds", page);
            Assert.Contains("<td>10249</td>", page);
            Assert.Contains("post(\"/Home/_UpdateCustomer\"", page);
            Assert.Contains("post(\"/Home/_SelectOrders\"", page);
        }

        [Fact]
        public void AboutTellsWhatTheProgramIs()
        {
            Assert.Contains("Two grids over the Northwind database", Client.GetStringAsync("About").Result);
        }
    }
}
