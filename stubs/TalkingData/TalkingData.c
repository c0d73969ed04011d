/* Stand-in for TalkingData's native side, which is not rebuilt here: the seven functions that
   ZSTalkingData imports from "__Internal". Each prints the event and the argument it received and
   keeps the last one, which _ZTDLastEvent hands back so that a test can read it. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static char last[4096];

static void report(const char *event, const char *argument)
{
    snprintf(last, sizeof last, "%s %s", event, argument);
    printf("TalkingData %s\n", last);
    fflush(stdout);
}

void _ZTDInit(const char *param) { report("init", param); }
void _ZTDOnRegister(const char *accountId) { report("onRegister", accountId); }
void _ZTDOnLogin(const char *accountId) { report("onLogin", accountId); }
void _ZTDOnRoleCreate(const char *roleName) { report("onRoleCreate", roleName); }
void _ZTDOnPay(const char *param) { report("onPay", param); }
void _ZTDOnPlaceOrder(const char *param) { report("onPlaceOrder", param); }

void _ZTSetLevel(int level)
{
    char text[16];
    snprintf(text, sizeof text, "%d", level);
    report("setLevel", text);
}

/* The caller frees the copy, as .NET does with a returned string. */
char *_ZTDLastEvent(void) { return strdup(last); }
