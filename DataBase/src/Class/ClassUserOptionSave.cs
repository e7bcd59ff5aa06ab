/*
 * Holds a saved user option record and its list of detail items, in two plain data classes. Each
 * class can be filled through its full constructor, or through the parameterless one and then the
 * setters. The nullable UserOptionDetail_* and UserID properties sit beside lstDetailUserOption as
 * flat values, and neither constructor fills them.
 */
using System;
using System.Collections.Generic;

namespace DataBase.Class
{
    public class ClassUserOptionSave
    {
        /// <summary>
        /// _CodeDocManually is stored in CodeItemManually. The detail list is kept as the same
        /// reference the caller passed, so later changes to that list show through here.
        /// </summary>
        public ClassUserOptionSave(int _row, int _id, int _CodeDocManually, string _Desctiption, DateTime _Dateset, List<CalassUsserOprionDetail> _lstDetailUserOption, bool _StateAll, int _ComboSelectedIndex)
        {
            row = _row;
            id = _id;
            CodeItemManually = _CodeDocManually;
            Desctiption = _Desctiption;
            Dateset = _Dateset;
            lstDetailUserOption = _lstDetailUserOption;
            StateAll = _StateAll;
            ComboSelectedIndex = _ComboSelectedIndex;
        }


        public ClassUserOptionSave()
        { 
        }
        public int row { get; set; }
        public int id { get; set; }
        public int CodeItemManually { get; set; }
        public string Desctiption { get; set; }
        public DateTime Dateset { get; set; }
        public bool StateAll { get; set; }
        public int ComboSelectedIndex { get; set; }
        public int? UserOptionDetail_IntValue { get; set; }
        public int? UserOptionDetail_ParantCode { get; set; }
        public bool? UserOptionDetail_State{ get; set; }
        public int? UserOptionDetail_UserOption_Id { get; set; }
        public int? UserID { get; set; }
        public List<CalassUsserOprionDetail> lstDetailUserOption {set; get; }

      
    }
    /// <summary>
    /// The parameterless constructor leaves id, CodeItemManual and ParentCode at 0, StateItem and
    /// CheckBoxVisible false, and Desctiption null.
    /// </summary>
    public class CalassUsserOprionDetail
    {
        public int id { get; set; }
        public int CodeItemManual { get; set; }
        public int ParentCode { get; set; }
        public string Desctiption { get; set; }
        public bool StateItem { get; set; }
        public bool CheckBoxVisible{ get; set; }

        public CalassUsserOprionDetail(int _id, int _CodeItemManual,int _ParentCode, string _Desctiption,bool _StateItem,bool _CheckBoxVisible)
        {
            id = _id;
            CodeItemManual = _CodeItemManual;
            ParentCode = _ParentCode;
            Desctiption = _Desctiption;
            StateItem = _StateItem;
            CheckBoxVisible = _CheckBoxVisible;
        }
          
        public CalassUsserOprionDetail()
        { 
            
        }

    }
}
