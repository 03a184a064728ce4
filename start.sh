#!/bin/bash
# Builds NLIS Connect and its stand-ins, prepares run/ where missing, starts the NLIS server
# stand-in and the RFID reader stand-in, and runs the program; the stand-ins stop with it.
# Needs a display: xvfb-run -a ./start.sh where there is none.
set -e
cd "$(dirname "$0")"
root="$PWD"
NLIS_PORT="${NLIS_PORT:-8480}"

dotnet build -c Release src/NLISConnect.csproj
dotnet build -c Release stubs/NlisServer/NlisServer.csproj

base="run/c:/NLIS Connect"
mkdir -p "$base/Database"
for db in Interface Main Exceptions; do
	[ -f "$base/Database/nlis-$db.mdb" ] || sqlite3 "$base/Database/nlis-$db.mdb" < "src/Database/nlis-$db.sql"
done
[ -f "$base/FactorySettings.xml" ] || cat > "$base/FactorySettings.xml" <<XML
<?xml version="1.0" encoding="utf-8"?>
<FactorySettings xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">
  <NLISAddress>127.0.0.1:$NLIS_PORT</NLISAddress>
  <HTTPProtocol>HTTP</HTTPProtocol>
  <FontSize>8.25</FontSize>
</FactorySettings>
XML
touch run/reader-input.txt

mono stubs/NlisServer/bin/Release/net48/NlisServer.exe "$NLIS_PORT" run/nlis-server.db &
nlis=$!
tail -n 0 -f run/reader-input.txt | python3 stubs/Reader/reader.py "$root/run/reader" &
reader=$!
trap 'kill $nlis 2>/dev/null; pkill -P $$ tail 2>/dev/null; kill $reader 2>/dev/null; pkill -f "reader.py $root/run/reader" 2>/dev/null' EXIT

# the program restarts itself (Compact DB, a database move): wait for the restarted copy too
exe="$root/src/bin/Release/net48/NLISConnect.exe"
cd run
LANG=en_AU.UTF-8 mono "$exe"
while pgrep -f "$exe" >/dev/null; do sleep 1; done
