#!/usr/bin/env bash
# PLC のスタンドイン（stubs/plc.sh）と DipPic を一緒に起動し、画面を閉じたらスタンドインを止めます。
set -e
cd "$(dirname "$0")"
dotnet build src/DipPic.csproj -v q -nologo -clp:ErrorsOnly
dotnet build stubs/Plc/Plc.csproj -v q -nologo -clp:ErrorsOnly
stubs/plc.sh /dev/ttyUSB0 &
plc=$!
trap 'kill $plc' EXIT
while [ ! -e /dev/ttyUSB0 ]; do kill -0 $plc; sleep 0.1; done
mono src/bin/Debug/net48/DipPic.exe
