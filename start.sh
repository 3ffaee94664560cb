#!/usr/bin/env bash
# Builds, starts the stand-in server of stubs/ and then the program, on this display or, without
# one, under xvfb-run; an optional first argument delays each record page that many ms. Needs
# mono-complete (and xvfb for xvfb-run) from Debian.
set -eu
cd "$(dirname "$0")"
dotnet build ItemSaleAnalysis.slnx -nologo -v q
mono stubs/StandInServer/bin/Debug/net48/StandInServer.exe 8765 ${1:-} &
server=$!
trap 'kill $server' EXIT
sleep 1
cd src/bin/Debug/net48
export MONO_IOMAP=all http_proxy=http://127.0.0.1:8765
if [ -n "${DISPLAY:-}" ]; then
    mono ItemSaleAnalysis.exe
else
    xvfb-run -a -s "-screen 0 1280x1024x24" mono ItemSaleAnalysis.exe
fi
