#!/bin/bash
# Stands in for the dorveMex update server: http://update.example/version/info.json and the program file it
# names. update.example is pointed at this machine (/etc/hosts) and a static folder is served on 127.0.0.1:80.
#   VERSION=1.0.1 start.sh   info.json names 1.0.1 and the file is dorveMex built as 1.0.1 (an update)
#   start.sh                 info.json names the version in dorveMex.csproj (no update)
#   VERSION=empty start.sh   an empty answer
set -e
here=$(cd "$(dirname "$0")" && pwd)
proj="$here/../../001_dorveMex/dorveMex.csproj"
www=/tmp/dorveMex-update-server
cur=$(sed -n 's:.*<Version>\(.*\)</Version>.*:\1:p' "$proj")
ver=${VERSION:-$cur}

grep -q ' update\.example$' /etc/hosts || echo '127.0.0.1 update.example' >> /etc/hosts

mkdir -p "$www/version" "$www/files"
if [ "$ver" = empty ]; then
    : > "$www/version/info.json"
else
    if [ "$ver" != "$cur" ]; then
        dotnet build "$proj" -nologo -v q -p:Version="$ver" -p:IntermediateOutputPath="$www/obj/$ver/" -o "$www/build/$ver" >&2
        cp "$www/build/$ver/dorveMex.exe" "$www/files/dorveMex_$ver.exe"
    fi
    printf '{"version":"%s","url":"http://update.example/files/dorveMex_%s.exe"}\n' "$ver" "$ver" > "$www/version/info.json"
fi

# Start the server once; it keeps serving the folder for later runs.
if ! (exec 3<>/dev/tcp/127.0.0.1/80) 2>/dev/null; then
    nohup python3 -m http.server 80 --bind 127.0.0.1 --directory "$www" >/dev/null 2>&1 &
    for i in 1 2 3 4 5 6 7 8 9 10; do (exec 3<>/dev/tcp/127.0.0.1/80) 2>/dev/null && break; sleep 0.5; done
fi
