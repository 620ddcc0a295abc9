/*
 * Defines the Entity Framework entity for a Northwind order, keyed by the non-nullable OrderID,
 * with a nullable OrderDate. Each setter brackets its write with ReportPropertyChanging and
 * ReportPropertyChanged, so EntityObject change tracking records the new value.
 */
namespace TwoGridsDemo.Models
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="NORTHWNDModel", Name="Order")]
    public class Order : EntityObject
    {
        private int _OrderID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int OrderID
        {
            get
            {
                return this._OrderID;
            }
            set
            {
                // An equal key is ignored, so setting the same OrderID raises no change
                // notifications.
                if (this._OrderID != value)
                {
                    this.ReportPropertyChanging("OrderID");
                    this._OrderID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("OrderID");
                }
            }
        }

        private Nullable<DateTime> _OrderDate;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> OrderDate
        {
            get
            {
                return this._OrderDate;
            }
            set
            {
                // Unlike OrderID, there is no equality check, so assigning the same date still
                // reports a change.
                this.ReportPropertyChanging("OrderDate");
                this._OrderDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OrderDate");
            }
        }
    }
}
