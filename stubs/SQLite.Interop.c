/* Stand-in for System.Data.SQLite's native SQLite.Interop library on linux-arm64, where the
 * package ships only a linux-x64 build. It exports the entry points that the package's managed
 * System.Data.SQLite.dll calls here, under the names that assembly imports, and hands each on to
 * the system's libsqlite3. src/SyriNix.csproj builds it there with gcc (see README). */
#include <stdint.h>
#include <string.h>
#include <sqlite3.h>

#define EXPORT __attribute__((visibility("default")))
#define STRLEN(p, len) ((*(len) = (p) ? (int)strlen((const char *)(p)) : 0), (p))

EXPORT int SI00b5de0dbe05adc8(void) { return sqlite3_libversion_number(); }
EXPORT int SIa069da76968b7553(int op) { return sqlite3_config(op); }

/* Connections. The EF6 provider's SQL calls last_rows_affected(): the rows that the last
 * INSERT, UPDATE or DELETE changed, registered on every connection. */
static void last_rows_affected(sqlite3_context *c, int argc, sqlite3_value **argv)
{
    sqlite3_result_int(c, sqlite3_changes(sqlite3_context_db_handle(c)));
}
EXPORT int SIfcfad09d1b0a60ec(const char *file, const char *vfs, int flags, int extFuncs, sqlite3 **db)
{
    int rc = sqlite3_open_v2(file, db, flags, vfs);
    if (rc == SQLITE_OK)
        rc = sqlite3_create_function(*db, "last_rows_affected", 0, SQLITE_UTF8, NULL, last_rows_affected, NULL, NULL);
    return rc;
}
EXPORT int SIa1d7e21a548b910c(sqlite3 *db) { return sqlite3_close_v2(db); }
EXPORT int SI8e33e5864c547f3f(sqlite3 *db, int ms) { return sqlite3_busy_timeout(db, ms); }
EXPORT const char *SI9bf461db9bf83c22(sqlite3 *db, int *len) { return STRLEN(sqlite3_errmsg(db), len); }
EXPORT const char *SIdfd4d81e1791b463(int rc) { return sqlite3_errstr(rc); }
EXPORT int SI6e6c544c028b2de9(sqlite3 *db) { return sqlite3_changes(db); }
EXPORT int SI3d45b939740dff51(sqlite3 *db) { return sqlite3_get_autocommit(db); }
EXPORT void *SIfd52d1389825aac4(sqlite3 *db, int (*f)(void *), void *p) { return sqlite3_commit_hook(db, f, p); }
EXPORT void *SIea4313bfab0cfe57(sqlite3 *db, void (*f)(void *), void *p) { return sqlite3_rollback_hook(db, f, p); }
EXPORT void *SI546abd8b90c0f48d(sqlite3 *db, void (*f)(void *, int, const char *, const char *, sqlite3_int64), void *p)
{
    return sqlite3_update_hook(db, f, p);
}
EXPORT intptr_t SI3f8b1cdb4dc92eff(sqlite3 *db, unsigned mask, int (*f)(unsigned, void *, void *, void *), void *p)
{
    return sqlite3_trace_v2(db, mask, f, p);
}
EXPORT intptr_t SI2c7820fd77bf7594(sqlite3 *db, int (*f)(void *, int, const char *, const char *, const char *, const char *), void *p)
{
    return sqlite3_set_authorizer(db, f, p);
}
EXPORT void SI4ceb9ee614df7639(sqlite3 *db, int (*f)(void *, int), void *p) { sqlite3_busy_handler(db, f, p); }
EXPORT void SI0a8f1a0337a9feb7(sqlite3 *db, int n, int (*f)(void *), void *p) { sqlite3_progress_handler(db, n, f, p); }

/* Statements: the rest of the SQL after the first statement is handed back with its length. */
EXPORT int SIdca7c218fe9393fb(sqlite3 *db, const char *sql, int bytes, sqlite3_stmt **stmt, const char **rest, int *restBytes)
{
    int rc = sqlite3_prepare_v2(db, sql, bytes, stmt, rest);
    *restBytes = *rest ? bytes - (int)(*rest - sql) : 0;
    return rc;
}
EXPORT int SI9c6d7cd7b7d38055(sqlite3_stmt *stmt) { return sqlite3_step(stmt); }
EXPORT int SI7a4943591207dd14(sqlite3_stmt *stmt) { return sqlite3_reset(stmt); }
EXPORT int SIdbbe1b52f304f379(sqlite3_stmt *stmt) { return sqlite3_finalize(stmt); }
EXPORT int SIb4089165600bb7f5(sqlite3_stmt *stmt) { return sqlite3_stmt_readonly(stmt); }
EXPORT int SI31a566678d8c54ab(sqlite3_stmt *stmt) { return sqlite3_bind_parameter_count(stmt); }
EXPORT const char *SIa9b758d3ae2e9aea(sqlite3_stmt *stmt, int i, int *len) { return STRLEN(sqlite3_bind_parameter_name(stmt, i), len); }
EXPORT int SI2bc16556d60ccfcd(sqlite3_stmt *stmt, int i, const char *v, int n, void (*d)(void *)) { return sqlite3_bind_text(stmt, i, v, n, d); }
EXPORT int SI5b7374ef2d63d8eb(sqlite3_stmt *stmt, int i, double v) { return sqlite3_bind_double(stmt, i, v); }
EXPORT int SIde347320a2d725fa(sqlite3_stmt *stmt, int i, int v) { return sqlite3_bind_int(stmt, i, v); }
EXPORT int SI46481015c7f49c68(sqlite3_stmt *stmt, int i, sqlite3_int64 v) { return sqlite3_bind_int64(stmt, i, v); }
EXPORT int SIa618e7f1e95b5c32(sqlite3_stmt *stmt, int i) { return sqlite3_bind_null(stmt, i); }

/* Result columns. */
EXPORT int SIf8ee6276be88ce12(sqlite3_stmt *stmt) { return sqlite3_column_count(stmt); }
EXPORT int SI4983499b64278231(sqlite3_stmt *stmt, int i) { return sqlite3_column_type(stmt, i); }
EXPORT int SIbff6307869d58daf(sqlite3_stmt *stmt, int i) { return sqlite3_column_int(stmt, i); }
EXPORT sqlite3_int64 SIf8364af380546f2d(sqlite3_stmt *stmt, int i) { return sqlite3_column_int64(stmt, i); }
EXPORT double SIa3f7b31190ce0815(sqlite3_stmt *stmt, int i) { return sqlite3_column_double(stmt, i); }
EXPORT const unsigned char *SIe2cb515ade8c0235(sqlite3_stmt *stmt, int i, int *len)
{
    const unsigned char *text = sqlite3_column_text(stmt, i);
    *len = sqlite3_column_bytes(stmt, i);
    return text;
}
EXPORT const char *SI64119fb980b7e962(sqlite3_stmt *stmt, int i, int *len) { return STRLEN(sqlite3_column_name(stmt, i), len); }
EXPORT const char *SI8dd2c969f2a6a31e(sqlite3_stmt *stmt, int i, int *len) { return STRLEN(sqlite3_column_decltype(stmt, i), len); }
