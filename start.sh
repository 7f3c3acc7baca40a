#!/usr/bin/env bash
# Starts MelveRo as its users do: the stand-in REST server, a PDF printer, then the program under Mono.
set -euo pipefail
cd "$(dirname "$0")"
port="${FENSATIX_PORT:-5080}"
SUDO=""; [ "$(id -u)" -ne 0 ] && SUDO="sudo"

dotnet build MelveRo.sln -v q -nologo
dotnet stubs/FensatixApi/bin/Debug/net10.0/FensatixApi.dll --urls "http://127.0.0.1:$port" >/dev/null &
server=$!
trap 'kill $server' EXIT

# The print helpers print through CUPS; this printer writes each job as a PDF into ~/PDF.
pgrep -x cupsd >/dev/null || $SUDO cupsd
for _ in $(seq 1 20); do lpstat -r >/dev/null 2>&1 && break; sleep 0.5; done
$SUDO lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E
$SUDO lpadmin -d PDF

until curl -s "http://127.0.0.1:$port/api/wrxsettings" >/dev/null; do sleep 0.5; done
FENSATIX_API_URL="http://127.0.0.1:$port" MONO_IOMAP=all mono 004_MelveRo/bin/Debug/net48/MelveRo.exe
