#!/bin/bash
# Spustí Aukční systém: sestaví (je-li třeba), vytvoří databázi ze schématu, když chybí,
# a spustí fastcgi-mono-server4 za nginx na 127.0.0.1. "./start.sh stop" zastaví, co spustil.
# Nastavení: AUKCE_PORT (port webu, výchozí 8080; FastCGI běží na AUKCE_PORT+1),
# AUKCE_WEB (webový kořen, výchozí AukcniSystem), AUKCE_RUN (složka pro pid, logy, nginx).
set -e
cd "$(dirname "$0")"
KOREN=$(pwd)
PORT=${AUKCE_PORT:-8080}
WEB=$(realpath "${AUKCE_WEB:-AukcniSystem}")
RUN=${AUKCE_RUN:-$KOREN/run}
mkdir -p "$RUN"
RUN=$(realpath "$RUN")

zastav() {
    [ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null || true
    [ -f "$RUN/fastcgi.pid" ] && kill "$(cat "$RUN/fastcgi.pid")" 2>/dev/null || true
    rm -f "$RUN/nginx.pid" "$RUN/fastcgi.pid"
}
if [ "$1" = "stop" ]; then zastav; echo "Zastaveno."; exit 0; fi
zastav

if [ -z "$AUKCE_WEB" ]; then
    dotnet build -nologo -v q stubs/SqlServerCe/SqlServerCe.csproj >/dev/null
    dotnet build -nologo -v q AukcniSystem/AukcniSystem.csproj >/dev/null
fi
[ -f "$WEB/App_Data/AukcniSystem.sdf" ] || sqlite3 "$WEB/App_Data/AukcniSystem.sdf" < "$WEB/App_Data/schema.sql"

mkdir -p "$RUN/logs" "$RUN/temp"
cat > "$RUN/nginx.conf" <<KONEC
pid $RUN/nginx.pid;
error_log $RUN/logs/error.log;
daemon on;
events { worker_connections 64; }
http {
    access_log $RUN/logs/access.log;
    client_body_temp_path $RUN/temp/body;
    fastcgi_temp_path $RUN/temp/fastcgi;
    proxy_temp_path $RUN/temp/proxy;
    uwsgi_temp_path $RUN/temp/uwsgi;
    scgi_temp_path $RUN/temp/scgi;
    client_max_body_size 20m;
    server {
        listen 127.0.0.1:$PORT;
        root $WEB;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$((PORT+1));
        }
    }
}
KONEC

mkdir -p "$RUN/tmp"
# vlastní TMPDIR: přeložené stránky každé instance zvlášť
TMPDIR="$RUN/tmp" MONO_IOMAP=all nohup fastcgi-mono-server4 /applications=/:"$WEB" /socket=tcp:127.0.0.1:$((PORT+1)) > "$RUN/logs/fastcgi.log" 2>&1 &
echo $! > "$RUN/fastcgi.pid"
nginx -e "$RUN/logs/error.log" -c "$RUN/nginx.conf" -p "$RUN"
for i in $(seq 1 120); do
    case $(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$PORT/Home/Kontakt") in
        000|502|503|504) ;;
        *) break ;;
    esac
    sleep 1
done
echo "Aukční systém běží na http://127.0.0.1:$PORT/"
