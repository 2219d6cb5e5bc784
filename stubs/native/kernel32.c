/*
 * Stand-in for Windows' KERNEL32.DLL, as far as PribeLix calls it: GetPrivateProfileStringW
 * reads the value of a key in a [section] of an INI file, or else the default, into the buffer,
 * cut to its size, and returns the length, as Windows does. Strings are UTF-16 on the caller's
 * side; the file is UTF-16LE with a byte order mark, or else UTF-8, and its name may use
 * backslashes.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef uint16_t WCHAR;

static WCHAR lower(WCHAR c)
{
    return c >= 'A' && c <= 'Z' ? c + 32 : c;
}

/* True when the n units at a are the string b, case aside. */
static int same(const WCHAR *a, size_t n, const WCHAR *b)
{
    size_t i;
    for (i = 0; i < n; i++)
        if (!b[i] || lower(a[i]) != lower(b[i]))
            return 0;
    return !b[i];
}

static int blank(WCHAR c)
{
    return c == ' ' || c == '\t' || c == '\r';
}

/* The file's text as UTF-16 units, or NULL when it cannot be read. */
static WCHAR *load(const WCHAR *wname, size_t *count)
{
    char name[4096];
    size_t n = 0, m = 0;
    for (; *wname && n < sizeof name - 4; wname++)
    {
        uint32_t c = *wname == '\\' ? '/' : *wname;
        if (c >= 0xD800 && c < 0xDC00 && wname[1] >= 0xDC00 && wname[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++wname - 0xDC00);
        if (c < 0x80)
            name[n++] = c;
        else
        {
            int more = c < 0x800 ? 1 : c < 0x10000 ? 2 : 3;
            name[n++] = 0xFF << (7 - more) | c >> (6 * more);
            while (more--)
                name[n++] = 0x80 | (c >> (6 * more) & 63);
        }
    }
    name[n] = 0;

    FILE *f = fopen(name, "rb");
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    long size = ftell(f), i = 0;
    rewind(f);
    unsigned char *bytes = malloc(size + 1);
    size = fread(bytes, 1, size, f);
    fclose(f);

    WCHAR *text = malloc((size + 1) * sizeof(WCHAR));
    if (size >= 2 && bytes[0] == 0xFF && bytes[1] == 0xFE)
        for (i = 2; i + 1 < size; i += 2)
            text[m++] = bytes[i] | bytes[i + 1] << 8;
    else
    {
        if (size >= 3 && memcmp(bytes, "\xEF\xBB\xBF", 3) == 0)
            i = 3;
        while (i < size)
        {
            uint32_t c = bytes[i++];
            int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
            c &= 0x7F >> more;
            while (more-- && i < size)
                c = c << 6 | (bytes[i++] & 63);
            if (c >= 0x10000)
            {
                text[m++] = 0xD800 | (c - 0x10000) >> 10;
                text[m++] = 0xDC00 | (c & 1023);
            }
            else
                text[m++] = c;
        }
    }
    free(bytes);
    *count = m;
    return text;
}

int GetPrivateProfileStringW(const WCHAR *lpAppName, const WCHAR *lpKeyName, const WCHAR *lpDefault,
                             WCHAR *lpReturnedString, int nSize, const WCHAR *lpFileName)
{
    static const WCHAR none[1];
    const WCHAR *value = lpDefault ? lpDefault : none;
    size_t count = 0, i = 0, length = 0;
    int inSection = 0;
    WCHAR *text = load(lpFileName, &count);

    while (value[length])
        length++;
    while (text && i < count)
    {
        size_t start = i, end, eq, k;
        while (i < count && text[i] != '\n')
            i++;
        end = i++;
        while (start < end && blank(text[start]))
            start++;
        while (end > start && blank(text[end - 1]))
            end--;
        if (start < end && text[start] == '[')
        {
            for (k = start; k < end && text[k] != ']'; k++)
                ;
            inSection = same(text + start + 1, k - start - 1, lpAppName);
            continue;
        }
        for (eq = start; eq < end && text[eq] != '='; eq++)
            ;
        for (k = eq; k > start && blank(text[k - 1]); k--)
            ;
        if (inSection && eq < end && same(text + start, k - start, lpKeyName))
        {
            for (eq++; eq < end && blank(text[eq]); eq++)
                ;
            value = text + eq;
            length = end - eq;
            break;
        }
    }
    if (nSize <= 0)
        length = 0;
    else
    {
        if (length > (size_t)nSize - 1)
            length = nSize - 1;
        memcpy(lpReturnedString, value, length * sizeof(WCHAR));
        lpReturnedString[length] = 0;
    }
    free(text);
    return length;
}
