/*
 * Holds one gadget entry as four settable properties: an input object, a row number, a title and
 * an object string.
 */
using System;
using SharedDLL;
using DataBase;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows
{
    public class csAllGadget
    {
        public object Input { get; set; }
        public int Row { get; set; }
        public string Title { get; set; }
        public string Object { get; set; }
    }
}
