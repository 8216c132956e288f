#!/usr/bin/env bash
# Starts Power Switch under Mono: builds it when needed, writes the power schemes into Mono's registry,
# takes the device folder from POWERSWITCH_DEVICES or else a fresh copy of stubs/devices, starts the update
# service's stand-in (stubs/update-service.py, port POWERSWITCH_UPDATE_PORT, default 8731) and points the
# program's service address at it, puts the Power Options stand-in (stubs/bin) on PATH, and passes its arguments
# on (/MIN too).
set -e
here="$(cd "$(dirname "$0")" && pwd)"
dotnet build "$here/src" -nologo -v q
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-/etc/mono/registry}"
bash "$here/stubs/write-schemes" "$MONO_REGISTRY_PATH"
if [ -z "$POWERSWITCH_DEVICES" ]; then
  export POWERSWITCH_DEVICES="$(mktemp -d)/devices"
  cp -r "$here/stubs/devices" "$POWERSWITCH_DEVICES"
fi
echo "device folder: $POWERSWITCH_DEVICES"
port="${POWERSWITCH_UPDATE_PORT:-8731}"
python3 "$here/stubs/update-service.py" "$port" &
trap 'kill $! 2>/dev/null' EXIT
export PATH="$here/stubs/bin:$PATH"
cd "$here/src/bin/Debug/net48"
sed -i "s|<value>http[^<]*</value>|<value>http://127.0.0.1:$port/Service.asmx</value>|" PowerSwitch.exe.config
mono PowerSwitch.exe "$@"
