#!/usr/bin/env bash
# Starts the program on this machine with its services running (see README.md).
source "$(dirname "$0")/services.sh"
here=$(cd "$(dirname "$0")/.." && pwd)
dotnet build -nologo -v q "$here/src/dummyReader.csproj" || exit 1
# Point the next-draw service and the update catalogue at the stand-in (both are saved settings).
/usr/bin/python3 - "$HOME/.config/Loto Quebec Reader/preferences.xml" <<'PY'
import os, sys, xml.etree.ElementTree as ET
path = sys.argv[1]
os.makedirs(os.path.dirname(path), exist_ok=True)
tree = ET.parse(path) if os.path.exists(path) else ET.ElementTree(ET.Element("Preferences"))
for name in ("nextDrawHost", "updateURL"):
    e = tree.getroot().find(name)
    if e is None:
        e = ET.SubElement(tree.getroot(), name)
    e.text = "http://127.0.0.1:8089" + ("/updates.xml" if name == "updateURL" else "")
tree.write(path, encoding="utf-8", xml_declaration=True)
PY
cd "$here/src/bin/Debug/net48" || exit 1
export MONO_IOMAP=all PATH="$here/stubs/shell:$PATH"
if [ -n "${DISPLAY:-}" ]; then exec mono dummyReader.exe; fi
exec xvfb-run -a -s "-screen 0 1024x768x24" mono dummyReader.exe
