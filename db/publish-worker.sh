#!/bin/bash
# publish-worker.sh <binary key> <worker bin folder> [database]: stores a service worker's files where the service host (019
# UpdatableService) installs them from: a W3_ImageData row for the database's version holding a zip (006's ZipPackager) of bin/<files>.
set -e
here="$(cd "$(dirname "$0")" && pwd)"
key=$1; src=$(cd "$2" && pwd); tmp=/tmp/publish-$key
rm -rf $tmp; mkdir -p $tmp/bin; cp -r "$src"/. $tmp/bin/
csharp -r:$here/../006_LORLANIXZipper/bin/Debug/LORLANIX.Zipper.dll -e "new LORLANIX.Zipper.ZipPackager().ZipDirectory(\"$tmp/bin\", \"$tmp/image.zip\");"
base64 -w0 $tmp/image.zip > $tmp/image.b64
PGPASSWORD=${WINRECS_PGPASSWORD:-winrecs} psql -q -h ${WINRECS_PGHOST:-localhost} -U ${WINRECS_PGUSER:-winrecs} ${3:-winrecs} <<SQL
\set img \`cat $tmp/image.b64\`
delete from w3_imagedata where id = '$key';
insert into w3_imagedata (id, version, imagedata) select '$key', version, decode(:'img', 'base64') from w3_version limit 1;
SQL
rm -rf $tmp
