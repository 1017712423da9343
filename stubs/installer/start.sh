#!/bin/bash
# Stand-in for the program's installer: on the first start it puts the sample client settings in
# place (a root label and one configuration, its drop folders under ~/DropFolders), then starts
# the manager, under Xvfb where there is no display. The arguments go to the program.
set -e
here=$(cd "$(dirname "$0")" && pwd)
exe="$here/../../src/bin/Debug/DropClientManager.exe"
# Mono's LocalApplicationData; ProductSettings.CommonDataFolder is the product's folder under it.
common="${XDG_DATA_HOME:-$HOME/.local/share}/Fenvevia"
if [ ! -f "$common/ClientSettings.cfg" ]; then
    folders="$HOME/DropFolders"
    mkdir -p "$common" "$folders"/{Inbox,Posted,Failed,Logs,Done}
    sed -e "s|@COMMON@|$common|g" -e "s|@FOLDERS@|$folders|g" -e "s|@SERVER@|$here/WebService.txt|g" "$here/ClientSettings.cfg" > "$common/ClientSettings.cfg"
fi
export FONTCONFIG_FILE="${FONTCONFIG_FILE:-$here/../fonts/fonts.conf}"
if [ -n "$DISPLAY" ]; then
    exec mono "$exe" "$@"
fi
# Xvfb has no window manager or desktop of its own: openbox minimises the window, and trayer is
# the desktop's tray, where the program's tray icon shows.
exec xvfb-run -a -s "-screen 0 1280x1024x24" sh -c 'openbox >/dev/null 2>&1 & trayer --edge bottom --align right --widthtype pixel --width 100 --height 24 >/dev/null 2>&1 & exec mono "$0" "$@"' "$exe" "$@"
