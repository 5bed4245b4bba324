#!/bin/sh
# Serves the site on http://127.0.0.1:8080/: nginx in front of fastcgi-mono-server4.
cd "$(dirname "$0")/src/QuasaLiaFront/QuasaLia.Management.Web"
[ -f App_Data/QuasaLia.db ] || sqlite3 App_Data/QuasaLia.db ".read App_Data/QuasaLia.sql"
fastcgi-mono-server4 /applications=/:. /socket=tcp:127.0.0.1:9000 &
exec nginx -c "$PWD/../../../nginx.conf"
