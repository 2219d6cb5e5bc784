/*
 * Describes one video to upload to YouTube: path, title, keywords, description, category and
 * privacy. It keeps two derived fields in step with their inputs: the category name tracks the
 * category number, and the private flag tracks the privacy integer. The constructor stores the
 * arguments, derives the flag, then calls Initialize to fill in a default title and the category
 * name. SetCategory and SetPrivacy recompute their derived fields on each change.
 */
using System.IO;
using System.Windows.Forms;

namespace PribeLix
{
    public class XYTUploadElement
    {
        #region yt category
        /*
        Category name in Store    Value
        Autos                   0
        Comedy                  1
        Education               2
        Entertainment           3
        Film                    4
        Games                   5
        Howto                   6
        Music                   7
        News                    8
        Nonprofit               9
        People                  10
        Animals                 11
        Tech                    12
        Sports                  13
        Travel                  14
        */
        public const int YT_AUTOS = 0;
        /// <summary>
        /// These values match the table above and are the only inputs that GetCategoryText maps to
        /// distinct names.
        /// </summary>
        public const int YT_COMEDY = 1;
        public const int YT_EDUCATION = 2;
        public const int YT_ENTERTAINMENT = 3;
        public const int YT_FILM = 4;
        public const int YT_GAMES = 5;
        public const int YT_HOWTO = 6;
        public const int YT_MUSIC = 7;
        public const int YT_NEWS = 8;
        public const int YT_NONPROFIT = 9;
        public const int YT_PEOPLE = 10;
        public const int YT_ANIMALS = 11;
        public const int YT_TECH = 12;
        public const int YT_SPORTS = 13;
        public const int YT_TRAVEL = 14;
        #endregion

        public string m_strFilePath { get; private set; }
        public string m_strTitle { get; private set; }
        public string m_strKeywords { get; private set; }
        public string m_strDescription { get; private set; }
        /// <summary>
        /// This is set only by Initialize after the file check passes, or by SetCategory, so it
        /// stays null when the constructor sees a missing file.
        /// </summary>
        public string m_strCategory { get; private set; }
        public int m_nCategory { get; private set; }
        public bool m_bPrivate { get; private set; }
        /// <summary>
        /// Any nonzero value means private; m_bPrivate mirrors this as a bool.
        /// </summary>
        public int m_nPrivate { get; private set; }

        public XYTUploadElement(string strFilePath, string strTitle, string strKeywords, string strDescription, int nCategory, int nPrivate)
        {
            m_strFilePath = strFilePath;
            m_strTitle = strTitle;
            m_strKeywords = strKeywords;
            m_strDescription = strDescription;
            m_nCategory = nCategory;
            m_nPrivate = nPrivate;

            // For example, nPrivate 0 gives false, while 1 or 2 or -1 all give true.
            if (m_nPrivate==0)
                m_bPrivate = false;
            else
                m_bPrivate = true;  

            // The constructor discards Initialize's result, so a bad path still yields an object,
            // but one with no default title and no category name.
            Initialize();
        } //XYTUploadElement

        public bool Initialize()
        {
            // The file check runs first and returns false before any defaults are applied, which
            // is why the title and category stay unset for a missing file.
            if (string.IsNullOrEmpty(m_strFilePath) || System.IO.File.Exists(m_strFilePath) == false)
            {
                return false;
            }

            if (string.IsNullOrEmpty(m_strTitle))
            {
                // An empty title falls back to the file name with its extension, for example
                // "videos/clip.mp4" gives "clip.mp4".
                m_strTitle = System.IO.Path.GetFileName(m_strFilePath);
            }

            m_strCategory = GetCategoryText(m_nCategory);

            return true;
        } //Initialize

        /// <summary>
        /// Reads no instance state, so callers can use it for any number; it never returns null,
        /// since every path assigns a name.
        /// </summary>
        public string GetCategoryText(int nCategory) 
        {
            string strCategory = null;
            switch(nCategory)
            {
                // Out-of-range numbers such as -1 or 15 share the Autos branch and return "Autos".
                default:
                case YT_AUTOS:
                    strCategory = "Autos";
                break;
	            case YT_COMEDY:
                    strCategory = "Comedy";
                    break;
	            case YT_EDUCATION:
                    strCategory = "Education";
                    break;
	            case YT_ENTERTAINMENT:
                    strCategory = "Entertainment";
                    break;
	            case YT_FILM:
                    strCategory = "Film";
                    break;
	            case YT_GAMES:
                    strCategory = "Games";
                    break;
	            case YT_HOWTO:
                    strCategory = "Howto";
                    break; 	            
	            case YT_MUSIC:
                    strCategory = "Music";
                    break;
	            case YT_NEWS:
                    strCategory = "News";
                    break;
	            case YT_NONPROFIT:
                    strCategory = "Nonprofit";
                    break;
	            case YT_PEOPLE:
                    strCategory = "People";
                    break;
	            case YT_ANIMALS:
                    strCategory = "Animals";
                    break;
	            case YT_TECH:
                    strCategory = "Tech";
                    break;
	            case YT_SPORTS:
                    strCategory = "Sports";
                    break;
	            case YT_TRAVEL:
                    strCategory = "Travel";
                    break;
             } //switch
             return strCategory;
        } //GetCategoryText

        /// <summary>
        /// Unlike Initialize, this applies no file-name fallback, so an empty title stays empty.
        /// </summary>
        public void SetTitle(string strTitle)
        {
            m_strTitle = strTitle;
        }

        public void SetKeywords(string strTags) 
        {
            m_strKeywords = strTags;
        }

        public void SetDescription(string strDescription)
        {
            m_strDescription = strDescription;
        }

        public void SetCategory(int nCategory)
        {
            m_nCategory = nCategory;
            // The name is recomputed here so it matches the new number, and it is set even when
            // the constructor's file check failed.
            m_strCategory = GetCategoryText(m_nCategory);
        }

        public void SetPrivacy(int nPrivacy)
        {
            m_nPrivate = nPrivacy;
            // This applies the same zero versus nonzero rule as the constructor, keeping
            // m_bPrivate consistent with m_nPrivate.
            if (nPrivacy == 0)
                m_bPrivate = false;
            else
                m_bPrivate = true;

        }
    }//class
}
