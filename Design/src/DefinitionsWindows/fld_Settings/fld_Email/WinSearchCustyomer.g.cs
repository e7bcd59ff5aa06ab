#pragma warning disable 1591

namespace Design.DefinitionsWindows.fld_Settings.fld_Email {
    
    
    /// <summary>
    /// WinSearchCustyomer
    /// </summary>
    public partial class WinSearchCustyomer : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        
        
        #line 32 "..\..\..\..\DefinitionsWindows\fld_Settings\fld_Email\WinSearchCustyomer.xaml"
        internal System.Windows.Controls.TextBox txtSearchCuName;
        
        #line default
        #line hidden
        
        
        #line 34 "..\..\..\..\DefinitionsWindows\fld_Settings\fld_Email\WinSearchCustyomer.xaml"
        internal System.Windows.Controls.Button btnSearchCu;
        
        #line default
        #line hidden
        
        
        #line 119 "..\..\..\..\DefinitionsWindows\fld_Settings\fld_Email\WinSearchCustyomer.xaml"
        internal System.Windows.Controls.Grid grdDataGrid;
        
        #line default
        #line hidden
        
        
        #line 141 "..\..\..\..\DefinitionsWindows\fld_Settings\fld_Email\WinSearchCustyomer.xaml"
        internal System.Windows.Controls.ListBox lsbColumns;
        
        #line default
        #line hidden
        
        
        #line 143 "..\..\..\..\DefinitionsWindows\fld_Settings\fld_Email\WinSearchCustyomer.xaml"
        internal System.Windows.Controls.DataGrid lsvCustomerSearchList;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/Design;component/definitionswindows/fld_settings/fld_email/winsearchcustyomer.x" +
                    "aml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\DefinitionsWindows\fld_Settings\fld_Email\WinSearchCustyomer.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            
            #line 31 "..\..\..\..\DefinitionsWindows\fld_Settings\fld_Email\WinSearchCustyomer.xaml"
            ((Design.DefinitionsWindows.fld_Settings.fld_Email.WinSearchCustyomer)(target)).PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.Window_PreviewKeyDown_1);
            
            #line default
            #line hidden
            return;
            case 2:
            this.txtSearchCuName = ((System.Windows.Controls.TextBox)(target));
            
            #line 32 "..\..\..\..\DefinitionsWindows\fld_Settings\fld_Email\WinSearchCustyomer.xaml"
            this.txtSearchCuName.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.txtSearchCuName_TextChanged);
            
            #line default
            #line hidden
            
            #line 32 "..\..\..\..\DefinitionsWindows\fld_Settings\fld_Email\WinSearchCustyomer.xaml"
            this.txtSearchCuName.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.txtSearchCuName_PreviewKeyDown);
            
            #line default
            #line hidden
            return;
            case 3:
            this.btnSearchCu = ((System.Windows.Controls.Button)(target));
            
            #line 35 "..\..\..\..\DefinitionsWindows\fld_Settings\fld_Email\WinSearchCustyomer.xaml"
            this.btnSearchCu.Click += new System.Windows.RoutedEventHandler(this.btnSearchCu_Click);
            
            #line default
            #line hidden
            return;
            case 4:
            this.grdDataGrid = ((System.Windows.Controls.Grid)(target));
            return;
            case 5:
            
            #line 127 "..\..\..\..\DefinitionsWindows\fld_Settings\fld_Email\WinSearchCustyomer.xaml"
            ((System.Windows.Controls.Expander)(target)).Collapsed += new System.Windows.RoutedEventHandler(this.Expander_Collapsed_1);
            
            #line default
            #line hidden
            return;
            case 6:
            this.lsbColumns = ((System.Windows.Controls.ListBox)(target));
            return;
            case 7:
            this.lsvCustomerSearchList = ((System.Windows.Controls.DataGrid)(target));
            
            #line 143 "..\..\..\..\DefinitionsWindows\fld_Settings\fld_Email\WinSearchCustyomer.xaml"
            this.lsvCustomerSearchList.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.lsvCustomerSearchList_SelectionChanged_1);
            
            #line default
            #line hidden
            
            #line 143 "..\..\..\..\DefinitionsWindows\fld_Settings\fld_Email\WinSearchCustyomer.xaml"
            this.lsvCustomerSearchList.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.lsvCustomerSearchList_MouseDoubleClick);
            
            #line default
            #line hidden
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
