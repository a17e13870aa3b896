#!/usr/bin/env bash
# bash run.sh test   installs what is missing, builds the launcher, its tests and the stand-ins, runs the tests
# bash run.sh start  the same build, then starts the launcher under Mono (on $DISPLAY, else under xvfb-run)
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD
stubs=$root/stubs/build

install() {
  local need=()
  for p in mono-devel libmono-system-windows-forms4.0-cil libgdiplus ca-certificates-mono xvfb xauth gcc openssl python3 iproute2 xdg-utils; do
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

# The names the launcher calls, all pointed at the stand-in server on 127.0.0.1.
names="welsalia74.example game-portal.example game-site.example accounts.google.com oauth2.googleapis.com www.googleapis.com"

serve() {
  local certs=$stubs/certs ca=/var/lib/omega-stand-in trusted=/usr/local/share/ca-certificates/omega-stand-in.crt
  mkdir -p "$certs" "$ca" "$stubs/client" "$stubs/records"
  # One CA a machine, trusted by the system and Mono; its name is new each time, as Mono's store
  # keeps one certificate a name.
  if [ ! -f "$ca/ca.key" ] || ! cmp -s "$ca/ca.crt" "$trusted"; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 365 -subj "/CN=Omega stand-in CA $(date +%s)" \
      -keyout "$ca/ca.key" -out "$ca/ca.crt" 2>/dev/null
    cp "$ca/ca.crt" "$trusted"
    update-ca-certificates >/dev/null 2>&1
  fi
  if [ "$(cat "$certs/names" 2>/dev/null)" != "$names $(md5sum < "$ca/ca.crt")" ]; then
    openssl req -newkey rsa:2048 -nodes -subj "/CN=${names%% *}" -keyout "$certs/server.key" -out "$certs/server.csr" 2>/dev/null
    openssl x509 -req -in "$certs/server.csr" -CA "$ca/ca.crt" -CAkey "$ca/ca.key" -CAcreateserial -days 365 \
      -extfile <(echo "subjectAltName=DNS:${names// /,DNS:}") -out "$certs/server.crt" 2>/dev/null
    echo "$names $(md5sum < "$ca/ca.crt")" > "$certs/names"
  fi
  # The addresses that the code names are never reached, whatever a run's settings say.
  ip route replace unreachable 203.0.113.10/32
  ip route replace unreachable 8.8.8.8/32
  for n in $names; do grep -q "^127.0.0.1 $n\$" /etc/hosts || echo "127.0.0.1 $n" >> /etc/hosts; done
  mcs -nologo -out:"$stubs/client/welsalia_dx.exe" stubs/client/welsalia_dx.cs
  python3 -c 'import sys, zipfile; zipfile.ZipFile(sys.argv[1], "w").writestr("data/readme.txt", "stand-in game data\n")' "$stubs/client/data.zip"
  # The Drive file that the Google download asks for: a zip holding the stand-in client.
  mkdir -p "$stubs/drive"
  (cd "$stubs/client" && python3 -m zipfile -c "$stubs/drive/YOUR_DRIVE_FILE_ID" welsalia_dx.exe data.zip)
  pkill -f "python3 .*stubs/server.py" && sleep 0.5
  python3 "$root/stubs/server.py" > "$stubs/server.log" 2>&1 &
  for _ in $(seq 50); do grep -q "stand-in server" "$stubs/server.log" && return; sleep 0.2; done
  cat "$stubs/server.log" >&2; return 1
}

# Points the launcher's two fixed addresses (application settings) at this machine.
here() {
  sed -i 's|203\.0\.113\.10|127.0.0.1|; s|<value>8\.8\.8\.8</value>|<value>127.0.0.1</value>|' "$1"
}

mono_env() {
  export BROWSER=$root/stubs/bin/browser GOOGLE_CLIENT_ID=stand-in-client GOOGLE_CLIENT_SECRET=stand-in-secret
  export PATH=$root/stubs/bin:$PATH MONO_IOMAP=all MONO_CONFIG=$stubs/mono.config LD_LIBRARY_PATH=$stubs${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}
}

# Builds $1 (src or tests) and the stand-ins, starts the server, and sets the launcher's environment.
prepare() {
  install
  build "$1"
  serve
  out=$root/$1/bin/Debug/net48
  here "$out/Omega.Launcher.exe.config"
  mono_env
}

case "${1:-}" in
  test)
    prepare tests
    # The runner sits beside the tests, so that Application.StartupPath is the launcher's folder as in a real start.
    cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/* "$out/"
    # In the runner's own domain Mono reads the settings from the runner's config: it gets the tests' one.
    cp "$out/Omega.Launcher.Tests.dll.config" "$out/xunit.console.exe.config"
    cd "$out"
    xvfb-run -a -s "-screen 0 1280x800x24" mono xunit.console.exe Omega.Launcher.Tests.dll -noshadow -noappdomain -parallel none
    ;;
  start)
    prepare src
    cd "$out"
    if [ -n "${DISPLAY:-}" ]; then mono Omega.Launcher.exe; else xvfb-run -a -s "-screen 0 1280x800x24" mono Omega.Launcher.exe; fi
    ;;
  *) echo "usage: bash run.sh test|start" >&2; exit 2 ;;
esac
