/*
 * Produces a hard-coded table of Region entries, each built from three strings, and returns it as
 * a List<Region>. The single method creates a new list and appends the entries through consecutive
 * Add calls in a fixed sequence, then returns that list. No table is cached or kept between calls,
 * so call order does not matter. The first string is a run of digits, mostly four long. The second
 * is free text that is often blank, and the third is another digit string. If anything throws
 * during construction, the caller gets an empty list instead of an exception.
 */
using System;
using System.Collections.Generic;

namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    /// <summary>
    /// Holds the fixed district table for the messaging module. It has no fields, so every instance
    /// gives the same result and instances can be shared or made freely.
    /// </summary>
    public partial class csAllMethod
    {
        /// <summary>
        /// Builds and returns a new list on every call, so a caller can add, remove or reorder
        /// entries without affecting any other caller. Entries come back in the order they are
        /// added below, not sorted by code. Each entry gets three strings in this order: code,
        /// label, count. The label may be an empty string, so display code must cope with a blank
        /// name.
        /// </summary>
        public List<Region> AddRegion()
        {
            // Any exception raised while building the table is caught, and the method then returns
            // an empty list instead of a partial one. A caller can't tell a failure apart from an
            // empty table, so an empty result should be treated as "no districts available".
            try
            {
                // The list starts empty, and each Add appends to the end. On success the result
                // always holds exactly one entry per Add call below, including repeated codes.
                List<Region> regions = new List<Region>();
                // The third argument is passed as a string, not a number. Comparing or sorting
                // counts as strings gives text order, not numeric order. For example, "10189"
                // sorts before "2938" because '1' < '2'. Parse the values before doing arithmetic
                // or a numeric sort.
                regions.Add(new Region("1113", "حسن آباد", "3314"));
                // Labels mix right-to-left script with ASCII digits and the " - " separator. How
                // such text appears depends on Unicode bidirectional layout. A control with a
                // left-to-right base direction can show the digits and the two halves in a
                // different order than a right-to-left control does, so set the display direction
                // rather than reordering the string.
                regions.Add(new Region("1114", "خرداد غرب - همایون 15", "8353"));
                // Each Region is created inline with new and handed straight to Add. Once the call
                // returns, the method holds no other reference to it, so the list is the only
                // place this code keeps the entry.
                regions.Add(new Region("1115", "سعدی جنوب", "3530"));
                // int.Parse on this third string yields 5291. Every third string in the table is a
                // plain run of ASCII digits with no sign, space or grouping character. So
                // int.Parse with CultureInfo.InvariantCulture succeeds for each entry as written.
                regions.Add(new Region("1116", "ناصر خسرو", "5291"));
                // Each call repeats every allocation in this method, so a caller that reads the
                // table often pays for the whole construction every time. Keeping one returned
                // list avoids that, and that list changes only through what its holder does with
                // it.
                regions.Add(new Region("1117", "سرچشمه", "3990"));
                // An empty label is kept as an entry rather than skipped, so the code and count
                // still appear in the list. Code that searches or groups by label will find
                // several entries sharing the empty label.
                regions.Add(new Region("1118", "", "2938"));
                regions.Add(new Region("1119", "امام خمینی سر چشمه", "3059"));
                // Position in the list is not derived from the code. In the first rows, 1113 is
                // index 0 and 1119 is index 6, but 1131 sits at index 7 because the codes skip
                // from 1119 to 1131. An index computed as code minus 1113 gives 18 for this entry,
                // which points at the 1147 row. Look entries up by comparing codes instead.
                regions.Add(new Region("1131", "میدان فردوسی جنوب", "3321"));
                // Several labels join two names with " - ". Splitting on that separator gives two
                // parts here, but some labels have no separator and others, such as the one for
                // 1577, have two. Code that splits labels must not assume a fixed number of parts.
                regions.Add(new Region("1133", "چهار راه ولی عصر - خیابان راضی", "3104"));
                // This entry's code is out of ascending sequence, sitting between 1133 and 1135.
                // Any lookup that assumes sorted codes, such as a binary search, must sort the
                // list first.
                regions.Add(new Region("2758", "پل حافظ شمال", "2758"));
                // Ascending order resumes with this entry. Every four-digit code starts with 1 or
                // 2, and both five-digit codes start with 7. As a result, an ordinal string sort
                // of the codes gives the same order as a numeric sort: 2758 lands after 1999 and
                // before 72743 either way. One sort therefore moves the out-of-sequence entry into
                // place.
                regions.Add(new Region("1135", "جمهوری - سی تیر", "4165"));
                regions.Add(new Region("1136", "فردوسی - فروغی", "4067"));
                regions.Add(new Region("1137", "امام خمینی", "3779"));
                // A substring search on a single word, such as label.Contains, can match several
                // entries. This label also appears inside longer labels later in the table, for
                // example those of 1157, 1363 and 1958, so a Contains match is not a unique
                // lookup.
                regions.Add(new Region("1139", "بهارستان", "5069"));
                regions.Add(new Region("1143", "سعدی اکباتان", "6808"));
                regions.Add(new Region("1144", "لاله زار جنوبی", "8843"));
                regions.Add(new Region("1145", "لاله زار نو", "7323"));
                regions.Add(new Region("1146", "ظهیر الاسلام", "4509"));
                regions.Add(new Region("1147", "هدایت کاشف", "2173"));
                regions.Add(new Region("1148", "پیچ شمیران - صفی علیشاه", "2030"));
                // Same label as 1148 just before it, but with a different code and third value.
                // List.Find on the label returns only the first match, 1148, so mapping a chosen
                // label back to a code never yields 1149. Select by code to keep the two apart.
                regions.Add(new Region("1149", "پیچ شمیران - صفی علیشاه", "4303"));
                regions.Add(new Region("1153", "امام خمینی مازندران", "3642"));
                regions.Add(new Region("1154", "شهدا مجاهدین", "4375"));
                regions.Add(new Region("1157", "بهارستان مردم", "3751"));
                regions.Add(new Region("1158", "امین حضور", "3448"));
                regions.Add(new Region("1163", "خیام - سید ناصر الدین", "8034"));
                regions.Add(new Region("1164", "اعدام", "3363"));
                regions.Add(new Region("1165", "پانزده خرداد - نوروز خان", "8655"));
                regions.Add(new Region("1167", "مولوی - صاحب جم", "2143"));
                regions.Add(new Region("1168", "مولوی - باغ فردوس", "3967"));
                regions.Add(new Region("1169", "انقلاب ویلا", "3475"));
                regions.Add(new Region("1173", "خیابان ری", "2636"));
                regions.Add(new Region("1174", "دولو - 17 شهریور", "2261"));
                regions.Add(new Region("1175", "ری - قیام", "4064"));
                // This label appears again later with code 1794. A label-based lookup therefore
                // meets the same first-match issue as 1148 and 1149 and would always give 1176.
                regions.Add(new Region("1176", "میدان خراسان", "3577"));
                regions.Add(new Region("1177", "خراسان - فرج اللهی", "2450"));
                regions.Add(new Region("1178", "انیستیتو پاستور", "4488"));
                // Blank labels recur throughout the table. A control bound only to the label shows
                // these entries as empty rows. string.IsNullOrWhiteSpace is the test that
                // separates them from named entries.
                regions.Add(new Region("1179", "", "2664"));
                regions.Add(new Region("1183", "شوش شرقی", "4591"));
                regions.Add(new Region("1184", "", "3482"));
                // Three blank labels in a row. Sorting by label puts every blank entry ahead of
                // all named ones. The empty string compares less than any non-empty string under
                // both ordinal and culture-aware comparison.
                regions.Add(new Region("1185", "", "1941"));
                regions.Add(new Region("1186", "", "1812"));
                regions.Add(new Region("1187", "بعثت - بخارایی", "3542"));
                regions.Add(new Region("1188", "", "1288"));
                // Third strings range from two to five digits. Padding them with PadLeft(5, '0')
                // makes string order agree with numeric order. For example, "837" becomes "00837"
                // and "1288" becomes "01288", so "00837" now sorts first, just as 837 < 1288.
                regions.Add(new Region("1189", "شوش غربی", "837"));
                regions.Add(new Region("1191", "وحدت اسلامی", "5756"));
                regions.Add(new Region("1193", "وحدت ابوسعید", "6110"));
                regions.Add(new Region("1194", "", "3945"));
                regions.Add(new Region("1195", "مولوی", "3955"));
                regions.Add(new Region("1196", "میدان راه آهن - ولیعصر", "8127"));
                regions.Add(new Region("1197", "", "5468"));
                regions.Add(new Region("1198", "", "1869"));
                regions.Add(new Region("1199", "", "4574"));
                // Codes jump from 1199 to 1311 here. No code in the table starts with 12, so a
                // filter on the prefix "12" returns an empty sequence. Callers must handle that
                // like any other empty result.
                regions.Add(new Region("1311", "جمهوری باستان", "6662"));
                regions.Add(new Region("1313", "آزادی - جمالزاده جنوبی", "5647"));
                regions.Add(new Region("1314", "انقلاب فخر راضی", "5265"));
                regions.Add(new Region("1315", "فلسطین جنوبی", "7035"));
                regions.Add(new Region("1316", "ابوریحان و فلسطین شمالی", "8146"));
                regions.Add(new Region("1317", "حر به سمت جنوب", "6608"));
                // Counts here range from two digits to five ("10189"), so a fixed-width column or
                // a parse into a small integer type has to allow at least five digits.
                regions.Add(new Region("1318", "آذربایجان", "10189"));
                regions.Add(new Region("1319", "آذربایجان - اسکندری جنوبی", "6980"));
                regions.Add(new Region("1333", "غفاری مخصوص", "7652"));
                regions.Add(new Region("1334", "امیریه پل امیر بهادر", "6213"));
                regions.Add(new Region("1335", "م قزوین", "5116"));
                regions.Add(new Region("1336", "", "644"));
                regions.Add(new Region("1337", "", "3779"));
                regions.Add(new Region("1338", "رازی هلال احمر", "6074"));
                // First of two entries with code 1339. Find or FindIndex on this code returns this
                // entry, so a first-match search on the code never reaches the label added on the
                // next entry.
                regions.Add(new Region("1339", "میدان راه آهن ابتدای ولیعصر", "5928"));
                // This entry repeats the code of the previous line with a different label and the
                // same count. The list does not enforce unique codes. Building a dictionary keyed
                // by code from this list would throw on the second 1339 if it uses Add, or keep
                // only one entry if it uses the indexer.
                regions.Add(new Region("1339", "شریعتی - مطهری", "5928"));
                // Codes continue upward after the repeated 1339, so they are non-decreasing here
                // rather than strictly increasing. A check that requires each code to be greater
                // than the one before fails at the 1339 pair.
                regions.Add(new Region("1343", "آزادی - دانشگاه شریف", "6667"));
                regions.Add(new Region("1344", "", "8101"));
                // Third values in this run often exceed 10000, so a sum kept in a 16-bit short
                // overflows quickly. For example, 12840 + 17223 gives 30063, and adding 11693
                // gives 41756, past short.MaxValue of 32767. Accumulate in int or long.
                regions.Add(new Region("1345", "سلیمان شمالی", "12840"));
                regions.Add(new Region("1346", "ابتدای خوش", "17223"));
                regions.Add(new Region("1347", "کارون", "11693"));
                regions.Add(new Region("1348", "جیحون - ابتدای هاشمی", "16040"));
                regions.Add(new Region("1349", "دستغیب و هاشمی", "17164"));
                regions.Add(new Region("1353", "بلوار نواب صفوی", "12213"));
                regions.Add(new Region("1354", "سه راه سلسبیل", "10478"));
                regions.Add(new Region("1355", "خیابان قزوین جاده مخصوص", "7144"));
                regions.Add(new Region("1356", "حسام الدین", "8424"));
                regions.Add(new Region("1357", "خیابان قزوین - خیابان 16 م", "10166"));
                regions.Add(new Region("1358", "سه راه یاوه", "11839"));
                regions.Add(new Region("1359", "دوراه قپان", "14382"));
                regions.Add(new Region("1363", "م بهارستان به سمت جنوب", "9588"));
                regions.Add(new Region("1364", "م فلاح 20 متری ابوذر", "6615"));
                regions.Add(new Region("1365", "جوادیه", "1365"));
                regions.Add(new Region("1366", "ابوذر 20 متری ابوذر", "15020"));
                regions.Add(new Region("1367", "", "5785"));
                regions.Add(new Region("1368", "", "3979"));
                regions.Add(new Region("1369", "", "10856"));
                // Values above 20000 occur at several entries, such as 24835 here. Formatting the
                // parsed number with "N0" in a culture that groups with commas shows 24,835, while
                // the stored string has no separator. Parse before comparing with formatted text.
                regions.Add(new Region("1373", "شهرک ولیعصر", "24835"));
                regions.Add(new Region("1374", "سه راه آذری میدان حسن آباد", "10235"));
                regions.Add(new Region("1375", "کیلومتر 4 جاده ساوه پاسگاه", "6910"));
                regions.Add(new Region("1376", "خیابان یافت آباد", "14794"));
                regions.Add(new Region("1377", "", "13122"));
                regions.Add(new Region("1378", "", "11333"));
                regions.Add(new Region("1379", "", "2496"));
                regions.Add(new Region("1381", "سه راه آذری 20 متری شمشیر", "13945"));
                regions.Add(new Region("1383", "آیت الله کاشانی ابتدای خی", "11076"));
                regions.Add(new Region("1384", "", "16662"));
                regions.Add(new Region("1385", "روبروی پایگاه یکم شکاری", "10938"));
                regions.Add(new Region("1386", "", "7856"));
                regions.Add(new Region("1387", "تهرانسر - بلوار لاله", "22620"));
                // 434 sits between 22620 and 15545, so neighbouring third values are unrelated and
                // list order says nothing about them. Any ranking needs an explicit sort. Sorting
                // descending by the parsed value puts 22620 first, then 15545, then 434.
                regions.Add(new Region("1388", "تهرانسر غربی", "434"));
                regions.Add(new Region("1389", "جاده مخصوص کیلومتر 14", "15545"));
                regions.Add(new Region("1393", "", "9812"));
                regions.Add(new Region("1394", "", "10610"));
                regions.Add(new Region("1395", "", "8157"));
                regions.Add(new Region("1396", "شهرک اکباتان", "8086"));
                regions.Add(new Region("1397", "", "3332"));
                regions.Add(new Region("1398", "جاده مخصوص کیلومتر 5", "4257"));
                regions.Add(new Region("1399", "", "745"));
                regions.Add(new Region("1413", "کارگر شمالی", "9647"));
                regions.Add(new Region("1414", "فاطمی جهاد", "6524"));
                regions.Add(new Region("1415", "میدان ولیعصر", "14748"));
                regions.Add(new Region("1416", "چهارراه بزرگ ولیعصر", "8996"));
                regions.Add(new Region("1417", "کشاورز پارک لاله", "3046"));
                regions.Add(new Region("1418", "میدان انقلاب - فرصت", "9324"));
                regions.Add(new Region("1419", "کشاورز - جمال زاده", "10284"));
                regions.Add(new Region("1431", "فاطمی گمنام", "16315"));
                regions.Add(new Region("1433", "ولیعصر - فتحی شقایق", "8030"));
                regions.Add(new Region("1434", "توانیر", "11209"));
                regions.Add(new Region("1435", "شیراز جنوبی", "10371"));
                regions.Add(new Region("1436", "سید جمال الدین", "9747"));
                regions.Add(new Region("1437", "شیخ بهایی - ایران شمالی", "9822"));
                regions.Add(new Region("1438", "امیر آباد شمالی", "9375"));
                regions.Add(new Region("1439", "کارگر - آل احمد", "8712"));
                regions.Add(new Region("1441", "ستارخان", "6814"));
                regions.Add(new Region("1443", "شهر آرا", "6799"));
                regions.Add(new Region("1444", "تهران ویلا غرب", "10859"));
                regions.Add(new Region("1445", "شهر آرا 2", "8134"));
                regions.Add(new Region("1446", "جنوب گیشا", "6528"));
                regions.Add(new Region("1447", "", "11674"));
                regions.Add(new Region("1448", "گیشا چهاردهم", "7478"));
                regions.Add(new Region("1449", "همت چمران", "4303"));
                regions.Add(new Region("1451", "فلکه صادقیه", "24853"));
                regions.Add(new Region("1453", "", "8459"));
                regions.Add(new Region("1454", "پل ستار خان", "10609"));
                regions.Add(new Region("1455", "ستار خان حبیب الهی", "14479"));
                regions.Add(new Region("1456", "ستارخان شادمان", "11920"));
                regions.Add(new Region("1457", "خوش", "13299"));
                regions.Add(new Region("1458", "آزادی معین", "8917"));
                regions.Add(new Region("1459", "آزادی حبیب الهی", "8260"));
                regions.Add(new Region("1461", "فلکه دوم صادقیه اشرفی", "16254"));
                regions.Add(new Region("1463", "", "16850"));
                regions.Add(new Region("1464", "مرزداران", "14087"));
                regions.Add(new Region("1465", "شهرک غرب ایران زمین", "11290"));
                regions.Add(new Region("1466", "شهرک غرب هرمزان", "20032"));
                regions.Add(new Region("1467", "شهرک غرب فاز 5", "15522"));
                regions.Add(new Region("1468", "فرحزادی ارغوان", "13179"));
                regions.Add(new Region("1469", "پونک", "18813"));
                regions.Add(new Region("1471", "کاشانی - ستاری", "27581"));
                // This label holds two consecutive spaces before the number. An ordinal comparison
                // with the same text typed with one space returns false, so collapse whitespace on
                // both sides before matching labels. The third value, 32522, is the largest in the
                // table and sits just under short.MaxValue of 32767. Each value alone fits a
                // short, even though totals do not.
                regions.Add(new Region("1473", "اشرفی - 22  بهمن", "32522"));
                regions.Add(new Region("1474", "جنت آباد جنوبی", "22866"));
                regions.Add(new Region("1475", "جنت آباد شمالی", "24229"));
                regions.Add(new Region("1476", "سردار جنگل", "28880"));
                regions.Add(new Region("1477", "سیمون بولیوار", "26006"));
                regions.Add(new Region("1478", "شهران", "20600"));
                regions.Add(new Region("1479", "", "133"));
                regions.Add(new Region("1481", "فلکه دوم آریا شهر", "29541"));
                regions.Add(new Region("1483", "بلوار فردوس", "29643"));
                regions.Add(new Region("1484", "استادیوم آزادی", "13589"));
                regions.Add(new Region("1485", "شهر زیبا", "7134"));
                regions.Add(new Region("1486", "شهر زیبا بلوار تعاون", "8502"));
                regions.Add(new Region("1487", "بلوار تعاون - شهر زیبا", "14651"));
                // Labels range from two characters, as here, to more than twenty, as in the 1556
                // label. A fixed-width column either wastes space on short names or cuts off long
                // ones.
                regions.Add(new Region("1488", "کن", "5961"));
                regions.Add(new Region("1489", "دهکده المپیک", "4986"));
                regions.Add(new Region("1491", "", "169"));
                regions.Add(new Region("1493", "اکباتان فاز 1", "5110"));
                regions.Add(new Region("1494", "شهرک راه آهن", "14514"));
                regions.Add(new Region("1495", "ایران خودرو", "2190"));
                regions.Add(new Region("1496", "پیکان شهر", "2580"));
                regions.Add(new Region("1497", "شهرک پژوهش", "990"));
                regions.Add(new Region("1498", "", "2467"));
                regions.Add(new Region("1499", "", "51"));
                regions.Add(new Region("1513", "بخارست", "4303"));
                regions.Add(new Region("1514", "", "3775"));
                regions.Add(new Region("1515", "آرژانتین - بیهقی", "677"));
                regions.Add(new Region("1516", "الوند", "3906"));
                regions.Add(new Region("1517", "آرژانتین آفریقا", "5432"));
                regions.Add(new Region("1518", "چهارراه جهان کودک", "2357"));
                regions.Add(new Region("1519", "طالقانی - ولیعصر", "198"));
                regions.Add(new Region("1533", "خرمشهر - عشقیار", "7983"));
                regions.Add(new Region("1534", "", "144"));
                regions.Add(new Region("1536", "", "49"));
                regions.Add(new Region("1537", "", "73"));
                // 36 is the smallest third value in the table, and no entry has zero. Dividing by
                // any parsed third value therefore cannot hit a zero divisor with the current
                // data.
                regions.Add(new Region("1538", "", "36"));
                regions.Add(new Region("1543", "سید خندان - مجتبایی", "4546"));
                regions.Add(new Region("1544", "شریعتی - کتابی", "1132"));
                regions.Add(new Region("1545", "میر داماد شاه نظری", "1270"));
                regions.Add(new Region("1546", "میر داماد وزیری پور", "2623"));
                regions.Add(new Region("1547", "", "2761"));
                regions.Add(new Region("1548", "میر داماد رازان", "1797"));
                regions.Add(new Region("1549", "میرداماد - نفت جنوبی", "1549"));
                regions.Add(new Region("1553", "سهروردی - خرمشهر", "2298"));
                regions.Add(new Region("1554", "سهروردی - قندی", "2767"));
                regions.Add(new Region("1555", "سهروردی - سید خندان", "2768"));
                regions.Add(new Region("1556", "پل سید خندان - شریعتی - جنوب", "2257"));
                regions.Add(new Region("1557", "آپادانا - شکوه", "1544"));
                regions.Add(new Region("1558", "شریعتی - توپ چی", "1836"));
                regions.Add(new Region("1559", "چهارراه قصر بهشتی", "2428"));
                regions.Add(new Region("1563", "بهار شمالی - کارگر", "5352"));
                regions.Add(new Region("1564", "بهار شمالی", "5625"));
                regions.Add(new Region("1565", "", "3438"));
                regions.Add(new Region("1566", "ترکمنستان", "7778"));
                // This label uses the same two names as the second 1339 entry, but in the opposite
                // order around " - ". An exact comparison treats them as different, while a search
                // on either single name finds both.
                regions.Add(new Region("1567", "مطهری - شریعتی", "2093"));
                regions.Add(new Region("1568", "زینالی - عباس آباد", "3201"));
                regions.Add(new Region("1569", "سهروردی - اندیشه", "3794"));
                regions.Add(new Region("1573", "بهار شمالی فجر الملک", "2771"));
                regions.Add(new Region("1574", "هفت تیر - مسجد الجواد", "2769"));
                regions.Add(new Region("1575", "مطهری - فتح", "2640"));
                regions.Add(new Region("1576", "", "3542"));
                regions.Add(new Region("1577", "بهشتی - تختی - شمال", "3140"));
                regions.Add(new Region("1578", "بهشتی - تختی - جنوب", "1601"));
                regions.Add(new Region("1579", "امیر اتابک", "1615"));
                regions.Add(new Region("1583", "مفتح شیرودی", "1677"));
                regions.Add(new Region("1584", "قرنی - کریم خان", "5467"));
                regions.Add(new Region("1585", "کریم خان - سنائی", "5240"));
                regions.Add(new Region("1586", "", "5531"));
                regions.Add(new Region("1587", "مطهری - میرداماد", "6486"));
                regions.Add(new Region("1588", "قائم مقام", "3037"));
                regions.Add(new Region("1589", "مطهری جم", "3172"));
                regions.Add(new Region("1593", "ولیعصر - طالقانی", "5141"));
                regions.Add(new Region("1594", "ولیعصر - زرتشت", "3826"));
                regions.Add(new Region("1595", "مطهری - لارستان", "3166"));
                regions.Add(new Region("1596", "مطهری - میرزای شیرازی", "2685"));
                regions.Add(new Region("1597", "کریم خان - میرزای شیرازی", "2566"));
                regions.Add(new Region("1598", "نجات الهی", "6097"));
                regions.Add(new Region("1599", "طالقانی قرنی", "4089"));
                regions.Add(new Region("1613", "شریعتی - ملک", "6677"));
                regions.Add(new Region("1614", "سپاه", "9379"));
                regions.Add(new Region("1615", "گرگان", "8346"));
                regions.Add(new Region("1616", "امام حسین - دماوند", "6533"));
                regions.Add(new Region("1617", "امام حسین - تهران نو", "4755"));
                regions.Add(new Region("1618", "نامجو - لاغری", "5904"));
                regions.Add(new Region("1619", "پل چوبی", "6088"));
                regions.Add(new Region("1633", "مجیدیه", "9541"));
                regions.Add(new Region("1634", "", "12144"));
                regions.Add(new Region("1635", "گلبرگ - کرمان", "11899"));
                regions.Add(new Region("1636", "", "17219"));
                regions.Add(new Region("1637", "سبلان - شمالی", "13569"));
                regions.Add(new Region("1638", "خواجه نظام", "7378"));
                regions.Add(new Region("1643", "", "10848"));
                regions.Add(new Region("1644", "وحیدیه", "11477"));
                regions.Add(new Region("1645", "نظام آباد - گلبرگ", "19664"));
                regions.Add(new Region("1646", "نارمک - آیت", "12021"));
                regions.Add(new Region("1647", "خاقانی - نارمک", "13580"));
                regions.Add(new Region("1648", "هفت حوض - مهران پور", "14956"));
                regions.Add(new Region("1649", "هفت حوض - آیت", "15272"));
                regions.Add(new Region("1653", "تهران پارس - تیر انداز", "27419"));
                regions.Add(new Region("1654", "فلکه اول تهران پارس", "16278"));
                // 32136 is the only value above 32000 besides the 32522 of 1473. Parsing either
                // into short works, but 32522 + 32136 = 64658 does not fit.
                regions.Add(new Region("1655", "بین دوم و سوم", "32136"));
                regions.Add(new Region("1656", "سوم 169", "27335"));
                regions.Add(new Region("1657", "جشنواره", "22289"));
                regions.Add(new Region("1658", "عباس پور", "6481"));
                regions.Add(new Region("1659", "بلوار نور حکیمیه", "19978"));
                regions.Add(new Region("1663", "بنی هاشم", "9662"));
                regions.Add(new Region("1664", "فرخی عراقی", "8261"));
                regions.Add(new Region("1665", "شمس آباد", "11063"));
                regions.Add(new Region("1666", "پاسداران - گلستان", "7799"));
                regions.Add(new Region("1667", "حسن بنا", "7931"));
                regions.Add(new Region("1668", "حسین آباد", "9722"));
                regions.Add(new Region("1669", "هروی", "7556"));
                regions.Add(new Region("1673", "ملت", "7170"));
                regions.Add(new Region("1674", "هنگام علم و صنعت", "5633"));
                regions.Add(new Region("1675", "کرمان شمالی", "8107"));
                regions.Add(new Region("1676", "رسالت مسجد الرسول", "10028"));
                regions.Add(new Region("1677", "رسالت هنگام", "18152"));
                regions.Add(new Region("1678", "لویزان - شیان", "11958"));
                regions.Add(new Region("1679", "بابایی - هنگام لویزان", "200"));
                regions.Add(new Region("1683", "نارمک - علم وصنعت", "6470"));
                regions.Add(new Region("1684", "دانشگاه غلم و صنعت", "7712"));
                regions.Add(new Region("1685", "", "9861"));
                regions.Add(new Region("1686", "خیابان آبعلی - خیابان سازم", "10206"));
                regions.Add(new Region("1687", "تکاوران", "19502"));
                regions.Add(new Region("1688", "هنگام کوچه 14", "7816"));
                regions.Add(new Region("1689", "قنات کوثر", "15504"));
                regions.Add(new Region("1694", "امام علی - پروین", "2434"));
                regions.Add(new Region("1695", "", "1356"));
                regions.Add(new Region("1696", "ازگل - جنوب", "3228"));
                regions.Add(new Region("1697", "", "75"));
                regions.Add(new Region("1698", "دانشگاه امام حسین", "5537"));
                regions.Add(new Region("1713", "", "5461"));
                regions.Add(new Region("1714", "شهدا شمال پرواز", "5201"));
                regions.Add(new Region("1715", "", "4525"));
                regions.Add(new Region("1716", "چهار صد دستگاه", "2589"));
                regions.Add(new Region("1717", "پیروزی عزیزی", "4080"));
                regions.Add(new Region("1718", "شهدا شکوفه", "3346"));
                regions.Add(new Region("1719", "پیروزی نور صالحی", "5310"));
                regions.Add(new Region("1733", "تهران نو", "4119"));
                regions.Add(new Region("1734", "پیروزی - ششم - نیروی هوایی", "5643"));
                regions.Add(new Region("1735", "", "7326"));
                regions.Add(new Region("1736", "چهارراه کوکا - دهقان", "7703"));
                regions.Add(new Region("1737", "نیروی هوایی خیابان چهارم", "4263"));
                regions.Add(new Region("1738", "نیروی هوایی چهار گوش", "5591"));
                regions.Add(new Region("1739", "کلاهدوز", "4633"));
                regions.Add(new Region("1743", "میدان امامت - ابوریحان", "9382"));
                regions.Add(new Region("1744", "فلکه اطلاعات", "7571"));
                regions.Add(new Region("1745", "خاقانی", "4841"));
                regions.Add(new Region("1746", "", "1160"));
                regions.Add(new Region("1747", "نیروی هوایی مهر آور", "4938"));
                regions.Add(new Region("1748", "نیروی هوایی", "6366"));
                regions.Add(new Region("1749", "پارک پیروزی", "4065"));
                // Codes jump from 1749 to 1764, so there are no 175x codes. A query for codes
                // between 1750 and 1763 returns nothing.
                regions.Add(new Region("1764", "سر آسیاب", "16177"));
                regions.Add(new Region("1765", "کوکا - جعفر نژاد", "18887"));
                regions.Add(new Region("1766", "نبرد - پرستار جنوبی", "30195"));
                regions.Add(new Region("1767", "نبرد - سلطانیه", "25834"));
                regions.Add(new Region("1768", "محلاتی عارف شمالی", "6179"));
                regions.Add(new Region("1769", "محلاتی - حاج نوروزی", "7374"));
                regions.Add(new Region("1773", "پل آهنگ 17 شهریور", "5981"));
                regions.Add(new Region("1774", "محلاتی کیانی", "6689"));
                regions.Add(new Region("1775", "", "6372"));
                regions.Add(new Region("1776", "", "6740"));
                regions.Add(new Region("1777", "بلوار ابوذر - پل چهارم", "11680"));
                regions.Add(new Region("1778", "", "10449"));
                regions.Add(new Region("1779", "خاوران سه راه افسریه", "12266"));
                regions.Add(new Region("1783", "", "11435"));
                regions.Add(new Region("1784", "مسعودیه", "11724"));
                // Same third value as 1777, a few entries earlier. Third values repeat elsewhere
                // too, such as 4303 for 1149, 1449 and 1513, so they cannot act as a key or
                // identify an entry.
                regions.Add(new Region("1785", "", "11680"));
                regions.Add(new Region("1786", "", "12589"));
                regions.Add(new Region("1787", "مسعودیه - مظاهری", "10959"));
                regions.Add(new Region("1788", "مسعودیه - ابو مسلم", "9529"));
                regions.Add(new Region("1789", "", "349"));
                regions.Add(new Region("1793", "", "6360"));
                // Same label as 1176 earlier in the list. A label lookup with Find returns 1176
                // and never this entry.
                regions.Add(new Region("1794", "میدان خراسان", "6974"));
                regions.Add(new Region("1795", "خاوران - نفیس", "4119"));
                // This label differs from the one on 1795, just above, only by the missing " - ".
                // An exact comparison treats them as two distinct names. A comparison that strips
                // separators and spaces would merge them into one.
                regions.Add(new Region("1796", "خاوران نفیس", "4874"));
                // Another label with two consecutive spaces inside, so the whitespace caveat on
                // the 1473 entry applies here as well.
                regions.Add(new Region("1797", "خاوران هاشم  آباد", "4624"));
                regions.Add(new Region("1798", "", "3089"));
                regions.Add(new Region("1799", "سه راه افسریه", "7446"));
                regions.Add(new Region("1813", "خیابان نشت - آزادگان - چه", "2963"));
                regions.Add(new Region("1814", "نازی آباد - رجایی", "5260"));
                regions.Add(new Region("1815", "نازی آباد - خیابان پارس", "6929"));
                regions.Add(new Region("1816", "بهمنیار - م وصال", "3058"));
                regions.Add(new Region("1817", "", "3875"));
                regions.Add(new Region("1818", "ری - انتهای نازی آباد", "3744"));
                regions.Add(new Region("1819", "خ شهید بابایی م بازارچه", "6870"));
                regions.Add(new Region("1833", "شهرک صنعتی شمس آباد", "4161"));
                regions.Add(new Region("1834", "", "6006"));
                regions.Add(new Region("1835", "خزانه بخارایی", "6333"));
                regions.Add(new Region("1836", "فلکه چهارم خزانه م ابریشم", "5430"));
                regions.Add(new Region("1837", "", "3226"));
                regions.Add(new Region("1838", "", "5125"));
                regions.Add(new Region("1839", "خیابان شهید رجایی", "6482"));
                regions.Add(new Region("1843", "", "7605"));
                regions.Add(new Region("1844", "", "383"));
                regions.Add(new Region("1845", "", "5501"));
                regions.Add(new Region("1846", "", "7282"));
                regions.Add(new Region("1847", "", "3784"));
                regions.Add(new Region("1848", "شهرری - خیابان امام حسین", "2330"));
                regions.Add(new Region("1849", "", "4990"));
                regions.Add(new Region("1853", "", "10075"));
                regions.Add(new Region("1854", "شهرک مشیریه", "8560"));
                regions.Add(new Region("1855", "جاده خاوران - شهرک کاروان", "19631"));
                regions.Add(new Region("1856", "", "9700"));
                regions.Add(new Region("1857", "", "9324"));
                regions.Add(new Region("1858", "کیان شهر - خیابان ابراهیمی", "6502"));
                regions.Add(new Region("1859", "دولت آباد", "9471"));
                regions.Add(new Region("1863", "آزادگان - افسریه", "3137"));
                regions.Add(new Region("1864", "م صفاییه", "6434"));
                regions.Add(new Region("1865", "", "4910"));
                regions.Add(new Region("1866", "امین آباد بلوار شهید رستگ", "797"));
                regions.Add(new Region("1867", "", "1138"));
                regions.Add(new Region("1868", "قرچک زیبا شهر", "21807"));
                regions.Add(new Region("1869", "", "5569"));
                regions.Add(new Region("1873", "", "5691"));
                regions.Add(new Region("1874", "خیابان هلال احمر", "6359"));
                regions.Add(new Region("1875", "", "1381"));
                regions.Add(new Region("1876", "بازار شهر ری", "3185"));
                regions.Add(new Region("1877", "", "3029"));
                regions.Add(new Region("1878", "", "75"));
                regions.Add(new Region("1879", "", "929"));
                regions.Add(new Region("1883", "خ اصلی کوی سیزده آبان", "4898"));
                regions.Add(new Region("1884", "", "1643"));
                regions.Add(new Region("1885", "", "3453"));
                regions.Add(new Region("1886", "", "393"));
                regions.Add(new Region("1887", "", "1965"));
                regions.Add(new Region("1888", "", "263"));
                regions.Add(new Region("1889", "", "109"));
                regions.Add(new Region("1893", "خیابان میعاد", "13507"));
                regions.Add(new Region("1894", "عبدل آباد شکوفه - خانی آباد", "19185"));
                regions.Add(new Region("1895", "", "9643"));
                regions.Add(new Region("1896", "", "2087"));
                regions.Add(new Region("1897", "", "6300"));
                regions.Add(new Region("1898", "اتوبان آزادگان میدان جهاد", "767"));
                regions.Add(new Region("1913", "ظفر آباد", "5308"));
                regions.Add(new Region("1914", "الهیه", "3109"));
                regions.Add(new Region("1915", "آفریقا - شنال شرق", "7459"));
                regions.Add(new Region("1916", "ظفر غرب", "12642"));
                regions.Add(new Region("1917", "آفریقا - جنوب شرق", "3477"));
                regions.Add(new Region("1918", "میرداماد - نفت", "4869"));
                regions.Add(new Region("1919", "ظفر - نفت", "7762"));
                regions.Add(new Region("1933", "شریعتی اسدی", "5896"));
                regions.Add(new Region("1934", "شریعتی - رفعت", "6679"));
                regions.Add(new Region("1935", "دزاشیب", "6641"));
                regions.Add(new Region("1936", "فرمانیه", "4826"));
                regions.Add(new Region("1937", "کامرانیه جنوبی", "6454"));
                regions.Add(new Region("1938", "قیطریه", "10161"));
                regions.Add(new Region("1939", "دولت شمال غرب", "15999"));
                regions.Add(new Region("1943", "دولت وارسته", "4178"));
                regions.Add(new Region("1944", "دولت", "5204"));
                regions.Add(new Region("1945", "اختیاریه جنوبی", "3902"));
                regions.Add(new Region("1946", "پاسداران برج سفید", "3736"));
                regions.Add(new Region("1947", "پاسداران زمرد", "4742"));
                regions.Add(new Region("1948", "شریعتی - مینا", "5006"));
                regions.Add(new Region("1949", "یخچال", "5299"));
                regions.Add(new Region("1953", "پاسداران - نوبنیاد", "4070"));
                regions.Add(new Region("1954", "پارک نیاوران", "6410"));
                regions.Add(new Region("1955", "اقدسیه بلوار ارتش", "29185"));
                regions.Add(new Region("1956", "", "13851"));
                // Same label as 1936 earlier in the list, but with a different code and third
                // value. Grouping by label merges the two entries and adds their values together:
                // 4826 + 9277 = 14103.
                regions.Add(new Region("1957", "فرمانیه", "9277"));
                regions.Add(new Region("1958", "پاسداران - بهارستان", "7451"));
                regions.Add(new Region("1959", "", "7981"));
                regions.Add(new Region("1963", "پل رومی", "6091"));
                regions.Add(new Region("1964", "مدرس الهیه", "6229"));
                regions.Add(new Region("1965", "فرشته", "4307"));
                regions.Add(new Region("1966", "ولیعصر - پارک ملت شرق", "9036"));
                regions.Add(new Region("1967", "آفریقا - سایه", "7887"));
                regions.Add(new Region("1968", "ولیعصر - ظفر", "7673"));
                regions.Add(new Region("1969", "آفریقا - جهان کودک", "5944"));
                regions.Add(new Region("1973", "", "2413"));
                regions.Add(new Region("1974", "تجریش - گلابدره", "2886"));
                regions.Add(new Region("1975", "نیاوران", "4043"));
                regions.Add(new Region("1976", "با هنر - یاسر", "1917"));
                // Same label as 1976 on the previous entry, with third values 1917 and 3503. A
                // display keyed only by label cannot tell the two apart, so keep the code
                // alongside the label when binding.
                regions.Add(new Region("1977", "با هنر - یاسر", "3503"));
                regions.Add(new Region("1978", "پور اجتهاد صبوری", "8482"));
                regions.Add(new Region("1979", "", "3119"));
                regions.Add(new Region("1983", "اوین دانشجو", "3659"));
                regions.Add(new Region("1984", "ولنجک - دانشجو", "5474"));
                regions.Add(new Region("1985", "ولنجک - یمن", "11656"));
                regions.Add(new Region("1986", "پارک وی", "5333"));
                regions.Add(new Region("1987", "زعفرانیه - آصف", "6414"));
                regions.Add(new Region("1988", "ولیعصر - زعفرانیه", "6942"));
                regions.Add(new Region("1989", "تجریش - غلام جعفری", "3553"));
                regions.Add(new Region("1993", "ده ونک", "7078"));
                regions.Add(new Region("1994", "خیابان ونک", "3287"));
                regions.Add(new Region("1995", "شیخ بهایی - پیروزان", "4384"));
                regions.Add(new Region("1996", "ولیعصر - جام جم", "3490"));
                regions.Add(new Region("1997", "سعادت آباد", "21776"));
                regions.Add(new Region("1998", "سعادت آباد - کاج", "26839"));
                // Last four-digit code. Parsed to int, the codes up to this point range from 1113
                // to 2758. A range check of 1000 to 9999 accepts all of them and rejects the two
                // five-digit codes that follow.
                regions.Add(new Region("1999", "ولیعصر بالاتر از بانک ملت", "1185"));
                // The last two codes have five digits, while all the others have four. Code that
                // checks or pads codes to a fixed length of four would reject or truncate these
                // two.
                regions.Add(new Region("72743", "شریف آباد", "578"));
                // Final entry. Apart from 2758, this code and the one before it are the only codes
                // that do not start with 1. A StartsWith("1") filter therefore leaves out exactly
                // three entries: 2758, 72743 and 75232.
                regions.Add(new Region("75232", "پاکدشت", "9995"));

                // Reached only if every Add succeeded, so the caller receives the full table in
                // insertion order.
                return regions;
            }
            catch (Exception ex)
            {
                // A fresh empty list is returned, not null, so callers can iterate the result
                // without a null check. The caught exception is not passed on, so the cause of the
                // failure isn't visible to the caller.
                return new List<Region>();
            }
        }
    }
}
