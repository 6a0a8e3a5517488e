/*
 * Stand-in for Windows' advapi32.dll on this machine: only SetServiceStatus, through which
 * iscsiWatchdog reports its states to the Service Control Manager. It records each state that it
 * is given, one line each, on standard error or, where ADVAPI32_STUB_LOG names a file, at the end
 * of that file. Build: gcc -shared -fPIC -o libadvapi32.so advapi32.c
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

/* Matches iscsiWatchdog.ServiceStatus: seven fields, the state a 32-bit enum among 64-bit longs. */
struct service_status {
    int64_t service_type;
    int32_t current_state;
    int64_t controls_accepted;
    int64_t win32_exit_code;
    int64_t service_specific_exit_code;
    int64_t check_point;
    int64_t wait_hint;
};

static const char *state_names[] = {
    "", "SERVICE_STOPPED", "SERVICE_START_PENDING", "SERVICE_STOP_PENDING", "SERVICE_RUNNING",
    "SERVICE_CONTINUE_PENDING", "SERVICE_PAUSE_PENDING", "SERVICE_PAUSED"
};

int32_t SetServiceStatus(void *handle, struct service_status *status)
{
    const char *path = getenv("ADVAPI32_STUB_LOG");
    FILE *out = path ? fopen(path, "a") : stderr;
    int32_t state = status->current_state;
    if (out == NULL)
        return 0;
    fprintf(out, "SetServiceStatus %s (%d), wait hint %lld ms\n",
            state >= 1 && state <= 7 ? state_names[state] : "unknown", state, (long long)status->wait_hint);
    if (out != stderr)
        fclose(out);
    else
        fflush(out);
    return 1;
}
