#!/bin/sh
# Stands in for Windows' regsvr32.exe on the PATH (copied as stubs-bin/regsvr32.exe): Mono cannot start a managed .exe that it finds on the PATH, so this starts the managed stand-in beside it.
exec mono "$(dirname "$0")/regsvr32.standin.exe" "$@"
