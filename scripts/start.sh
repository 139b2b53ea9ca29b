#!/usr/bin/env bash
# Starts MariaDB, PostgreSQL (unless running), builds src/ and serves it at http://127.0.0.1:8080/.
set -euo pipefail
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
SRC=$ROOT/src
RUN=/tmp/galbenia-site
PGBIN=/usr/lib/postgresql/15/bin
export PATH=$PATH:/usr/sbin:/sbin DOTNET_NOLOGO=1 DOTNET_CLI_TELEMETRY_OPTOUT=1

answers() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
as_pg() { (cd "$RUN" && runuser -u postgres -- "$@"); }
wait_for() { # seconds, description, command...
  local end=$((SECONDS + $1)) what=$2; shift 2
  until "$@" >/dev/null 2>&1; do
    [ $SECONDS -lt "$end" ] || { echo "start.sh: $what did not come up" >&2; return 1; }
    sleep 1
  done
}

missing=0
for c in mono fastcgi-mono-server4 nginx mariadbd curl; do command -v "$c" >/dev/null || missing=1; done
[ -x $PGBIN/pg_ctl ] || missing=1
if [ $missing = 1 ]; then
  # keep the packages' services from starting
  policy=/usr/sbin/policy-rc.d
  [ -e $policy ] || { printf '#!/bin/sh\nexit 101\n' > $policy; chmod +x $policy; trap 'rm -f $policy' EXIT; }
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel mono-fastcgi-server4 nginx-light mariadb-server postgresql curl
fi

mkdir -p $RUN
chmod 755 $RUN

# MariaDB
if ! answers 3306; then
  [ -d $RUN/mysql/mysql ] || mysql_install_db --user=root --datadir=$RUN/mysql > $RUN/mariadb-init.log 2>&1
  setsid mariadbd --user=root --datadir=$RUN/mysql --socket=$RUN/mysqld.sock \
    --bind-address=127.0.0.1 --port=3306 > $RUN/mariadb.log 2>&1 < /dev/null &
  echo $! > $RUN/mariadb.pid
  wait_for 60 MariaDB mariadb-admin --socket=$RUN/mysqld.sock ping || { tail $RUN/mariadb.log >&2; exit 1; }
fi
# as root: through the socket of the server started here, else the default one
myroot=(mariadb -uroot)
[ ! -f $RUN/mariadb.pid ] || myroot+=(--socket=$RUN/mysqld.sock)
"${myroot[@]}" <<'SQL'
create database if not exists galbenia;
create user if not exists 'galbenia'@'127.0.0.1' identified by 'galbenia';
create user if not exists 'galbenia'@'localhost' identified by 'galbenia';
grant all privileges on galbenia.* to 'galbenia'@'127.0.0.1', 'galbenia'@'localhost';
create database if not exists narnia_log;
SQL
"${myroot[@]}" narnia_log < "$ROOT/stubs/narnia_log.sql"
# Monitor/TestMysqlTimeout: its server name is this machine, its root login takes the password it names
grep -qw dbserver.example /etc/hosts || echo '127.0.0.1 dbserver.example' >> /etc/hosts
[ ! -f $RUN/mariadb.pid ] ||
  "${myroot[@]}" -e "alter user 'root'@'localhost' identified via unix_socket or mysql_native_password using password('<password>')"

# PostgreSQL (its socket goes to a folder it owns: $RUN itself belongs to root)
if ! answers 5432; then
  if [ ! -f $RUN/pg/PG_VERSION ]; then
    install -d -m 700 -o postgres $RUN/pg
    as_pg $PGBIN/initdb -A trust -U postgres -D $RUN/pg > $RUN/pg-init.log
  fi
  install -d -o postgres $RUN/pgsock
  touch $RUN/pg.log && chown postgres $RUN/pg.log
  as_pg $PGBIN/pg_ctl start -w -D $RUN/pg -l $RUN/pg.log -o "-h 127.0.0.1 -p 5432 -k $RUN/pgsock" > /dev/null
  touch $RUN/pg.started
fi
wait_for 60 PostgreSQL $PGBIN/pg_isready -q -h 127.0.0.1 -p 5432
export PGOPTIONS=--client-min-messages=warning PGPASSWORD=galbenia
pgadmin() { # as superuser: over TCP on our own server (trust), else as postgres through the system's socket
  if [ -f $RUN/pg.started ]; then psql -h 127.0.0.1 -U postgres "$@"; else as_pg psql "$@"; fi
}
pgadmin -v ON_ERROR_STOP=1 -q -d postgres -c "do \$\$ begin
  if not exists (select from pg_roles where rolname = 'galbenia') then create role galbenia login password 'galbenia'; end if;
end \$\$"
[ "$(pgadmin -d postgres -tAc "select 1 from pg_database where datname = 'galbenia'")" = 1 ] ||
  pgadmin -v ON_ERROR_STOP=1 -q -d postgres -c "create database galbenia owner galbenia"
psql -h 127.0.0.1 -U galbenia -d galbenia -v ON_ERROR_STOP=1 -q -f "$ROOT/stubs/sql2000.sql"

dotnet build "$SRC/Galbenia.UITests.csproj" -nologo -v q

# ASP.NET host: fastcgi-mono-server4 behind nginx
if ! answers 8080; then
  if ! answers 9000; then
    MONO_IOMAP=all setsid env -C $RUN fastcgi-mono-server4 /applications=/:"$SRC" /socket=tcp:127.0.0.1:9000 \
      > $RUN/fastcgi.log 2>&1 < /dev/null &
    echo $! > $RUN/fastcgi.pid
  fi
  cat > $RUN/nginx.conf <<CONF
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events {}
http {
  access_log off;
  client_body_temp_path $RUN/nginx-body;
  fastcgi_temp_path $RUN/nginx-fastcgi;
  proxy_temp_path $RUN/nginx-proxy;
  scgi_temp_path $RUN/nginx-scgi;
  uwsgi_temp_path $RUN/nginx-uwsgi;
  server {
    listen 127.0.0.1:8080;
    root $SRC;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:9000;
    }
  }
}
CONF
  setsid nginx -c $RUN/nginx.conf > $RUN/nginx.log 2>&1 < /dev/null &
  echo $! > $RUN/nginx.pid
fi

# the first request compiles the application
url=http://127.0.0.1:8080/TestSpeed/TestController.gspx
end=$((SECONDS + 180))
until [ "$(curl -s -o /dev/null -m 60 -w '%{http_code}' $url)" = 200 ]; do
  if [ $SECONDS -ge $end ]; then
    echo "start.sh: $url does not answer 200; end of $RUN/fastcgi.log:" >&2
    tail -n 40 $RUN/fastcgi.log >&2
    exit 1
  fi
  sleep 2
done
echo "The site is at http://127.0.0.1:8080/"
