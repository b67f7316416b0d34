#!/usr/bin/env bash
# Builds the solution, creates a fresh PostgreSQL database, runs every test assembly under Mono (WinForms under Xvfb)
# with the xunit console runner, and prints "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
db/setup-db.sh winrecs || exit 1
dotnet build WinRecs.sln -v q -nologo || exit 1
runner="$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)"
rm -rf out/test-results; mkdir -p out/test-results
status=0
for dll in tests/*/bin/Debug/*.Tests.dll; do
    name="$(basename "$dll" .dll)"
    # The assembly's test classes (the types with a [Fact] or [Theory] method).
    classes="$(csharp -e 'using System.Linq;' -e "foreach (var t in System.Reflection.Assembly.LoadFrom(\"$dll\").GetTypes().Where(t => !t.IsAbstract && t.GetMethods().Any(m => m.GetCustomAttributesData().Any(a => a.AttributeType.Name == \"FactAttribute\" || a.AttributeType.Name == \"TheoryAttribute\")))) print(t.FullName);")" || status=1
    # One test class at a time, each in a process of its own (the tests share database rows and the X display, and a
    # process that runs many client tests grows); a class that hangs is stopped (the batch grouper tests can take minutes).
    for class in $classes; do
        for try in 1 2; do
            timeout 1200 xvfb-run -a mono "$runner" "$dll" -noshadow -parallel none -class "$class" \
                -xml "out/test-results/$name.$class.xml" 2>&1 | tee out/last-class.log
            rc=${PIPESTATUS[0]}
            # Mono can abort while the runner unloads the test domain, after the tests ran and before their results
            # are written (seen once on CI, on arm64), and WinForms can fail to open the display of the Xvfb just
            # started (seen once here): a class whose process died by a signal, or found no display, runs once more.
            if [ "$try" -eq 1 ] && { [ "$rc" -ge 128 ] || grep -q "Could not open display" out/last-class.log; }; then
                continue
            fi
            [ "$rc" -eq 0 ] || status=1
            break
        done
    done
done
passed=0; failed=0
for xml in out/test-results/*.xml; do
    p=$(grep -o '<assembly [^>]*' "$xml" | grep -o ' passed="[0-9]*"' | grep -o '[0-9]*' | awk '{s+=$1} END {print s+0}')
    f=$(grep -o '<assembly [^>]*' "$xml" | grep -o ' failed="[0-9]*"' | grep -o '[0-9]*' | awk '{s+=$1} END {print s+0}')
    passed=$((passed + ${p:-0})); failed=$((failed + ${f:-0}))
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$status" -eq 0 ]
