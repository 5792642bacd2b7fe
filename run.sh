#!/usr/bin/env bash
# Start: the SQL Server stand-in on 127.0.0.1:14330 (unless one listens there already), then the program under Mono.
set -euo pipefail
cd "$(dirname "$0")"
PORT=14330
EXE=src/bin/Debug/net48/ManuManage.exe
SERVER=$(ls stubs/SqlServer/bin/Debug/*/SqlServer.dll 2>/dev/null | head -n 1 || true)
if [ ! -f "$EXE" ] || [ -z "$SERVER" ]; then
    dotnet build ManuManage.sln
    SERVER=$(ls stubs/SqlServer/bin/Debug/*/SqlServer.dll | head -n 1)
fi
listening() { (exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null; }
if ! listening; then
    dotnet "$SERVER" --port $PORT --database db/ManuManage.db --schema db/schema.sql --data db/sample.sql &
    server=$!
    trap 'kill $server' EXIT
    for _ in $(seq 100); do listening && break; sleep 0.2; done
fi
mono "$EXE"
