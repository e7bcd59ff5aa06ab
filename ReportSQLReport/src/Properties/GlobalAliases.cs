// Short names the part's files use for SharedDLL namespaces (e.g. fld_ControlClass.fld_ListClass.ClassAmarProduct,
// DatabaseContext.GetContaxt, AsanMessageBox.csAsanMessageBox) from files outside namespace SharedDLL.
global using fld_ControlClass = SharedDLL.fld_ControlClass;
global using fld_ListClass = SharedDLL.fld_ControlClass.fld_ListClass;
global using fld_Attribute = SharedDLL.fld_ControlClass.fld_Attribute;
global using fld_Produce = SharedDLL.fld_ControlClass.fld_Produce;
global using classes = SharedDLL.fld_ControlClass.classes;
global using DatabaseContext = SharedDLL.DatabaseContext;
global using AsanMessageBox = SharedDLL.AsanMessageBox;
global using GartevelMessageBox = SharedDLL.GartevelMessageBox;
global using IAsanView = SharedDLL.fld_Interfaces.IGartevelView;
global using onDemandClass = SharedDLL.fld_ControlClass.onDemandClass;
