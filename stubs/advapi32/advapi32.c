/*
 * Stand-in for Windows' advapi32.dll on this machine: only SetServiceStatus, through which
 * iscsiWatchdog reports its states to the Service Control Manager. It records each state that it
 * is given, one line each, on standard error or, where ADVAPI32_STUB_LOG names a file, at the end
 * of that file. Build: gcc -shared -fPIC -o libadvapi32.so advapi32.c
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

/* Windows' SERVICE_STATUS: seven 32-bit DWORD fields. */
struct service_status {
    uint32_t service_type;
    uint32_t current_state;
    uint32_t controls_accepted;
    uint32_t win32_exit_code;
    uint32_t service_specific_exit_code;
    uint32_t check_point;
    uint32_t wait_hint;
};

static const char *state_names[] = {
    "", "SERVICE_STOPPED", "SERVICE_START_PENDING", "SERVICE_STOP_PENDING", "SERVICE_RUNNING",
    "SERVICE_CONTINUE_PENDING", "SERVICE_PAUSE_PENDING", "SERVICE_PAUSED"
};

int32_t SetServiceStatus(void *handle, struct service_status *status)
{
    const char *path = getenv("ADVAPI32_STUB_LOG");
    FILE *out = path ? fopen(path, "a") : stderr;
    uint32_t state = status->current_state;
    if (out == NULL)
        return 0;
    fprintf(out, "SetServiceStatus %s (%u), check point %u, wait hint %u ms\n",
            state >= 1 && state <= 7 ? state_names[state] : "unknown", state, status->check_point, status->wait_hint);
    if (out != stderr)
        fclose(out);
    else
        fflush(out);
    return 1;
}
