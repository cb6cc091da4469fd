#!/bin/sh
# Erzeugt die Satz-Wrapper craftsMgt.Database.I<Alias>/C<Alias> (src/Database/<Alias>.cs) neu aus den
# Tabellendefinitionen sql/*.str und fox/* mit dem Beispielprogramm von 008 (TableDefinition.csCode()).
# Die erzeugten Dateien werden nicht von Hand geändert: eine Änderung geht in die Definition, dann dieses Skript.
# Aufruf (aus dem Repository): sh 009_craftsMgt/generate-wrappers.sh   (baut TableDefTool bei Bedarf)
set -e
cd "$(dirname "$0")"
ROOT=$(cd .. && pwd)
TOOL="$ROOT/bin/TableDefTool.exe"
if [ ! -f "$TOOL" ]; then
  dotnet build "$ROOT/008_zennoTroTableDef/example/TableDefTool.csproj" -nologo -v q
fi
TMP=$(mktemp -d)
trap 'rm -rf "$TMP"' EXIT
for DEF in sql/*.str fox/*; do
  [ -f "$DEF" ] || continue
  ALIAS=$(sed -n 's/^ALIAS=\([A-Za-z0-9_]*\).*/\1/p' "$DEF" | head -n 1)
  if [ -z "$ALIAS" ]; then
    echo "$DEF: keine ALIAS-Zeile" >&2
    exit 1
  fi
  mono "$TOOL" "$DEF" cs "$TMP/out.cs"
  if [ -f "$TMP/$ALIAS.cs" ]; then
    # mehrere Definitionen eines Wrappers (z.B. BELEGPOSITIONEN und PAM00) müssen denselben Code ergeben
    if ! cmp -s "$TMP/out.cs" "$TMP/$ALIAS.cs"; then
      echo "$DEF: Aufbau weicht von der ersten Definition mit ALIAS=$ALIAS ab" >&2
      exit 1
    fi
    rm "$TMP/out.cs"
  else
    mv "$TMP/out.cs" "$TMP/$ALIAS.cs"
  fi
done
# ClassicDatabase.cs und andere handgeschriebene Dateien bleiben; nur erzeugte Wrapper werden ersetzt
for OLD in src/Database/*.cs; do
  [ -f "$OLD" ] || continue
  if head -n 3 "$OLD" | grep -q "This file is part of the sample vendor software" && [ ! -f "$TMP/$(basename "$OLD")" ]; then
    rm "$OLD"
  fi
done
cp "$TMP"/*.cs src/Database/
echo "$(ls "$TMP"/*.cs | wc -l) Wrapper in 009_craftsMgt/src/Database erzeugt"
