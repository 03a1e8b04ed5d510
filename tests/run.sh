#!/usr/bin/env bash
# Builds UUTransmit and runs it as a user would, checking what it prints for each job.
cd "$(dirname "$0")/.." || exit 1
export DOTNET_NOLOGO=1
dotnet build src -o out -v q || exit 1
passed=0
failed=0

# check <name> <expected> <actual>: the time taken is the one part that changes between runs.
check()
{
    if [ "$2" = "$(sed 's/^Execution time: [0-9]*$/Execution time: N/' <<< "$3")" ]
    then
        passed=$((passed + 1))
    else
        failed=$((failed + 1))
        printf 'FAILED: %s\n%s\n' "$1" "$3"
    fi
}

out=$(dotnet out/UUTransmit.dll 1 2 3 sample/codes.txt)
check usage "Usage:" "$(head -n 1 <<< "$out")"

out=$(dotnet out/UUTransmit.dll 2 150 3 sample/codes.txt VolumeUp Power2)
check send "Sending VolumeUp...
USB-UIRT: emitter Left, format Pronto, repeat 3, wait 150 ms, code 0000 0073 0001 0000 0020 0020
Sending Power2...
USB-UIRT: emitter Left, format Pronto, repeat 3, wait 150 ms, code 0000 006D 0001 0000 0156 00AB
Execution time: N" "$out"

# Power2 stands before Power in the file, so Power must not take its line.
out=$(dotnet out/UUTransmit.dll 0 0 0 sample/codes.txt Mute Power)
check missing "The code 'Mute' cannot be found in the file 'sample/codes.txt'" "$(head -n 1 <<< "$out")"
check whole-name "Sending Power...
USB-UIRT: emitter All, format Pronto, repeat 1, wait 0 ms, code 0000 006D 0001 0000 0015 0040" "$(sed -n 2,3p <<< "$out")"

echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
