#!/usr/bin/env bash
# Start script of the BCOM-USB device stand-in (BcomUsbDevice.exe, built by `dotnet build`):
# registers /dev/ttyUSB<N> in Mono's serial device map as \Device\DratedexUsb0, makes that port
# with socat for the stand-in serving the state folder, and removes both when stopped (Ctrl+C or
# kill). Usage: start.sh STATE_FOLDER [N]   (N defaults to 0)
here="$(cd "$(dirname "$0")" && pwd)"
exe="$here/bin/Debug/net48/BcomUsbDevice.exe"
state="$(cd "$1" && pwd)" || exit 1
port="/dev/ttyUSB${2:-0}"
mono "$exe" register "$port" || exit 1
socat PTY,link="$port",raw,echo=0 EXEC:"mono $exe $state" &
trap 'kill $! 2>/dev/null' INT TERM
wait $!; wait $!
mono "$exe" unregister
