/*
 * Managed wrapper over a native colour adjustment library. init creates a native instance, and the
 * instance methods pass its handle to each call. Each wrapper method checks the return code and
 * passes any nonzero code to ProcessException. That method turns two of the library's codes into
 * exceptions named after them and sends the rest through Marshal.ThrowExceptionForHR. init must
 * succeed before the other wrapper methods are used; only getRoutePin accepts a missing handle.
 */
using System;
using System.Runtime.InteropServices;
using DorteRo.SystemTool;
namespace ObmeZo
{
    public class ZenneLia
    {
        //Error code
        private const int AVERGRAPH_E_SNAPSHOT = (-101);
        /// <summary>
        /// ProcessException matches -103 and -101 by value; -102 gets no special exception and goes
        /// to ThrowExceptionForHR like any other code.
        /// </summary>
        private const int ERROR_NO_ENABLED_DORTERO_DEVICE = (-103);
        private const int AVERGRAPH_E_VIDEOSTANDARD = (-102);
        private const int AVERGRAPH_E_POINT = (-255);

        //Path of ZenneLia.dll
        private const string path = @"..\System32\ZenneLia.dll";

        /// <summary>
        /// The public externs return raw codes without the ProcessException check, so callers using
        /// them directly must inspect the result themselves.
        /// </summary>
        [DllImport(path, CallingConvention = CallingConvention.Cdecl)]
        public static extern int CreateInstance(out IntPtr pDorviTecColorAdj);

        [DllImport(path, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetVideoColor(IntPtr pDorviTecColorAdj, int nType, out int value);

        [DllImport(path, CallingConvention = CallingConvention.Cdecl)]
        public static extern int SetVideoColor(IntPtr pDorviTecColorAdj, int nType, int nValue);

        [DllImport(path, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetColorRange(IntPtr pDorviTecColorAdj,
                                                    int nType,
                                                    out int pMin,
                                                    out int pMax,
                                                    out int def);
        [DllImport(path, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetFriendlyName(IntPtr pDorviTecColorAdj, out IntPtr friendlyName);

        [DllImport(path, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetWindowSize(out int width, out int height);

        [DllImport(path, CallingConvention = CallingConvention.Cdecl)]
        private static extern int GetRoutePin(IntPtr pGraph, int lOutputPin, out int lpInputPinIndexOut);
        /// <summary>
        /// Native instance handle; it stays IntPtr.Zero until init succeeds.
        /// </summary>
        IntPtr obj = IntPtr.Zero;
        public ZenneLia() 
        {
            
        }

        /// <summary>
        /// Code 0 returns. -103 and -101 throw plain exceptions whose messages MyAddIn.Launch
        /// matches by text. Anything else goes to ThrowExceptionForHR, which throws only for
        /// negative failure codes, so a positive code returns normally.
        /// </summary>
        protected void ProcessException(int hr)
        {
            switch (hr)
            {
                case ERROR_NO_ENABLED_DORTERO_DEVICE:
                    throw new System.Exception("ERROR_NO_ENABLED_DORTERO_DEVICE");
                    break;
                case AVERGRAPH_E_SNAPSHOT:
                    throw new System.Exception("AVERGRAPH_E_SNAPSHOT");
                    break;
                case 0:
                    break;
                case AVERGRAPH_E_VIDEOSTANDARD:
                default:
                    Marshal.ThrowExceptionForHR(hr);
                    break;
            }
        }

        public void init()
        {
            int hr = CreateInstance(out obj);
            if (hr != 0)
            {
                ProcessException(hr);
            }
            // A zero handle with a success code is reported as a NullReferenceException, so init
            // never leaves a zero handle for later calls.
            if (obj == IntPtr.Zero)
            {
                throw new System.NullReferenceException();
            }
        }

        public int getVideoColor(int type, out int value)
        {
            int hr = GetVideoColor(obj, type, out value);
            if (hr != 0)
            {
                ProcessException(hr);
            }
            // The value is returned both through the out parameter and as the result.
            return value;
        }

        public void setVideoColor(int type, int value)
        {
            int hr = SetVideoColor(obj, type, value);
            if (hr != 0)
            {
                ProcessException(hr);
            }
        }

        public void getColorRange(int nType, out int pMin, out int pMax, out int def)
        {
            int hr = GetColorRange(obj, nType, out pMin, out pMax, out def);
            if (hr != 0)
            {
                ProcessException(hr);
            }
        }

        public String getFriendlyName()
        {
            IntPtr intPtrFriendlyName = IntPtr.Zero;
            int hr = GetFriendlyName(obj, out intPtrFriendlyName);
            if (hr != 0)
            {
                ProcessException(hr);
            }
            // Copies the native UTF-16 string; a zero pointer yields null.
            return Marshal.PtrToStringUni(intPtrFriendlyName);
        }

        public long getRoutePin(int lOutputPin)
        {
            // Without a handle this returns 0, which AVAmpc.LoadColorSettings treats as the end of
            // its wait.
            if (IntPtr.Zero == obj)
                return 0;
            int index = 0;
            int hr = GetRoutePin(obj, lOutputPin, out index);
            if (hr != 0)
            {
                ProcessException(hr);
            }
            // The input pin index from the native call, widened to long. AVAmpc polls output pin 0
            // until this is 0.
            return index;
        }

    }

}
