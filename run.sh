#!/usr/bin/env bash
# bash run.sh test   installs what is missing, builds the launcher, its tests and the stand-ins, runs the tests
# bash run.sh start  the same build, then starts the launcher under Mono (on $DISPLAY, else under xvfb-run)
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD
stubs=$root/stubs/build

install() {
  local need=()
  for p in mono-devel libmono-system-windows-forms4.0-cil libgdiplus ca-certificates-mono xvfb xauth gcc; do
    dpkg -s "$p" >/dev/null 2>&1 || need+=("$p")
  done
  if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends "${need[@]}" >/dev/null
  fi
}

build() {
  mkdir -p "$stubs"
  gcc -shared -fPIC -o "$stubs/Gdi32.dll" stubs/gdi32.c -lgdiplus
  gcc -shared -fPIC -o "$stubs/kernel32.dll" stubs/kernel32.c
  # Mono's own config sends every kernel32.dll call to the runtime itself; this copy of it sends
  # IsDebuggerPresent to the stand-in.
  sed 's|<dllmap dll="i:kernel32.dll">|&\n\t\t<dllentry dll="kernel32.dll" name="IsDebuggerPresent" target="IsDebuggerPresent"/>|' \
    /etc/mono/config > "$stubs/mono.config"
  dotnet build -nologo -v q "$1"
}

mono_env() {
  export MONO_IOMAP=all MONO_CONFIG=$stubs/mono.config LD_LIBRARY_PATH=$stubs${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}
}

case "${1:-}" in
  test)
    install
    build tests
    out=$root/tests/bin/Debug/net48
    # The runner sits beside the tests, so that Application.StartupPath is the launcher's folder as in a real start.
    cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/* "$out/"
    mono_env
    cd "$out"
    xvfb-run -a -s "-screen 0 1280x800x24" mono xunit.console.exe Omega.Launcher.Tests.dll -noshadow -parallel none
    ;;
  start)
    install
    build src
    out=$root/src/bin/Debug/net48
    sed -i 's|203\.0\.113\.10|127.0.0.1|; s|<value>8\.8\.8\.8</value>|<value>127.0.0.1</value>|' "$out/Omega.Launcher.exe.config"
    mono_env
    cd "$out"
    if [ -n "${DISPLAY:-}" ]; then mono Omega.Launcher.exe; else xvfb-run -a -s "-screen 0 1280x800x24" mono Omega.Launcher.exe; fi
    ;;
  *) echo "usage: bash run.sh test|start" >&2; exit 2 ;;
esac
