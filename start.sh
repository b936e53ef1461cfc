#!/usr/bin/env bash
# Starts EvbeTra under Mono (build it first: bash build.sh).
set -e
here=$(cd "$(dirname "$0")" && pwd)
# Mono cannot set the Windows ACLs that Utility sets on a new data folder, so it is made here,
# as an installer would.
mkdir -p /usr/share/EvbeTra
export MONO_IOMAP=all
exe="$here/src/EvbeTra/bin/Debug/net48/EvbeTra.exe"
if [ -z "${DISPLAY:-}" ]; then
    exec xvfb-run -a -s "-screen 0 1280x1024x24" mono "$exe"
fi
exec mono "$exe"
