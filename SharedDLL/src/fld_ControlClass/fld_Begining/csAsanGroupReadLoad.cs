/*
 * Groups nested record types for a three-level person tree and a flat product list, each with a
 * checkbox flag. Person_Level_0 holds a list of Person_Level_1, which holds a list of
 * Person_Level_2. Person_Level_2 has no child list, so the tree stops at three levels. The person
 * and product types are marked Serializable so they can be written with .NET binary serialization.
 */
using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fld_Begining
{
    public class csAsanGroupReadLoad
    {


        [Serializable()]
        public class Person_Level_0
        {

            public bool ExpanderOpen { get; set; }
            public Int64 Code { get; set; }
            public Int64 Parent { get; set; }
            public String FullName { set; get; }
            public string Mobile { get; set; }
            public bool ischecked { get; set; }
            public string Address { get; set; }
            public double? Amount { get; set; }
            public int CustomerID { get; set; }
            public bool selectrow1 { get; set; }
            /// <summary>
            /// Left null until assigned, so code walking the tree must check it before iterating;
            /// the same holds for Person_Level_1.subGroup.
            /// </summary>
            public List<Person_Level_1> subGroup { set; get; }

        }


        [Serializable()]
        public class Person_Level_1
        {
            public bool ExpanderOpen { get; set; }
            public Int64 Code { get; set; }
            public string FullName { get; set; }
            public Int64 Parent { get; set; }
            public string Mobile { get; set; }
            public string Address { get; set; }
            public double? Amount { get; set; }
            public int CustomerID { get; set; }
            public bool ischecked { get; set; }
            public List<Person_Level_2> subGroup { set; get; }
        }
        [Serializable()]
        public class Person_Level_2
        {
            public bool ExpanderOpen { get; set; }
            public Int64 Code { get; set; }
            public String FullName { get; set; }
            public Int64 Parent { get; set; }
            public bool ischecked { get; set; }
        }

        [Serializable()]
        public class Product_Level_0
        {

            public Int64 Code { get; set; }
            public Int64 Parent { get; set; }
            public String ProductName { set; get; }
            public bool ischecked { get; set; }
            public double? Amount { get; set; }
            public int ProductID { get; set; }
            public bool selectrow1 { get; set; }


        }

        /// <summary>
        /// Unlike the other nested types, this one is not marked Serializable. It only wraps the
        /// string id given to its constructor.
        /// </summary>
        public class IdPErs
        {
            public string id { get; set; }
            public IdPErs(string _id)
            {
                id = _id;
            }

        }


    }


}
