#!/usr/bin/env bash
# Builds, starts the three stand-ins (stubs/) and then the service under mono-service in the
# foreground; SIGTERM or Ctrl+C stops the service (OnStop), then the stand-ins.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build GartaTec.sln -nologo -v q
b=bin/Debug/net48
export MONO_IOMAP=all
# Mono's self-host holds a pool thread per pending receive (200 on 2 cores), Mono's pool has at most
# 200 by default: this raises the limit (README, known platform faults).
export MONO_THREADS_PER_CPU=50
mono stubs/SqlServerStandIn/$b/SqlServerStandIn.exe --port 14330 --user sipass --password sipass-password --db "${DB:-/tmp/HID_SiPassDb2.sqlite}" &
mono stubs/MobileAccessStandIn/$b/MobileAccessStandIn.exe --port 8745 --client-id gartatec-adapter --client-secret gartatec-secret &
mono stubs/HrApiStandIn/$b/HrApiStandIn.exe --port 8744 --user hradapter --password hradapter-password \
  --profile P100:7:14:1 --profile P200:8:14:1 &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
sleep 3
cd GartaTec/$b
rm -f GartaTec.lock  # left by a service that did not stop
mono-service --debug -l:GartaTec.lock GartaTec.exe &
service=$!
trap 'kill -TERM $service 2>/dev/null; wait $service; kill $(jobs -p) 2>/dev/null' INT TERM
wait $service
