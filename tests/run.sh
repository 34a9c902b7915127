#!/usr/bin/env bash
# 构建程序、替身和测试，在 Xvfb 下用 Mono 运行测试，最后打印 "N passed, N failed"
set -e
cd "$(dirname "$0")/.."
export PATH="$PWD/stubs/bin:$PATH"
dotnet build tests/Interop.Office.Core.Tests.csproj -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
set +e
MONO_IOMAP=all xvfb-run -a mono "$runner" tests/bin/Debug/net48/Interop.Office.Core.Tests.dll -noshadow -xml tests/results.xml
rc=$?
passed=$(grep -o '<assembly [^>]*' tests/results.xml | grep -o 'passed="[0-9]*"' | grep -o '[0-9]*')
failed=$(grep -o '<assembly [^>]*' tests/results.xml | grep -o 'failed="[0-9]*"' | grep -o '[0-9]*')
echo "${passed:-0} passed, ${failed:-0} failed"
[ "${passed:-0}" -gt 0 ] && exit $rc || exit 1
