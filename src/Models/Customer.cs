/*
 * Defines the Customer entity mapped to NORTHWNDModel.Customer, keyed by CustomerID. Each setter
 * brackets its write with ReportPropertyChanging and ReportPropertyChanged, so an attached
 * ObjectContext records the change. Each setter also passes the value through
 * StructuralObject.SetValidValue with a flag saying whether null is allowed. CreateCustomer builds
 * an instance with the two non-nullable strings set and the rest left null. DataContract with
 * IsReference keeps object identity when instances are serialized.
 */
namespace TwoGridsDemo.Models
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Serializable and DataContract allow the entity to be serialized, while
    /// EdmEntityTypeAttribute ties the class to the Customer type in the NORTHWNDModel conceptual
    /// model.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="NORTHWNDModel", Name="Customer")]
    public class Customer : EntityObject
    {
        /// <summary>
        /// Fills only the two IsNullable=false columns and attaches nothing; the caller must add
        /// the result to a context, for example through AddToCustomers, before SaveChanges inserts
        /// it.
        /// </summary>
        public static Customer CreateCustomer(string customerID, string companyName)
        {
            Customer customer = new Customer();
            customer.CustomerID = customerID;
            customer.CompanyName = companyName;
            return customer;
        }

        private string _CustomerID;
        /// <summary>
        /// Marked as the entity key, so the context identifies the row by this value;
        /// HomeController looks customers up by matching it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string CustomerID
        {
            get
            {
                return this._CustomerID;
            }
            set
            {
                // This is the only setter that skips unchanged values, so assigning the same ID
                // raises no change notifications.
                if (this._CustomerID != value)
                {
                    this.ReportPropertyChanging("CustomerID");
                    // With isNullable false, SetValidValue throws on null, enforcing the
                    // non-nullable key.
                    this._CustomerID = StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("CustomerID");
                }
            }
        }

        private string _CompanyName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string CompanyName
        {
            get
            {
                return this._CompanyName;
            }
            set
            {
                // No equality check here: every assignment reports a change, so an attached entity
                // records CompanyName as modified even when the value is the same.
                this.ReportPropertyChanging("CompanyName");
                // Null is rejected here, matching IsNullable=false on the attribute above.
                this._CompanyName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CompanyName");
            }
        }

        private string _ContactName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ContactName
        {
            get
            {
                return this._ContactName;
            }
            set
            {
                this.ReportPropertyChanging("ContactName");
                // True lets null through, since ContactName is an optional column; the setters
                // below follow the same pattern.
                this._ContactName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ContactName");
            }
        }

        private string _ContactTitle;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ContactTitle
        {
            get
            {
                return this._ContactTitle;
            }
            set
            {
                this.ReportPropertyChanging("ContactTitle");
                // Nullable like the other contact fields, so clearing the title to null is
                // accepted.
                this._ContactTitle = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ContactTitle");
            }
        }

        private string _Address;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Address
        {
            get
            {
                return this._Address;
            }
            set
            {
                this.ReportPropertyChanging("Address");
                this._Address = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Address");
            }
        }

        private string _City;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string City
        {
            get
            {
                return this._City;
            }
            set
            {
                this.ReportPropertyChanging("City");
                this._City = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("City");
            }
        }

        private string _Region;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Region
        {
            get
            {
                return this._Region;
            }
            set
            {
                this.ReportPropertyChanging("Region");
                // Region is nullable, so null passes SetValidValue; like the others, the change is
                // reported whether or not the value differs.
                this._Region = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Region");
            }
        }

        private string _PostalCode;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PostalCode
        {
            get
            {
                return this._PostalCode;
            }
            set
            {
                this.ReportPropertyChanging("PostalCode");
                this._PostalCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PostalCode");
            }
        }

        /// <summary>
        /// Country follows the same nullable, always-reported pattern as the address fields above
        /// it.
        /// </summary>
        private string _Country;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Country
        {
            get
            {
                return this._Country;
            }
            set
            {
                this.ReportPropertyChanging("Country");
                this._Country = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Country");
            }
        }

        private string _Phone;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Phone
        {
            get
            {
                return this._Phone;
            }
            set
            {
                this.ReportPropertyChanging("Phone");
                this._Phone = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Phone");
            }
        }

        /// <summary>
        /// Fax is the last optional column and, like Phone, accepts null.
        /// </summary>
        private string _Fax;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Fax
        {
            get
            {
                return this._Fax;
            }
            set
            {
                this.ReportPropertyChanging("Fax");
                this._Fax = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Fax");
            }
        }
    }
}
