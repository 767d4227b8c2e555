#!/usr/bin/env bash
# PLC のスタンドイン（stubs/Plc）を socat の疑似端末の後ろで起動します。
# 使い方: stubs/plc.sh [LINK]（LINK の既定は /dev/ttyUSB0。ポートサーチがここを見つけます）
# 先に dotnet build stubs/Plc/Plc.csproj でビルドしておきます。
here=$(cd "$(dirname "$0")" && pwd)
link=${1:-/dev/ttyUSB0}
exec socat pty,raw,echo=0,link="$link" EXEC:"mono $here/Plc/bin/Plc.exe"
