#!/usr/bin/env bash
# Builds the program and the web-services stand-in, makes the working folder run/ with a
# SQLite database from db/schema.sql and stubs/sample.sql and the config file, starts the stand-in,
# runs the program under Mono and stops the stand-in. run/prescribers.db and the program's Error
# folder (src/bin/Debug/net48/Error) stay to read. SS_LIVE=0 runs the staging path.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build src/SureScriptPresDirUpdate.csproj -nologo -v q
dotnet build stubs/WebServicesStub/WebServicesStub.csproj -nologo -v q
rm -rf run && mkdir run
sqlite3 run/prescribers.db < db/schema.sql
sqlite3 run/prescribers.db < stubs/sample.sql
sqlite3 run/prescribers.db "update ss_setting set SS_Live = '${SS_LIVE:-1}'"
cp stubs/directory.txt run/
stub=stubs/WebServicesStub/bin/Debug/net48/WebServicesStub.exe
mkdir -p run/c:/belmerix
echo "DBCONFIG=$(mono $stub encode "Data Source=$PWD/run/prescribers.db")" > run/c:/belmerix/dbconfig.txt
mono $stub run/directory.txt > run/stub.log 2>&1 &
trap "kill $!" EXIT
for i in $(seq 50); do grep -q Listening run/stub.log && break; sleep 0.2; done
cd run && mono ../src/bin/Debug/net48/SureScriptPresDirUpdate.exe
