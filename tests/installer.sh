#!/bin/bash
# Builds the installer, then installs with Mono into fresh Visual Studio stand-ins and checks what lands on disk.
cd "$(dirname "$0")/.."
p=src/SDI_MDI
dotnet build -v q $p/SDIMDIwizardinstaller/SDIMDIwizardinstaller >/dev/null || exit 1
exe=$p/SDIMDIwizardinstaller/SDIMDIwizardinstaller/bin/Debug/net48/SDIMDIwizardinstaller.exe
export MONO_IOMAP=all
pass=0 fail=0
check() { if "$@"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $c: $*"; fi; }
fresh() { t=$(mktemp -d); export MONO_REGISTRY_PATH=$t/reg; for k; do stubs/visualstudio.sh $t/$k $k; done; }
vsdir() { echo $(cut -d'|' -f1 "$1/CSharpProjects/CSharp.vsdir"); }
message() { [ "$(mono $exe)" = "Make sure to install VC# first" ] && [ -z "$(find $t -name 'CSharp[SM]DI*')" ]; }

for c in 2002:7.0 2003:7.1 :8.0; do
	a=${c%:*} v=${c#*:}
	fresh 7.0 7.1 8.0
	mono $exe $a
	d=$t/$v/VC#
	check diff -r $p/CSharpSDIWiz "$d/VC#Wizards/CSharpSDIWiz"
	check diff -r $p/CSharpMDIWiz "$d/VC#Wizards/CSharpMDIWiz"
	check cmp $p/CSharpSDI_VS${a:-2005}.vsz "$d/CSharpProjects/CSharpSDI.vsz"
	check cmp $p/CSharpMDI_VS${a:-2005}.vsz "$d/CSharpProjects/CSharpMDI.vsz"
	check [ "$(vsdir "$d")" = "CSharpEXE.vsz CSharpSDI.vsz CSharpMDI.vsz" ]
done
c="second run"
mono $exe
check [ "$(vsdir "$d")" = "CSharpEXE.vsz CSharpSDI.vsz CSharpMDI.vsz" ]
c="no CSharp.vsdir"
fresh 8.0
rm "$t/8.0/VC#/CSharpProjects/CSharp.vsdir"
mono $exe
check [ "$(vsdir "$t/8.0/VC#")" = "CSharpSDI.vsz CSharpMDI.vsz" ]
c="no key"
fresh 7.0 7.1
check message
c="no VC# folder"
fresh 8.0
rm -r "$t/8.0/VC#"
check message
echo "$pass passed, $fail failed"
[ $fail = 0 ]
