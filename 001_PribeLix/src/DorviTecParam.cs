/*
 * Holds constants shared across the program: Facebook and Google application identifiers and
 * names, and integer command codes built as offsets from the Windows WM_USER base. The regions
 * mark the codes as commands coming from the client, plus one message code for a navigated
 * Facebook login.
 */
using System.Linq;

namespace PribeLix
{
    public class DorviTecParam
    {
        #region DorviTec Id
        public const string DORVITEC_FACEBOOK_APP_ID = "YOUR_FACEBOOK_APP_ID";
        public const string DORVITEC_FACEBOOK_APP_API_KEY = "YOUR_FACEBOOK_APP_API_KEY";
        public const string DORVITEC_FACEBOOK_APP_SECRET_KEY = "YOUR_FACEBOOK_APP_SECRET_KEY";
        public const string DORVITEC_GOOGLE_APP_DEVELOPER_KEY = "YOUR_GOOGLE_APP_DEVELOPER_KEY";
        public const string DORVITEC_GOOGLE_APP_NAME = "DorviTecTV 3D";
        #endregion	

        #region command from client
        /// <summary>
        /// WM_USER (0x0400 = 1024) is the Win32 base for application-defined window messages, so
        /// every code below stays clear of system message numbers; for example,
        /// COMMAND_XMW_FB_LOGIN is 1024 + 100 = 1124 and COMMAND_FB_SHOW_CANCEL_MSG is 1024 + 117 =
        /// 1141.
        /// </summary>
        const int WM_USER = 0x0400;

        public const int COMMAND_XMW_FB_LOGIN = WM_USER + 100;
        public const int COMMAND_XMW_YT_LOGIN = WM_USER + 101;
        public const int COMMAND_XMW_FB_LOGOUT = WM_USER + 102;
        public const int COMMAND_XMW_YT_LOGOUT = WM_USER + 103;
        public const int COMMAND_XMW_CLOSE = WM_USER + 104;
        public const int COMMAND_FB_SHOW_INFO = WM_USER + 105;
        public const int COMMAND_FB_SHOW_COPY_RIGHT = WM_USER + 106;
        public const int COMMAND_FB_UPLOAD_FILES = WM_USER + 107;
        public const int COMMAND_FB_UPLOAD_DONE = WM_USER + 108;
        public const int COMMAND_FB_LOAD_PIC_ME = WM_USER + 109;
        public const int COMMAND_YT_CANCEL_LOGIN = WM_USER + 110;
        public const int COMMAND_YT_SIGNIN_LOGIN = WM_USER + 111;
        public const int COMMAND_YT_SHOW_INFO = WM_USER + 112;
        public const int COMMAND_YT_SHOW_COPY_RIGHT = WM_USER + 113;
        public const int COMMAND_YT_UPLOAD_FILES = WM_USER + 114;
        public const int COMMAND_FB_UPLOAD_CANCEL = WM_USER + 115;
        public const int COMMAND_YT_UPLOAD_CANCEL = WM_USER + 116;
        public const int COMMAND_FB_SHOW_CANCEL_MSG = WM_USER + 117;

        /// <summary>
        /// This code sits at offset 200 (1224), apart from the 100 to 117 command block, so adding
        /// more commands will not collide with it.
        /// </summary>
        public const int WM_FB_LOGIN_NAVIGATED = WM_USER + 200;
        #endregion

        //end of class
    };//class

}//namespace
