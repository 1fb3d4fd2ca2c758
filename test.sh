#!/usr/bin/env bash
# Builds the SQL Server stand-in and starts it, runs the tests under Xvfb, then stops the stand-in.
set -eu
cd "$(dirname "$0")"
dotnet build stubs/SqlServer
log=$(mktemp)
mono stubs/SqlServer/bin/Debug/net48/SqlServer.exe > "$log" 2>&1 &
server=$!
trap 'kill $server; rm -f "$log"' EXIT
until grep -q ready "$log"; do
  kill -0 $server || { cat "$log"; exit 1; }
  sleep 0.2
done
xvfb-run -a dotnet test tests
