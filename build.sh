#!/usr/bin/env bash
# Sets up the 32-bit Mono host (skipping what is there), builds the stand-in natives and the
# solution, then runs the tests (`bash build.sh test`) or the example (`bash build.sh example ARGS`).
set -euo pipefail
cd "$(dirname "$0")"
top=$PWD
host=$top/.host
if ! command -v mono >/dev/null || ! dpkg -s gcc-multilib libc6:i386 libgcc-s1:i386 zlib1g:i386 libgssapi-krb5-2:i386 >/dev/null 2>&1; then
  dpkg --add-architecture i386
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends mono-devel gcc-multilib libc6:i386 libgcc-s1:i386 zlib1g:i386 libgssapi-krb5-2:i386
fi
if [ ! -x "$host/usr/bin/mono-sgen" ]; then
  mkdir -p "$host/deb"
  (cd "$host/deb" && apt-get download mono-runtime-sgen:i386 mono-runtime-common:i386)
  for deb in "$host"/deb/*.deb; do dpkg -x "$deb" "$host"; done
fi
sed "s|\$mono_libdir|$host/usr/lib|g" /etc/mono/config > "$host/config"
mono32() { MONO_CONFIG="$host/config" "$host/usr/bin/mono-sgen" "$@"; }

dotnet build Program.slnx -c Release -nologo -v q -clp:ErrorsOnly
for src in stubs/*.c; do
  lib=lib$(basename "$src" .c).so
  gcc -m32 -shared -fPIC -O2 -Wall -o "tests/bin/Release/net48/$lib" "$src"
  cp "tests/bin/Release/net48/$lib" example/bin/Release/net48/
done

case "${1:-test}" in
  test)
    log=$(mktemp)
    status=0
    mono32 ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net452/xunit.console.x86.exe \
      tests/bin/Release/net48/Program.Tests.dll -noshadow -appdomains denied | tee "$log" || status=$?
    # The runner's totals as one plain line: "N passed, N failed, N skipped".
    sed -nE 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/p' "$log" |
      awk '{ print "tests: " $1 - $2 - $3 - $4 " passed, " $2 + $3 " failed, " $4 " skipped" }'
    rm -f "$log"
    exit "$status" ;;
  example)
    shift
    mono32 example/bin/Release/net48/Example.exe "$@" ;;
  *) echo "usage: bash build.sh [test | example ARGS]" >&2; exit 2 ;;
esac
