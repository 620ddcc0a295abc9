/*
 * Declares the ObjectContext for the NORTHWNDEntities container. It exposes Customers and Orders
 * sets that are created on first access and then reused. AddTo helpers queue new entities under
 * the matching entity set name.
 */
namespace TwoGridsDemo.Models
{
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.EntityClient;
    
    public class NORTHWNDEntities : ObjectContext
    {
        private ObjectSet<Customer> _Customers;
        private ObjectSet<Order> _Orders;
    
        /// <summary>
        /// Reads the connection string named NORTHWNDEntities from configuration; all three
        /// constructors turn on lazy loading.
        /// </summary>
        public NORTHWNDEntities()
            : base("name=NORTHWNDEntities", "NORTHWNDEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        public NORTHWNDEntities(string connectionString)
            : base(connectionString, "NORTHWNDEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        public NORTHWNDEntities(EntityConnection connection)
            : base(connection, "NORTHWNDEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public ObjectSet<Customer> Customers
        {
            get
            {
                // Creates the ObjectSet once per context and reuses it; the name passed must match
                // the entity set name in the model.
                if ((this._Customers == null))
                {
                    this._Customers = base.CreateObjectSet<Customer>("Customers");
                }
                return this._Customers;
            }
        }
    
        public ObjectSet<Order> Orders
        {
            get
            {
                if ((this._Orders == null))
                {
                    this._Orders = base.CreateObjectSet<Order>("Orders");
                }
                return this._Orders;
            }
        }

        public void AddToCustomers(Customer customer)
        {
            // Puts the entity in the Added state, and the row is inserted on the next SaveChanges.
            base.AddObject("Customers", customer);
        }

        public void AddToOrders(Order order)
        {
            base.AddObject("Orders", order);
        }
    }
}
