/*
 * Adds any missing rows to several accounting lookup tables, then reads back the general settings
 * shown to the current user. GetlistSettingsGeneral opens one data context and deletes the Option
 * rows coded 408 and 458. For each remaining Option, CodeConfig and UserOption code it checks for
 * an existing row and creates one only when none is found; a few Option codes are created only
 * alongside the code whose absence is checked. New Options and CodeConfigs are gathered into lists
 * and inserted with one submit per table, while each UserOption is submitted as soon as it is
 * created. The method then left-joins the Option rows coded 401 to 549 with the SettingsGeneral
 * rows stored for SharedClassStatic.USID and returns one ClassGeneralSetting per option and
 * matching setting row, with defaults where no setting row exists. Every insert is guarded by an
 * existence check, so a repeated call adds only what earlier calls did not.
 */
using AccountingDataContext;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Controls;
using SharedDLL.DatabaseContext;
using System.Data.OleDb;
using System;
using System.Windows;
using SharedDLL.GetFromSharedDLL;




namespace SharedDLL.fld_ControlClass.fld_Repository
{
    public sealed partial class RepositoryService
    {
        
        /// <summary>
        /// All the seeding runs before the read, so the returned list already includes any Option
        /// rows created on this call. Each SubmitChanges writes to the database at once. If a step
        /// throws part way through, the earlier steps stay saved, and a later call completes the
        /// rest because every row is created only when its code is absent.
        /// </summary>
        public  List<ClassGeneralSetting> GetlistSettingsGeneral(int USID)
        {
            // Starts empty so the variable is definitely assigned. It is replaced wholesale by the
            // query result at the end of the using block, and nothing is ever appended to it.
            List<ClassGeneralSetting> list = new List<ClassGeneralSetting>();
            // The factory result is cast with as, so if GetContaxta returns anything other than an
            // AccountingDataContextDataContext, db is null. The using statement tolerates a null
            // resource, but the first db.Options access then throws NullReferenceException. The
            // context is disposed when the block ends, which is why the final query is forced with
            // ToList inside the block instead of being returned as a deferred query.
            using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {

                // Collects the new Option rows from all the checks below so that they are written
                // with one InsertAllOnSubmit and one SubmitChanges. Nothing is written for options
                // until that point.
                List<Option> Opt = new List<Option>();
                #region كد هاي عمومي
                // Collects new CodeConfig rows in the same way. It is filled only after the Option
                // batch has been submitted.
                List<CodeConfig> cocc = new List<CodeConfig>();

                // Removes any row coded 408 before anything else, so 408 never reaches the final
                // list even though it lies inside the 401 to 549 range that query reads. The
                // lookup runs twice: once for the test and once to fetch the row to delete.
                if (db.Options.Where(w => w.Option_Code == 408).FirstOrDefault() != null)
                {
                    // Only the first matching row is deleted per call. If the table held two rows
                    // coded 408, one would remain until the next call removes it.
                    db.Options.DeleteOnSubmit(db.Options.Where(w => w.Option_Code == 408).FirstOrDefault());
                    // Submitted immediately, apart from the batched inserts, so the deletion
                    // stands even if a later step throws.
                    db.SubmitChanges();
                }


                // Each block below follows one pattern. It queries for the code, and only when no
                // row comes back does it build an Option with that code, a description and a title
                // and add it to Opt. Existing rows are never updated, so editing a description or
                // title here changes only databases where the code is still absent.
                var optID = db.Options.Where(w => w.Option_Code == 409).FirstOrDefault();
                // When code 409 is already present nothing happens, so repeated calls queue no
                // second 409 row.
                if (optID == null)
                {
                    // Option_ID is not assigned on new rows here; its value on insert comes from
                    // the mapping and the database rather than from this method.
                    Option Op1 = new Option();
                    Op1.Option_Code = 409;
                    Op1.Option_Description = "امکان ثبت فاکتور و سند تولید قبل از تاریخ روز یا چند روز قبل وجود ندارد";
                    Op1.Option_Title = "";
                    Opt.Add(Op1);
                }

                // Code 439 guards two rows. Code 440 is created only inside this branch, so a
                // database that already holds 439 but lacks 440 never gets 440 from this method.
                optID = db.Options.Where(w => w.Option_Code == 439).FirstOrDefault();
                if (optID == null)
                {
                    Option OP10 = new Option();
                    OP10.Option_Code = 439;
                    OP10.Option_Description = "امکان دریافت نقدی در فاکتور فروش وجود داشته باشد";
                    OP10.Option_Title = "";
                    Opt.Add(OP10);

                    // Built inside the 439 branch, so whether this row is created depends on 439
                    // being absent, not on 440.
                    Option OP11 = new Option();
                    OP11.Option_Code = 440;
                    OP11.Option_Description = "پنجره تعیین قیمت فروش در فاکتور خرید نمایش داده شود";
                    OP11.Option_Title = "";
                    Opt.Add(OP11);




                }

                // Same pairing as above: code 451 has no check of its own and is added only when
                // 441 is absent.
                optID = db.Options.Where(w => w.Option_Code == 441).FirstOrDefault();
                if (optID == null)
                {
                    Option OP12 = new Option();
                    OP12.Option_Code = 441;
                    OP12.Option_Description = "در چاپ فاکتور ردیف کالاهای همنام در یک سطر باشد";
                    OP12.Option_Title = "";
                    Opt.Add(OP12);

                    Option OP13 = new Option();
                    OP13.Option_Code = 451;
                    OP13.Option_Description = "انبارها بر اساس حروف الفبا مرتب شوند";
                    OP13.Option_Title = "";
                    Opt.Add(OP13);

                }
                // Each Where(...).FirstOrDefault() here is a separate database query. The Option
                // section therefore issues one read per checked code before the single batch
                // insert, and on a database where every code exists the whole section only reads.
                optID = db.Options.Where(w => w.Option_Code == 453).FirstOrDefault();
                if (optID == null)
                {
                    Option OP15 = new Option();
                    OP15.Option_Code = 453;
                    OP15.Option_Description = "در محاسبه تخفیف مبالغ مالیات و عوارض در نظر گرفته شوند ";
                    OP15.Option_Title = "";
                    Opt.Add(OP15);
                }

                // Code 456 also carries 457: both are queued when 456 is absent, and neither is
                // queued when it exists.
                optID = db.Options.Where(w => w.Option_Code == 456).FirstOrDefault();
                if (optID == null)
                {
                    Option OP17 = new Option();
                    OP17.Option_Code = 456;
                    OP17.Option_Description = "اعلام آخرین فی خرید در زمان فروش";
                    OP17.Option_Title = "";
                    Opt.Add(OP17);
                    // OP17 and OP18 are locals of this if block. Later sibling blocks declare
                    // variables with the same names, which C# allows because each lives in its own
                    // block scope, so every block builds a distinct Option object.
                    Option OP18 = new Option();
                    OP18.Option_Code = 457;
                    OP18.Option_Description = "در صورت فروش زیر قیمت آخرین خرید پیغام دهد";
                    OP18.Option_Title = "";
                    Opt.Add(OP18);

                }




                // Code 458 is removed the same way as 408, with the same two lookups, a single-row
                // delete and an immediate submit. Its place between the 456 and 459 checks has no
                // effect on the inserts, because Options are only written later in one batch.
                if (db.Options.Where(w => w.Option_Code == 458).FirstOrDefault() != null)
                {
                    db.Options.DeleteOnSubmit(db.Options.Where(w => w.Option_Code == 458).FirstOrDefault());
                    db.SubmitChanges();
                }



                // From here on, each block guards only its own code.
                optID = db.Options.Where(w => w.Option_Code == 459).FirstOrDefault();
                if (optID == null)
                {
                    Option OP16 = new Option();
                    OP16.Option_Code = 459;
                    OP16.Option_Description = ("سرگروه در اشخاص و یا در کالا در صورت داشتن زیر گروه نتواند انتخاب شود");
                    OP16.Option_Title = "";
                    Opt.Add(OP16);

                }


                // The check looks only at the database, not at Opt. If two blocks ever named the
                // same absent code, both rows would be queued and inserted together.
                optID = db.Options.Where(w => w.Option_Code == 460).FirstOrDefault();
                if (optID == null)
                {
                    Option OP17 = new Option();
                    OP17.Option_Code = 460;
                    OP17.Option_Description = ("قیمت فروش یا پیش فاکتور زیر قیمت آخرین خرید مجاز نباشد");
                    OP17.Option_Title = "";
                    Opt.Add(OP17);
                }



                optID = db.Options.Where(w => w.Option_Code == 461).FirstOrDefault();
                if (optID == null)
                {
                    Option OP18 = new Option();
                    OP18.Option_Code = 461;
                    OP18.Option_Description = ("امکان فروش کالایی که موجودی ندارد در پیش فاکتور وجود نداشته باشد(در صورت انتخاب صفت کالا، صفت نیز بررسی می شود)");
                    OP18.Option_Title = "";
                    Opt.Add(OP18);
                }


                optID = db.Options.Where(w => w.Option_Code == 462).FirstOrDefault();
                if (optID == null)
                {
                    Option OP19 = new Option();
                    OP19.Option_Code = 462;
                    OP19.Option_Description = ("در محاسبه موجودی انبار در فاکتور، جابه جایی کالا و امور تولید صفت کالا نیز در نظر گرفته شود ");
                    OP19.Option_Title = "";
                    Opt.Add(OP19);
                }

                optID = db.Options.Where(w => w.Option_Code == 463).FirstOrDefault();
                if (optID == null)
                {
                    Option OP20 = new Option();
                    OP20.Option_Code = 463;
                    OP20.Option_Description = ("در انتخاب انبار به صورت پیش فرض انبار ردیف قبلی در نظر گرفته شود  ");
                    OP20.Option_Title = "";
                    Opt.Add(OP20);
                }

                


                // A new option added here should use a code above 400 and below 550. A code
                // outside that range would still be created, but the list query at the end would
                // never return it.
                optID = db.Options.Where(w => w.Option_Code == 464).FirstOrDefault();
                if (optID == null)
                {
                    Option OP24 = new Option();
                    OP24.Option_Code = 464;
                    OP24.Option_Description = "کاربر فقط بتواند عملیاتهای چند روز آخر ثبت شده در سیستم را اصلاح کند";
                    OP24.Option_Title = "";
                    Opt.Add(OP24);
                }

                optID = db.Options.Where(w => w.Option_Code == 465).FirstOrDefault();
                if (optID == null)
                {
                        Option OP25 = new Option();
                    OP25.Option_Code = 465;
                    OP25.Option_Description = "کاربر بتواند در قسمت اصلاحات فروش لیست قیمت ها را ببیند";
                    OP25.Option_Title = "";
                    Opt.Add(OP25);
                }

                optID = db.Options.Where(w => w.Option_Code == 466).FirstOrDefault();
                if (optID == null)
                {
                    Option OP26 = new Option();
                    OP26.Option_Code = 466;
                    OP26.Option_Description = "امکان فروش ، مصرف یا خروج سریال های کالایی که در انبار موجودی ندارد را ندهد";
                    OP26.Option_Title = "";
                    Opt.Add(OP26);
                }


                optID = db.Options.Where(w => w.Option_Code == 467).FirstOrDefault();
                if (optID == null)
                {
                    Option OP27 = new Option();
                    OP27.Option_Code = 467;
                    OP27.Option_Description = "امکان قطعی کردن پیش فاکتورهای تایید نشده وجود نداشته باشد";
                    OP27.Option_Title = "";
                    Opt.Add(OP27);
                }



                optID = db.Options.Where(w => w.Option_Code == 468).FirstOrDefault();
                if (optID == null)
                {
                    Option OP28 = new Option();
                    OP28.Option_Code = 468;
                    OP28.Option_Description = "در تولید مبلغ فی و مبلغ بدهکار و بستانکار رند شود";
                    OP28.Option_Title = "";
                    Opt.Add(OP28);
                }


                optID = db.Options.Where(w => w.Option_Code == 469).FirstOrDefault();
                if (optID == null)
                {


                    Option OP31 = new Option();
                    OP31.Option_Code = 469;
                    OP31.Option_Description = "سرگروه در کدینگ در صورت داشتن زیر گروه نتواند انتخاب شود ";
                    OP31.Option_Title = "";
                    Opt.Add(OP31);

                }


                optID = db.Options.Where(w => w.Option_Code == 470).FirstOrDefault();
                if (optID == null)
                {
                    Option OP32 = new Option();
                    OP32.Option_Code = 470;
                    OP32.Option_Description = "در هنگام جستجو در اشخاص، کالا یا کدینگ حالت گروه بندی از بین برود ";
                    OP32.Option_Title = "";
                    Opt.Add(OP32);
                }


                optID = db.Options.Where(w => w.Option_Code == 471).FirstOrDefault();
                if (optID == null)
                {
                    Option OP33 = new Option();
                    OP33.Option_Code = 471;
                    OP33.Option_Description = "در ثبت سند تولید از روی فرمول ، مبالغ به صورت اتوماتیک ، مبلغ میانگین شوند";
                    OP33.Option_Title = "";
                    Opt.Add(OP33);
                }



                optID = db.Options.Where(w => w.Option_Code == 472).FirstOrDefault();
                if (optID == null)
                {
                    Option OP34 = new Option();
                    OP34.Option_Code = 472;
                    OP34.Option_Description = "در صفحه نمایش قیمت های فروش، قیمت پیش فرض را نشان ندهد";
                    OP34.Option_Title = "";
                    Opt.Add(OP34);
                }


                optID = db.Options.Where(w => w.Option_Code == 473).FirstOrDefault();
                if (optID == null)
                {
                    Option OP35 = new Option();
                    OP35.Option_Code = 473;
                    OP35.Option_Description = "پس از صدور جابجایی کالا  در انبارداری ، برگه جابجایی کالا مشابه آن در حسابداری نیز به طور اتوماتیک ثبت شود ";
                    OP35.Option_Title = "";
                    Opt.Add(OP35);
                }

                optID = db.Options.Where(w => w.Option_Code == 474).FirstOrDefault();
                if (optID == null)
                {
                    Option OP36 = new Option();
                    OP36.Option_Code = 474;
                    OP36.Option_Description = "بعد از ثبت سند تولید , حواله ورود و خروج در انبارداری نیز زده شود";
                    OP36.Option_Title = "";
                    Opt.Add(OP36);
                }


                optID = db.Options.Where(w => w.Option_Code == 475).FirstOrDefault();
                if (optID == null)
                {
                    Option OP37 = new Option();
                    OP37.Option_Code = 475;
                    OP37.Option_Description = "در پیش فاکتور امکان فروش کمتر از آخرین قیمت خرید وجود نداشته باشد";
                    OP37.Option_Title = "";
                    Opt.Add(OP37);
                }

                optID = db.Options.Where(w => w.Option_Code == 476).FirstOrDefault();
                if (optID == null)
                {
                    // OP37 is declared again in this sibling block, so the 476 row is a separate
                    // object from the 475 row queued just above.
                    Option OP37 = new Option();
                    OP37.Option_Code = 476;
                    OP37.Option_Description = "کالاهایی که فرمول ساخت دارند ، در هنگام فروش در صورت منفی شدن تولید شوند";
                    OP37.Option_Title = "";
                    Opt.Add(OP37);
                }


                optID = db.Options.Where(w => w.Option_Code == 477).FirstOrDefault();
                if (optID == null)
                {
                    Option OP38 = new Option();
                    OP38.Option_Code = 477;
                    OP38.Option_Description = "در بنگاه امکان ثبت شماره حواله تکراری وجود داشته باشد";
                    OP38.Option_Title = "";
                    Opt.Add(OP38);
                }



                optID = db.Options.Where(w => w.Option_Code == 478).FirstOrDefault();
                if (optID == null)
                {
                    Option OP39 = new Option();
                    OP39.Option_Code = 478;
                    OP39.Option_Description = "اجازه ثبت حواله خروج بدون سریال فنی را نداشته باشد";
                    OP39.Option_Title = "";
                    Opt.Add(OP39);
                }

                optID = db.Options.Where(w => w.Option_Code == 479).FirstOrDefault();
                if (optID == null)
                {
                    // As with OP37, this OP39 is a fresh local, distinct from the OP39 that holds
                    // the 478 row.
                    Option OP39 = new Option();
                    OP39.Option_Code = 479;
                    OP39.Option_Description = "در منوی انبار داری کل وروردی بارکد به عنوان سریال فنی نیز ذخیره شود";
                    OP39.Option_Title = "";
                    Opt.Add(OP39);
                }


                optID = db.Options.Where(w => w.Option_Code == 480).FirstOrDefault();
                if (optID == null)
                {
                    Option OP40 = new Option();
                    OP40.Option_Code = 480;
                    OP40.Option_Description = "در تعاریف سریال کالا به صورت تکراری قابل قبول نباشد";
                    OP40.Option_Title = "";
                    Opt.Add(OP40);
                }



                optID = db.Options.Where(w => w.Option_Code == 481).FirstOrDefault();
                if (optID == null)
                {
                    Option OP41 = new Option();
                    OP41.Option_Code = 481;
                    OP41.Option_Description = "در هنگام ثبت حواله انبارداری سریال کالا همراه با نمراتور وارد می شود";
                    OP41.Option_Title = "";
                    Opt.Add(OP41);
                }


                optID = db.Options.Where(w => w.Option_Code == 482).FirstOrDefault();
                if (optID == null)
                {
                    // Uses an object initializer instead of separate property assignments; the
                    // resulting Option has the same three properties set as the other blocks.
                    Option OP42 = new Option()
                    {
                        Option_Code = 482,
                        Option_Description = "در امور تولید وارد کردن سریال فنی برای کالاهایی که در تعاریف ملزم به ثبت سریال فنی شده اند اجباری باشد",
                        Option_Title = "",

                    };
                    Opt.Add(OP42);
                }


                optID = db.Options.Where(w => w.Option_Code == 483).FirstOrDefault();
                if (optID == null)
                {
                    // From code 483 onward the blocks give Option_Title a non-empty English label,
                    // whereas the earlier ones leave it empty. The list query at the end does not
                    // read Option_Title, so titles never reach ClassGeneralSetting.
                    Option OP43 = new Option();
                    OP43.Option_Code = 483;
                    OP43.Option_Description = "استفاده از دستگاه بارکد خوان در ماژول انبارداری";
                    OP43.Option_Title = "BarcodeReader";
                    Opt.Add(OP43);
                }


                optID = db.Options.Where(w => w.Option_Code == 484).FirstOrDefault();
                if (optID == null)
                {
                    Option OP44 = new Option();
                    OP44.Option_Code = 484;
                    OP44.Option_Description = "فقط سریالهایی اجازه ورود و خروج دارند که تنها توسط نمراتور تولید شده اند";
                    OP44.Option_Title = "SerialNumerator";
                    Opt.Add(OP44);
                }


                optID = db.Options.Where(w => w.Option_Code == 485).FirstOrDefault();
                if (optID == null)
                {
                    Option OP45 = new Option();
                    OP45.Option_Code = 485;
                    OP45.Option_Description = "قبل از هر بار ورود بارکد ، زبان برنامه لاتین شود";
                    OP45.Option_Title = "ChangeLangaugeBarcode";
                    Opt.Add(OP45);
                }


                optID = db.Options.Where(w => w.Option_Code == 486).FirstOrDefault();
                if (optID == null)
                {
                    Option OP46 = new Option();
                    OP46.Option_Code = 486;
                    OP46.Option_Description = "انبار در فاکتور قابلیت جستجو داشته باشد";
                    OP46.Option_Title = "SearchStorageInFactor";
                    Opt.Add(OP46);
                }

                optID = db.Options.Where(w => w.Option_Code == 487).FirstOrDefault();
                if (optID == null)
                {
                    Option OP47 = new Option();
                    OP47.Option_Code = 487;
                    OP47.Option_Description = "در فاکتور ذخیره و بعدی ویزیتور ثابت نگه داشته شود";
                    OP47.Option_Title = "FixVisitorInFactor";
                    Opt.Add(OP47);
                }


                optID = db.Options.Where(w => w.Option_Code == 488).FirstOrDefault();
                if (optID == null)
                {
                    Option OP48 = new Option();
                    OP48.Option_Code = 488;
                    OP48.Option_Description = "این مرکز هزینه به عنوان پیش فرض انتخاب شود";
                    OP48.Option_Title = "CostCenter";
                    Opt.Add(OP48);
                }

                optID = db.Options.Where(w => w.Option_Code == 489).FirstOrDefault();
                if (optID == null)
                {
                    Option OP49 = new Option();
                    OP49.Option_Code = 489;
                    OP49.Option_Description = "در صورتی که تاریخ فاکتور برای گذشته و یا آینده هست پیام دهد";
                    OP49.Option_Title = "FactorDateMessage";
                    Opt.Add(OP49);
                }

                optID = db.Options.Where(w => w.Option_Code == 490).FirstOrDefault();
                if (optID == null)
                {
                    Option OP50 = new Option();
                    OP50.Option_Code = 490;
                    OP50.Option_Description = "نمایش پیغام عدم موجودی کالا بعد از انتخاب انبار در هنگام ثبت فاکتور";
                    OP50.Option_Title = "StoreCountProductFactor";
                    Opt.Add(OP50);
                }



                optID = db.Options.Where(w => w.Option_Code == 491).FirstOrDefault();
                if (optID == null)
                {
                    Option OP51 = new Option();
                    OP51.Option_Code = 491;
                    OP51.Option_Description = "امکان ثبت فاکتور بعد از تاریخ روز وجود ندارد";
                    OP51.Option_Title = "SaveFactorAfterDate";
                    Opt.Add(OP51);
                }


                optID = db.Options.Where(w => w.Option_Code == 492).FirstOrDefault();
                if (optID == null)
                {
                    Option OP52 = new Option();
                    OP52.Option_Code = 492;
                    OP52.Option_Description = "در کالاهای چند واحدی تولید نمراتور بر اساس بزگترین واحد انجام شود";
                    OP52.Option_Title = "NumeratorBigUnit";
                    Opt.Add(OP52);
                }


                optID = db.Options.Where(w => w.Option_Code == 493).FirstOrDefault();
                if (optID == null)
                {
                    Option OP53 = new Option();
                    OP53.Option_Code = 493;
                    OP53.Option_Description = "نمایش موجودی برای 3 واحد کالا در فاکتور";
                    OP53.Option_Title = "ThreeUnitInSelectProduct";
                    Opt.Add(OP53);
                }

                optID = db.Options.Where(w => w.Option_Code == 494).FirstOrDefault();
                if (optID == null)
                {
                    Option OP54 = new Option();
                    OP54.Option_Code = 494;
                    OP54.Option_Description = "افزایش شماره فاکتور فروش حسابداری و اقساط با هم";
                    OP54.Option_Title = "IncreaseSaleAndInstallmentWithOther";
                    Opt.Add(OP54);
                }


                optID = db.Options.Where(w => w.Option_Code == 495).FirstOrDefault();
                if (optID == null)
                {
                    Option OP55 = new Option();
                    OP55.Option_Code = 495;
                    OP55.Option_Description = "کنترل نسبت تخفیف ردیفی به مبلغ کل فاکتور";
                    OP55.Option_Title = "DiscountRatioToAllAmount";
                    Opt.Add(OP55);
                }




                // From 459 to 517 the codes run in steps of one, except that 496 has no block.
                // Code 496 is therefore neither created nor removed here, but any existing row
                // with that code still appears in the returned list because it falls in the
                // queried range.
                optID = db.Options.Where(w => w.Option_Code == 497).FirstOrDefault();
                if (optID == null)
                {
                    Option OP57 = new Option();
                    OP57.Option_Code = 497;
                    OP57.Option_Description = "در صورتی که به شخص لیست قیمت اختصاص داده باشیم و قیمت کالا را مشخص نکرده باشیم ،اجازه فروش کالا را ندهد";
                    OP57.Option_Title = "PriceListCheck";
                    Opt.Add(OP57);
                }

                optID = db.Options.Where(w => w.Option_Code == 498).FirstOrDefault();
                if (optID == null)
                {
                    Option OP58 = new Option();
                    OP58.Option_Code = 498;
                    OP58.Option_Description = "در ثبت حواله ورود/خروج در صورتی که نمراتور موجود نباشد امکان ذخیره نمراتور وجود داشته باشد.";
                    OP58.Option_Title = "SaveNumeratorIntoDatabase";
                    Opt.Add(OP58);
                }

                optID = db.Options.Where(w => w.Option_Code == 499).FirstOrDefault();
                if (optID == null)
                {
                    Option OP59 = new Option();
                    OP59.Option_Code = 499;
                    OP59.Option_Description = "در فاکتور خرید/ فروش/برگشت از خرید/برگشت از فروش،  وارد کردن سریال فنی برای کالاهایی که در تعاریف ملزم به ثبت سریال فنی شده اند اجباری نباشد";
                    OP59.Option_Title = "SerialNotinFactor";
                    Opt.Add(OP59);
                }

                optID = db.Options.Where(w => w.Option_Code == 500).FirstOrDefault();
                if (optID == null)
                {
                    Option OP60 = new Option();
                    OP60.Option_Code = 500;
                    OP60.Option_Description = "در حواله ورود و خروج وارد کردن سریال فنی برای کالاهایی که در تعاریف ملزم به ثبت سریال فنی شده اند اجباری باشد";
                    OP60.Option_Title = "SerialinHavale";
                    Opt.Add(OP60);
                }

                optID = db.Options.Where(w => w.Option_Code == 501).FirstOrDefault();
                if (optID == null)
                {
                    Option OP61 = new Option();
                    OP61.Option_Code = 501;
                    OP61.Option_Description = "زبان پیش فرض در صفحه انتخاب کالا لاتین باشد";
                    OP61.Option_Title = "LanguageForProductSelectIsLatin";
                    Opt.Add(OP61);
                }


                optID = db.Options.Where(w => w.Option_Code == 502).FirstOrDefault();
                if (optID == null)
                {
                    Option OP62 = new Option();
                    OP62.Option_Code = 502;
                    OP62.Option_Description = "زبان پیش فرض در صفحه انتخاب اشخاص لاتین باشد";
                    OP62.Option_Title = "LanguageForCustomerSelectIsLatin";
                    Opt.Add(OP62);
                }


                optID = db.Options.Where(w => w.Option_Code == 503).FirstOrDefault();
                if (optID == null)
                {
                    Option OP63 = new Option();
                    OP63.Option_Code = 503;
                    OP63.Option_Description = "عدم نمایش پنجره تایید در صدور فاکتور فروش";
                    OP63.Option_Title = "DontShowConfirmInSale";
                    Opt.Add(OP63);
                }

                optID = db.Options.Where(w => w.Option_Code == 504).FirstOrDefault();
                if (optID == null)
                {
                    Option OP64 = new Option();
                    OP64.Option_Code = 504;
                    OP64.Option_Description = "عدم نمایش پنجره اطلاعات شماره سند حسابداری ذخیره شده در صدور فاکتور ";
                    OP64.Option_Title = "DontShowInformationOfAccountingNumberInFactor";
                    Opt.Add(OP64);
                }
                optID = db.Options.Where(w => w.Option_Code == 505).FirstOrDefault();
                if (optID == null)
                {
                    Option OP65 = new Option();
                    OP65.Option_Code = 505;
                    OP65.Option_Description = "در چاپ فاکتور فروش و حواله های بنگاه، پیش نمایش چاپ نشان داده نشود و فاکتور مستقیماَ چاپ گرفته شود.";
                    OP65.Option_Title = "DontShowPriview.SendFactortoPrinterDirectly";
                    Opt.Add(OP65);
                }

                optID = db.Options.Where(w => w.Option_Code == 506).FirstOrDefault();
                if (optID == null)
                {
                    Option OP66 = new Option();
                    OP66.Option_Code = 506;
                    OP66.Option_Description = "بعد از صدور فاکتور فروش ، حواله ورود در انبارداری به صورت اتوماتیک صادر شود.";
                    OP66.Option_Title = "After generating sale factor  ,automaticly genarate warehousing factor";
                    Opt.Add(OP66);
                }

                optID = db.Options.Where(w => w.Option_Code == 507).FirstOrDefault();
                if (optID == null)
                {
                    Option OP67 = new Option();
                    OP67.Option_Code = 507;
                    OP67.Option_Description = "بعد از صدور فاکتور فروش ، پنجره دریافت سریع ،باز شود. ";
                    OP67.Option_Title = "After generating sale factor ,show Fast Receive Window";
                    Opt.Add(OP67);
                }


                optID = db.Options.Where(w => w.Option_Code == 508).FirstOrDefault();
                if (optID == null)
                {
                    Option OP68 = new Option();
                    OP68.Option_Code = 508;
                    OP68.Option_Description = "بعد از صدور فاکتور برگشت از فروش ، حواله ورود در انبارداری به صورت اتوماتیک ثبت شود.";
                    OP68.Option_Title = "After generating sale factor ,show Fast Receive Window";
                    Opt.Add(OP68);
                }


                optID = db.Options.Where(w => w.Option_Code == 509).FirstOrDefault();
                if (optID == null)
                {
                    Option OP69 = new Option();
                    OP69.Option_Code = 509;
                    OP69.Option_Description = "عدم نمایش جمع عوارض و مالیات وتخفیف در فاکتور";
                    OP69.Option_Title = "Do not Show Discount,tax in Factor";
                    Opt.Add(OP69);
                }


                optID = db.Options.Where(w => w.Option_Code == 510).FirstOrDefault();
                if (optID == null)
                {
                    Option OP70 = new Option();
                    OP70.Option_Code = 510;
                    OP70.Option_Description = "هنگام قطعی شدن پیش فاکتور/سفارش تاریخ فاکتور  مطابق با تاریخ سیستم باشد.";
                    OP70.Option_Title = "Date Of Factor is updated with System Date.";
                    Opt.Add(OP70);
                }



                optID = db.Options.Where(w => w.Option_Code == 511).FirstOrDefault();
                if (optID == null)
                {
                    Option OP71 = new Option();
                    OP71.Option_Code = 511;
                    OP71.Option_Description = "نمایش فاکتور فروش های تسویه نشده در ابتدای برنامه.";
                    OP71.Option_Title = "Show Factor Sale that they were not Cleared.";
                    Opt.Add(OP71);
                }


                optID = db.Options.Where(w => w.Option_Code == 512).FirstOrDefault();
                if (optID == null)
                {
                    Option OP72 = new Option();
                    OP72.Option_Code = 512;
                    OP72.Option_Description = "شماره حواله در انبارداری به صورت دستی وارد شود.";
                    OP72.Option_Title = "Save Havale Number Manualy.";
                    Opt.Add(OP72);
                }


                optID = db.Options.Where(w => w.Option_Code == 513).FirstOrDefault();
                if (optID == null)
                {
                    Option OP73 = new Option();
                    OP73.Option_Code = 513;
                    OP73.Option_Description = "ثبت سریال های کالا در کدام قسمت از برنامه انجام می شود؟";
                    OP73.Option_Title = "Where do you add Serial Products ?";
                    Opt.Add(OP73);
                }




                optID = db.Options.Where(w => w.Option_Code == 514).FirstOrDefault();
                if (optID == null)
                {
                    Option OP74 = new Option();
                    OP74.Option_Code = 514;
                    OP74.Option_Description = "مرتب سازی بر اساس ردیف ثبتی در سند حسابداری انجام شود";
                    OP74.Option_Title = "row sabti in accounting Document";
                    Opt.Add(OP74);
                }
                optID = db.Options.Where(w => w.Option_Code == 515).FirstOrDefault();
                if (optID == null)
                {
                    Option OP75 = new Option();
                    OP75.Option_Code = 515;
                    OP75.Option_Description = "فاکتور خرید یا فروشی که پس از قطعی کردن پیش فاکتور یا سفارش ثبت شده پس از حذف فاکتور به حالت پیش فاکتور یا سفارش قطعی نشده برگردد .";
                    OP75.Option_Title = "Show Previous State of Factors";
                    Opt.Add(OP75);
                }



                optID = db.Options.Where(w => w.Option_Code == 516).FirstOrDefault();
                if (optID == null)
                {
                    Option OP76 = new Option();
                    OP76.Option_Code = 516;
                    OP76.Option_Description = "پنجره انتخاب کالا در فاکتور به صورت لمسی باز شود ";
                    OP76.Option_Title = "Show Product List in Touch Mode in Factor";
                    Opt.Add(OP76);
                }



                // Code 517 is the highest seeded code and lies well inside the below-550 bound of
                // the list query, so every option created in this section is returned.
                optID = db.Options.Where(w => w.Option_Code == 517).FirstOrDefault();
                if (optID == null)
                {
                    Option OP77 = new Option();
                    OP77.Option_Code = 517;
                    OP77.Option_Description = "در فاکتور در صورت انتخاب مشتری پیش فرض  پنجره انتخاب کالا به عنوان اولین کنترل باز شود";
                    OP77.Option_Title = "open Select Product in Factor if Default customer Select";
                    Opt.Add(OP77);
                }



                // Skipped when every checked code already exists, which avoids an empty
                // SubmitChanges. When codes are absent, it inserts every row gathered above in one
                // batch.
                if (Opt.Count > 0)
                {
                    // InsertAllOnSubmit only queues the rows; they reach the database on the next
                    // line. The rows in Opt are in the same order as the checks.
                    db.Options.InsertAllOnSubmit(Opt);
                    // This must run before the list query so the new options are included. LINQ to
                    // SQL queries read the database and do not see rows still queued for insert.
                    db.SubmitChanges();

                }



                // CodeConfig rows are matched by CodeConfig_ID. Each block checks one ID and, if
                // it is absent, queues a row with that ID set explicitly, an order equal to the
                // ID, a title, a tag name and an account coding. Existing rows keep whatever
                // coding they already hold.
                var cocc2 = db.CodeConfigs.Where(w => w.CodeConfig_ID == 34).FirstOrDefault();
                if (cocc2 == null)
                {

                    // int.Parse(34.ToString()) round-trips the literal, so CodeConfig_Order is 34.
                    // Likewise Int64.Parse("60201") gives 60201. Both parse fixed digit literals,
                    // so neither can fail at run time.
                    cocc.Add(new CodeConfig()
                    {
                        CodeConfig_ID = 34,
                        CodeConfig_Order = int.Parse(34.ToString()),
                        CodeConfig_Title = "درآمد ارایه خدمات",
                        CodeConfig_TagName = "DataBase.SaleKhadamat",
                        CodeConfig_Coding = Int64.Parse("60201"),
                        CodeConfig_ProjectRefer = 0
                    });
                }

                // Each of the IDs 34 to 43, and then 45, gets its own check. Because the order
                // values equal the IDs, CodeConfig_Order follows the ID numbering.
                cocc2 = db.CodeConfigs.Where(w => w.CodeConfig_ID == 35).FirstOrDefault();
                if (cocc2 == null)
                {
                    cocc.Add(new CodeConfig()
                    {
                        CodeConfig_ID = 35,
                        CodeConfig_Order = int.Parse(35.ToString()),
                        CodeConfig_Title = "عودت درآمد ارایه خدمات",
                        CodeConfig_TagName = "DataBase.ReturnSaleKhadamat",
                        CodeConfig_Coding = Int64.Parse("60202"),
                        CodeConfig_ProjectRefer = 0
                    });
                }

                // Codings differ in length, for example 705 here against 60201 above. They are
                // stored as parsed whole numbers, so Int64.Parse would turn a string such as
                // "0705" into 705, dropping the leading zero.
                cocc2 = db.CodeConfigs.Where(w => w.CodeConfig_ID == 36).FirstOrDefault();
                if (cocc2 == null)
                {
                    cocc.Add(new CodeConfig()
                    {
                        CodeConfig_ID = 36,
                        CodeConfig_Order = int.Parse(36.ToString()),
                        CodeConfig_Title = "بها تمام شده درآمد ارایه خدمات",
                        CodeConfig_TagName = "DataBase.khadamatcostPrice",
                        CodeConfig_Coding = Int64.Parse("705"),
                        CodeConfig_ProjectRefer = 0
                    });
                }

                cocc2 = db.CodeConfigs.Where(w => w.CodeConfig_ID == 37).FirstOrDefault();
                if (cocc2 == null)
                {
                    cocc.Add(new CodeConfig()
                    {
                        CodeConfig_ID = 37,
                        CodeConfig_Order = int.Parse(37.ToString()),
                        CodeConfig_Title = "عوارض شهرداری (فروش)",
                        CodeConfig_TagName = "DataBase.TaxShahrSale",
                        CodeConfig_Coding = Int64.Parse("30104000070002"),
                        CodeConfig_ProjectRefer = 0
                    });
                }

                // The 14-digit coding 30104000070002 needs Int64, because it exceeds the Int32
                // maximum of 2147483647.
                cocc2 = db.CodeConfigs.Where(w => w.CodeConfig_ID == 38).FirstOrDefault();
                if (cocc2 == null)
                {
                    // The 18-digit coding 301040000300040002 is about 3.0e17, still below the
                    // Int64 maximum of about 9.22e18, so Int64.Parse accepts it. A coding past
                    // that maximum would throw OverflowException here.
                    cocc.Add(new CodeConfig()
                    {
                        CodeConfig_ID = 38,
                        CodeConfig_Order = int.Parse(38.ToString()),
                        CodeConfig_Title = "مالیات بر ارزش افزوده (فروش)",
                        CodeConfig_TagName = "General.VATSale",
                        CodeConfig_Coding = Int64.Parse("301040000300040002"),
                        CodeConfig_ProjectRefer = 0
                    });
                }

                // Tag names carry prefixes such as DataBase., General. and PayRoll.. This method
                // stores them exactly as written and does not interpret them.
                cocc2 = db.CodeConfigs.Where(w => w.CodeConfig_ID == 39).FirstOrDefault();
                if (cocc2 == null)
                {
                    cocc.Add(new CodeConfig()
                    {
                        CodeConfig_ID = 39,
                        CodeConfig_Order = int.Parse(39.ToString()),
                        CodeConfig_Title = "هزینه حق الزحمه خدمات",
                        CodeConfig_TagName = "DataBase.BuyKhadamat",
                        CodeConfig_Coding = Int64.Parse("8020900004"),
                        CodeConfig_ProjectRefer = 0
                    });
                }

                cocc2 = db.CodeConfigs.Where(w => w.CodeConfig_ID == 40).FirstOrDefault();
                if (cocc2 == null)
                {
                    cocc.Add(new CodeConfig()
                    {
                        CodeConfig_ID = 40,
                        CodeConfig_Order = int.Parse(40.ToString()),
                        CodeConfig_Title = "عودت حق الزحمه خدمات",
                        CodeConfig_TagName = "DataBase.ReturnBuyKhadamat",
                        CodeConfig_Coding = Int64.Parse("8020900005"),
                        CodeConfig_ProjectRefer = 0
                    });
                }

                cocc2 = db.CodeConfigs.Where(w => w.CodeConfig_ID == 41).FirstOrDefault();
                if (cocc2 == null)
                {
                    cocc.Add(new CodeConfig()
                    {
                        CodeConfig_ID = 41,
                        CodeConfig_Order = int.Parse(41.ToString()),
                        CodeConfig_Title = "هزینه کارمزد وام",
                        CodeConfig_TagName = "General.Cost",
                        CodeConfig_Coding = Int64.Parse("80402"),
                        CodeConfig_ProjectRefer = 0
                    });
                }

                cocc2 = db.CodeConfigs.Where(w => w.CodeConfig_ID == 42).FirstOrDefault();
                if (cocc2 == null)
                {
                    cocc.Add(new CodeConfig()
                    {
                        CodeConfig_ID = 42,
                        CodeConfig_Order = int.Parse(42.ToString()),
                        CodeConfig_Title = "هزینه حمل کالا",
                        CodeConfig_TagName = "General.CostTransitProduct",
                        CodeConfig_Coding = Int64.Parse("7010100004"),
                        CodeConfig_ProjectRefer = 0
                    });
                }

                // For ID 43 the coding parses to 0. Because existing rows are never updated here,
                // a row created with 0 keeps that value as far as this method is concerned.
                cocc2 = db.CodeConfigs.Where(w => w.CodeConfig_ID == 43).FirstOrDefault();
                if (cocc2 == null)
                {
                    cocc.Add(new CodeConfig()
                    {
                        CodeConfig_ID = 43,
                        CodeConfig_Order = int.Parse(43.ToString()),
                        CodeConfig_Title = "حساب های کارت هدیه",
                        CodeConfig_TagName = "General.GiftCard",
                        CodeConfig_Coding = Int64.Parse("0"),
                        CodeConfig_ProjectRefer = 0
                    });
                }

                // The IDs jump from 43 to 45. Among the rows built in this method, 45 is the only
                // one that also sets CodeConfig_ProductID, which parses from "0" to 0.
                cocc2 = db.CodeConfigs.Where(w => w.CodeConfig_ID == 45).FirstOrDefault();
                if (cocc2 == null)
                {
                    cocc.Add(new CodeConfig()
                    {
                        CodeConfig_ID = 45,
                        CodeConfig_Order = int.Parse(45.ToString()),
                        CodeConfig_Title = "هزینه کالا ریالی",
                        CodeConfig_TagName = "General.ProductCost",
                        CodeConfig_Coding = Int64.Parse("0"),
                        CodeConfig_ProductID = int.Parse("0"),
                        CodeConfig_ProjectRefer = 0
                    });
                }

                // IDs 535 and 536 differ from the others in two ways: the order is parsed from a
                // string literal instead of from ToString of an int, and CodeConfig_ProjectRefer
                // is 1 instead of 0.
                cocc2 = db.CodeConfigs.Where(w => w.CodeConfig_ID == 535).FirstOrDefault();
                if (cocc2 == null)
                {
                    cocc.Add(new CodeConfig()
                    {
                        CodeConfig_ID = 535,
                        CodeConfig_Order = int.Parse("535"),
                        CodeConfig_Title = "هزینه حق بیمه 23 درصد کارفرما",
                        CodeConfig_TagName = "PayRoll.Insurance23PercentCost",
                        CodeConfig_Coding = Int64.Parse("8010200001"),
                        CodeConfig_ProjectRefer = 1
                    });
                }

                // Code 536 is checked separately from 535, so either row can be created without
                // the other.
                cocc2 = db.CodeConfigs.Where(w => w.CodeConfig_ID == 536).FirstOrDefault();
                if (cocc2 == null)
                {
                    cocc.Add(new CodeConfig()
                    {
                        CodeConfig_ID = 536,
                        CodeConfig_Order = int.Parse("536"),
                        CodeConfig_Title = "بستانکاری حق بیمه 23 درصد کارفرما",
                        CodeConfig_TagName = "PayRoll.Insurance23Percent",
                        CodeConfig_Coding = Int64.Parse("30104000050001"),
                        CodeConfig_ProjectRefer = 1
                    });
                }


                // Same guard as for Options: one batched insert and one submit, and only when some
                // ID was absent.
                if (cocc.Count > 0)
                {

                    db.CodeConfigs.InsertAllOnSubmit(cocc);
                    // Submitted before the user options are handled, so these rows persist even if
                    // a later step throws.
                    db.SubmitChanges();
                }


                #endregion
                #region كد هاي اختصاصي
                #region كد هاي Online
                // UserOptions are handled differently from Options and CodeConfigs. Each missing
                // code from 16 to 25 is inserted and submitted on its own, which costs one round
                // trip per new row, and only UserOption_Code and UserOption_Description are set.
                UserOption userOption = db.UserOptions.Where(w => w.UserOption_Code == 16).FirstOrDefault();
                if (userOption == null)
                {
                    // The new object is assigned back to userOption, but the next lookup
                    // overwrites the variable, so it serves only for the null test.
                    userOption = new UserOption() { UserOption_Code = 16, UserOption_Description = "نمایش مبالغ در پایش کالا" };
                    db.UserOptions.InsertOnSubmit(userOption);
                    // Because each code is submitted on its own, a failure on one code leaves the
                    // earlier ones saved. The next call checks every code again and adds whichever
                    // are still absent.
                    db.SubmitChanges();
                }
                // The codes are checked in ascending order, and each check reuses the same
                // userOption variable.
                userOption = db.UserOptions.Where(w => w.UserOption_Code == 17).FirstOrDefault();
                if (userOption == null)
                {
                    userOption = new UserOption() { UserOption_Code = 17, UserOption_Description = "کاربر مجاز به عملکرد با بانک های انتخابی باشد" };
                    db.UserOptions.InsertOnSubmit(userOption);
                    db.SubmitChanges();
                }
                userOption = db.UserOptions.Where(w => w.UserOption_Code == 18).FirstOrDefault();
                if (userOption == null)
                {
                    userOption = new UserOption() { UserOption_Code = 18, UserOption_Description = "دسترسی کاربر به منوهای داخل فاکتور" };
                    db.UserOptions.InsertOnSubmit(userOption);
                    db.SubmitChanges();
                }
                userOption = db.UserOptions.Where(w => w.UserOption_Code == 19).FirstOrDefault();
                if (userOption == null)
                {
                    userOption = new UserOption() { UserOption_Code = 19, UserOption_Description = "کاربر اجازه ثبت تخفیف در دریافت را داشته باشد" };
                    db.UserOptions.InsertOnSubmit(userOption);
                    db.SubmitChanges();
                }
                userOption = db.UserOptions.Where(w => w.UserOption_Code == 20).FirstOrDefault();
                if (userOption == null)
                {
                    userOption = new UserOption() { UserOption_Code = 20, UserOption_Description = "کاربر اجازه مشاهده موجودی انبار در فاکتور را داشته باشد." };
                    db.UserOptions.InsertOnSubmit(userOption);
                    db.SubmitChanges();
                }
                userOption = db.UserOptions.Where(w => w.UserOption_Code == 21).FirstOrDefault();
                if (userOption == null)
                {
                    userOption = new UserOption() { UserOption_Code = 21, UserOption_Description = "کاربر اجازه مشاهده مانده حساب در لیست اشخاص را داشته باشد" };
                    db.UserOptions.InsertOnSubmit(userOption);
                    db.SubmitChanges();
                }
                userOption = db.UserOptions.Where(w => w.UserOption_Code == 22).FirstOrDefault();
                if (userOption == null)
                {
                    userOption = new UserOption() { UserOption_Code = 22, UserOption_Description = " نمایش مبالغ فی خرید و فروش کالا برای کاربر" };
                    db.UserOptions.InsertOnSubmit(userOption);
                    db.SubmitChanges();
                }
                userOption = db.UserOptions.Where(w => w.UserOption_Code == 23).FirstOrDefault();
                if (userOption == null)
                {
                    userOption = new UserOption() { UserOption_Code = 23, UserOption_Description = "کاربر اجازه ثبت قیمت دستی در فاکتور فروش را داشته باشد" };
                    db.UserOptions.InsertOnSubmit(userOption);
                    db.SubmitChanges();
                }


                userOption = db.UserOptions.Where(w => w.UserOption_Code == 24).FirstOrDefault();
                if (userOption == null)
                {
                    userOption = new UserOption() { UserOption_Code = 24, UserOption_Description = "کاربر اجازه چاپ فاکتور از قسمت انبارداری (حواله ورود/خروج) را ندارد." };
                    db.UserOptions.InsertOnSubmit(userOption);
                    db.SubmitChanges();
                }


                // Code 25 is the last user option seeded. The list query that follows reads only
                // Options and SettingsGenerals, so none of these UserOption rows feed into the
                // returned list.
                userOption = db.UserOptions.Where(w => w.UserOption_Code == 25).FirstOrDefault();
                if (userOption == null)
                {
                    userOption = new UserOption() { UserOption_Code = 25, UserOption_Description = "کاربر بتواند فقط برای پروژه های انتخاب شده عملیات ثبت کند." };
                    db.UserOptions.InsertOnSubmit(userOption);
                    db.SubmitChanges();
                }

             

                #endregion

                // Builds a deferred query over the setting rows whose SettingsGeneral_USID equals
                // the static SharedClassStatic.USID. Nothing runs here: the query is composed into
                // the join below, so the whole read executes when ToList is called.
                var settingsGeneral = db.SettingsGenerals.Where(w => w.SettingsGeneral_USID == SharedClassStatic.USID);
                // GroupJoin followed by from ... DefaultIfEmpty is the LINQ form of a left outer
                // join. Every Option coded 401 to 549 appears, with a set to null when it has no
                // stored setting, and an option with two setting rows for the same code appears
                // twice. For example, an option with no setting row yields IsChecked false, an
                // empty StringValue, intValue 0 and DecimalValue 0. With a row holding boolValue
                // true and intValue 5, it yields IsChecked true and intValue 5.
                list = (from op in db.Options
                        .Where(w => w.Option_Code > 400 && w.Option_Code < 550)
                        .GroupJoin(settingsGeneral, op => op.Option_Code, st => st.SettingsGeneral_Code, (op, all) => new { op, all })
                        from a in op.all.DefaultIfEmpty()
                        select new ClassGeneralSetting
                        {
                            // id is the Option row's key, while SettingCode carries Option_Code,
                            // the value that links an option to SettingsGeneral_Code. The casts to
                            // bool? and decimal? let ?? supply false and 0 when the matched column
                            // is null, and the a != null test covers options with no row at all.
                            // StringValue has no ?? fallback, so a matched row with a null string
                            // yields null, while an unmatched option yields the empty string.
                            id = op.op.Option_ID,
                            HeaderName = op.op.Option_Description,
                            IsChecked = ((a != null) ? (((bool?)a.SettingsGeneral_boolValue) ?? false) : false),
                            SettingCode = op.op.Option_Code,
                            StringValue = ((a != null) ? a.SettingsGeneral_StringValue : ""),
                            intValue = (((a != null) ? a.SettingsGeneral_intValue : 0) ?? 0),
                            DecimalValue = ((a != null) ? (((decimal?)a.SettingsGeneral_DecimalValue) ?? new decimal(0)) : new decimal(0)),
                        }).ToList();
                #endregion
            }
            // Returns the materialized list, which is empty when no Option falls in the range. The
            // context has already been disposed by now, and this works because ToList ran inside
            // the using block.
            return list;
        }
    }
}
