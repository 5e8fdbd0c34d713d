#!/usr/bin/env bash
# Starts the stand-ins on localhost (the sample update source on port 8765, the registration server on
# port 8766), puts the Windows Installer and Windows Explorer stand-ins on PATH and runs the program under
# Mono (under Xvfb when there is no display). Arguments go to the program, e.g. /launch=LIFE.Main.
set -eu
top=$(cd "$(dirname "$0")/.." && pwd)
bin=bin/Debug/net48
program="$top/Principal.Ind.ElectronicDistribution.SoftwareUpdate/$bin/SoftwareUpdate.exe"
[ -f "$program" ] || dotnet build "$top/SoftwareUpdate.sln" >/dev/null
pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true' EXIT
if ! (echo > /dev/tcp/127.0.0.1/8765) 2>/dev/null; then
  python3 -m http.server 8765 --bind 127.0.0.1 --directory "$top/stubs/source" >/dev/null 2>&1 & pids+=($!)
fi
if ! (echo > /dev/tcp/127.0.0.1/8766) 2>/dev/null; then
  mono "$top/stubs/RegistrationServer/$bin/RegistrationServer.exe" 8766 >/dev/null 2>&1 & pids+=($!)
fi
export PATH="$top/stubs/msiexec/$bin:$top/stubs/desktop:$PATH" MONO_IOMAP=all
cd "$(dirname "$program")"
if [ -n "${DISPLAY:-}" ]; then mono "$program" "$@"; else xvfb-run -a mono "$program" "$@"; fi
