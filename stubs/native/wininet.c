/*
 * Stand-in for Windows' wininet.dll: Mono's WebBrowser keeps no browser session that
 * InternetSetOption could end, so the call answers success.
 */
int InternetSetOption(void *hInternet, int dwOption, void *lpBuffer, int dwBufferLength)
{
    return 1;
}
