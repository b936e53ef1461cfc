#!/usr/bin/env bash
# Starts EvbeTra under Mono with the stand-in for the vendor's servers (build it first:
# bash build.sh).
set -e
here=$(cd "$(dirname "$0")" && pwd)
# Mono cannot set the Windows ACLs that Utility sets on a new data folder, so it is made here,
# as an installer would.
mkdir -p /usr/share/EvbeTra
export MONO_IOMAP=all
exe="$here/src/EvbeTra/bin/Debug/net48/EvbeTra.exe"

# The vendor service, publishing services and update download on localhost (see README).
mono "$here/stubs/ServiceStub/bin/Debug/net48/ServiceStub.exe" &
stub=$!
trap 'kill $stub 2>/dev/null' EXIT
for i in $(seq 50); do
    (echo > /dev/tcp/localhost/8731) 2>/dev/null && break
    sleep 0.2
done

if [ -z "${DISPLAY:-}" ]; then
    xvfb-run -a -s "-screen 0 1280x1024x24" mono "$exe"
else
    mono "$exe"
fi
