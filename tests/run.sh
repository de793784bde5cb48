#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, starts the SQL Server stand-in (fresh database from
# src/Database/schema.sql) and Azurite, and runs all tests under Mono and Xvfb. Exit code 0 only when all pass.
set -eu
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
# Other ports let several test runs share a machine; the tests point the program's settings at them.
export PRIRAVEL_SQL_PORT=${PRIRAVEL_SQL_PORT:-1433} PRIRAVEL_BLOB_PORT=${PRIRAVEL_BLOB_PORT:-10000}
work=$(mktemp -d)
[ -d stubs/azurite/node_modules ] || npm ci --prefix stubs/azurite --no-audit --no-fund
dotnet build -v q -nologo stubs/SqlServer/SqlServerStub.csproj -o build/sqlstub
dotnet build -v q -nologo tests/PRIRAVEL.Tests/PRIRAVEL.Tests.csproj -o build/tests

pids=()
trap 'kill -9 "${pids[@]}" 2>/dev/null; wait 2>/dev/null; rm -rf "$work"' EXIT
dotnet build/sqlstub/SqlServerStub.dll --port $PRIRAVEL_SQL_PORT --data "$work/test.db" --schema src/Database/schema.sql > "$work/sqlstub.log" 2>&1 &
pids+=($!)
stubs/azurite/node_modules/.bin/azurite-blob --blobHost 127.0.0.1 --blobPort $PRIRAVEL_BLOB_PORT --location "$work/azurite" --skipApiVersionCheck --silent > "$work/azurite.log" 2>&1 &
pids+=($!)
for i in $(seq 100); do grep -q "listening on" "$work/sqlstub.log" && break; sleep 0.2; done
grep -q "listening on" "$work/sqlstub.log" || { cat "$work/sqlstub.log"; exit 1; }
for i in $(seq 100); do node stubs/azurite/create-containers.js $PRIRAVEL_BLOB_PORT > /dev/null 2>&1 && break; sleep 0.2; done
node stubs/azurite/create-containers.js $PRIRAVEL_BLOB_PORT

# The runner sits beside the tests, so the program's folder (Application.StartupPath) is build/tests.
cp -r "$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')"/xunit.runner.console/2.9.3/tools/net472/* build/tests/
cd build/tests
set +e
mkdir -p "$work/home" "$work/tmp"
# A fresh home and temp folder: the file dialogs start in an empty folder, not in whatever was used last.
HOME="$work/home" TMPDIR="$work/tmp" timeout 1200 xvfb-run -a -s "-screen 0 1400x900x24" mono xunit.console.exe PRIRAVEL.Tests.dll -noappdomain -parallel none "$@" | tee "$work/out.txt"
rc=${PIPESTATUS[0]}
awk '/Total: [0-9]+/ { gsub(",", ""); for (i = 1; i <= NF; i++) { if ($i == "Total:") t = $(i+1); if ($i == "Failed:") f = $(i+1); if ($i == "Errors:") e = $(i+1) } }
     END { if (t != "") print (t - f - e) " passed, " (f + e) " failed" }' "$work/out.txt"
exit $rc
