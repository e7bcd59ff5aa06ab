/*
 * Converts text in both directions between ordinary Windows strings and the Iran System form in
 * the method names. win_To_iran picks each character's shape from is_code by whether its
 * neighbours connect, merges one fixed two-character pair into one code and drops zero-width
 * characters. It also stacks ASCII runs so they come out reversed, with ASCII digits shifted up by
 * 0x50. IranSystem_To_Windows reverses its input, maps codes from 0x80 up through fnt_tbl, shifts
 * digit codes back down by 80, swaps ( ) and [ ], reverses ASCII runs again and adds joiner and
 * extra characters from the table's flag bits.
 */
using System;
using System.Collections.Generic;
namespace Report.Class
{
    static public class ssCvt
    {

        //Define Variables
        private const int FMAX = 46;
        /// <summary>
        /// isZeroW accepts either constant; IranSystem_To_Windows writes ZeroWJ between table
        /// characters whose flags call for a joiner.
        /// </summary>
        private const int ZeroWNJ = 0x200C; //Define ZeroWidth
        private const int ZeroWJ = 0x200C; //Define ZeroWidth
        /// <summary>
        /// Bit flags tested on fnt_tbl column 0, whose entries are 0, 1, 3 or 17: 3 is
        /// Joinable|NotJoined and 17 is TwoSym|Joinable.
        /// </summary>
        private const int Joinable = 1;
        private const int NotJoined = 2;
        private const int TwoSym = 16;
        private const int cExtraSymbol = 1604; // &H644   L 

        /// <summary>
        /// Shaping entry built by farsi_code. Windows_To_IranSystem tests Left on the previous
        /// character and Right on the next one, and uses the result to choose among Chr[0] to
        /// Chr[3].
        /// </summary>
        private class CodeTbl
        {
            public int Left;
            public int Right;
            public int[] Chr;
        }
        //--------------------------------------------------------- 
        private class ssStack
        {
            private int[] iArray;
            private int iStackPtr = 0;
            private int iStackLen = 0;
            public ssStack(int pLen)
            {
                this.iStackLen = pLen;
                this.iArray = new int[pLen];
            }
            public void Empty()
            {
                this.iStackPtr = 0;
            }
            public void Push(int pValue)
            {
                if (this.iStackPtr < this.iStackLen)
                    this.iArray[this.iStackPtr++] = pValue;
            }
            public int Pop()
            {
                if (this.iStackPtr > 0)
                    return this.iArray[--this.iStackPtr];
                else
                    return 0;
            }
        }
        //---------------------------------------------------------

        //Define code table
        private static int[,] ZeroW2 = new int[,] { { 0, 0 }, { 1, 1 } };
        /// <summary>
        /// Has 50 rows. farsi_code reads columns 0 and 1 as Left and Right and columns 2 to 5 as
        /// Chr[0] to Chr[3]. Rows 0 to 46 come from codes 0xC0 to 0xEE, and rows 46 to 49 also from
        /// four special codes.
        /// </summary>
        private static int[,] is_code = new int[,]                      //Iran-System Character Table  
        {    
            //NotJoin,     R_Join,    NI4,    NI3,    NI2,    NI1
    	    { 0, 0,  32,    32,   32,   32 },
            { 0, 0, 0x688,  0x688, 0x688, 0x688 },
            { 0, 0, 0x686,  0x686, 0x686, 0x686 },
            { 0, 3, 0x6AF, 0x2018, 0x6AF, 0x2018},
            { 0, 0,    32,    32,    32,    32},
            { 3, 3, 0x200E,   252,0x698, 0x698},
            { 0, 0,   32,   32, 32, 32 },
            { 0, 3, 0x6AF, 0x2018, 0x6AF, 0x2018 },
            { 3, 1,0x2019,0x2019,0x201C,0x201C },
            { 3, 1,0x2013,0x2013,0x2014,0x2014 },
            { 3, 1,0x2013,0x2013,0x2014,0x2014 },
            { 3, 1, 0x6A9, 0x6A9, 0x2122, 0x2122},
            { 3, 1, 0x691, 0x691, 0x203A, 0x203A},
            { 3, 1, 0x200D, 0x200D, 0x6BA, 0x6BA},
            { 3, 1, 0x00A0,0x00A0,0x60C,0x60C },
            { 0, 1, 0x00A2,0x00A2,0x00A2,0x00A2},
            { 0, 1, 0x00A3,0x00A3,0x00A3,0x00A3},
            { 0, 1, 0x00A4,0x00A4,0x00A4,0x00A4},
            { 0, 1, 0x00A5,0x00A5,0x00A5,0x00A5},
            { 3, 1, 0x00A7,0x00A7,0x00A8,0x00A8},
            { 3, 1, 0x00A9,0x00A9,0x6BE,0x6BE },
            { 3, 1, 0x00AB,0x00AB,0x00AC,0x00AC},
            { 3, 1, 0x00AD,0x00AD,0x00AE,0x00AE},
            {0, 0,  32,32,32,32},
            { 1, 1, 0x00AF,0x00AF,0x00AF,0x00AF},
            { 1, 1, 0x00E0,0x00E0,0x00E0,0x00E0},
            { 3, 3, cExtraSymbol,0x00E2,0x646,0x645},
            {3, 3,0x647,0x648,0x00E8,0x00E7},
            {0, 0,32,32,32,32},
            {3,1,0x00E9,0x00E9,0x00EA,0x00EA},
            {3,1,0x00EB,0x00EB,0x649,0x649},
            {3,1,0x64A,0x64A,0x00EE,0x00EE},
            {0, 0,  32,32,32,32},
            {3,1,0x64C,0x64C,0x64E,0x64E},
            {0,0,32,32,32,32},
            { 3, 1, 0x00F4, 0x00F4, 0x64F, 0x64F},
            { 3, 1, 0x650, 0x650, 0x00F7, 0x00F7 },
            { 3, 3, 0x00F9, 0x00F9, 0x00FB, 0x652},
    	    { 0, 1, 0x651, 0x651, 0x651, 0x651},
            {0, 0,  32,32,32,32},
            {0, 0,  32,32,32,32},
            {0, 0,  32,32,32,32},
            {0, 0,  32,32,32,32},
            {0, 0,  32,32,32,32},
            { 3, 3, 0x200E, 252, 0x200F, 0x200F },
            { 3, 3, 0x200E, 252, 0x200F, 0x200F },
            { 3, 1, 0x201D, 0x201D, 0x2022, 0x2022 },
            { 3, 1, 0x153, 0x153, 0x200C, 0x200C },
            { 3, 1, 0x00A6, 0x00A6, 0x00A6, 0x00A6 },
            { 3, 1, 0x00EF, 0x00EF, 0x64B, 0x64B }
        };
        /// <summary>
        /// Has 128 rows, one for each code from 0x80 to 0xFF, looked up at c - 128. Column 0 holds
        /// the Joinable, NotJoined and TwoSym bits and column 1 the code point written out; the
        /// rows for 0xB0 to 0xDF all write a space.
        /// </summary>
        private static int[,] fnt_tbl = new int[,]              //Windows NT font Character Table
           {
               {0,0x0030},      {0,0x0031},      {0,0x0032},      {0,0x0033},      {0,0x0034},      {0,0x0035},      {0,0x0036},      {0,0x0037},      {0,0x0038},      {0,0x0039},      {0,0x060C},      //0x80 - 0x8A
               {1,0x0640},      {0,0x061F},      {0,0x0622},      {1,0x0626},      {0,0x0621},      {1,0x0627},      {1,0x0627},      {3,0x0628},      {1,0x0628},      {3,0x067E},      {1,0x067E},      //0x8B - 0x95
               {3,0x062A},      {1,0x062A},      {3,0x062B},      {1,0x062B},      {3,0x062C},      {1,0x062C},      {3,0x0686},      {1,0x0686},      {3,0x062D},      {1,0x062D},      {3,0x062E},      {1,0x062E},      //0x96 - 0xA1
               {1,0x062F},      {1,0x0630},      {1,0x0631},      {1,0x0632},      {1,0x0698},      {3,0x0633},      {1,0x0633},      {3,0x0634},      {1,0x0634},      {3,0x0635},      {1,0x0635},      {3,0x0636},      {1,0x0636},      {1,0x0637},                                                                                      //0xA2 - 0xAF
               {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},
               {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},
               {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      {0,0x0020},      // No 0xB0->DF
               {1,0x0638},      {3,0x0639},      {3,0x0639},      {1,0x0639},      {1,0x0639},      {3,0x063A},      {3,0x063A},      {1,0x063A},      {1,0x063A},      {3,0x0641},      {1,0x0641},      {3,0x0642},      {1,0x0642},      {3,0x0643},      {1,0x0643},                               {3,0x06AF}, {1,0x06AF}, //0xE0 - 0xF0
               {3,0x0644},      {17,0x0627},     {1,0x0644},      {3,0x0645},      {1,0x0645},      {3,0x0646},      {1,0x0646},      {1,0x0648},      {3,0x0647},      {1,0x0647},      {1,0x0647},      {3,0x064A},      {3,0x064A},     {1,0x064A},       {0,0x0020}
           };


        //Define special routine 
        private static CodeTbl farsi_code(int c)
        {
            int index = 0;
            CodeTbl code = new CodeTbl();

            code.Chr = new int[4];
            for (int i = 0; i < 4; i++) code.Chr[i] = 0;

            // 0x200c gets Left and Right 0 and four zero shapes, so it neither joins nor is
            // joined. Codes 0xC0 to 0xEE map to rows 0 to 46 (0xC5 to row 5), the listed special
            // codes to their rows, and anything else returns null, which callers treat as no
            // shapes and no joining.
            switch (c)
            {
                case 0x200c: code.Left = 0; code.Right = 0; return (code);
                case 0x81: index = FMAX; break;
                case 0x8D: index = 47; break;
                case 0x8E: index = 48; break;
                case 0x90: index = 49; break;
                case 0x98: index = 0xDF - 0xc0; break; // shares the shapes of 0xDF
                default: c -= 0xc0; if (c < 0 || c > FMAX) return (null); index = c; break;
            }
            code.Left = is_code[index, 0];
            code.Right = is_code[index, 1];
            code.Chr[0] = is_code[index, 2];
            code.Chr[1] = is_code[index, 3];
            code.Chr[2] = is_code[index, 4];
            code.Chr[3] = is_code[index, 5];
            return code;
        }
        /// <summary>
        /// True only for 0xE1 followed by 0xC7 or 0xC3; Windows_StrIndex counts such pairs and
        /// Windows_To_IranSystem writes one code for them.
        /// </summary>
        private static bool is_LA(int c0, int c1)
        {
            return (c0 == 0xE1 && (c1 == 0xC7 || c1 == 0xC3));
        }
        private static int CharAt(String pStr, int pIndex)
        {
            // Returns 0 for any index outside the string, so 0 marks the end in every scan; a real
            // '\0' in the text also ends them.
            return (pIndex >= 0 && pIndex < pStr.Length) ? pStr[pIndex] : 0;
        }
        private static int Windows_StrIndex(String pStr, int pIndex)
        {
            int ii, lc, c, i, ipIndex;
            // The first loop walks back from pIndex while it sees letters other than '\r'. The
            // second scans forward and adds one to the result for each zero-width character or
            // is_LA pair, with the scan range growing on each addition. With pIndex 0, as
            // win_To_iran passes, neither loop runs and 0 comes back.
            ipIndex = pIndex;               //ipIndex = Input Parameter pIndex

            //First find first word seperator (NULL or Other character) 
            for (i = pIndex; (i > 0)
                                        && (pStr[i] != '\r')
                                        && char.IsLetter(pStr[i]);
                                                                    i--)
            {
            }
            //Find ZeroW in Input string with La 
            //-------------------------------------------------EL-----
            int NewIndex = CharAt(pStr, 0);
            for (ii = i; (ii - i) < ipIndex - i && (lc = NewIndex) != 0; ii++)
            {
                NewIndex = CharAt(pStr, ii + 1);
                c = NewIndex;
                if (isZeroW(c) || is_LA(lc, c))
                    ipIndex++;      // ZeroW , LA ==> Later Connect
            }
            return ipIndex;         //reurun Output pIndex Value (ipIndex)  
        }
        private static int Windows_To_IranSystem(out string pDest, string pSource, int pIndex, int pLength)
        {
            int cl, //Current Character
                j, //Counter
                cr, //Next Character
                s, //Stack variable
            ZW, sw;
            ssStack ss = new ssStack(300);
            CodeTbl code;

            pDest = "";
            pIndex = Windows_StrIndex(pSource, pIndex); // Input pIndex =>pIndex
            //  Cause For "۱۲۳۴a" 
            if (pIndex > 0)
                cl = pSource[pIndex - 1];
            else
                cl = 0;
            code = farsi_code(cl);
            // ZW is 1 when the character just before the start has an entry with Left above 0. At
            // index 0 that character is taken as 0, so ZW is 0.
            if (pIndex >= 0 && code != null && code.Left > 0)
                ZW = 1;
            else
                ZW = 0;
            j = 0;
            sw = 0;
            cr = CharAt(pSource, pIndex);

            // Stops at the first 0 from CharAt or once j reaches pLength; characters waiting on
            // the stack are not counted in j until they are flushed.
            for (; cr != 0 && j < pLength; )
            {
                cl = cr;
                cr = CharAt(pSource, ++(pIndex));
                code = farsi_code(cr);
                // Adds 1 if the previous character connects (ZW) and 2 if the next one has Right
                // above 0. A previous Left of 3 with a next Right of 1 gives s = 3 and so Chr[3];
                // a next character with no entry adds 0.
                s = ZW + ((code != null && code.Right > 0) ? 2 : 0);
                code = farsi_code(cl);
                // Recomputed from the current character for the next round, before the branches
                // below can change cl.
                ZW = (code != null && code.Left > 0) ? 1 : 0;
                // The second character of the pair is consumed here, and ZW 0 stops the following
                // character from connecting to the merged code.
                if (is_LA(cl, cr))                  //Previous is La
                {
                    cl = 0x64D;
                    ZW = 0;             //ZeroW=0       Later join
                    cr = CharAt(pSource, ++(pIndex));
                    sw = 1;
                }
                else if (isZeroW(cl))
                {
                    // Writes nothing. Its Left and Right are 0, so neither neighbour gets a
                    // connecting shape, and it still separates them.
                    continue;
                }
                else if (code != null)
                {
                    cl = code.Chr[s];   //Character with s,ZeroW before and later
                    sw = 1;
                }
                else if (cl == 0xBF) //? Cause  Unrecognizing Multiple character String
                                     //   e.g.pStr[2] == "f?"
                {
                    cl = 0x8C;
                    sw = 1;
                }
                else if (cl == 0xA1) //! same as Above Condition
                {
                    cl = 0x8A;
                    sw = 1;
                }
                else
                    sw = 0;
                // Codes 32 and below or 128 and above, which include the shaped codes, are written
                // straight out after the stacked run is flushed.
                if (cl <= 32 || cl >= 128)     //Space or Other character
                {
                    if (sw > 0) sw = 0;
                    while ((s = ss.Pop()) != 0)
                    {
                        // Pops in reverse push order, so an ASCII run comes out reversed. ASCII
                        // digits move up 0x50, so '5' (0x35) becomes 0x85, which
                        // IranSystem_To_Windows turns back by subtracting 80.
                        pDest += "" + (char)((char.IsDigit((char)s)) ? s + 0x50 : s);
                        j++;
                    }
                    pDest += "" + (char)cl;
                    j++;
                }
                else
                {
                    // Printable ASCII from 33 to 127 waits here; ss holds 300 values and ignores
                    // any further pushes.
                    ss.Push(cl);    //Push character on stack
                    sw = 0;
                }
            }
            // Flushes the run still pending when input ends or when the length limit stopped the
            // loop.
            while ((s = ss.Pop()) != 0)
            {
                pDest += "" + (char)((char.IsDigit((char)s)) ? s + 0x50 : s);
                j++;
            }
            if (cr != 0) j = -j;
            //result  If I have read all  Input Characters ===>> j=string length  
            //     & if  Break caused for Reaching  pDest string to max Length ==> j= -(reaching Length) 
            return j;
        }
        //---------------------------------------------------------
        private static string StrRev(String pStr)
        {
            // Prepends each leading character to build the reversal; an empty string gives an
            // empty string.
            String s = "";
            while (pStr != "")
            {
                s = "" + pStr[0] + s;
                pStr = pStr.Substring(1);
            }
            return s;
        }
        //---------------------------------------------------------
        private static bool CheckBrace(ref int c)
        {
            // Mirrors ( ) [ ] in place and returns true only for those four; any other value is
            // left unchanged and false is returned.
            switch (c)
            {
                case '(': c = ')'; break;
                case ')': c = '('; break;
                case '[': c = ']'; break;
                case ']': c = '['; break;
                default:
                    return false;
            }
            return true;
        }
        //---------------------------------------------------------
        public static void IranSystem_To_Windows(out String pDest, String pSource, int pIndex, int pLength)
        {

            int c;
            int cl;
            int sw;

            ssStack ss = new ssStack(300);
            //Destinate strin
            pDest = "";
            sw = 0;

            // Reads pSource[i + pIndex] before testing for 0, so pIndex + pLength must stay within
            // the string; a '\0' character ends the loop early.
            for (int i = 0; i < pLength && (c = pSource[i + pIndex]) != 0; i++)
            {
                // Codes 128 to 137 drop by 80 to the ASCII digits 48 to 57, so 0x85 becomes '5'.
                if (c > 127 && c < 138) c -= 80;
                // A mirrored brace is not stacked. It falls through to the flush below and is
                // written directly.
                if (CheckBrace(ref c))
                    ;
                else if (c < 128)
                {
                    // Other ASCII is stacked so each run is reversed again when it is flushed.
                    ss.Push(c);
                    sw = 0;
                    continue;
                }
                while ((cl = ss.Pop()) != 0) pDest += "" + (char)cl;

                // Codes from 128 up index fnt_tbl at c - 128, so input must stay within 0x80 to
                // 0xFF. A higher code runs past the 128 rows and throws IndexOutOfRangeException.
                int curChar = c - 128;
                if (c < 128)
                {
                    pDest += "" + (char)c;
                }
                else
                {
                    // sw holds the NotJoined bit of the previous table character. If it is set and
                    // this entry is Joinable, ZeroWJ goes between them, so two entries flagged 3
                    // in a row get ZeroWJ before the second.
                    if (sw > 0 && (fnt_tbl[curChar, 0] & Joinable) != 0)
                        pDest += "" + (char)ZeroWJ;
                    // Entries flagged 17 (TwoSym|Joinable) write ل (0x644) before their own code
                    // point.
                    if ((fnt_tbl[curChar, 0] & TwoSym) != 0)
                        pDest += "ل"; //extra 0x644
                    pDest += "" + (char)fnt_tbl[curChar, 1];

                    sw = (fnt_tbl[curChar, 0] & NotJoined);
                }
            }
            while ((cl = ss.Pop()) != 0) pDest += "" + (char)cl;
        }
        //---------------------------------------------------------
        public static String IranSystem_To_Windows(String pStr)
        {
            string output;
            // Reverses the whole input first, then converts its full length from index 0.
            IranSystem_To_Windows(out output, StrRev(pStr), 0, pStr.Length);
            return output;
        }
        //---------------------------------------------------------
        public static String win_To_iran(String pStr)
        {
            string output;
            // Converts the whole string from index 0 without reversing it; the count returned by
            // Windows_To_IranSystem, negative if the limit was hit, is dropped.
            Windows_To_IranSystem(out output, pStr, 0, pStr.Length);
            return output;
        }
        //---------------------------------------------------------
        static bool isZeroW(int c)
        {
            return (c == ZeroWNJ || c == ZeroWJ);
        }

    }
}
