/*
 * Defines the data shapes for product attributes: attribute definitions, their allowed values, an
 * editable per-product attribute row, and a pivoted row that spreads attribute values across fixed
 * columns per product. The classes are plain property holders with no behaviour.
 * csProductAttribute holds WPF ComboBoxItem and Visibility values directly, so a view can bind to
 * it as it stands.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using Microsoft.Win32;
using System.IO.Ports;
using System.Runtime.Serialization.Formatters.Binary;


using System.Transactions;
using System.Data.SqlClient;
using System.Security;
using System.Security.Cryptography;
using System.Data.Linq.Mapping;
using System.Dynamic;
using AccountingDataContext;


namespace SharedDLL.fld_ControlClass.fld_Attribute
{
    public class csAttribute
    {
        public int id { get; set; }

        public string Title { get; set; }

        public int Type { get; set; }
       
        public string TypeDesc { get; set; }

        public decimal Number { get; set; }
    
    }
    /// <summary>
    /// One product per row with its attribute values laid out as text in Col1 to Col20. There are
    /// exactly twenty slots, so a pivot with more attribute columns has no property to land in.
    /// </summary>
    public class csAttributePivoted
    {
        public int RowNum { get; set; }

        public string ProductName { get; set; }

        public string ProductLatinName { get; set; }

        public int ProductID { get; set; }

        public decimal Count { get; set; }
     
        public string CustomerName { get; set; }

         public string Col1 { get; set; }

         public string Col2 { get; set; }


         public string Col3 { get; set; }

         public string Col4 { get; set; }


         public string Col5 { get; set; }

         public string Col6 { get; set; }

         public string Col7 { get; set; }


         public string Col8 { get; set; }

         public string Col9 { get; set; }

         public string Col10 { get; set; }


         public string Col11 { get; set; }

         public string Col12 { get; set; }

         public string Col13 { get; set; }

         public string Col14 { get; set; }

         public string Col15 { get; set; }

         public string Col16 { get; set; }

         public string Col17 { get; set; }

         public string Col18 { get; set; }

         public string Col19 { get; set; }

         public string Col20 { get; set; }

         public Int64 ProductCode { get; set; }
    }

    public class csAttributeValue
    {
        public int id { get; set; }

        public string Title { get; set; }

        public int AttrID { get; set; }
    }

    /// <summary>
    /// Carries a bool, a decimal and a selected ComboBoxItem side by side, plus two Visibility
    /// values, so one row type can back different kinds of input control. idProductAttribute,
    /// AttributeValue_ID and Attribute_OrderID are nullable, while ProductAttribute_ID and
    /// Product_ID default to zero when unset.
    /// </summary>
    public class csProductAttribute
    {
        public int row { get; set; }

        public int idAtt { get; set; }

        public int? idProductAttribute { get; set; }
       
         public string Title { get; set; }
        
         public int AttType { get; set; }
       
        /// <summary>
        /// Not initialised here, so it stays null until a caller assigns a list.
        /// </summary>
        public System.Collections.Generic.List<ComboBoxItem> lstValue { get; set; }
        
        public bool boolvalue { get; set; }

        /// <summary>
        /// Despite its name, this is a decimal, so fractional values are kept.
        /// </summary>
        public decimal intValue { get; set; }

        public ComboBoxItem SelectValue { get; set; }
        
        public int? AttributeValue_ID { get; set; }

        public int? Attribute_OrderID { get; set; }

        public Visibility visibleCombo { get; set; }

        public Visibility visibleCheck { get; set; }

        public int ProductAttribute_ID { get; set; }

        public int Product_ID { get; set; }
    }
}
