/*
 * Stand-in for the C runtime's msvcr90.dll: the functions of it that the module's code reaches and
 * that glibc lacks under the same name and meaning (glibc serves the rest as msvcrt).
 */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

/* The C runtime's struct _stat64i32 on x86: 48 bytes. */
struct stat64i32 {
    uint32_t st_dev;
    uint16_t st_ino;
    uint16_t st_mode;
    int16_t st_nlink;
    int16_t st_uid;
    int16_t st_gid;
    uint32_t st_rdev;
    int32_t st_size;
    int64_t st_atime_;
    int64_t st_mtime_;
    int64_t st_ctime_;
} __attribute__((aligned(8)));

int _mkdir(const char *path)
{
    return mkdir(path, 0777);
}

int _stat64i32(const char *path, struct stat64i32 *out)
{
    struct stat st;
    if (stat(path, &st) != 0)
        return -1;
    memset(out, 0, sizeof *out);
    out->st_dev = (uint32_t)st.st_dev;
    out->st_ino = (uint16_t)st.st_ino;
    out->st_mode = (uint16_t)st.st_mode;
    out->st_nlink = (int16_t)st.st_nlink;
    out->st_uid = (int16_t)st.st_uid;
    out->st_gid = (int16_t)st.st_gid;
    out->st_rdev = (uint32_t)st.st_rdev;
    out->st_size = (int32_t)st.st_size;
    out->st_atime_ = st.st_atime;
    out->st_mtime_ = st.st_mtime;
    out->st_ctime_ = st.st_ctime;
    return 0;
}

/* The default invalid-parameter handler: the process ends at once, with
   STATUS_INVALID_CRUNTIME_PARAMETER (0xC0000417) as far as an exit code can carry it. */
void _invalid_parameter_noinfo(void)
{
    static const char message[] = "invalid parameter passed to a C runtime function\n";
    write(2, message, sizeof message - 1);
    _exit(0x17);
}

int memmove_s(void *dest, size_t dest_size, const void *src, size_t count)
{
    if (count == 0)
        return 0;
    if (dest == NULL || src == NULL || dest_size < count) {
        _invalid_parameter_noinfo();
        return dest_size < count ? ERANGE : EINVAL;
    }
    memmove(dest, src, count);
    return 0;
}

/* Encoded pointers are XORed with a value chosen once per process. */
static uintptr_t pointer_cookie(void)
{
    static uintptr_t cookie;
    if (cookie == 0) {
        struct timespec now;
        clock_gettime(CLOCK_MONOTONIC, &now);
        cookie = ((uintptr_t)now.tv_nsec ^ ((uintptr_t)getpid() << 16) ^ (uintptr_t)&now) | 1;
    }
    return cookie;
}

void *_encode_pointer(void *p)
{
    return (void *)((uintptr_t)p ^ pointer_cookie());
}

void *_decode_pointer(void *p)
{
    return (void *)((uintptr_t)p ^ pointer_cookie());
}

void *_encoded_null(void)
{
    return _encode_pointer(NULL);
}

/* The C runtime's exit work without ending the process: the module registers no C atexit
   functions, so what is left is flushing the open streams. */
void _cexit(void)
{
    fflush(NULL);
}
