/* Stand-in for the two user32.dll calls the forms make (GetWindowLong / SetWindowLong): Mono has no
 * user32, so this is built into libuser32.so beside VALTALIN.exe. It keeps each window's long values
 * in a small table; there is no Windows window manager to apply a style to. */
#include <stdint.h>

#define SLOTS 64

static struct { intptr_t hwnd; int index; int value; } table[SLOTS];
static int used;

static int find(intptr_t hwnd, int index)
{
    for (int i = 0; i < used; i++)
        if (table[i].hwnd == hwnd && table[i].index == index)
            return i;
    return -1;
}

int GetWindowLong(intptr_t hwnd, int index)
{
    int i = find(hwnd, index);
    return i < 0 ? 0 : table[i].value;
}

int SetWindowLong(intptr_t hwnd, int index, int value)
{
    int i = find(hwnd, index);
    if (i < 0) {
        i = used < SLOTS ? used++ : SLOTS - 1;
        table[i].hwnd = hwnd;
        table[i].index = index;
        table[i].value = 0;
    }
    int previous = table[i].value;
    table[i].value = value;
    return previous;
}
