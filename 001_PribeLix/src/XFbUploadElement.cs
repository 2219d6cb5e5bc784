/*
 * Describes one video to upload to Facebook, with its file path, title, description and privacy
 * level. It turns these into a Graph API parameter dictionary. The setters change the stored
 * values, and PackageParameters later copies them into the dictionary, so any changes must be made
 * before packaging. PackageParameters also reads the whole file into memory and records its byte
 * count in m_lFileSize.
 */
using System;
using System.Collections.Generic;

using System.IO;
using Facebook;

namespace PribeLix
{
    public class XFbUploadElement
    {
        /// <summary>
        /// These are the numeric privacy choices that PackageParameters maps to Facebook privacy
        /// strings.
        /// </summary>
        public const int FB_PRIVACY_EVERYONE = 0;
        public const int FB_PRIVACY_FRIENDS_OF_FRIENDS = 1;
        public const int FB_PRIVACY_ONLY_FRIENDS = 2;
        public const int FB_PRIVACY_CUSTOM = 3;

        /// <summary>
        /// The constructor creates this empty, and PackageParameters fills it; it holds nothing
        /// until that call.
        /// </summary>
        public System.Collections.Generic.IDictionary<string, object> parameters { get; set; }

        public string m_strFilePath { get; private set; }
        public string m_strTitle { get; private set; }
        public string m_strDescription { get; private set; }
        public int m_nPrivacy { get; private set; }
        /// <summary>
        /// This stays 0 until PackageParameters has read the file.
        /// </summary>
        public long m_lFileSize { get; private set; }

        public XFbUploadElement(string strFilePath, string strFileName, string strTitle, string strDescription, int nPrivacy)
	    {
            m_strFilePath = strFilePath;
            m_strTitle = strTitle;
            m_strDescription = strDescription;
            m_nPrivacy = nPrivacy;
            m_lFileSize = 0;

            parameters = new Dictionary<string, object>();
        } //XFbUploadElement

        public void SetFilePath(string strPath)
        {
            m_strFilePath = strPath;
        }

        public void SetTitle(string strTitle)
        {
            m_strTitle = strTitle;
        }

        public void SetDescription(string strDescription)
        {
            m_strDescription = strDescription;
        }

        public void SetPrivacy(int nPrivacy)
        {
            m_nPrivacy = nPrivacy;
        }

        /// <summary>
        /// Title, description and source are added with Dictionary.Add, so a second call on the
        /// same instance throws ArgumentException for the duplicate keys, while privacy is assigned
        /// by indexer and would just be overwritten.
        /// </summary>
        public void PackageParameters()
        {
            // Upload Title
            parameters.Add("title", m_strTitle);
            // Upload Description
            parameters.Add("description", m_strDescription);

            string strPrivacy = null;
            // Any value outside 0 to 3 falls into default and shares the EVERYONE branch, so for
            // example 7 is sent as "EVERYONE".
            switch (m_nPrivacy)
            {
                // everyone can see
                default:
                case FB_PRIVACY_EVERYONE:
                    strPrivacy = "EVERYONE";
                    break; 

                // only my friends and my friend' friends can see
                case FB_PRIVACY_FRIENDS_OF_FRIENDS:
                    strPrivacy = "FRIENDS_OF_FRIENDS";
                    break;

                // only my friends can see
                case FB_PRIVACY_ONLY_FRIENDS:
                    strPrivacy = "ALL_FRIENDS";
                    break; 

                // custom by facebook api
                case FB_PRIVACY_CUSTOM:
                    strPrivacy = "CUSTOM";
                    break;
            } //switch

            // Privacy
            parameters["privacy"] = new Dictionary<string, object>() { { "value", strPrivacy } };

            // Upload File
            byte[] data = System.IO.File.ReadAllBytes(m_strFilePath);
            // The size is set only after ReadAllBytes succeeds; a missing or unreadable file
            // throws before this line, leaving the size at 0.
            m_lFileSize = data.LongLength;
            string extension = Path.GetExtension(m_strFilePath);
            // The extension has its dot removed to build the MIME type, for example "clip.mp4"
            // gives ".mp4", then "mp4", then "video/mp4"; a file with no extension yields
            // "video/".
            extension = extension.Replace(".", "");

            FacebookMediaObject media = new FacebookMediaObject
            {
                FileName = Path.GetFileName(m_strFilePath),
                ContentType = "video/" +extension
            };
            // This attaches the raw bytes to the media object, and the object is then sent as the
            // "source" parameter.
            media.SetValue(data);

            parameters.Add("source", media);
        } // PackageParameters
    } // class
}
