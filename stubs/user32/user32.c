/* Plain stand-in for the Windows user32.dll SendMessage that CaseManagementListView calls to set
 * the sort arrows of a list view's header. It keeps each header item's format flags, so what
 * HDM_SETITEMW stores, HDM_GETITEMW reads back. Nothing is drawn. */
#include <stdint.h>

#define LVM_GETHEADER 0x101F
#define HDM_GETITEMW 0x120B
#define HDM_SETITEMW 0x120C
#define HDI_FORMAT 0x0004
#define MAX_ITEMS 256

typedef struct {
	uint32_t mask;
	int32_t cxy;
	void *pszText;
	void *hbm;
	int32_t cchTextMax;
	int32_t fmt;
	void *lParam;
	int32_t iImage;
	int32_t iOrder;
	uint32_t type;
	void *pvFilter;
	uint32_t state;
} HDITEM;

static struct { intptr_t header; intptr_t index; int32_t fmt; } items[MAX_ITEMS];
static int count;

static int find(intptr_t header, intptr_t index, int create)
{
	for (int i = 0; i < count; i++)
		if (items[i].header == header && items[i].index == index)
			return i;
	if (!create || count == MAX_ITEMS)
		return -1;
	items[count].header = header;
	items[count].index = index;
	items[count].fmt = 0;
	return count++;
}

intptr_t SendMessage(intptr_t hWnd, uint32_t msg, intptr_t wParam, void *lParam)
{
	HDITEM *item = (HDITEM *)lParam;
	int i;

	switch (msg) {
	case LVM_GETHEADER:
		/* The list view's own handle stands for its header. */
		return hWnd;
	case HDM_GETITEMW:
		i = find(hWnd, wParam, 1);
		if (i < 0 || item == 0)
			return 0;
		if (item->mask & HDI_FORMAT)
			item->fmt = items[i].fmt;
		return 1;
	case HDM_SETITEMW:
		i = find(hWnd, wParam, 1);
		if (i < 0 || item == 0)
			return 0;
		if (item->mask & HDI_FORMAT)
			items[i].fmt = item->fmt;
		return 1;
	}
	return 0;
}
