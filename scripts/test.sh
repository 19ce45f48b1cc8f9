#!/usr/bin/env bash
# Starts everything (scripts/start.sh), then runs the tests against the running site.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
bash "$root/scripts/start.sh"
dotnet test "$root/tests/Programs.Tests" -nologo
