/* Stands in for kernel32's INI-file calls GetPrivateProfileStringW and WritePrivateProfileString
 * (declared in 003_Veltetec/src/oLang.cs), for Mono on Linux. They do the real work on
 * "[section]" / "key=value" files the way Windows does: section and key names match without regard
 * to case, a missing file or key gives the default, writing creates the file, the section and the
 * key. Mono hands GetPrivateProfileStringW its strings as UTF-16 and WritePrivateProfileString
 * (CharSet.Ansi) its strings as UTF-8. A file that starts with a UTF-16 byte order mark is read and
 * written as UTF-16; any other file as UTF-8, the "ANSI" code page here. The file name is resolved
 * as Windows resolves it: '\' and '/' separate folders, trailing dots and spaces of a name are
 * dropped (Documents.\setting is Documents\setting), names match without regard to case, and a
 * drive like C: is a folder "C:" under the working directory. */
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>

typedef uint16_t wch;
typedef struct { wch *p; size_t n, cap; } wbuf;

static void wput(wbuf *b, wch c)
{
    if (b->n == b->cap) {
        b->cap = b->cap ? b->cap * 2 : 256;
        b->p = realloc(b->p, b->cap * sizeof(wch));
    }
    b->p[b->n++] = c;
}

static void wputs(wbuf *b, const wch *s, size_t n)
{
    for (size_t i = 0; i < n; i++) wput(b, s[i]);
}

/* UTF-8 to UTF-16; a byte that starts no valid sequence stands for itself. */
static void from_utf8(wbuf *b, const unsigned char *s, size_t n)
{
    size_t i = 0;
    while (i < n) {
        unsigned c = s[i], cp = c, len = 1, k;
        if (c >= 0xC0 && c < 0xF8) {
            len = c < 0xE0 ? 2 : c < 0xF0 ? 3 : 4;
            cp = c & (0x3F >> (len - 1));
            for (k = 1; k < len && i + k < n && (s[i + k] & 0xC0) == 0x80; k++)
                cp = cp << 6 | (s[i + k] & 0x3F);
            if (k < len) { cp = c; len = 1; }
        }
        if (cp >= 0x10000) {
            cp -= 0x10000;
            wput(b, 0xD800 | cp >> 10);
            wput(b, 0xDC00 | (cp & 0x3FF));
        } else {
            wput(b, cp);
        }
        i += len;
    }
}

/* UTF-16 to a new NUL-terminated UTF-8 string. */
static char *to_utf8(const wch *s, size_t n)
{
    char *o = malloc(n * 3 + 1), *q = o;
    for (size_t i = 0; i < n; i++) {
        unsigned cp = s[i];
        if (cp >= 0xD800 && cp < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            cp = 0x10000 + ((cp - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (cp < 0x80) *q++ = cp;
        else if (cp < 0x800) { *q++ = 0xC0 | cp >> 6; *q++ = 0x80 | (cp & 0x3F); }
        else if (cp < 0x10000) { *q++ = 0xE0 | cp >> 12; *q++ = 0x80 | (cp >> 6 & 0x3F); *q++ = 0x80 | (cp & 0x3F); }
        else { *q++ = 0xF0 | cp >> 18; *q++ = 0x80 | (cp >> 12 & 0x3F); *q++ = 0x80 | (cp >> 6 & 0x3F); *q++ = 0x80 | (cp & 0x3F); }
    }
    *q = 0;
    return o;
}

static size_t wlen(const wch *s)
{
    size_t n = 0;
    while (s[n]) n++;
    return n;
}

/* The Windows file name as a path here (see the top of this file); NULL for no name. */
static char *resolve(const char *in)
{
    if (!in || !*in) return NULL;
    char *tmp = strdup(in), *out = calloc(strlen(in) + 3, 1), *tok, *save;
    for (char *c = tmp; *c; c++) if (*c == '\\') *c = '/';
    if (tmp[0] == '/') strcpy(out, "/");
    for (tok = strtok_r(tmp, "/", &save); tok; tok = strtok_r(NULL, "/", &save)) {
        size_t n = strlen(tok);
        if (strcmp(tok, ".") && strcmp(tok, ".."))
            while (n && (tok[n - 1] == '.' || tok[n - 1] == ' ')) tok[--n] = 0;
        if (!n) continue;
        size_t o = strlen(out);
        struct stat st;
        if (o && out[o - 1] != '/') out[o++] = '/';
        strcpy(out + o, tok);
        if (stat(out, &st) != 0) {
            out[o] = 0;
            DIR *d = opendir(o ? out : ".");
            struct dirent *e;
            while (d && (e = readdir(d)))
                if (!strcasecmp(e->d_name, tok)) { tok = e->d_name; break; }
            strcpy(out + o, tok);
            if (d) closedir(d);
        }
    }
    free(tmp);
    return out;
}

/* Reads the whole file as UTF-16 into t. enc: 0 UTF-8, 1 UTF-16LE with mark, 2 UTF-8 with mark. */
static int load(const char *path, wbuf *t, int *enc)
{
    FILE *f = path ? fopen(path, "rb") : NULL;
    struct stat st;
    if (!f) return 0;
    if (fstat(fileno(f), &st) != 0 || S_ISDIR(st.st_mode)) { fclose(f); return 0; }
    unsigned char *b = malloc(st.st_size + 1);
    size_t n = fread(b, 1, st.st_size, f);
    fclose(f);
    *enc = 0;
    if (n >= 2 && b[0] == 0xFF && b[1] == 0xFE) {
        *enc = 1;
        for (size_t i = 2; i + 1 < n; i += 2) wput(t, b[i] | b[i + 1] << 8);
    } else if (n >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF) {
        *enc = 2;
        from_utf8(t, b + 3, n - 3);
    } else {
        from_utf8(t, b, n);
    }
    free(b);
    return 1;
}

static int save(const char *path, const wbuf *t, int enc)
{
    FILE *f = fopen(path, "wb");
    if (!f) return 0;
    int ok;
    if (enc == 1) {
        ok = fwrite("\xFF\xFE", 1, 2, f) == 2;
        for (size_t i = 0; i < t->n; i++) {
            unsigned char c[2] = { t->p[i] & 0xFF, t->p[i] >> 8 };
            ok &= fwrite(c, 1, 2, f) == 2;
        }
    } else {
        char *s = to_utf8(t->p, t->n);
        ok = (enc != 2 || fwrite("\xEF\xBB\xBF", 1, 3, f) == 3) && fwrite(s, 1, strlen(s), f) == strlen(s);
        free(s);
    }
    return (fclose(f) == 0) & ok;
}

static int blank(wch c) { return c == ' ' || c == '\t'; }

static int same(const wch *a, size_t an, const wch *b, size_t bn)
{
    if (an != bn) return 0;
    for (size_t i = 0; i < an; i++) {
        wch x = a[i] >= 'A' && a[i] <= 'Z' ? a[i] + 32 : a[i], y = b[i] >= 'A' && b[i] <= 'Z' ? b[i] + 32 : b[i];
        if (x != y) return 0;
    }
    return 1;
}

/* One line of the text: the trimmed content [s, e), where its line break starts (end), the start
 * of the next line, and for a "[name]" line or a "name=value" line the name [ns, ne) and the value
 * [vs, ve); eq tells whether the line has an '='. */
typedef struct { size_t s, e, end, next, ns, ne, vs, ve; int section, blank, eq; } line;

static void trim(const wch *p, size_t *s, size_t *e)
{
    while (*s < *e && blank(p[*s])) (*s)++;
    while (*e > *s && blank(p[*e - 1])) (*e)--;
}

static int next_line(const wbuf *t, size_t at, line *l)
{
    if (at >= t->n) return 0;
    const wch *p = t->p;
    size_t e = at;
    while (e < t->n && p[e] != '\n' && p[e] != '\r') e++;
    l->next = e < t->n && p[e] == '\r' && e + 1 < t->n && p[e + 1] == '\n' ? e + 2 : e < t->n ? e + 1 : e;
    l->s = at; l->e = l->end = e;
    trim(p, &l->s, &l->e);
    l->blank = l->s == l->e;
    l->ne = l->e;
    if (!l->blank && p[l->s] == '[')
        while (l->ne > l->s && p[l->ne - 1] != ']') l->ne--;
    l->section = l->ne > l->s + 1 && p[l->s] == '[';
    if (l->section) {
        l->ns = l->s + 1; l->ne--;
        l->vs = l->ve = l->ne;
        l->eq = 0;
    } else {
        l->ns = l->s; l->ne = l->s;
        while (l->ne < l->e && p[l->ne] != '=') l->ne++;
        l->eq = l->ne < l->e;
        l->vs = l->eq ? l->ne + 1 : l->e; l->ve = l->e;
        trim(p, &l->vs, &l->ve);
    }
    trim(p, &l->ns, &l->ne);
    return 1;
}

/* Copies n units to the caller's buffer of size units, cut to size - 1, and NUL-terminates. */
static int give(wch *ret, int size, const wch *s, size_t n)
{
    if (n > (size_t)size - 1) n = size - 1;
    memcpy(ret, s, n * sizeof(wch));
    ret[n] = 0;
    return (int)n;
}

int GetPrivateProfileStringW(const wch *section, const wch *key, const wch *def, wch *ret, int size, const wch *file)
{
    if (!ret || size <= 0) return 0;
    char *name = file ? to_utf8(file, wlen(file)) : NULL, *path = resolve(name);
    wbuf t = { 0 }, names = { 0 };
    int enc, found = 0, result;
    size_t sl = section ? wlen(section) : 0, kl = key ? wlen(key) : 0, vs = 0, ve = 0;
    if (load(path, &t, &enc)) {
        line l;
        int in = 0;
        for (size_t at = 0; !found && next_line(&t, at, &l); at = l.next) {
            if (l.section) {
                if (in) break;                    /* only the first section of that name counts */
                in = section && same(t.p + l.ns, l.ne - l.ns, section, sl);
                if (!section) { wputs(&names, t.p + l.ns, l.ne - l.ns); wput(&names, 0); }
            } else if (in && !l.blank) {
                if (!key) { wputs(&names, t.p + l.ns, l.ne - l.ns); wput(&names, 0); }
                else if (same(t.p + l.ns, l.ne - l.ns, key, kl)) { found = l.eq; vs = l.vs; ve = l.ve; break; }
            }
        }
    }
    if (!section || !key) {
        /* The names, each NUL-terminated, then one more NUL; the result counts all but the last
         * NUL. A list that does not fit is cut, ends in two NULs, and the result is size - 2. */
        if (names.n + 1 <= (size_t)size) {
            if (names.n) memcpy(ret, names.p, names.n * sizeof(wch));
            ret[names.n] = 0;
            result = (int)names.n;
        } else {
            result = size >= 2 ? size - 2 : 0;
            if (result) memcpy(ret, names.p, result * sizeof(wch));
            ret[result] = 0;
            if (size >= 2) ret[result + 1] = 0;
        }
    } else if (found) {
        if (ve - vs >= 2 && (t.p[vs] == '"' || t.p[vs] == '\'') && t.p[ve - 1] == t.p[vs]) { vs++; ve--; }
        result = give(ret, size, t.p + vs, ve - vs);
    } else {
        size_t n = def ? wlen(def) : 0;
        while (n && def[n - 1] == ' ') n--;
        result = give(ret, size, def, n);
    }
    free(t.p); free(names.p); free(name); free(path);
    return result;
}

static void put8(wbuf *b, const char *s) { from_utf8(b, (const unsigned char *)s, strlen(s)); }

static void put_newline(wbuf *b) { wput(b, '\r'); wput(b, '\n'); }

/* BOOL on Windows; oLang.cs declares the result as long. */
int64_t WritePrivateProfileString(const char *section, const char *key, const char *val, const char *file)
{
    if (!section) return 0;
    char *path = resolve(file);
    wbuf t = { 0 }, sec = { 0 }, k = { 0 }, out = { 0 };
    int enc = 0, ok = 1;
    if (!path) return 0;
    if (!load(path, &t, &enc) && (!key || !val)) { free(path); return 1; }   /* nothing to delete */
    put8(&sec, section);
    if (key) put8(&k, key);
    /* Where the section starts and ends, the end of its last non-blank line, and the key's line. */
    size_t ss = 0, se = t.n, last = 0, ks = 0, kn = 0, ke = 0, at;
    int has_sec = 0, has_key = 0, in = 0, last_nl = 1;
    line l;
    for (at = 0; next_line(&t, at, &l); at = l.next) {
        if (l.section) {
            if (in) { se = at; break; }
            if (!has_sec && same(t.p + l.ns, l.ne - l.ns, sec.p, sec.n)) {
                in = has_sec = 1; ss = at; last = l.next; last_nl = l.next > l.end;
            }
        } else if (in && !l.blank) {
            last = l.next; last_nl = l.next > l.end;
            if (key && !has_key && same(t.p + l.ns, l.ne - l.ns, k.p, k.n)) { has_key = 1; ks = l.s; kn = l.ne; ke = l.end; }
        }
    }
    if (!key) {                                   /* delete the section */
        if (has_sec) { wputs(&out, t.p, ss); wputs(&out, t.p + se, t.n - se); }
        else wputs(&out, t.p, t.n);
    } else if (!val) {                            /* delete the key */
        for (at = 0; next_line(&t, at, &l); at = l.next)
            if (!has_key || l.s != ks) wputs(&out, t.p + at, l.next - at);
    } else if (has_key) {                         /* replace the value, keep the name */
        wputs(&out, t.p, kn);
        wput(&out, '='); put8(&out, val);
        wputs(&out, t.p + ke, t.n - ke);
    } else if (has_sec) {                         /* add the key after the section's last line */
        wputs(&out, t.p, last);
        if (!last_nl) put_newline(&out);
        wputs(&out, k.p, k.n); wput(&out, '='); put8(&out, val); put_newline(&out);
        wputs(&out, t.p + last, t.n - last);
    } else {                                      /* add the section at the end */
        wputs(&out, t.p, t.n);
        if (t.n && t.p[t.n - 1] != '\n' && t.p[t.n - 1] != '\r') put_newline(&out);
        wput(&out, '['); wputs(&out, sec.p, sec.n); wput(&out, ']'); put_newline(&out);
        wputs(&out, k.p, k.n); wput(&out, '='); put8(&out, val); put_newline(&out);
    }
    if ((key && val) || (has_sec && (!key || has_key))) ok = save(path, &out, enc);
    free(path); free(t.p); free(sec.p); free(k.p); free(out.p);
    return ok;
}
