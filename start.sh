#!/usr/bin/env bash
# ./start.sh service   runs VEGA_PRESTA_SERVİCE under mono-service, in the background
# ./start.sh app       runs VALTALIN on $DISPLAY, or on an Xvfb display started here
case "${1:-}" in
  service|app) ;;
  *) echo "usage: $0 service|app" >&2; exit 2 ;;
esac
. "$(dirname "$0")/setup.sh"
cd out
if [ "$1" = service ]; then
  if [ -f VEGA_PRESTA_SERVICE.pid ] && kill -0 "$(cat VEGA_PRESTA_SERVICE.pid)" 2>/dev/null; then
    echo "VEGA_PRESTA_SERVICE already runs (pid $(cat VEGA_PRESTA_SERVICE.pid))"
    exit 0
  fi
  rm -f VEGA_PRESTA_SERVICE.pid
  mono-service -l:"$PWD/VEGA_PRESTA_SERVICE.pid" -d:"$PWD" VEGA_PRESTA_SERVİCE.exe
  for _ in $(seq 50); do [ -s VEGA_PRESTA_SERVICE.pid ] && break; sleep 0.2; done
  echo "VEGA_PRESTA_SERVICE runs: pid $(cat VEGA_PRESTA_SERVICE.pid) in $PWD/VEGA_PRESTA_SERVICE.pid, log in $PWD/Logs/"
  echo "stop it with: kill \$(cat $PWD/VEGA_PRESTA_SERVICE.pid)"
else
  if [ -z "${DISPLAY:-}" ]; then
    display=99
    while [ -e "/tmp/.X11-unix/X$display" ]; do display=$((display + 1)); done
    Xvfb ":$display" -screen 0 1280x1024x24 >/dev/null 2>&1 &
    export DISPLAY=:$display
    echo "no DISPLAY: VALTALIN runs on the Xvfb display $DISPLAY"
  fi
  exec mono VALTALIN.exe
fi
