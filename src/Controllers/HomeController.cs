/*
 * Serves MVC pages and Telerik grid Ajax actions from one Entity Framework context held by the
 * controller instance. Index passes customers as the model and orders through ViewBag, the grid
 * actions wrap the sets in GridModel, and Dispose releases the context.
 */
using System;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using TwoGridsDemo.Models;
using Telerik.Web.Mvc;

namespace TwoGridsDemo.Controllers
{
    public class HomeController : Controller
    {

        NORTHWNDEntities dbContext = new NORTHWNDEntities();

        public ActionResult Index()
        {
            ViewBag.Orders = dbContext.Orders;

            return View(dbContext.Customers);
        }

        public ActionResult About()
        {
            return View();
        }


        [GridAction]
        public ActionResult _UpdateCustomer(Customer updated)
        {
            Customer toUpdate = dbContext.Customers.FirstOrDefault(c => c.CustomerID == updated.CustomerID);
            // Copies posted values onto the tracked entity so SaveChanges writes them; the bound
            // parameter itself is never attached or saved.
            TryUpdateModel(toUpdate);

            Order order = dbContext.Orders.FirstOrDefault();
            if (order != null)
                order.OrderDate = DateTime.Now;


            dbContext.SaveChanges();

            return View(new GridModel(dbContext.Customers));
        }


        [GridAction]
        public ActionResult _SelectOrders()
        {
            return View(new GridModel(dbContext.Orders));
        }

        protected override void Dispose(bool disposing)
        {
            dbContext.Dispose();
            base.Dispose(disposing);
        }

    }
}
