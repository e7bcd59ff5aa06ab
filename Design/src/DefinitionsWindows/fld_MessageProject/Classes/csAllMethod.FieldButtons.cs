/*
 * Builds the clickable buttons that insert field tokens such as " [Name] " or " [ChkDate] " into a
 * message text box, and handles their click and hover behaviour. CreateButton fills one of two
 * panels on the shared main window, chosen by its argument, with a fixed set of buttons. Each
 * button stores its token in ContentStringFormat and shows a translated label from
 * Lang.ChangLanguage. Every button is wired to item_Click, item_MouseEnter and item_MouseLeave;
 * item_Click walks the children of the main window's dkpCenter panel and adds the token to the
 * text box of each message or secretary editor it finds there. TotalMinuteSend stands apart: it
 * turns an optional moment into a signed whole number of minutes from now. Each method catches all
 * exceptions itself and hands them to SharedDLL.ClassExceptions.exeption.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    public partial class csAllMethod
    {
        /// <summary>
        /// Fills one panel on StaticVariable.mainWindows with token buttons: atf 1 builds 22
        /// buttons into radpanelbaritemData, and atf 2 builds 10 into radpanelbaritemSecretary. Any
        /// other value matches no case, so the list stays empty and nothing is added. Nothing here
        /// removes earlier buttons, so each call appends a new full set to the panel. Handlers are
        /// attached only to the buttons created in this call, so no button is wired twice.
        /// </summary>
        public void CreateButton(int atf)
        {
            try
            {
                // Buttons are first collected here and only attached to a panel after the switch,
                // so handler wiring and panel choice are written once for both sets.
                List<Button> buttonList = new List<Button>();
                switch (atf)
                {
                    case 1:
                        buttonList.Clear();

                        // Every button follows the same pattern. Name is its identifier. Content
                        // is a label from Lang.ChangLanguage, called with a key and Persian text.
                        // Tag holds a General.* key, which matches the Content key except on
                        // lblGender, lblCalendarDate and lblAccountNumber. ContentStringFormat is
                        // the exact token text that item_Click copies into the editor, with its
                        // leading and trailing spaces. The Background and BorderBrush are cleared,
                        // the cursor is a hand, and the content is left-aligned.
                        Button button = new Button();
                        button.Name = "lblCodeCustomer";
                        button.Content = Lang.ChangLanguage("General.CodeCustomer","کد شخص");
                        button.Tag = "General.CodeCustomer";
                        // The surrounding spaces in each token keep two tokens clicked in a row
                        // apart; for example, [code] then [Name] gives " [code]  [Name] ".
                        button.ContentStringFormat = " [code] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblGender";
                        // The ",..." suffix is appended after the translation call, so it appears
                        // unchanged whatever language Lang.ChangLanguage returns.
                        button.Content = Lang.ChangLanguage("Message.AccountTypeMenOrWomenOr","نوع حساب آقا,خانم") + ",...";
                        button.Tag = "General.AccountType";
                        button.ContentStringFormat = " [Type] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblNameCustomer";
                        button.Content = Lang.ChangLanguage("General.CustomerCompanyName","نام شخص");
                        button.Tag = "General.CustomerCompanyName";
                        button.ContentStringFormat = " [Name] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblRemain";
                        button.Content = Lang.ChangLanguage("General.RemainAccount","مانده حساب");
                        button.ContentStringFormat = " [Remain] ";
                        button.Tag = "General.RemainAccount";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblDeptorCreditor";
                        button.Content = Lang.ChangLanguage("General.RemainType","تشخیص مانده بدهکار,بستانکار");
                        button.ContentStringFormat = " [P-Type] ";
                        button.Tag = "General.RemainType";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblDate";
                        button.Content = Lang.ChangLanguage("General.Date","تاریخ");
                        button.ContentStringFormat = " [Date] ";
                        button.Tag = "General.Date";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblTime";
                        button.Content = Lang.ChangLanguage("General.Hour","ساعت");
                        button.Tag = "General.Hour";
                        button.ContentStringFormat = " [Hour] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        // The cheque-related buttons start here (bank, branch, due date, account
                        // number, amount, cheque number), and from this button onward each one
                        // also gets a ToolTip. All six cheque buttons use the
                        // Message.DesButtonMessage tooltip key.
                        button = new Button();
                        button.Name = "lblBankName";
                        button.Content = Lang.ChangLanguage("General.BankName","نام بانک");
                        button.Tag = "General.BankName";
                        button.ContentStringFormat = " [ChkBank] ";
                        // Buttons before lblBankName have no ToolTip at all.
                        button.ToolTip = Lang.ChangLanguage("Message.DesButtonMessage","مورد استفاده : لیست اشخاص , گروه های آماده , اسناد");
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblBankBranch";
                        button.Content = Lang.ChangLanguage("General.BranchName","نام شعبه");
                        button.ToolTip = Lang.ChangLanguage("Message.DesButtonMessage","مورد استفاده : لیست اشخاص , گروه های آماده , اسناد");
                        button.Tag = "General.BranchName";
                        button.ContentStringFormat = " [ChkBranch] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblCalendarDate";
                        button.Content = Lang.ChangLanguage("Message.DateCheque","تاریخ سر رسید چک");
                        button.Tag = "General.DateMaturity";
                        button.ToolTip = Lang.ChangLanguage("Message.DesButtonMessage","مورد استفاده : لیست اشخاص , گروه های آماده , اسناد");

                        button.ContentStringFormat = " [ChkDate] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblAccountNumber";
                        button.Content = Lang.ChangLanguage("Message.JariNumberCheque","شماره جاری حساب");
                        button.Tag = "General.AccountNumber";
                        button.ToolTip = Lang.ChangLanguage("Message.DesButtonMessage","مورد استفاده : لیست اشخاص , گروه های آماده , اسناد");
                        button.ContentStringFormat = " [ChkAccountNumber] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblAmountNumber";
                        button.Content = Lang.ChangLanguage("General.ChequeAmount","مبلغ چک");
                        button.Tag = "General.ChequeAmount";
                        button.ToolTip = Lang.ChangLanguage("Message.DesButtonMessage","مورد استفاده : لیست اشخاص , گروه های آماده , اسناد");
                        button.ContentStringFormat = " [ChkAmount] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblCheckNum";
                        button.Content = Lang.ChangLanguage("General.ChequeNumber","شماره چک");
                        button.Tag = "General.ChequeNumber";
                        button.ToolTip = Lang.ChangLanguage("Message.DesButtonMessage","مورد استفاده : لیست اشخاص , گروه های آماده , اسناد");
                        button.ContentStringFormat = " [ChkNumber] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        // The product buttons use different tooltip keys: price uses
                        // Message.DesButtonMessage, while count and warranty use
                        // Message.DesButtonMessage2.
                        button = new Button();
                        button.Name = "lblMountProduct";
                        button.Content = Lang.ChangLanguage("General.ProductPrice","قیمت کالا");
                        button.Tag = "General.ProductPrice";
                        button.ToolTip = Lang.ChangLanguage("Message.DesButtonMessage","مورد استفاده : لیست اشخاص , گروه های آماده , اشخاص مرتبط با کالایی خاص");
                        button.ContentStringFormat = " [feeProduct] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblCountProduct";
                        button.Content = Lang.ChangLanguage("General.ProductCount","موجودی کالا");
                        button.Tag = "General.ProductCount";
                        button.ToolTip = Lang.ChangLanguage("Message.DesButtonMessage2","مورد استفاده : لیست اشخاص , گروه های آماده , اشخاص مرتبط با کالایی خاص");
                        button.ContentStringFormat = " [numbersProduct] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblVojodeProduct";
                        button.Content = Lang.ChangLanguage("General.ThereGoods","وجود کالا");
                        button.Tag = "General.ThereGoods";
                        // This button's tooltip uses Message.ExampleMessage, which gives an
                        // example value instead of the usage note the neighbouring buttons show.
                        button.ToolTip = Lang.ChangLanguage("Message.ExampleMessage","مثال : کالا در انبار وجود ندارد یا دارد");
                        button.ContentStringFormat = " [ExistProduct] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);

                        button = new Button();
                        button.Name = "lblGaranti";
                        button.Content = Lang.ChangLanguage("General.RemainingWarranty","گارانتی باقی مانده");
                        button.Tag = "General.RemainingWarranty";
                        button.ContentStringFormat = " [Garanti] ";
                        button.ToolTip = Lang.ChangLanguage("Message.DesButtonMessage2","مورد استفاده : لیست اشخاص , گروه های آماده , اشخاص مرتبط با کالایی خاص");
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        // The last five buttons of this set insert instalment tokens, and all of
                        // them share the Message.DesButtonMessage3 tooltip. The click handler
                        // copies only ContentStringFormat, so editing a token string here changes
                        // exactly what text lands in the message.
                        button = new Button();
                        button.Name = "lblAghsatDate";
                        button.Content = Lang.ChangLanguage("General.InstalmentDate","تاریخ قسط");
                        button.Tag = "General.InstalmentDate";
                        button.ToolTip = Lang.ChangLanguage("Message.DesButtonMessage3","مورد استفاده : لیست اشخاص , گروه های آماده , اقساط");
                        button.ContentStringFormat = " [GestDate] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblAghsatAmount";
                        button.Content = Lang.ChangLanguage("General.InstalmentAmount","مبلغ قسط");
                        button.Tag = "General.InstalmentAmount";
                        button.ToolTip = Lang.ChangLanguage("Message.DesButtonMessage3","مورد استفاده : لیست اشخاص , گروه های آماده , اقساط");
                        button.ContentStringFormat = " [GestMab] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblAghsatFactorNumber";
                        button.Content = Lang.ChangLanguage("General.InstalmentFactorNumber","شماره فاکتور قسط");
                        button.Tag = "General.InstalmentFactorNumber";
                        button.ToolTip = Lang.ChangLanguage("Message.DesButtonMessage3","مورد استفاده : لیست اشخاص , گروه های آماده , اقساط");
                        button.ContentStringFormat = " [GestNumber] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblAghsatDes";
                        button.Content = Lang.ChangLanguage("General.DesSumaryinstalment","شرح خلاصه اقساط");
                        button.Tag = "General.DesSumaryinstalment";
                        // The short and long instalment description tokens, [Agsat_Short_Message]
                        // and [Agsat_Long_Message], are the only tokens here that contain
                        // underscores.
                        button.ContentStringFormat = " [Agsat_Short_Message] ";
                        button.ToolTip = Lang.ChangLanguage("Message.DesButtonMessage3","مورد استفاده : لیست اشخاص , گروه های آماده , اقساط");
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblAghsatDescription";
                        button.Content = Lang.ChangLanguage("General.Desinstalment","شرح کامل اقساط");
                        button.Tag = "General.Desinstalment";
                        button.ToolTip = Lang.ChangLanguage("Message.DesButtonMessage3","مورد استفاده : لیست اشخاص , گروه های آماده , اقساط");
                        button.ContentStringFormat = " [Agsat_Long_Message] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);
                        // At this point the list holds 22 buttons, in the order they will appear
                        // in the data panel's Items.
                        break;


                    // The secretary set has 10 buttons. Nine of them reuse case 1 tokens ([Name],
                    // [Type], [Remain], [P-Type], [Hour], [Date], [feeProduct], [numbersProduct],
                    // [ExistProduct]). [productName] is offered only by this set. Names end in
                    // "Secretary" so they differ from the case 1 names, and none of these buttons
                    // has a ToolTip.
                    case 2:
                        buttonList.Clear();

                        // The button variable was declared in case 1. All sections of a C# switch
                        // share one scope, so this section assigns to the same variable without
                        // declaring it again.
                        button = new Button();
                        button.Name = "lblNameCustomerSecretary";
                        button.Content = Lang.ChangLanguage("General.CustomerCompanyName","نام شخص");
                        button.Tag = "General.CustomerCompanyName";
                        button.ContentStringFormat = " [Name] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblGenderSecretary";
                        button.Content = Lang.ChangLanguage("Message.AccountTypeMenOrWomenOr","نوع حساب آقا,خانم") + ",...";
                        button.Tag = "General.AccountType";
                        button.ContentStringFormat = " [Type] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblRemainSecretary";
                        button.Content = Lang.ChangLanguage("General.RemainAccount","مانده حساب");
                        button.Tag = "General.RemainAccount";
                        button.ContentStringFormat = " [Remain] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblDeptorCreditorSecretary";
                        button.Content = Lang.ChangLanguage("General.RemainType","تشخيص مانده بدهکار,بستانکار");
                        button.Tag = "General.AccountType";
                        button.ContentStringFormat = " [P-Type] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblTimeSecretary";
                        button.Content = Lang.ChangLanguage("General.Hour","ساعت");
                        button.Tag = "General.Hour";
                        button.ContentStringFormat = " [Hour] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblDateSecretary";
                        button.Content = Lang.ChangLanguage("General.Date","تاریخ");
                        button.Tag = "General.Date";
                        button.ContentStringFormat = " [Date] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblProductSecretary";
                        button.Content = Lang.ChangLanguage("General.ProductName","نام کالا");
                        button.Tag = "General.ProductName";
                        button.ContentStringFormat = " [productName] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblMountProductSecretary";
                        button.Content = Lang.ChangLanguage("General.ProductPrice","قیمت کالا");
                        button.Tag = "General.ProductPrice";
                        button.ContentStringFormat = " [feeProduct] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblCountProductSecretary";
                        button.Content = Lang.ChangLanguage("General.ProductCount","موجودی کالا");
                        button.Tag = "General.ProductCount";
                        button.ContentStringFormat = " [numbersProduct] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);


                        button = new Button();
                        button.Name = "lblVojodeProductSecretary";
                        button.Content = Lang.ChangLanguage("General.ThereGoods","وجود کالا");
                        button.Tag = "General.ThereGoods";
                        button.ContentStringFormat = " [ExistProduct] ";
                        button.Cursor = Cursors.Hand;
                        button.Background = null;
                        button.BorderBrush = null;
                        button.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                        buttonList.Add(button);

                        // At this point the list holds 10 buttons, ordered with name first and
                        // date after hour, unlike case 1.
                        break;
                }


                // Both sets receive the same three handlers. As a result, item_Click cannot tell
                // which panel a button came from and decides only by the kind of editor it finds.
                foreach (Button item in buttonList)
                {
                    item.Click += new System.Windows.RoutedEventHandler(item_Click);
                    item.MouseEnter += new System.Windows.Input.MouseEventHandler(item_MouseEnter);
                    item.MouseLeave += item_MouseLeave;

                    // This repeats the switch's choice of panel. For any atf other than 1 or 2 the
                    // list is empty, so this branch is never reached.
                    if (atf == 1)
                    {
                        // Buttons are added to the panel's Items one at a time. If an exception
                        // occurs partway through, the buttons already added stay in the panel.
                        Design.Classes.StaticVariable.mainWindows.radpanelbaritemData.Items.Add(item);
                    }
                    else if (atf == 2)
                    {
                        Design.Classes.StaticVariable.mainWindows.radpanelbaritemSecretary.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception raised inside the switch stops the method before the loop runs, so
                // in that case no button from this call reaches a panel.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Sets the foreground back to black when the pointer leaves, pairing with item_MouseEnter.
        /// The colour is always reset to black, not to whatever the button had before the hover. If
        /// the sender is not a Button, the as cast yields null and the property set throws, which
        /// the catch handles.
        /// </summary>
        private void item_MouseLeave(object sender, MouseEventArgs e)
        {
            try
            {
                (sender as Button).Foreground = Brushes.Black;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Turns the button text blue while the pointer is over it. item_MouseLeave turns it back
        /// to black.
        /// </summary>
        private void item_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            {
                (sender as Button).Foreground = Brushes.Blue;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Adds the clicked button's token to every message or secretary editor currently hosted in
        /// the main window's dkpCenter panel, then puts keyboard focus and the caret at the end of
        /// the edited text.
        /// </summary>
        private void item_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // The loop checks every child, so if several editors are docked at once, each of
                // them receives the token from a single click.
                foreach (var item in Design.Classes.StaticVariable.mainWindows.dkpCenter.Children)
                {
                    // ucFrameMessage and ucReportFrame edit txtNewMessage, while ucSecretary and
                    // ucReportSecretary edit txtAnswerMessage. Either button set can write into
                    // either kind of editor.
                    if (item is ucFrameMessage || item is ucReportFrame)
                    {
                        if (item is ucFrameMessage)
                        {

                            // If the trimmed text equals the translated General.MessageF text, the
                            // token replaces it; otherwise the token is appended at the end, not
                            // at the caret. For example, "Hello" followed by a click on
                            // lblNameCustomer gives "Hello [Name] ". Afterwards, Focus plus
                            // Select(length, 0) leaves the caret after the token with nothing
                            // selected, so typing continues from there.
                            if ((item as ucFrameMessage).txtNewMessage.Text.Trim() == Lang.ChangLanguage("General.MessageF","متن پیام"))
                            {
                                (item as ucFrameMessage).txtNewMessage.Text = (sender as Button).ContentStringFormat.ToString();
                            }
                            else
                            {
                                (item as ucFrameMessage).txtNewMessage.Text += (sender as Button).ContentStringFormat.ToString();
                            }
                            (item as ucFrameMessage).txtNewMessage.Focus();
                            (item as ucFrameMessage).txtNewMessage.Select((item as ucFrameMessage).txtNewMessage.Text.Length, 0);

                        }
                        else if (item is ucReportFrame)
                        {
                           
                            // A report frame is handled only when its tbcMain has more than one
                            // tab item; with zero or one, the click leaves that frame unchanged.
                            // The selected tab's content is cast to ucFrameMessage and the token
                            // is always appended, with no check for the General.MessageF text. If
                            // that content is not a ucFrameMessage, the cast gives null and the
                            // resulting exception ends the loop in the catch below.
                            if ((item as ucReportFrame).tbcMain.Items.Count > 1)
                            {
                                ((item as ucReportFrame).tbcMain.SelectedContent as ucFrameMessage).txtNewMessage.Text += (sender as Button).ContentStringFormat.ToString();
                                ((item as ucReportFrame).tbcMain.SelectedContent as ucFrameMessage).txtNewMessage.Focus();
                                ((item as ucReportFrame).tbcMain.SelectedContent as ucFrameMessage).txtNewMessage.Select(((item as ucReportFrame).tbcMain.SelectedContent as ucFrameMessage).txtNewMessage.Text.Length, 0);
                            }
                        }
                    }
                    else if (item is ucSecretary || item is ucReportSecretary)
                    {
                        // The secretary answer box always gets the token appended, with no check
                        // for any initial text. Focus and caret handling work as for the message
                        // editor.
                        if (item is ucSecretary)
                        {

                            (item as ucSecretary).txtAnswerMessage.Text += (sender as Button).ContentStringFormat.ToString();
                            (item as ucSecretary).txtAnswerMessage.Focus();
                            (item as ucSecretary).txtAnswerMessage.Select((item as ucSecretary).txtAnswerMessage.Text.Length, 0);
                        }
                        // ucReportSecretary follows the same rule as ucReportFrame. It needs more
                        // than one tab item, and its selected content is cast to ucSecretary.
                        if (item is ucReportSecretary)
                        {

                            if ((item as ucReportSecretary).tbcMain.Items.Count > 1)
                            {
                                ((item as ucReportSecretary).tbcMain.SelectedContent as ucSecretary).txtAnswerMessage.Text += (sender as Button).ContentStringFormat.ToString();
                                ((item as ucReportSecretary).tbcMain.SelectedContent as ucSecretary).txtAnswerMessage.Focus();
                                ((item as ucReportSecretary).tbcMain.SelectedContent as ucSecretary).txtAnswerMessage.Select(((item as ucReportSecretary).tbcMain.SelectedContent as ucSecretary).txtAnswerMessage.Text.Length, 0);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the scan at the current child. Editors handled before it keep
                // the token they already received, and later children are skipped.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Returns the whole number of minutes from now until DateResualt: positive for a future
        /// moment, negative for a past one, and 0 when DateResualt is null. For example, a moment
        /// two hours ago gives -120.
        /// </summary>
        public int TotalMinuteSend(DateTime? DateResualt)
        {
            try
            {
                // Staying at 0 is what makes a null input return 0 without reaching the
                // subtraction.
                double a = 0;
                // DateResualt.GetValueOrDefault's DateTime.Now fallback is never used, because
                // this check already excludes null. DateTime.Now is read twice, and the second
                // read is the one subtracted. DateTime.Subtract ignores Kind, so a UTC value
                // compared with local Now includes the offset between them.
                if (DateResualt != null)
                    a = DateResualt.GetValueOrDefault(DateTime.Now).Subtract(DateTime.Now).TotalMinutes;
               // Convert.ToInt32 rounds to the nearest integer, with halves going to the even one:
               // 90.5 minutes gives 90, and 91.5 gives 92. A difference beyond int range, roughly
               // four thousand years, throws OverflowException, which the catch turns into 0.
               return   Convert.ToInt32(a);
                    
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                // A failure returns 0, the same value as a null input or a moment within half a
                // minute of now, so callers cannot tell these cases apart from the result.
                return 0;
            }
        }
    }
}
