#!/bin/bash
# Starts dorveMex here: ./run.sh ARG1 ARG2 (VERSION=... is handed to the update-server stub, see its start.sh).
# The program lives in C:\_NetPOS\BIN\, which Mono's process start (the restart after an update) turns into
# /_NetPOS/BIN/dorveMex.exe with the working directory C:/_NetPOS/BIN\ (relative), while file calls keep
# C:\_NetPOS\BIN\... as names with backslashes. So the program is installed in /_NetPOS/BIN, started from there,
# and C:/_NetPOS/BIN\ there points back at it: the restart then runs the file the update swapped in.
set -e
here=$(cd "$(dirname "$0")" && pwd)
dotnet build "$here/dorveMex.csproj" -nologo -v q >&2
"$here/../stubs/update-server/start.sh"

bin=/_NetPOS/BIN
mkdir -p "$bin/C:/_NetPOS"
cp --remove-destination "$here"/bin/Debug/net48/*.dll "$here"/bin/Debug/net48/dorveMex.exe* "$bin/"
cp --remove-destination "$bin/dorveMex.exe" "$bin/C:\\_NetPOS\\BIN\\dorveMex.exe"
cp --remove-destination "$bin/dorveMex.exe.config" "$bin/C:\\_NetPOS\\BIN\\dorveMex.exe.config"
ln -sfn "$bin" "$bin/C:/_NetPOS/BIN\\"
cd "$bin"
xvfb-run -a sh -c '
    mono dorveMex.exe "$@"
    # after an update the restarted program (mono-sgen C:\_NetPOS\BIN\dorveMex.exe ...) keeps this display
    while pgrep -f "^/usr/bin/mono-sgen C:" >/dev/null; do sleep 1; done' sh "$@"
