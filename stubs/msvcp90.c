/*
 * Stand-in for the C++ library msvcp90.dll: the std::string, std::locale, ctype<char> and _Lockit
 * members that the module's code reaches, on layouts of the stand-in's own. Module1.cs declares
 * each under a name of its own; the C++ member it stands for is given here beside it.
 */
#define _GNU_SOURCE
#include <pthread.h>
#include <stdlib.h>
#include <string.h>

#define THISCALL __attribute__((thiscall))

/* _Lockit: one recursive lock per lock number (InitAtExitModule / FinishAtExitModule). */
#define LOCK_COUNT 8
static pthread_mutex_t locks[LOCK_COUNT] = {
    PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP, PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP,
    PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP, PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP,
    PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP, PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP,
    PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP, PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP,
};

void std_Lockit_ctor(int kind)
{
    pthread_mutex_lock(&locks[(unsigned)kind % LOCK_COUNT]);
}

void std_Lockit_dtor(int kind)
{
    pthread_mutex_unlock(&locks[(unsigned)kind % LOCK_COUNT]);
}

/*
 * std::string, 28 bytes: a word the stand-in leaves zero, then 16 bytes that hold a text of up to
 * 15 characters or a pointer to a larger heap buffer, the length, and the capacity. The string
 * holds no pointer into itself, so it may be moved bytewise.
 */
typedef struct {
    void *unused;
    union { char buf[16]; char *ptr; } bx;
    size_t size;
    size_t res;
} string;

/* A const_iterator: the string it belongs to, then the position. */
typedef struct { const string *cont; const char *pos; } string_iterator;

static char *str_data(string *s)
{
    return s->res > 15 ? s->bx.ptr : s->bx.buf;
}

static void str_init(string *s, const char *text, size_t len)
{
    s->unused = NULL;
    s->size = len;
    if (len > 15) {
        s->res = len;
        s->bx.ptr = malloc(len + 1);
    } else {
        s->res = 15;
    }
    memcpy(str_data(s), text, len);
    str_data(s)[len] = 0;
}

/* ConstructElementFromChars: basic_string(const char *) */
THISCALL string *std_string_ctor_chars(string *s, const char *text)
{
    str_init(s, text, strlen(text));
    return s;
}

/* CopyConstructElement: basic_string(const basic_string &) */
THISCALL string *std_string_ctor_copy(string *s, string *other)
{
    str_init(s, str_data(other), other->size);
    return s;
}

/* DestroyElement: ~basic_string() */
THISCALL void std_string_dtor(string *s)
{
    if (s->res > 15)
        free(s->bx.ptr);
    s->res = 15;
    s->size = 0;
    s->bx.buf[0] = 0;
}

/* AssignElement: basic_string &operator=(const basic_string &) */
THISCALL string *std_string_assign(string *s, string *other)
{
    if (s != other) {
        string copy;
        str_init(&copy, str_data(other), other->size);
        std_string_dtor(s);
        *s = copy;
    }
    return s;
}

/* SwapBlocks: void swap(basic_string &) */
THISCALL void std_string_swap(string *s, string *other)
{
    string t = *s;
    *s = *other;
    *other = t;
}

/* GetElementData: const char *c_str() const */
THISCALL const char *std_string_c_str(string *s)
{
    return str_data(s);
}

/* GetElementBegin: const_iterator begin() const, returned through the hidden pointer. */
THISCALL string_iterator *std_string_begin(string *s, string_iterator *it)
{
    it->cont = s;
    it->pos = str_data(s);
    return it;
}

/* GetElementEnd: const_iterator end() const */
THISCALL string_iterator *std_string_end(string *s, string_iterator *it)
{
    it->cont = s;
    it->pos = str_data(s) + s->size;
    return it;
}

/* IsElementLess: bool operator<(const string &, const string &) */
unsigned char std_string_less(string *left, string *right)
{
    size_t n = left->size < right->size ? left->size : right->size;
    int c = memcmp(str_data(left), str_data(right), n);
    return c < 0 || (c == 0 && left->size < right->size);
}

/*
 * locale::facet: a word for the virtual table, which the stand-in's facets do without, and the
 * reference count. ctype<char> adds nothing: its rules are those of the C locale.
 */
typedef struct { const void *vfptr; size_t refs; } facet;

/* A locale points at its shared implementation, which holds facets by id. The stand-in's
   locales start with none, so use_facet makes each through _Getcat. */
#define FACET_SLOTS 8
typedef struct { size_t refs; facet *facets[FACET_SLOTS]; } locimp;
typedef struct { locimp *ptr; } locale;

static locimp *global_locale;
static size_t id_count;

/* CopyLocale(locale*): locale(), a copy of the global locale. */
THISCALL locale *std_locale_ctor(locale *l)
{
    std_Lockit_ctor(0);
    if (global_locale == NULL) {
        global_locale = calloc(1, sizeof *global_locale);
        global_locale->refs = 1;
    }
    l->ptr = global_locale;
    l->ptr->refs++;
    std_Lockit_dtor(0);
    return l;
}

/* CopyLocale(locale*, locale*): locale(const locale &) */
THISCALL locale *std_locale_ctor_copy(locale *l, locale *other)
{
    std_Lockit_ctor(0);
    l->ptr = other->ptr;
    l->ptr->refs++;
    std_Lockit_dtor(0);
    return l;
}

/* DestroyLocale: ~locale() */
THISCALL void std_locale_dtor(locale *l)
{
    std_Lockit_ctor(0);
    if (--l->ptr->refs == 0)
        free(l->ptr);
    std_Lockit_dtor(0);
}

/* GetFacetById: const facet *_Getfacet(size_t id) const */
THISCALL facet *std_locale_Getfacet(locale *l, size_t id)
{
    return id < FACET_SLOTS ? l->ptr->facets[id] : NULL;
}

/* GetLocaleId: locale::id::operator size_t(), which numbers the id on first use. */
THISCALL size_t std_locale_id_value(size_t *id)
{
    if (*id == 0) {
        std_Lockit_ctor(0);
        if (*id == 0)
            *id = ++id_count;
        std_Lockit_dtor(0);
    }
    return *id;
}

/* CreateCtypeFacet: static size_t ctype<char>::_Getcat(const facet **, const locale *), which
   makes a ctype<char> facet with no references yet and returns its category, LC_CTYPE (2). */
size_t std_ctype_Getcat(facet **made, locale *l)
{
    (void)l;
    if (made != NULL && *made == NULL)
        *made = calloc(1, sizeof(facet));
    return 2;
}

/* ConvertCharacter: char ctype<char>::tolower(char) const, on the C locale's rules. */
THISCALL char std_ctype_tolower(facet *f, char c)
{
    (void)f;
    return c >= 'A' && c <= 'Z' ? (char)(c + ('a' - 'A')) : c;
}

/* DecrementFacetReference: facet *_Decref(), the facet itself when its last reference went, else
   null. */
THISCALL facet *std_locale_facet_Decref(facet *f)
{
    facet *r;
    std_Lockit_ctor(0);
    if (0 < f->refs && f->refs < (size_t)-1)
        f->refs--;
    r = f->refs == 0 ? f : NULL;
    std_Lockit_dtor(0);
    return r;
}

/* DeleteFacet: delete of a facet, its destructor and its memory. */
THISCALL void std_locale_facet_delete(facet *f)
{
    free(f);
}
