#!/bin/sh
# Regenerates the record wrappers craftsMgt.Database.I<Alias>/C<Alias> (src/Database/<Alias>.cs) from the
# table definitions sql/*.str and fox/* with the example program of 008 (TableDefinition.csCode()).
# The generated files are not changed by hand: a change goes into the definition, then this script.
# Call (from the repository): sh craftsMgt/generate-wrappers.sh   (builds TableDefTool when needed)
set -e
cd "$(dirname "$0")"
ROOT=$(cd .. && pwd)
TOOL="$ROOT/bin/TableDefTool.exe"
if [ ! -f "$TOOL" ]; then
  dotnet build "$ROOT/zennoTro.TableDef/example/TableDefTool.csproj" -nologo -v q
fi
TMP=$(mktemp -d)
trap 'rm -rf "$TMP"' EXIT
for DEF in sql/*.str fox/*; do
  [ -f "$DEF" ] || continue
  ALIAS=$(sed -n 's/^ALIAS=\([A-Za-z0-9_]*\).*/\1/p' "$DEF" | tail -n 1)
  if [ -z "$ALIAS" ]; then
    echo "$DEF: keine ALIAS-Zeile" >&2
    exit 1
  fi
  mono "$TOOL" "$DEF" cs "$TMP/out.cs"
  if [ -f "$TMP/$ALIAS.cs" ]; then
    # several definitions of one wrapper (e.g. BELEGPOSITIONEN and PAM00) must give the same code
    if ! cmp -s "$TMP/out.cs" "$TMP/$ALIAS.cs"; then
      echo "$DEF: Aufbau weicht von der ersten Definition mit ALIAS=$ALIAS ab" >&2
      exit 1
    fi
    rm "$TMP/out.cs"
  else
    mv "$TMP/out.cs" "$TMP/$ALIAS.cs"
  fi
done
# ClassicDatabase.cs and other hand-written files stay; only generated wrappers are replaced
for OLD in src/Database/*.cs; do
  [ -f "$OLD" ] || continue
  if head -n 3 "$OLD" | grep -q "This file is part of the sample vendor software" && [ ! -f "$TMP/$(basename "$OLD")" ]; then
    rm "$OLD"
  fi
done
cp "$TMP"/*.cs src/Database/
echo "$(ls "$TMP"/*.cs | wc -l) Wrapper in craftsMgt/src/Database erzeugt"
