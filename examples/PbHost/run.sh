#!/usr/bin/env bash
# Start command: runs a host script against the server stand-in.
# Usage: examples/PbHost/run.sh [SCRIPT] [REPLIES]   (defaults: the sample beside this file)
# {PORT} and {HTTP_PORT} in the script are replaced by the stand-in's ports.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../.." && pwd)
script=$(realpath "${1:-$here/sample/script.txt}")
replies=$(realpath "${2:-$here/sample/replies}")
port=${PORT:-47011}
http_port=${HTTP_PORT:-47012}
host_exe="$here/bin/Debug/net48/PbHost.exe"
server_exe="$root/stubs/ServerStandIn/bin/Debug/net48/ServerStandIn.exe"
if [ ! -f "$host_exe" ] || [ ! -f "$server_exe" ] || [ -n "$(find "$root/src" "$root/stubs" "$here" -name '*.cs' -newer "$host_exe" | head -1)" ]; then
  dotnet build -v q "$here/PbHost.csproj" >&2
  dotnet build -v q "$root/stubs/ServerStandIn/ServerStandIn.csproj" >&2
fi
export MONO_IOMAP=all
mono "$server_exe" --port "$port" --replies "$replies" --http-port "$http_port" > >(sed -u 's/^/[server] /') &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
sleep 1
cd "$here/bin/Debug/net48"
sed -e "s/{PORT}/$port/g" -e "s/{HTTP_PORT}/$http_port/g" "$script" | xvfb-run -a mono PbHost.exe -
