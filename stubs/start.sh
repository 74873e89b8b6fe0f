#!/usr/bin/env bash
# Start script (stand-in for the RS-485 line and its devices): builds the program and the device stand-in, links one
# end of a socat pseudo-terminal pair as /dev/ttyUSB0 (so it is in the program's port list; needs root), answers on
# the other end as three devices and the 4G module, then starts the program. What it started ends with the program.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
dotnet build "$root/stubs/DeviceStandIn" -nologo -v q
dotnet build "$root/src" -nologo -v q
line=$(mktemp -u /tmp/fendaria-line.XXXXXX)
socat pty,raw,echo=0,link=/dev/ttyUSB0 "pty,raw,echo=0,link=$line" &
pids=$!
trap 'kill $pids 2>/dev/null || true' EXIT
for _ in $(seq 50); do [ -e "$line" ] && [ -e /dev/ttyUSB0 ] && break; sleep 0.1; done
# Device 2 is over its resistance threshold and fails the 5.1 ohm self-check; device 3 reports its current in A.
mono "$root/stubs/DeviceStandIn/bin/Debug/net48/DeviceStandIn.exe" "$line" --4g=localhost,1883,60,device01,secret01 \
  addr=1,r=3.25,i=12.5,unit=mA,ralarm=10,ialarm=30,liner=5.7,temp=25.3,sn=2800.25.101 \
  addr=2,r=18.6,i=3.2,unit=mA,ralarm=10,ialarm=30,temp=-2.5,sn=2800.25.102,check51=fail \
  addr=3,r=7.4,i=0.8,unit=A,ralarm=10,ialarm=900,mode=1,sn=2800.25.103 &
pids="$pids $!"
cd "$root/src/bin/Debug/net48"
FONTCONFIG_FILE="$root/stubs/fonts.conf" MONO_IOMAP=all mono FENDARIA.exe
