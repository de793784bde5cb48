#!/usr/bin/env bash
# Starts the program with what it needs on this machine: the SQL Server stand-in (stubs/SqlServer, data in
# data/priravel.db, created from src/Database/schema.sql when new) and Azurite (stubs/azurite, data in
# data/azurite), then runs the program under Mono (under Xvfb when there is no display).
set -eu
cd "$(dirname "$0")"
export MONO_IOMAP=all
mkdir -p data/azurite
[ -d stubs/azurite/node_modules ] || npm ci --prefix stubs/azurite --no-audit --no-fund
dotnet build -v q -nologo stubs/SqlServer/SqlServerStub.csproj -o build/sqlstub
dotnet build -v q -nologo src/PRIRAVEL.csproj -o build/app

pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true' EXIT
dotnet build/sqlstub/SqlServerStub.dll --port 1433 --data data/priravel.db --schema src/Database/schema.sql > data/sqlstub.log 2>&1 &
pids+=($!)
stubs/azurite/node_modules/.bin/azurite-blob --blobHost 127.0.0.1 --blobPort 10000 --location data/azurite --skipApiVersionCheck --silent > data/azurite.log 2>&1 &
pids+=($!)
for i in $(seq 50); do grep -q "listening on" data/sqlstub.log && break; sleep 0.2; done
for i in $(seq 50); do node stubs/azurite/create-containers.js >/dev/null 2>&1 && break; sleep 0.2; done

cd build/app
if [ -n "${DISPLAY:-}" ]; then mono PRIRAVEL.exe; else xvfb-run -a -s "-screen 0 1400x900x24" mono PRIRAVEL.exe; fi
