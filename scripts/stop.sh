#!/usr/bin/env bash
# Stops what scripts/start.sh started.
set -uo pipefail
RUN=/tmp/galbenia-site

alive() { # an exited process not yet reaped (state Z) counts as gone
  local st
  st=$(sed 's/.*) //' /proc/"$1"/stat 2>/dev/null) && [ "${st%% *}" != Z ]
}

stop_pid() { # pid file, word in the process's command line
  [ -f "$1" ] || return 0
  local pid end=$((SECONDS + 30))
  pid=$(cat "$1")
  if [ -n "$pid" ] && grep -qa "$2" /proc/"$pid"/cmdline 2>/dev/null && kill "$pid" 2>/dev/null; then
    while alive "$pid"; do
      [ $SECONDS -lt $end ] || { kill -9 "$pid" 2>/dev/null; break; }
      sleep 0.2
    done
  fi
  rm -f "$1"
}

stop_pid $RUN/nginx.pid nginx
stop_pid $RUN/fastcgi.pid fastcgi
stop_pid $RUN/mariadb.pid mariadbd
if [ -f $RUN/pg.started ]; then
  (cd $RUN && runuser -u postgres -- /usr/lib/postgresql/15/bin/pg_ctl stop -w -m fast -D $RUN/pg > /dev/null 2>&1)
  rm -f $RUN/pg.started
fi
exit 0
