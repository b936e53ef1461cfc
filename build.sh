#!/usr/bin/env bash
# Builds EvbeTra and its stand-ins, then runs the tests under Mono (and Xvfb when there is no
# display).
set -euo pipefail
cd "$(dirname "$0")"
# The data folder of a non-portable copy; Mono cannot set the ACLs Utility sets on a new one.
mkdir -p /usr/share/EvbeTra
export MONO_IOMAP=all
dotnet build EvbeTra.slnx
if [ -z "${DISPLAY:-}" ]; then
    xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test EvbeTra.slnx --no-build
else
    dotnet test EvbeTra.slnx --no-build
fi
