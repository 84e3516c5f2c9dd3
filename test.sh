#!/usr/bin/env bash
# Builds, starts the program on fresh data (var/ is removed first) and runs the tests with xunit's console
# runner under mono; stops the program at the end.
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)
bash "$root/stop.sh" >/dev/null 2>&1 || true
rm -rf "$root/var" "$root/web/txt"
bash "$root/start.sh"
trap 'bash "$root/stop.sh"' EXIT
runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
mono "$runner" "$root/tests/bin/PortalCorredores.Tests.dll" -parallel none
