/*
 * Stand-in for Windows' User32.DLL, as far as PribeLix calls it: PostMessage and SendMessage
 * hand the message to Mono's own Windows Forms queue (System.Windows.Forms.XplatUI), so a posted
 * message is queued and a sent one runs the window's WndProc before SendMessage returns.
 * The Mono embedding functions come from the mono executable that loads this library.
 */
#include <stdint.h>

void *mono_image_loaded(const char *name);
void *mono_class_from_name(void *image, const char *name_space, const char *name);
void *mono_class_get_method_from_name(void *klass, const char *name, int param_count);
void *mono_runtime_invoke(void *method, void *obj, void **params, void **exc);
void *mono_object_unbox(void *obj);

static void *XplatUI(const char *method, int hWnd, int Msg, int wParam, int lParam)
{
    void *klass = mono_class_from_name(mono_image_loaded("System.Windows.Forms"), "System.Windows.Forms", "XplatUI");
    intptr_t hwnd = hWnd, wparam = wParam, lparam = lParam;
    void *args[] = { &hwnd, &Msg, &wparam, &lparam };
    return mono_object_unbox(mono_runtime_invoke(mono_class_get_method_from_name(klass, method, 4), 0, args, 0));
}

int PostMessage(int hWnd, int Msg, int wParam, int lParam)
{
    return *(uint8_t *)XplatUI("PostMessage", hWnd, Msg, wParam, lParam);
}

int SendMessage(int hWnd, int Msg, int wParam, int lParam)
{
    return (int)*(intptr_t *)XplatUI("SendMessage", hWnd, Msg, wParam, lParam);
}
