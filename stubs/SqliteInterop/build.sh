#!/usr/bin/env bash
# Builds the SQLite shim: libSQLite.Interop.so from interop.c over the system's libsqlite3, and the
# System.Data.SQLite.dll.config that maps the managed dll's hashed entry points onto it.
# Usage: build.sh OUTDIR PATH/TO/System.Data.SQLite.dll
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
out=$1
mkdir -p "$out"
if [ ! -f "$out/libSQLite.Interop.so" ] || [ "$here/interop.c" -nt "$out/libSQLite.Interop.so" ]; then
  gcc -shared -fPIC -O2 -o "$out/libSQLite.Interop.so" "$here/interop.c" -lsqlite3
fi
{
  echo '<configuration>'
  echo '  <dllmap dll="SQLite.Interop.dll" target="libSQLite.Interop.so" os="!windows">'
  monodis --implmap "$2" \
    | sed -nE 's/.*::([A-Za-z0-9_]+)\(.*\((SI[0-9a-f]+) SQLite\.Interop\.dll\).*/\2 \1/p' \
    | sed -E 's/ sqlite3_config_.*/ sqlite3_config/; s/ sqlite3_db_config_.*/ sqlite3_db_config/; s/ sqlite3_bind_uint/ sqlite3_bind_int/; s/ sqlite3_db_filename_bytes/ sqlite3_db_filename/' \
    | sort -u \
    | sed -E 's/(\S+) (\S+)/    <dllentry dll="libSQLite.Interop.so" name="\1" target="\2"\/>/'
  echo '  </dllmap>'
  echo '</configuration>'
} > "$out/System.Data.SQLite.dll.config"
