using System.Globalization;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using System.Text;

namespace Jalmetix.PrinterUtility.TextSearchFn
{
    /// <summary>
    /// Language-dependant processing.
    /// </summary>
    public class Language
    {
        /// <summary>
        /// A keyboard layout id, not a full LCID, chooses the language; the default is read from
        /// the UI culture when the object is created.
        /// </summary>
        public int id = CultureInfo.CurrentUICulture.KeyboardLayoutId;
        /// <summary>
        /// Defaults to T25, which supports every language and has the fuller code page table, until
        /// SupportModel is set.
        /// </summary>
        public PrinterModel model = PrinterModel.T25;

        /// <summary>
        /// Default constructor use CurrentUICulture.KeyboardLayoutId
        /// </summary>
        public Language()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="keyboardLayoutId">Windows KeyboardLayoutId</param>
        public Language(int keyboardLayoutId)
        {
            id = keyboardLayoutId;
        }

        public PrinterModel SupportModel
        {
            set { model = value; }
        }

        public bool isDBCS()
        {
            // Japanese, Korean, Traditional and Simplified Chinese are the double-byte languages
            // here.
            if (id == 0x0411 || id == 0x0412 || id == 0x0404 || id == 0x0804)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check if current locale  is JA.
        /// </summary>
        /// <returns>True is Current locale is JP</returns>
        public bool isJapanese()
        {
            if (id == 0x0411)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check if current locale  is Korean.
        /// </summary>
        /// <returns>True is Current locale is Korean.</returns>
        public bool isKorea()
        {
            if (id == 0x0412)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check if current locale  is Simplified Chinese.
        /// </summary>
        /// <returns>True is Current locale is Simplified Chinese.</returns>
        public bool isSimplifiedChinese()
        {
            if (id == 0x0804)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check if current locale  is Traditional Chinese.
        /// </summary>
        /// <returns>True is Current locale is Traditional Chinese.</returns>
        public bool isTraditionalChinese()
        {
            if (id == 0x0404)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check if printer command support search in current locale.
        /// </summary>
        /// <returns>If current printer model is not support search set false, otherwise true</returns>
        public bool canSearch()
        {
            // For any other model, Traditional Chinese and Korean ids cannot search.
            if (model == PrinterModel.T25 || model == PrinterModel.T25II)
            {
                // この機種はすべての言語が対応しているので、常にtrue
                return true;
            }
            switch (id)
            {
                case 0x0404:
                case 0x0412:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Exchange Windows KeyboardLayoutId to CodePage.
        /// </summary>
        /// <param name="id">Windows KeyboardLayoutId</param>
        /// <returns>CodePage</returns>
        public int Lcid2CodePage(int id)
        {
            // T25 models get Big5, Shift-JIS, Korean and GB18030 pages; other models only
            // Shift-JIS or GBK, with 1252 for everything else, including Korean and Traditional
            // Chinese.
            if (model == PrinterModel.T25 || model == PrinterModel.T25II)
            {
                switch (id)
                {
                    case 0x0404: return 950;
                    case 0x0411: return 932;
                    case 0x0412: return 949;
                    // 0x0004 is taken as Simplified Chinese along with 0x0804.
                    case 0x0004:
                    case 0x0804: return 54936;
                    default: return 1252;
                }
            }

            switch (id)
            {
                case 0x0411: return 932;
                case 0x0004:
                case 0x0804: return 936;
                default: return 1252;
            }
        }

        /// <summary>
        /// Exchange string to byte characters.
        /// </summary>
        /// <param name="info">String</param>
        /// <returns>Byte</returns>
        public byte[] GetBytes(string info)
        {
            // Encodes using the instance id, not a parameter, so results follow the model set
            // through SupportModel as well.
            return Encoding.GetEncoding(Lcid2CodePage(id)).GetBytes(info);
        }
        
        public int GetByteCount(string info)
        {
            return Encoding.GetEncoding(Lcid2CodePage(id)).GetByteCount(info);
        }
    }
}
