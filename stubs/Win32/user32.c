/* Stand-in for the Windows user32 calls that PCSAuto's Container makes, for Linux/Mono.
   Window calls act on the X11 windows that Mono's WinForms uses (a window handle is an X window id);
   PostMessage prints the message to stdout, as the host would receive it. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* The few Xlib calls used, declared here so only libX11.so.6 (which Mono's WinForms needs) is required. */
typedef struct _XDisplay Display;
typedef unsigned long Window;
typedef struct { char *res_name; char *res_class; } XClassHint;
Display *XOpenDisplay(const char *name);
int XQueryTree(Display *d, Window w, Window *root, Window *parent, Window **children, unsigned int *n);
int XGetGeometry(Display *d, Window w, Window *root, int *x, int *y, unsigned int *width, unsigned int *height,
	unsigned int *border, unsigned int *depth);
int XTranslateCoordinates(Display *d, Window from, Window to, int x, int y, int *tox, int *toy, Window *child);
int XReparentWindow(Display *d, Window w, Window parent, int x, int y);
int XMoveResizeWindow(Display *d, Window w, int x, int y, unsigned int width, unsigned int height);
int XGetClassHint(Display *d, Window w, XClassHint *hint);
int XSync(Display *d, int discard);
int XFree(void *data);

typedef struct { int left, top, right, bottom; } RECT;
typedef struct { int message; int length; } MessageHeader; /* PCSAuto's trmCicMessageData */
typedef int (*EnumProc)(void *hwnd, void *lparam);

static Display *display(void)
{
	static Display *d;
	if (!d)
		d = XOpenDisplay(NULL);
	return d;
}

/* The same name gives the same number in every process: a hash of the name in 0xC000-0xFFFF. */
unsigned int RegisterWindowMessage(const char *name)
{
	unsigned int h = 2166136261u;
	for (; *name; name++)
		h = (h ^ (unsigned char)*name) * 16777619u;
	return 0xC000 + h % 0x4000;
}

/* wParam is the header PCSAuto allocated; lParam is an ANSI JSON string when the header has a
   length, otherwise a window handle (or nothing). */
int PostMessage(void *hwnd, unsigned int msg, void *wparam, void *lparam)
{
	MessageHeader *header = wparam;
	if (header->length > 0)
		printf("PostMessage hwnd=%p msg=0x%X task=%d length=%d json=%s\n", hwnd, msg, header->message, header->length, (const char *)lparam);
	else
		printf("PostMessage hwnd=%p msg=0x%X task=%d length=%d handle=%p\n", hwnd, msg, header->message, header->length, lparam);
	fflush(stdout);
	free(header);
	return 1;
}

void *SetParent(void *child, void *parent)
{
	Display *d = display();
	Window root, old = 0, *children;
	unsigned int n;
	if (!d || !XQueryTree(d, (Window)child, &root, &old, &children, &n))
		return NULL;
	if (children)
		XFree(children);
	XReparentWindow(d, (Window)child, (Window)parent, 0, 0);
	XSync(d, 0);
	return (void *)old;
}

int GetWindowRect(void *hwnd, RECT *rect)
{
	Display *d = display();
	Window root, child;
	int x, y;
	unsigned int width, height, border, depth;
	if (!d || !XGetGeometry(d, (Window)hwnd, &root, &x, &y, &width, &height, &border, &depth))
		return 0;
	XTranslateCoordinates(d, (Window)hwnd, root, 0, 0, &x, &y, &child);
	rect->left = x;
	rect->top = y;
	rect->right = x + width;
	rect->bottom = y + height;
	return 1;
}

int MoveWindow(void *hwnd, int x, int y, int width, int height, int repaint)
{
	Display *d = display();
	if (!d || width <= 0 || height <= 0)
		return 0;
	XMoveResizeWindow(d, (Window)hwnd, x, y, width, height);
	XSync(d, 0);
	return 1;
}

/* Calls the callback for every descendant, depth first, until it returns 0. */
static int enum_children(Display *d, Window w, EnumProc proc, void *lparam)
{
	Window root, parent, *children;
	unsigned int n, i;
	int go = 1;
	if (!XQueryTree(d, w, &root, &parent, &children, &n))
		return 1;
	for (i = 0; i < n && go; i++)
		go = proc((void *)children[i], lparam) && enum_children(d, children[i], proc, lparam);
	if (children)
		XFree(children);
	return go;
}

int EnumChildWindows(void *hwnd, EnumProc proc, void *lparam)
{
	Display *d = display();
	if (!d)
		return 0;
	enum_children(d, (Window)hwnd, proc, lparam);
	return 1;
}

/* The X class hint stands for the window class; Mono's own windows have none. */
int GetClassName(void *hwnd, char *name, int max)
{
	Display *d = display();
	XClassHint hint = { NULL, NULL };
	int n = 0;
	if (max <= 0)
		return 0;
	name[0] = 0;
	if (d && XGetClassHint(d, (Window)hwnd, &hint) && hint.res_class)
	{
		strncpy(name, hint.res_class, max - 1);
		name[max - 1] = 0;
		n = strlen(name);
	}
	if (hint.res_name)
		XFree(hint.res_name);
	if (hint.res_class)
		XFree(hint.res_class);
	return n;
}
