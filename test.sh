#!/usr/bin/env bash
# Builds the program, its tests and the SQL Server stand-in, starts the stand-in on a new database
# at the address of conn.ini's SqlServer entry, runs the tests under Mono and stops the stand-in.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests
dotnet build stubs/SqlServer
port=$(grep -oP '^SqlServer\|\|.*127\.0\.0\.1,\K[0-9]+' src/conn.ini)
data=$(mktemp -d)
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll "$port" "$data/test.db" &
server=$!
trap 'kill $server; rm -rf "$data"' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/"$port") 2>/dev/null; do kill -0 $server; sleep 0.2; done
mono tests/bin/Debug/net48/xunit.console.exe tests/bin/Debug/net48/CreatePinYinMa.Tests.dll | tee "$data/out" || status=$?
# xunit's summary line as "N passed, N failed"
grep -oP 'Total: \d+, Errors: \d+, Failed: \d+, Skipped: \d+' "$data/out" |
  awk -F'[:,] *' '{ print $2 - $4 - $6 - $8 " passed, " $4 + $6 " failed" }'
exit ${status:-0}
