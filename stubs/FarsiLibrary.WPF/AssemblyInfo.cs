// Stand-in for the outside assembly FarsiLibrary.WPF: assembly attributes (where the default control looks are).
using System.Windows;

[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
