#!/bin/sh
# Starts the launcher with the stand-ins of stubs/ in place of the vendor's servers and of
# Windows' programs. Usage: stubs/start.sh [app key] [account]
#   PING_ADDRESS=<address> points the internet check elsewhere (default: this machine).
#   stubs/start.sh --win7 shows FrmWin7 on its own (nothing in the program opens it).
# Needs root: it maps the servers' host names to 127.0.0.1 in /etc/hosts, serves on ports 80 and
# 443, and makes Mono trust a certificate made here for those names.
set -e
ROOT=$(cd "$(dirname "$0")/.." && pwd)
RUN="$ROOT/run"
HOSTS="asemanrayan.example downloads.example main-product.example store-product.example"

# The launcher, started from a fresh folder each time (downloads land there); the runtime folder
# that the installer stand-in made there (dotnet/) stays, as an installed runtime would.
rm -rf "$RUN/www"
[ ! -d "$RUN/app" ] || find "$RUN/app" -mindepth 1 -maxdepth 1 ! -name dotnet -exec rm -rf {} +
dotnet build "$ROOT/src" -nologo -v q -o "$RUN/app"
sed -i "s|key=\"PingAddress\" value=\"[^\"]*\"|key=\"PingAddress\" value=\"${PING_ADDRESS:-127.0.0.1}\"|" "$RUN/app/ValdeNex.exe.config"

# The served folder: stubs/www plus the stand-in programs built from stubs/StandIn.
cp -r "$ROOT/stubs/www" "$RUN/www"
# The updates are padded to a few MB so that the download bar can be seen moving and stopped.
for msu in "$RUN"/www/Downloads/Tools/*.msu; do head -c 6M /dev/zero >> "$msu"; done
for name in Updater Net6DesktupRuntime-x64 aspnetcore-runtime-6.0.25-win-x64; do
    dotnet build "$ROOT/stubs/StandIn" -nologo -v q -p:AssemblyName=$name -o "$RUN/standins/$name"
done
cp "$RUN/standins/Updater/Updater.exe" "$RUN/www/Downloads/Windows/AsemanRayan/Updater/"
cp "$RUN/standins/Net6DesktupRuntime-x64/Net6DesktupRuntime-x64.exe" \
   "$RUN/standins/aspnetcore-runtime-6.0.25-win-x64/aspnetcore-runtime-6.0.25-win-x64.exe" "$RUN/www/Downloads/Tools/"

# Host names and a certificate for them that Mono trusts (ca-certificates-mono syncs its store).
grep -q "asemanrayan.example" /etc/hosts || echo "127.0.0.1 $HOSTS" >> /etc/hosts
if [ ! -f "$RUN/cert/standin.crt" ]; then
    mkdir -p "$RUN/cert"
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=ValdeNex stand-in server" \
        -addext "subjectAltName=$(echo $HOSTS | sed 's/^/DNS:/; s/ /,DNS:/g')" \
        -keyout "$RUN/cert/standin.key" -out "$RUN/cert/standin.crt" 2>/dev/null
    cp "$RUN/cert/standin.crt" /usr/local/share/ca-certificates/valdenex-standin.crt
    update-ca-certificates > /dev/null
fi

python3 "$ROOT/stubs/server.py" "$RUN/www" "$RUN/cert/standin.crt" "$RUN/cert/standin.key" &
SERVER=$!
trap 'kill $SERVER' EXIT
sleep 1

cd "$RUN/app"
export PATH="$ROOT/stubs/path:$PATH" MONO_IOMAP=all
echo "stand-ins record what they were given in ${TMPDIR:-/tmp}/valdenex-stubs.log"
if [ "$1" = "--win7" ]; then
    set -- csharp -r:ValdeNex.exe -r:System.Windows.Forms.dll -e 'new ValdeNex.FrmWin7().ShowDialog();'
else
    set -- mono ValdeNex.exe "$@"
fi
# A display that is already there is used; otherwise Xvfb is started for the run.
if [ -n "$DISPLAY" ]; then "$@"; else xvfb-run -a -s "-screen 0 1024x768x24" "$@"; fi
