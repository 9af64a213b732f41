/*
 * Stand-in for the native part of System.Data.SQLite (SQLite.Interop.dll), whose package ships it for
 * x64 only: the "_interop" entry points the managed dll calls, over the system's libsqlite3, and the SQL
 * functions the EF6 provider's SQL uses (last_rows_affected, CHARINDEX, Reverse, and LOWER and UPPER, which,
 * like CHARINDEX, know the case of every letter, as SQL Server Compact's default collation does; SQLite's
 * own fold ASCII only). The standard sqlite3_*
 * calls resolve to libsqlite3 itself (see build.sh, which maps the dll's hashed entry points).
 */
#include <sqlite3.h>
#include <string.h>
#include <wctype.h>
#include <locale.h>

static int len16(const void *p)
{
    const unsigned short *s = p;
    int n = 0;
    if (!s) return 0;
    while (s[n]) n++;
    return n * 2;
}

static const char *out8(const char *s, int *plen) { *plen = s ? (int)strlen(s) : 0; return s; }
static const void *out16(const void *s, int *plen) { *plen = len16(s); return s; }

const char *interop_libversion(void) { return "1.0.115.5"; }
const char *interop_sourceid(void) { return sqlite3_sourceid(); }
int interop_compileoption_used(const char *name) { return sqlite3_compileoption_used(name); }
const char *interop_compileoption_get(int n) { return sqlite3_compileoption_get(n); }

/* The UTF-8 characters of a text, counted and reversed: the helpers of CHARINDEX and Reverse. */
static int utf8_chars(const unsigned char *s, int n)
{
    int c = 0;
    for (int i = 0; i < n; i++) if ((s[i] & 0xC0) != 0x80) c++;
    return c;
}

/* Letter case: the text (n bytes) mapped character by character into out (room for 2n bytes). */
static locale_t utf8;

static int utf8_case(const unsigned char *s, int n, unsigned char *out, wint_t (*map)(wint_t, locale_t))
{
    int o = 0;
    for (int i = 0; i < n;)
    {
        int k = s[i] < 0xC0 ? 1 : s[i] < 0xE0 ? 2 : s[i] < 0xF0 ? 3 : 4;
        if (i + k > n) k = n - i;
        unsigned c = k == 1 ? s[i] : s[i] & (0x7F >> k);
        for (int j = 1; j < k; j++) c = c << 6 | (s[i + j] & 0x3F);
        c = utf8 ? map(c, utf8) : c;
        if (c < 0x80) out[o++] = c;
        else if (c < 0x800) { out[o++] = 0xC0 | c >> 6; out[o++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { out[o++] = 0xE0 | c >> 12; out[o++] = 0x80 | (c >> 6 & 0x3F); out[o++] = 0x80 | (c & 0x3F); }
        else { out[o++] = 0xF0 | c >> 18; out[o++] = 0x80 | (c >> 12 & 0x3F); out[o++] = 0x80 | (c >> 6 & 0x3F); out[o++] = 0x80 | (c & 0x3F); }
        i += k;
    }
    return o;
}

static void text_case(sqlite3_context *ctx, sqlite3_value *v, wint_t (*map)(wint_t, locale_t))
{
    const unsigned char *s = sqlite3_value_text(v);
    if (!s) { sqlite3_result_null(ctx); return; }
    int n = sqlite3_value_bytes(v);
    unsigned char *r = sqlite3_malloc(2 * n + 1);
    if (!r) { sqlite3_result_error_nomem(ctx); return; }
    sqlite3_result_text(ctx, (char *)r, utf8_case(s, n, r, map), sqlite3_free);
}

static void lower(sqlite3_context *ctx, int argc, sqlite3_value **argv) { text_case(ctx, argv[0], towlower_l); }
static void upper(sqlite3_context *ctx, int argc, sqlite3_value **argv) { text_case(ctx, argv[0], towupper_l); }

static void last_rows_affected(sqlite3_context *ctx, int argc, sqlite3_value **argv)
{
    sqlite3_result_int(ctx, sqlite3_changes(sqlite3_context_db_handle(ctx)));
}

/* CHARINDEX(needle, haystack [, start]): 1-based character position of needle, 0 when absent; letter case
 * is ignored. */
static void charindex(sqlite3_context *ctx, int argc, sqlite3_value **argv)
{
    const unsigned char *needle = sqlite3_value_text(argv[0]), *hay = sqlite3_value_text(argv[1]);
    if (!needle || !hay) { sqlite3_result_null(ctx); return; }
    int nn = sqlite3_value_bytes(argv[0]), nh = sqlite3_value_bytes(argv[1]);
    unsigned char *folded = sqlite3_malloc(2 * (nn + nh) + 1);
    if (!folded) { sqlite3_result_error_nomem(ctx); return; }
    nn = utf8_case(needle, nn, folded, towlower_l);
    nh = utf8_case(hay, nh, folded + nn, towlower_l);
    needle = folded;
    hay = folded + nn;
    int start = argc > 2 ? sqlite3_value_int(argv[2]) : 1, pos = 1, found = 0;
    for (int i = 0; i + nn <= nh; i++)
    {
        if ((hay[i] & 0xC0) == 0x80) continue;
        if (pos >= start && memcmp(hay + i, needle, nn) == 0) { found = pos; break; }
        pos++;
    }
    sqlite3_free(folded);
    sqlite3_result_int(ctx, found);
}

static void reverse(sqlite3_context *ctx, int argc, sqlite3_value **argv)
{
    const unsigned char *s = sqlite3_value_text(argv[0]);
    if (!s) { sqlite3_result_null(ctx); return; }
    int n = sqlite3_value_bytes(argv[0]);
    char *r = sqlite3_malloc(n + 1);
    if (!r) { sqlite3_result_error_nomem(ctx); return; }
    for (int i = 0; i < n;)
    {
        int k = 1;
        while (i + k < n && (s[i + k] & 0xC0) == 0x80) k++;
        memcpy(r + n - i - k, s + i, k);
        i += k;
    }
    r[n] = 0;
    sqlite3_result_text(ctx, r, n, sqlite3_free);
}

static int open_common(int rc, sqlite3 *db, int extFuncs)
{
    if (rc == SQLITE_OK && extFuncs)
    {
        if (!utf8) utf8 = newlocale(LC_CTYPE_MASK, "C.UTF-8", 0);
        if (utf8) sqlite3_create_function(db, "lower", 1, SQLITE_UTF8 | SQLITE_DETERMINISTIC, 0, lower, 0, 0);
        if (utf8) sqlite3_create_function(db, "upper", 1, SQLITE_UTF8 | SQLITE_DETERMINISTIC, 0, upper, 0, 0);
        sqlite3_create_function(db, "last_rows_affected", 0, SQLITE_UTF8, 0, last_rows_affected, 0, 0);
        sqlite3_create_function(db, "charindex", 2, SQLITE_UTF8, 0, charindex, 0, 0);
        sqlite3_create_function(db, "charindex", 3, SQLITE_UTF8, 0, charindex, 0, 0);
        sqlite3_create_function(db, "reverse", 1, SQLITE_UTF8, 0, reverse, 0, 0);
    }
    return rc;
}

int sqlite3_open_interop(const char *filename, const char *vfs, int flags, int extFuncs, sqlite3 **ppdb)
{
    int rc = sqlite3_open_v2(filename, ppdb, flags, vfs);
    return open_common(rc, *ppdb, extFuncs);
}

int sqlite3_open16_interop(const char *filename, const char *vfs, int flags, int extFuncs, sqlite3 **ppdb)
{
    int rc = sqlite3_open_interop(filename, vfs, flags, extFuncs, ppdb);
    if (rc == SQLITE_OK) sqlite3_exec(*ppdb, "PRAGMA encoding = \"UTF-16\";", 0, 0, 0);
    return rc;
}

int sqlite3_close_interop(sqlite3 *db) { return sqlite3_close_v2(db); }
int sqlite3_changes_interop(sqlite3 *db) { return sqlite3_changes(db); }
int sqlite3_finalize_interop(sqlite3_stmt *stmt) { return sqlite3_finalize(stmt); }
int sqlite3_reset_interop(sqlite3_stmt *stmt) { return sqlite3_reset(stmt); }
int sqlite3_backup_finish_interop(sqlite3_backup *b) { return sqlite3_backup_finish(b); }
int sqlite3_blob_close_interop(sqlite3_blob *b) { return sqlite3_blob_close(b); }
int sqlite3_malloc_size_interop(void *p) { return (int)sqlite3_msize(p); }

const char *sqlite3_errmsg_interop(sqlite3 *db, int *plen) { return out8(sqlite3_errmsg(db), plen); }

int sqlite3_prepare_interop(sqlite3 *db, const char *sql, int nbytes, sqlite3_stmt **ppstmt, const char **pztail, int *plen)
{
    int rc = sqlite3_prepare_v2(db, sql, nbytes, ppstmt, pztail);
    *plen = (*pztail) ? (int)strlen(*pztail) : 0;
    return rc;
}

const char *sqlite3_bind_parameter_name_interop(sqlite3_stmt *s, int i, int *plen) { return out8(sqlite3_bind_parameter_name(s, i), plen); }
const char *sqlite3_column_name_interop(sqlite3_stmt *s, int i, int *plen) { return out8(sqlite3_column_name(s, i), plen); }
const void *sqlite3_column_name16_interop(sqlite3_stmt *s, int i, int *plen) { return out16(sqlite3_column_name16(s, i), plen); }
const char *sqlite3_column_decltype_interop(sqlite3_stmt *s, int i, int *plen) { return out8(sqlite3_column_decltype(s, i), plen); }
const void *sqlite3_column_decltype16_interop(sqlite3_stmt *s, int i, int *plen) { return out16(sqlite3_column_decltype16(s, i), plen); }
const char *sqlite3_column_database_name_interop(sqlite3_stmt *s, int i, int *plen) { return out8(sqlite3_column_database_name(s, i), plen); }
const void *sqlite3_column_database_name16_interop(sqlite3_stmt *s, int i, int *plen) { return out16(sqlite3_column_database_name16(s, i), plen); }
const char *sqlite3_column_table_name_interop(sqlite3_stmt *s, int i, int *plen) { return out8(sqlite3_column_table_name(s, i), plen); }
const void *sqlite3_column_table_name16_interop(sqlite3_stmt *s, int i, int *plen) { return out16(sqlite3_column_table_name16(s, i), plen); }
const char *sqlite3_column_origin_name_interop(sqlite3_stmt *s, int i, int *plen) { return out8(sqlite3_column_origin_name(s, i), plen); }
const void *sqlite3_column_origin_name16_interop(sqlite3_stmt *s, int i, int *plen) { return out16(sqlite3_column_origin_name16(s, i), plen); }

const unsigned char *sqlite3_column_text_interop(sqlite3_stmt *s, int i, int *plen)
{
    const unsigned char *r = sqlite3_column_text(s, i);
    *plen = sqlite3_column_bytes(s, i);
    return r;
}

const void *sqlite3_column_text16_interop(sqlite3_stmt *s, int i, int *plen)
{
    const void *r = sqlite3_column_text16(s, i);
    *plen = sqlite3_column_bytes16(s, i);
    return r;
}

const unsigned char *sqlite3_value_text_interop(sqlite3_value *v, int *plen)
{
    const unsigned char *r = sqlite3_value_text(v);
    *plen = sqlite3_value_bytes(v);
    return r;
}

const void *sqlite3_value_text16_interop(sqlite3_value *v, int *plen)
{
    const void *r = sqlite3_value_text16(v);
    *plen = sqlite3_value_bytes16(v);
    return r;
}

int sqlite3_table_column_metadata_interop(sqlite3 *db, const char *dbName, const char *table, const char *column,
    const char **dataType, const char **collSeq, int *notNull, int *primaryKey, int *autoInc, int *dtLen, int *csLen)
{
    int rc = sqlite3_table_column_metadata(db, dbName, table, column, dataType, collSeq, notNull, primaryKey, autoInc);
    *dtLen = (*dataType) ? (int)strlen(*dataType) : 0;
    *csLen = (*collSeq) ? (int)strlen(*collSeq) : 0;
    return rc;
}

int sqlite3_create_function_interop(sqlite3 *db, const char *name, int nargs, int textRep, void *user,
    void (*func)(sqlite3_context *, int, sqlite3_value **), void (*step)(sqlite3_context *, int, sqlite3_value **),
    void (*final)(sqlite3_context *), int needCollSeq)
{
    return sqlite3_create_function(db, name, nargs, textRep, user, func, step, final);
}

/* Collation sequences and virtual-table cursors reach into SQLite's internals: not served here. */
const char *sqlite3_context_collseq_interop(sqlite3_context *ctx, int *type, int *enc, int *plen)
{
    *type = *enc = *plen = 0;
    return 0;
}

int sqlite3_context_collcompare_interop(sqlite3_context *ctx, const void *p1, int l1, const void *p2, int l2) { return 0; }
int sqlite3_cursor_rowid_interop(sqlite3_stmt *s, int cursor, sqlite3_int64 *rowid) { return SQLITE_ERROR; }
int sqlite3_table_cursor_interop(sqlite3_stmt *s, int db, int root) { return -1; }

int sqlite3_index_column_info_interop(sqlite3 *db, const char *dbName, const char *index, const char *column,
    int *sortOrder, int *onError, const char **collSeq, int *plen)
{
    return SQLITE_ERROR;
}
