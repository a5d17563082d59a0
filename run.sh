#!/usr/bin/env bash
# Starts the stand-in bank server and the client; the server stops when the client exits.
# Arguments are settings for the client, e.g.: ./run.sh AppVersion=ConstructionAccount
set -e
cd "$(dirname "$0")"
PORT=8617
for arg in "$@"; do
  case "$arg" in ServerPort=*) PORT="${arg#ServerPort=}" ;; esac
done
dotnet build SysSetting.sln -v q -nologo >/dev/null
mono stubs/BankServer/bin/Debug/net48/BankServer.exe "$PORT" &
SERVER=$!
trap 'kill $SERVER 2>/dev/null' EXIT
MONO_IOMAP=all mono src/bin/Debug/net48/SysSetting.exe ServerPort="$PORT" "$@"
