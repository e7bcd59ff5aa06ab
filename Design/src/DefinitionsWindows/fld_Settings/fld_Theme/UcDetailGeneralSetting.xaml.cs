/*
 * Builds the single general-setting entry this detail view shows. It loads all stored general
 * settings and takes the one with code 1508. It then wraps that record's boolean value, together
 * with a fixed description, into a usBaseSettingContent that becomes the public generalsetting
 * object.
 */
using AsanControls;
using SharedDLL.GetFromSharedDLL;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Design.DefinitionsWindows.fld_Settings.fld_Theme
{
    /// <summary>
    /// Interaction logic for UcDetailGeneralSetting.xaml
    /// </summary>
    public partial class UcDetailGeneralSetting : UserControl
    {
        DataBase.GetFromDatabase.GetCodeConfig LoadOperation = new DataBase.GetFromDatabase.GetCodeConfig();
        /// <summary>
        /// Holds the result of Load; if Load fails before its last step, this stays the blank
        /// instance created here.
        /// </summary>
        public SharedDLL.GetFromSharedDLL.ClassGeneralSetting generalsetting = new SharedDLL.GetFromSharedDLL.ClassGeneralSetting();
        public UcDetailGeneralSetting()
        {
            InitializeComponent();
            Load();
        }

        void Load()
        {
            try
            {
                var Generallist = LoadOperation.LoadGeneralSetting();
                // FirstOrDefault yields null when no record has code 1508, and the ternary below
                // then shows the option as false.
                var base0 = Generallist.Where(w => w.SettingsGeneral_Code == 1508).FirstOrDefault();
                ClassGeneralSetting tempVar = new ClassGeneralSetting();
                usBaseSettingContent tempVar2 = new usBaseSettingContent("کاربر فقط بتواند عملیاتهای چند روز آخر ثبت شده در سیستم را اصلاح کند", base0 != null ? base0.SettingsGeneral_boolValue.Value : false, 1508);
                tempVar.ObjectInside = tempVar2;
                tempVar.SettingCode = 1506;
                tempVar.IsShowbutton = 22;
                tempVar.id = 22;
                tempVar.HeaderName = "کاربر فقط بتواند عملیاتهای چند روز آخر ثبت شده در سیستم را اصلاح کند";
                txbDescription.Text = "کاربر فقط بتواند عملیاتهای چند روز آخر ثبت شده در سیستم را اصلاح کند";
                generalsetting = tempVar;
            }
            catch (System.Exception ex)
            {
                // Load runs from the constructor, so failures are reported here rather than
                // stopping the control from being created.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        } 
    }
}
