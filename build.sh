#!/usr/bin/env bash
# Builds the solution; "./build.sh test" also starts the database and runs the tests.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
cmd="${1:-build}"
dotnet build BackEnd.slnx -nologo -v q
case "$cmd" in
  build) ;;
  test) db/db.sh start; dotnet test BackEnd.slnx --no-build -nologo ;;
  *) echo "usage: $0 [build|test]" >&2; exit 2 ;;
esac
