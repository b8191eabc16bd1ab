#!/bin/sh
# stubs/visualstudio.sh DIR VERSION: stand-in for an installed Visual Studio (the host, not rebuilt), its folders and its InstallDir in Mono's registry.
set -e
d=$(realpath -m "$1")
mkdir -p "$d/Common7/IDE" "$d/VC#/CSharpProjects"
echo 'CSharpEXE.vsz|{FAE04EC1-301F-11d3-BF4B-00C04F79EFBC}|Windows Application|1|A Windows application|{FAE04EC1-301F-11d3-BF4B-00C04F79EFBC}|4554| |WindowsApplication' > "$d/VC#/CSharpProjects/CSharp.vsdir"
k=${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/microsoft/visualstudio/$2
mkdir -p "$k"
echo "<values><value name=\"InstallDir\" type=\"string\">$d/Common7/IDE/</value></values>" > "$k/values.xml"
