#!/usr/bin/env bash
# Starts the program as a user runs it: the vendor portal stand-in on 127.0.0.1 (reached through
# http_proxy), then AcadHost with the parts, in the working folder run/ (which stands for the Windows
# machine: the support files that ship with the code are copied there). Build first: dotnet build Parts.slnx
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
work=${ACADHOST_WORK:-$root/run}
port=${PORTAL_PORT:-8787}
mkdir -p "$work"
cd "$work"
parts=()
for p in 005_CS 001_GeneralSupport 003_ValleZo 004_acObjectCreation 006_DataFormatting 007_GeometricSolutions; do
  parts+=("$root/$p/bin/Debug/net48/$p.dll")
done
# Support files where the code reads them (a backslash is part of a file name here).
mkdir -p "C:/Program Files/CS"
cp "$root"/005_CS/support/CVL.StandardLayers.*.csn "C:/Program Files/CS/"
for f in "$root"/005_CS/support/CVL.StandardLayers.*.csn; do cp "$f" "C:/Program Files/CS\\$(basename "$f")"; done
cp "$root/005_CS/support/AseLayers.txt" "C:\\Program Files\\AseCivil14\\Support\\AseLayers.txt"
for f in "$root"/003_ValleZo/support/*.JPG "$root"/005_CS/support/Applications.*.txt; do cp "$f" "C:\\Program Files\\PrideRa14\\Support\\$(basename "$f")"; done
mkdir -p "C:\\Program Files\\PrideRa14\\Support" && cp "$root/005_CS/support/PrideRa.dwt" "C:\\Program Files\\PrideRa14\\Support/"   # 005 lists its templates from this folder
mkdir -p "C:/Temp"   # the data folder the registry is seeded with
mono "$root/stubs/VendorPortal/bin/Debug/net48/VendorPortal.exe" "$port" >/dev/null &
portal=$!
trap 'kill $portal 2>/dev/null' EXIT
export http_proxy=http://127.0.0.1:$port
host=(mono "$root/stubs/AcadHost/bin/Debug/net48/AcadHost.exe" "${parts[@]}")
if [ -z "${DISPLAY:-}" ]; then host=(xvfb-run -a "${host[@]}"); fi
"${host[@]}"
