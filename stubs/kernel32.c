/*
 * Stand-in for kernel32.dll: the four Win32 clock calls that the module's clock_gettime makes,
 * answered from the host's real clocks. It is not Windows and holds nothing else.
 */
#include <stdint.h>
#include <time.h>

#define STDCALL __attribute__((stdcall))

/* 100-nanosecond intervals from 1601-01-01 to 1970-01-01 */
#define EPOCH_DIFFERENCE 116444736000000000LL

typedef struct { uint16_t year, month, day_of_week, day, hour, minute, second, milliseconds; } SYSTEMTIME;

STDCALL int QueryPerformanceFrequency(int64_t *frequency)
{
    *frequency = 1000000000;
    return 1;
}

STDCALL int QueryPerformanceCounter(int64_t *counter)
{
    struct timespec now;
    if (clock_gettime(CLOCK_MONOTONIC, &now) != 0)
        return 0;
    *counter = (int64_t)now.tv_sec * 1000000000 + now.tv_nsec;
    return 1;
}

STDCALL void GetSystemTimeAsFileTime(int64_t *file_time)
{
    struct timespec now;
    clock_gettime(CLOCK_REALTIME, &now);
    *file_time = (int64_t)now.tv_sec * 10000000 + now.tv_nsec / 100 + EPOCH_DIFFERENCE;
}

/* Days from 1970-01-01 to the given date of the proleptic Gregorian calendar. */
static int64_t days_from_civil(int64_t y, unsigned m, unsigned d)
{
    y -= m <= 2;
    int64_t era = (y >= 0 ? y : y - 399) / 400;
    unsigned yoe = (unsigned)(y - era * 400);
    unsigned doy = (153 * (m + (m > 2 ? -3 : 9)) + 2) / 5 + d - 1;
    unsigned doe = yoe * 365 + yoe / 4 - yoe / 100 + doy;
    return era * 146097 + (int64_t)doe - 719468;
}

STDCALL int SystemTimeToFileTime(const SYSTEMTIME *st, int64_t *file_time)
{
    int64_t seconds = days_from_civil(st->year, st->month, st->day) * 86400
        + st->hour * 3600 + st->minute * 60 + st->second;
    *file_time = seconds * 10000000 + (int64_t)st->milliseconds * 10000 + EPOCH_DIFFERENCE;
    return 1;
}
