/*
 * Collects the serial numbers for one product row, either an invoice detail row or a production
 * detail row, and writes the finished list back onto that row when the window closes. A
 * constructor copies the row's product, quantity, store and existing serials into fields, then
 * GetCheckSerial builds the store's remaining serials as entered serials minus exited ones.
 * Serials arrive three ways: typed one at a time, generated as a consecutive run from a start
 * value and a count, or picked from the remaining-serial panel. Typed serials pass a chain of
 * option-driven checks, each of which can refuse the serial with a message. On closing, an
 * optional check sets IsSuccssed according to whether every chosen serial is still in stock, and
 * Refer decides which row object receives lstSeial.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using DataBase.GetFromDatabase;
using AccountingDataContext;
using DataBase;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL;
using System.Windows.Threading;
using System.Runtime.InteropServices;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.GartevelMessageBox;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    public partial class winInsertSerials : Window
    {
        #region DllImprort
        /// <summary>
        /// Win32 keyboard-event import; Window_Loaded_1 uses it to send a synthetic Caps Lock
        /// keystroke.
        /// </summary>
        [DllImport("user32.dll")]
        static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);
        #endregion

        #region Declare
        /// <summary>
        /// Serials chosen in this window, bound to lsvInsertSerials and handed back to the row on
        /// closing. The row constructors start it from the row's list or an empty list; the other
        /// two constructors leave it null until the first add.
        /// </summary>
        public List<csProductSerial> lstSeial { get; set; }
        /// <summary>
        /// Database helper behind every serial lookup here: the entered and exited lists, the
        /// used-state check, the numerator check and the prefix-to-product check.
        /// </summary>
        GetFactorForLoad LoadFactor = new GetFactorForLoad();
        /// <summary>
        /// Key passed to the serial lookups: the product ID for an invoice row, and the production
        /// ID (0 when null) for a production row; btninsertserials_Click replaces 0 with ProductID.
        /// </summary>
        int id = 0;
        string name = "";
        /// <summary>
        /// Row quantity, the upper limit on how many serials the list may hold.
        /// </summary>
        decimal numberp = 0;
        /// <summary>
        /// Document code from the caller; it decides whether the search button is hidden and, on
        /// closing, which row object receives the list.
        /// </summary>
        int Refer = 0;
        /// <summary>
        /// Store used for the remaining-serial lookup; the row constructors fall back to 1 when the
        /// row has no store.
        /// </summary>
        int StoreID = 0;
        /// <summary>
        /// و انبار بودن سند Anbar اگر سند خروج
        /// باشد True رسید انبار یا قطعه سازی اگر
        /// </summary>
        bool Anbar = false;
        int TypeDoc = 0;
        /// <summary>
        /// Product of the row, stamped on every added serial and compared with the product found
        /// from a printed prefix.
        /// </summary>
        int? ProductID = 0;
        /// <summary>
        /// Serials entered into the store and not yet exited, built by GetCheckSerial and narrowed
        /// by ShowRemainSerial.
        /// </summary>
        List<string> lstRemainSerial;

        /// <summary>
        /// Invoice row that receives the list on closing unless Refer is 48 or 49.
        /// </summary>
        ClassFactorDetail factorRow = new ClassFactorDetail();
        /// <summary>
        /// Result of CheckExitSerial: true only when no chosen serial is missing from the remaining
        /// list.
        /// </summary>
        bool IsSuccssed = true;
        /// <summary>
        /// Production row that receives the list on closing when Refer is 48 or 49.
        /// </summary>
        csProduceDetail factorRowproduce = new csProduceDetail();

        /// <summary>
        /// Translator for messages; ChangLanguage takes a resource key and the text to use when the
        /// key has no translation.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        bool ChangeLangauge = false;
        #endregion

        #region New
        /// <summary>
        /// With no row given, id and StoreID are 0 when GetCheckSerial runs, and lstSeial stays
        /// null.
        /// </summary>
        public winInsertSerials()
        {
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this);
            FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
            FontSize = Classes.StaticVariable.mainWindows.FontSize;
            GetCheckSerial();
        }
     
        /// <summary>
        /// Builds the window for an invoice row. The out flag is set to true at the start and this
        /// constructor never changes it.
        /// </summary>
        public winInsertSerials(
                ClassFactorDetail _factorDetail, 
            int _Refer, out bool _IsSuccsses , int _TypeDoc = 1)
        {
            _IsSuccsses = true;
            try
            {
                ProductID = _factorDetail.FactorDetail_ProductID;
                // A null product ID makes this cast throw; the catch logs it and the window is
                // left with only the fields set so far.
                id = (int)_factorDetail.FactorDetail_ProductID;
                name = _factorDetail.FactorDetail_ProductName;
                numberp = _factorDetail.DisplayCount;
                StoreID = _factorDetail.FactorDetail_StoreID ?? 1;
                TypeDoc = _TypeDoc;
                // An empty list stands in for a missing one so the later Count and Any checks have
                // a list to work on.
                lstSeial = _factorDetail.lstSerial
                    ?? new List<csProductSerial>();
                factorRow = _factorDetail;
                Refer = _Refer;
                IsSuccssed = _IsSuccsses;

                // Controls exist only after InitializeComponent; GetCheckSerial comes after the
                // field assignments because it reads id and StoreID.
                InitializeComponent();
                new csLanguageManage().ConvertLanguage(this);
                FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
                FontSize = Classes.StaticVariable.mainWindows.FontSize;
                Classes.StaticVariable.mainWindows.SetWinFont(this);
                GetCheckSerial();

                // For these codes the search button is hidden, but PageDown in the serial box
                // still opens the remaining-serial panel through ShowRemainSerial.
                if (Refer == 1 
                    || Refer == 32
                    || Refer == 34
                    || Refer == 37
                    || Refer == 48)
                    btnSearchSerial.Visibility = Visibility.Collapsed;
                // Puts the caret in the serial box so typing or scanning can start at once.
                txtinsertserials.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Builds the window for a production row; here id is the production ID, so the
        /// remaining-serial lookup and the used-state check are keyed on it rather than on the
        /// product. Code 49 also hides the search button.
        /// </summary>
        public winInsertSerials(csProduceDetail _produceDetail, int _Refer, out bool _IsSuccsses, int _TypeDoc = 1)
        {
            _IsSuccsses = true;
            try
            {
                ProductID = _produceDetail.ProduceDetail_ProductAndCustomerID;
                id = (int)(_produceDetail.ProduceDetail_ProduceID ?? 0);
                name = _produceDetail.ProduceDetail_ProductAndCustomerName;
                numberp = _produceDetail.ProduceDetail_Count;
                StoreID = _produceDetail.ProduceDetail_StoreID ?? 1;
                TypeDoc = _TypeDoc;
                lstSeial = _produceDetail.lstSerial
                        ?? new List<csProductSerial>();
                factorRowproduce = _produceDetail;
                Refer = _Refer;
                IsSuccssed = _IsSuccsses;

                InitializeComponent();
                // GetCheckSerial only reads fields set above, so running it before the language
                // and font setup is harmless.
                GetCheckSerial();
                new csLanguageManage().ConvertLanguage(this);
                FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
                FontSize = Classes.StaticVariable.mainWindows.FontSize;
                Classes.StaticVariable.mainWindows.SetWinFont(this);

                if (Refer == 1
                    || Refer == 32
                    || Refer == 34
                    || Refer == 37
                    || Refer == 48
                    || Refer == 49)
                    btnSearchSerial.Visibility = Visibility.Collapsed;
                txtinsertserials.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Takes the Anbar flag directly; ProductID and StoreID keep their defaults, and
        /// GetCheckSerial is not called, so lstRemainSerial stays null.
        /// </summary>
        public winInsertSerials(int _id, string _name, decimal _numberp, int _Refer, bool _anbar)
        {
            try
            {
                id = _id;
                name = _name;
                numberp = _numberp;
                Refer = _Refer;
                Anbar = _anbar;

                InitializeComponent();
                new csLanguageManage().ConvertLanguage(this);
                FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
                FontSize = Classes.StaticVariable.mainWindows.FontSize;
                Classes.StaticVariable.mainWindows.SetWinFont(this);

                if (Refer == 1
                    || Refer == 32
                    || Refer == 34
                    || Refer == 37
                    || Refer == 48)
                    btnSearchSerial.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Event
         /// <summary>
         /// Checking the box switches to range mode: the label asks for the first serial and the
         /// count box appears.
         /// </summary>
         private void chkInsertserial_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                lblinsertserial.Text = Lang
                    .ChangLanguage("Message.ProductSerialNumbers", "سریال کالا از شماره") + ":";
                stpInserSerialCount.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Unchecking returns to single-serial mode and hides the count box.
        /// </summary>
        private void chkInsertserial_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                lblinsertserial.Text = Lang
                    .ChangLanguage("General.InsertProductSerials", "سریال کالا") + " :";
                stpInserSerialCount.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Adds serials from the text box. In single mode one serial goes through every check below
        /// and is refused with a message at the first failure; in range mode a run of serials is
        /// generated from the start value and the count.
        /// </summary>
        private void btninsertserials_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string valuetxtinsertserials = txtinsertserials.Text;

                // برای آنکه مقدار نمیتواند خالی باشد
                if (valuetxtinsertserials.Trim() == "")
                    return;

                // Trimmed input; in single mode the option-481 branch may narrow it to its last
                // six characters.
                string serial = txtinsertserials.Text.Trim();
                string PrintedSerial = "";
                // برای حالت تک سریال
                if (chkInsertserial.IsChecked == false)
                {
                    if (txtinsertserials.Text.Trim() != "")
                    {
                        // The list is full once it holds numberp serials; for a quantity of 3 with
                        // 3 serials already entered, a fourth is refused.
                        if (lstSeial != null && lstSeial.Count >= numberp)
                        {
                            csGartevelMessageBox.Show(
                                Lang.ChangLanguage("Message.NumberSerialNumberEnteredDoesNotMatch","تعداد کالا با تعداد سریال وارد شده یکسان نیست")
                                , "", MessageBoxButton.OK);
                            return;
                        }

                        #region Check Use Purchase Serial
                        // With option 481 on, the input is read as a printed prefix followed by a
                        // six-character tail. Option 479 keeps the whole untrimmed text as the
                        // serial; otherwise only the tail is kept. For "ABC1234567" the tail is
                        // "234567" and PrintedSerial is "ABC1". At least 7 characters are required
                        // so the prefix is never empty.
                        if (new ClassUserOptions().CheckOption_BooleanValue(481))
                        {
                            if (new ClassUserOptions().CheckOption_BooleanValue(479))
                            {
                                serial = txtinsertserials.Text;
                            }
                            else
                            {
                                if (valuetxtinsertserials.Length < 7)
                                {
                                    GartevelMessageBox.csGartevelMessageBox.Show("با توجه به فعال بودن ویژگی وارد کردن سریال فنی همراه با سریال اصلی کالا ، طول سریال وارد شده کوتاه می باشد ", "خطا", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                    txtinsertserials.SelectAll();
                                    return;
                                }
                                serial = txtinsertserials.Text.Substring(valuetxtinsertserials.Length - 6, 6);
                            }
                            if (valuetxtinsertserials.Length < 7)
                            {
                                GartevelMessageBox.csGartevelMessageBox.Show("با توجه به فعال بودن ویژگی وارد کردن سریال فنی همراه با سریال اصلی کالا ، طول سریال وارد شده کوتاه می باشد ", "خطا", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                txtinsertserials.SelectAll();
                                return;
                            }
                            PrintedSerial = txtinsertserials.Text.Substring(0, valuetxtinsertserials.Length - 6);
                            // The prefix must resolve through CheckSerialCorrect to this row's
                            // product; a null ProductID never matches.
                            int RePid = LoadFactor.CheckSerialCorrect(txtinsertserials.Text.Substring(0, valuetxtinsertserials.Length - 6));
                            if (RePid != ProductID)
                            {
                                GartevelMessageBox.csGartevelMessageBox.Show("سریال وارد شده برای این کالا صحیح نمی باشد", "هشدار", MessageBoxButton.OK, MessageBoxImage.Hand);
                                return;
                            }
                        }
                        else
                        {
                            PrintedSerial = txtinsertserials.Text;
                        }
                        #endregion

                        #region Insert Series
                        // With option 484 on, the serial must already be registered as a numerator
                        // of this product. When it is not, option 498 decides whether to offer
                        // registering it or to refuse outright.
                        if (new ClassUserOptions().CheckOption_BooleanValue(484))
                        {
                            if (!LoadFactor.CheckSerialNumerator(serial,
                                ProductID ?? 0))
                            {
                                bool Question = new ClassUserOptions().CheckOption_BooleanValue(498);
                                if (Question)
                                {
                                    if (csGartevelMessageBox.Show(
                                        Lang.ChangLanguage("Message.TheSeriesFor", "این سریال برای")
                                        + " " + name + " "
                                        + Lang.ChangLanguage("Message.PreviouslyEnteredAndShouldNotRepeated"
                                        , "به عنوان نمراتور وارد نشده است\nآیا میخواهید به عنوان نمراتور ذخیره شود؟")
                                        + "\nدر صورت تایید امکان ویرایش و یا تغییر نمراتور وارد شده نیست",
                                        Lang.ChangLanguage("Message.Warning", "هشدار")
                                        , MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                                    {
                                        using (AccountingDataContextDataContext Db =
                                            new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                                        {
                                            Numerator insertSerial = new Numerator();
                                            // Only the last six characters are stored, parsed as a
                                            // number. A serial shorter than six characters, or a
                                            // tail with non-digits, makes Substring or long.Parse
                                            // throw; the catch logs it and nothing is added.
                                            insertSerial.Numerator_Numerator = long.Parse(serial
                                                .Substring(
                                                serial.Length - 6
                                                , 6));
                                            insertSerial.Numerator_ProductID = ProductID ?? 0;
                                            insertSerial.Numerator_PrintedSerial = serial
                                                .Substring(
                                                serial.Length - 6
                                                , 6);
                                            // The new numerator gets a ratio of 1 and the current
                                            // user ID.
                                            insertSerial.Numerator_CeateDate = DateTime.Now;
                                            insertSerial.Numerator_Ratio = 1;
                                            insertSerial.Numerator_USID = SharedClassStatic.USID;
                                            Db.Numerators.InsertOnSubmit(insertSerial);
                                            Db.SubmitChanges();
                                        }
                                    }
                                    else
                                        return;
                                }
                                else
                                {
                                    csGartevelMessageBox.Show(
                                        Lang.ChangLanguage("Message.TheSeriesFor", "این سریال برای")
                                        + " " + name + " "
                                        + Lang.ChangLanguage("Message.PreviouslyEnteredAndShouldNotRepeated"
                                        , "به عنوان نمراتور وارد نشده است")
                                        , Lang.ChangLanguage("Message.Warning", "هشدار")
                                        , MessageBoxButton.OK);
                                    return;
                                }
                            }
                        }
                        #endregion

                        // A production row with no production ID falls back to the product ID;
                        // .Value throws if ProductID is null too.
                        if (id == 0)
                        {
                            id = ProductID.Value;
                        }

                        // In either branch the serial is refused when it is already in the list or
                        // when GetSerialState returns true for it under this Refer and id.
                        if (!Anbar)
                        {
                            if (lstSeial != null && lstSeial.Any(w => w.Serial == serial) || LoadFactor.GetSerialState(serial, Refer, id))
                            {
                                csGartevelMessageBox.Show(
                                    Lang.ChangLanguage("Message.TheSeriesFor","این سریال برای")
                                    +" " + name + " "
                                    + Lang.ChangLanguage("Message.PreviouslyEnteredAndShouldNotRepeated"
                                    , "قبلاً وارد شده و نباید تکرار شود") + "\n"
                                    , Lang.ChangLanguage("Message.Warning", "هشدار")
                                    , MessageBoxButton.OK, MessageBoxImage.Warning);
                                return;
                            }
                        }
                        else
                        {
                            bool state = LoadFactor.GetSerialState(serial, Refer, id);
                            if (lstSeial != null && lstSeial.Any(w => w.Serial == serial) || LoadFactor.GetSerialState(serial, Refer, id))
                            {
                                csGartevelMessageBox.Show(
                                    Lang.ChangLanguage("Message.TheSeriesFor", "این سریال برای")
                                    + " " + name + " "
                                    + Lang.ChangLanguage("Message.PreviouslyEnteredAndShouldNotRepeated"
                                    , "قبلاً وارد شده و نباید تکرار شود")
                                    , Lang.ChangLanguage("Message.Warning", "هشدار")
                                    , MessageBoxButton.OK, MessageBoxImage.Warning);
                                return;
                            }
                        }
                        
                        // WinControlDuplicateSerial makes the last check; a false Result1 stops
                        // the add.
                        if (!is_dupllicate_serial_for_another_product(serial, Refer, id))
                        {
                            return;
                        }
                        
                        if (lstSeial == null)
                            lstSeial = new List<csProductSerial>();
                        // Reached only after every check above passed.
                        lstSeial.Add(new csProductSerial { Serial = serial, ProductID = ProductID ?? 0 });
                    }

                    // Cleared only after a successful add, because every refusal above returns
                    // first and leaves the text in place for correction.
                    txtinsertserials.Text = "";
                }
                else// برای حالت سریال های پیوسته
                {
                    // Range mode. Int32.Parse throws on a non-numeric count, and the catch logs
                    // it.
                    if (serial != "" && txtCountinsertserials.Text.Trim() != "")
                    {
                        for (int i = 0; i < Int32.Parse(txtCountinsertserials.Text); i++)
                        {
                            if (lstSeial != null && lstSeial.Count >= numberp)
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.NumberSerialNumberEnteredDoesNotMatch", "تعداد کالا با تعداد سریال وارد شده یکسان نیست"), "", MessageBoxButton.OK);
                                break;
                            }
                            string Serialize = serial;
                            decimal Seri;
                            // A numeric start is incremented and any other start gets the index
                            // appended: "1000" with count 3 gives 1000, 1001, 1002, and "AB" gives
                            // AB0, AB1, AB2. Leading zeros are lost in the numeric case, so "0099"
                            // gives 99, 100.
                            if (decimal.TryParse(Serialize, out Seri))
                                Serialize = (Seri + i).ToString();
                            else
                                Serialize += i.ToString();

                            // The first duplicate ends the run, and serials added before it stay.
                            // Range mode skips the prefix, numerator and other-product checks.
                            if (lstSeial != null && lstSeial.Any(w => w.Serial == Serialize) || LoadFactor.GetSerialState(Serialize, Refer, id))
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("General.Serial", "سریال") 
                                    + " " + Serialize + " " + Lang.ChangLanguage("Message.For", "برای") + " " + name + " "
                                    + Lang.ChangLanguage("Message.PreviouslyEnteredAndShouldNotRepeated", "قبلاً وارد شده و نباید تکرار شود")
                                    , Lang.ChangLanguage("Message.Warning", "هشدار")
                                    , MessageBoxButton.OK, MessageBoxImage.Warning);
                                break;
                            }
                            if (lstSeial == null) 
                                lstSeial = new List<csProductSerial>();
                            lstSeial.Add(new csProductSerial { Serial = Serialize, ProductID = ProductID ?? 0 });
                        }
                        // Both boxes are cleared even when the run stopped early.
                        txtCountinsertserials.Text = "";
                        txtinsertserials.Text = "";
                    }
                }

                // Rebinding and refreshing makes the list show what was just added.
                lsvInsertSerials.ItemsSource = lstSeial;
                lsvInsertSerials.Items.Refresh();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Runs the duplicate-serial control for this serial and id and returns its Result1; true
        /// lets the caller go on adding.
        /// </summary>
        bool is_dupllicate_serial_for_another_product(string numerator , int refer, int id)
        {
            WinControlDuplicateSerial win = new WinControlDuplicateSerial(numerator, id);
            win.Control();
            return win.Result1;
        }
        /// <summary>
        /// Prepares input for typing serials and shows the product name with the serials carried
        /// over from the row.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                //برای این است که دکمه کلید مپیز در علم کشی کلید ها مربوط به حروف لاتین باشد
                if (Keyboard.IsKeyToggled(Key.CapsLock))
                {
                    // Flag 0x1 sends the Caps Lock key down and 0x1|0x2 sends it up; the pair is
                    // one full keystroke, which toggles Caps Lock off, since it was on.
                    keybd_event(0x14, 0x45, 0x1, (UIntPtr)0);
                    keybd_event(0x14, 0x45, 0x1 | 0x2, (UIntPtr)0);
                }

                //برای این است که زبان کیبرد لاتین شود و تایپ سریال مشکلی نداشته باشد
                System.Windows.Forms.InputLanguage.CurrentInputLanguage =
                System.Windows.Forms.InputLanguage.FromCulture(new System.Globalization.CultureInfo("en"));
                //نمایش نام کالا و لیست سریال های آن
                grpInsertSerials.Header = "  " + Lang
                    .ChangLanguage("Message.SerialGoods"
                    , "سریال کالا برای") + "  " + name;
                stpInserSerialCount.Visibility = Visibility.Collapsed;
                // Binds the list here so serials already on the row appear before any new entry.
                lsvInsertSerials.ItemsSource = lstSeial;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Enter in the count box submits the range.
        /// </summary>
        private void txtCountinsertserials_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                    btninsertserials_Click(null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Enter on the mode checkbox moves focus to the serial box.
        /// </summary>
        private void chkInsertserial_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                    txtinsertserials.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Escape closes the window, which runs Window_Closing and writes the list back.
        /// </summary>
        private void Window_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Escape)
                    Close();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Right Ctrl+Enter moves into the serial list so Delete can remove items. Plain Enter
        /// submits in single mode or moves to the count box in range mode. PageDown opens the
        /// remaining-serial panel.
        /// </summary>
        private void txtinsertserials_KeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (Keyboard.IsKeyDown(Key.RightCtrl) && e.Key == Key.Return)
                {
                    lsvInsertSerials.Focus();
                    lsvInsertSerials.SelectedIndex = 0;

                }
                else if (e.Key == Key.Return)
                {
                    if (chkInsertserial.IsChecked == false)
                    {
                        btninsertserials_Click(null, null);
                    }
                    else
                    {
                        txtCountinsertserials.Focus();
                    }
                }
                else if (e.Key == Key.Next)
                {
                    ShowRemainSerial();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvInsertSerials_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
                DeleteSerial();
        }

        /// <summary>
        /// Removes the selected serial. Resetting ItemsSource to null and back forces the list to
        /// redraw, and reselecting the first row lets repeated Delete presses keep removing.
        /// </summary>
        private void DeleteSerial()
        {
            try
            {
                if (lsvInsertSerials.SelectedIndex > -1)
                {
                    lstSeial.Remove(lsvInsertSerials.SelectedItem as csProductSerial);
                    lsvInsertSerials.ItemsSource = null;
                    lsvInsertSerials.ItemsSource = lstSeial;
                    lsvInsertSerials.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        
        /// <summary>
        /// Builds lstRemainSerial as a count-aware difference, where each exited serial cancels one
        /// matching entered serial. For entered [A, B, A] and exited [A], the first A is cancelled,
        /// B is kept, the second A finds nothing left to cancel, and the result is [B, A].
        /// </summary>
        void GetCheckSerial()
        {
            try
            {
                List<string> lstexit =LoadFactor.GetlstExitSerial (id ,StoreID);
                List<string> lstenter = LoadFactor.GetlstEnterSerial(id,StoreID);
                lstRemainSerial = new List<string>();
                foreach (string item in lstenter)
                {
                    if (lstexit.Any(p => p == item))
                    {
                        lstexit.Remove(lstexit.First(p => p == item));
                        continue;
                    }
                    else
                    {
                        lstRemainSerial.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the remaining-serial panel. When serials are already chosen they are filtered out,
        /// and the result is stored back into lstRemainSerial, so a later-deleted serial stays out
        /// of it until GetCheckSerial rebuilds it.
        /// </summary>
        void ShowRemainSerial()
        {
            try
            {
                grdAllSerial.Visibility = Visibility.Visible;
                if (lsvInsertSerials.ItemsSource != null && lsvInsertSerials.Items.Count > 0)
                {
                    IEnumerable<string> lstinsert = lstSeial.Select(s => s.Serial);
                    lstRemainSerial = lstRemainSerial.Where(w => !lstinsert.Contains(w)).ToList();
                }
                // The panel gets a copy, so Insert can remove items from what is shown without
                // touching lstRemainSerial.
                lstAllSerial.ItemsSource = lstRemainSerial.ToList();
                if (lstAllSerial.Items.Count > 0)
                {
                    lstAllSerial.SelectedIndex = 0;
                    lstAllSerial.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearchSerial_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ShowRemainSerial();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        
        private void lstAllSerial_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Insert();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void lstAllSerial_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    Insert();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Adds the serial picked in the remaining panel. A full list just closes the panel.
        /// </summary>
        void Insert()
        {
            try
            {
                if (lstAllSerial.SelectedIndex > -1)
                {
                    if (lstSeial != null && lstSeial.Count == numberp)
                    {
                        grdAllSerial.Visibility = Visibility.Collapsed;
                        return;
                    }
                    var SerialName = lstAllSerial.SelectedItem.ToString();
                    // The picked serial is taken as is, without the format or numerator checks
                    // that typed serials go through, and is skipped if already entered.
                    if (!lstSeial.Any(w => w.Serial == SerialName))
                        lstSeial.Add(new csProductSerial { Serial = SerialName, ProductID = ProductID ?? 0 });
                    lsvInsertSerials.ItemsSource = null;
                    lsvInsertSerials.ItemsSource = lstSeial;

                    // The picked item is removed from the panel's bound copy, and the same index
                    // is reselected so repeated Enter presses walk down the list.
                    var IndexSelect = lstAllSerial.SelectedIndex;
                    (lstAllSerial.ItemsSource as List<string>).Remove(lstAllSerial.SelectedItem.ToString());
                    lstAllSerial.Items.Refresh();
                    if (lstAllSerial.Items.Count > IndexSelect)
                        lstAllSerial.SelectedIndex = IndexSelect;

                    // The panel closes as soon as the quantity is reached.
                    if (lstSeial != null && lstSeial.Count == numberp)
                    {
                        grdAllSerial.Visibility = Visibility.Collapsed;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void menuDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                DeleteSerial();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Method

        /// <summary>
        /// Rebuilds the remaining list from the database and then compares the chosen serials
        /// against it. For chosen [A, C] and remaining [A, B], Except leaves [C], so IsSuccssed
        /// becomes false.
        /// </summary>
        void CheckExitSerial()
        {
            try
            {
                GetCheckSerial();
                IEnumerable<string> lstinsert = lstSeial.Select(w => w.Serial);
                //هر سریالی که در لیست سریال های باقیمانده قرار ندارد
                IsSuccssed = !lstinsert.Except(lstRemainSerial).Any();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// With option 466 on, the stock check runs first, but its result never cancels the close.
        /// The list then goes to the production row for Refer 48 or 49 and to the invoice row
        /// otherwise.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                #region Check Option
                if (new ClassUserOptions().CheckOption_BooleanValue(466))
                {
                    CheckExitSerial();
                }
                #endregion

                if (Refer == 48 || Refer == 49)
                {
                    factorRowproduce.lstSerial = lstSeial;
                }
                else
                {
                    factorRow.lstSerial = lstSeial;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Filters the remaining panel by substring as the user types; Contains here is ordinal and
        /// case-sensitive, and an empty box shows the whole remaining list.
        /// </summary>
        private void txtsearchserial_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (txtsearchserial.Text != "")
                {
                    var Mylist = lstRemainSerial.Where(w => w.Contains(txtsearchserial.Text));
                    lstAllSerial.ItemsSource = Mylist.ToList();
                }
                else
                    lstAllSerial.ItemsSource = lstRemainSerial.ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The same filter runs again on KeyUp, when the text box already holds the new character.
        /// </summary>
        private void txtsearchserial_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (txtsearchserial.Text != "")
                {
                    var Mylist = lstRemainSerial.Where(w => w.Contains(txtsearchserial.Text));
                    lstAllSerial.ItemsSource = Mylist.ToList();
                }
                else
                    lstAllSerial.ItemsSource = lstRemainSerial.ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Switches the input language to Persian when the window unloads, undoing the English
        /// switch made on load.
        /// </summary>
        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.InputLanguage.CurrentInputLanguage =
                System.Windows.Forms.InputLanguage.FromCulture(new System.Globalization.CultureInfo("fa"));
        }

        private void txtinsertserials_LostFocus(object sender, RoutedEventArgs e)
        {
        }

 
    }
}
